// Stands in for Google's map tile servers (mt0-3/khm0-3.google.com) and the old CSV geocoder
// (maps.google.com/maps/geo), which cannot be reached here: a small HTTP proxy on 127.0.0.1.
// Usage: GoogleServer.exe [port] (default 8123); runs until killed.
using System;
using System.Threading;

namespace GoogleServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int Port = args.Length > 0 ? int.Parse(args[0]) : 8123;
            using (TileAndGeocodeServer Server = new TileAndGeocodeServer(Port))
            {
                Console.WriteLine("Google stand-in proxy listening on 127.0.0.1:" + Server.Port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
