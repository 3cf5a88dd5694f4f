using System;
using GMap.NET;
using GMap.NET.MapProviders;

namespace MapPrez
{
    public class GeoCodingResultItem
    {
        public int StatusCode;
        public int Zoom;
        public double Lat;
        public double Long;
    }
    public class GeoCoding
    {
        public const string GeoCodingURLPrefix = "http://maps.google.com/maps/geo?q=";
        public const int GeoCodingStatusSuccess = 200;
        /// <summary>
        /// Pause in milliseconds between the requests of a places file.
        /// </summary>
        public const int PauseBetweenGecodingRequests = 130;

        // GeoCoding site info at http://code.google.com/apis/maps/documentation/geocoding/

        public static GeoCodingResultItem GetLatLong(string Address_to_GeoCode)
        {
            // Invariant culture keeps '.' as the decimal separator whatever the user's locale.
            System.Globalization.CultureInfo ActiveCultureInfo = System.Globalization.CultureInfo.InvariantCulture;

            GeoCodingResultItem GeoCodingResult = new GeoCodingResultItem();

            // The address is appended without URL encoding.
            string RequestUrl = GeoCodingURLPrefix + Address_to_GeoCode + "&output=csv&key=" + GoogleAPIKeyManager.ActiveGoogleAPIKey.GoogleAPI_Key;
            string DownloadedResult;
            using (System.Net.WebClient DownloadClient = new System.Net.WebClient())
            {
                if (ActiveConnectionSettings.NeedSetProxy()) // If proxy is active, we have to use it to download the data
                    DownloadClient.Proxy = ActiveConnectionSettings.GetWebProxy();

                // Download the result
                DownloadedResult = DownloadClient.DownloadString(RequestUrl);
            }
            // Parse the result.
            string[] ResultTokens = DownloadedResult.Split(new char[] { ',' });

            // Fewer than four comma-separated tokens leave the result with StatusCode 0, which
            // differs from GeoCodingStatusSuccess (200).
            if (ResultTokens.Length >= 4)
            {
                GeoCodingResult.StatusCode = Convert.ToInt32(ResultTokens[0]);
                GeoCodingResult.Zoom = Convert.ToInt32(ResultTokens[1]);

                // In some cultures (Fench, Germanies) they use ',' as decimal separator, which screws up the conversoion
                GeoCodingResult.Lat = double.Parse(ResultTokens[2], ActiveCultureInfo);
                GeoCodingResult.Long = double.Parse(ResultTokens[3], ActiveCultureInfo);
                // if lat=0 and long=0
                if ((GeoCodingResult.Lat == 0) && (GeoCodingResult.Long == 0))
                    GeoCodingResult.Lat = 1; // if we used 0 the map display, centers us at Sahara Desert
            }
            return GeoCodingResult;
        }

    }

}
