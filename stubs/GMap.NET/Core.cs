// Stands in for GMap.NET (core types and the Google map providers); own code written from MapPrez's calls.
using System.Globalization;
using System.Net;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng) : this() { Lat = lat; Lng = lng; }
        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    public struct GPoint
    {
        public GPoint(long x, long y) : this() { X = x; Y = y; }
        public long X { get; set; }
        public long Y { get; set; }
    }
}

namespace GMap.NET.MapProviders
{
    public abstract class GMapProvider
    {
        // null = WebRequest's default proxy (under Mono taken from the http_proxy variable).
        public static IWebProxy WebProxy;
        public abstract string Name { get; }
        public abstract string MakeTileImageUrl(long x, long y, int zoom);
    }

    // A Google tile layer: {0} = server number, {1}/{2}/{3} = x/y/zoom, {4} = a prefix of "Galileo".
    class GoogleProvider : GMapProvider
    {
        readonly string _Name, UrlFormat;
        internal GoogleProvider(string name, string urlFormat) { _Name = name; UrlFormat = urlFormat; }
        public override string Name { get { return _Name; } }
        public override string MakeTileImageUrl(long x, long y, int zoom)
        {
            return string.Format(CultureInfo.InvariantCulture, UrlFormat, (x + y) % 4, x, y, zoom, "Galileo".Substring(0, (int)((x * 3 + y) % 8)));
        }
    }

    // One provider per entry of MapPrez's Utils.MapTypes, in that order.
    public static class GMapProviders
    {
        public static GMapProvider GoogleMap = new GoogleProvider("GoogleMap", "http://mt{0}.google.com/vt/lyrs=m@160000000&hl=en&x={1}&y={2}&z={3}&s={4}");
        public static GMapProvider GoogleSatelliteMap = new GoogleProvider("GoogleSatelliteMap", "http://khm{0}.google.com/kh/v=92&hl=en&x={1}&y={2}&z={3}&s={4}");
        public static GMapProvider GoogleLabelsMap = new GoogleProvider("GoogleLabelsMap", "http://mt{0}.google.com/vt/lyrs=h@160000000&hl=en&x={1}&y={2}&z={3}&s={4}");
        public static GMapProvider GoogleTerrainMap = new GoogleProvider("GoogleTerrainMap", "http://mt{0}.google.com/vt/lyrs=t@128,r@160000000&hl=en&x={1}&y={2}&z={3}&s={4}");
        public static GMapProvider GoogleHybridMap = new GoogleProvider("GoogleHybridMap", "http://mt{0}.google.com/vt/lyrs=y@160000000&hl=en&x={1}&y={2}&z={3}&s={4}");
    }
}
