// Stands in for Google's map tile servers (mt0-3.google.com/vt/..., khm0-3.google.com/kh/...) and the
// CSV geocoder (maps.google.com/maps/geo?q=...&output=csv): an HTTP proxy on 127.0.0.1 that draws
// 256x256 Web Mercator PNG tiles (graticule and the places of places.csv) and looks addresses up in
// places.csv ("name;lat;long;zoom" per line). Every other host or path gets 404.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace GoogleServer
{
    public class TileAndGeocodeServer : IDisposable
    {
        private class Place { public string Name, Key; public double Lat, Lng; public int Zoom; }

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        private readonly List<Place> Places = new List<Place>();
        private readonly TcpListener Listener;

        public TileAndGeocodeServer(int port)
        {
            string placesFile = Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath), "places.csv");
            foreach (string Line in File.ReadAllLines(placesFile))
            {
                string[] F = Line.Split(';');
                if (F.Length == 4)
                    Places.Add(new Place { Name = F[0].Trim(), Key = Normalise(F[0]), Lat = double.Parse(F[1], Inv), Lng = double.Parse(F[2], Inv), Zoom = int.Parse(F[3], Inv) });
            }
            Listener = new TcpListener(IPAddress.Loopback, port);
            Listener.Start();
            Port = ((IPEndPoint)Listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true }.Start();
        }

        public int Port { get; private set; }

        public void Dispose() { Listener.Stop(); }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient Client = Listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(_ => Serve(Client));
                }
            }
            catch (Exception) { } // the listener was stopped
        }

        private void Serve(TcpClient Client)
        {
            using (Client)
                try
                {
                    Client.ReceiveTimeout = 10000;
                    NetworkStream Stream = Client.GetStream();
                    BufferedStream In = new BufferedStream(Stream);
                    string RequestLine = ReadLine(In) ?? string.Empty, Host = string.Empty, Line;
                    while (!string.IsNullOrEmpty(Line = ReadLine(In)))
                        if (Line.StartsWith("Host:", StringComparison.OrdinalIgnoreCase)) Host = Line.Substring(5).Trim();
                    // Method, target and version; the target is everything between the first and last space.
                    int A = RequestLine.IndexOf(' '), B = RequestLine.LastIndexOf(' ');
                    string Type = "text/plain; charset=utf-8";
                    byte[] Body = A > 0 && B > A && RequestLine.Substring(0, A) == "GET" ? Answer(RequestLine.Substring(A + 1, B - A - 1).Trim(), Host, ref Type) : null;
                    string Status = Body != null ? "200 OK" : "404 Not Found";
                    Body = Body ?? Encoding.ASCII.GetBytes("Not Found");
                    Console.WriteLine(RequestLine + " -> " + Status);
                    byte[] Head = Encoding.ASCII.GetBytes("HTTP/1.1 " + Status + "\r\nContent-Type: " + Type + "\r\nContent-Length: " + Body.Length + "\r\nConnection: close\r\n\r\n");
                    Stream.Write(Head, 0, Head.Length);
                    Stream.Write(Body, 0, Body.Length);
                }
                catch (Exception E) { Console.WriteLine("error: " + E.Message); }
        }

        private static string ReadLine(Stream In)
        {
            StringBuilder Text = new StringBuilder();
            int C;
            while ((C = In.ReadByte()) != -1 && C != '\n')
                if (C != '\r') Text.Append((char)C);
            return C == -1 && Text.Length == 0 ? null : Text.ToString();
        }

        /// <summary>The response body for an absolute or origin-form target, or null for 404.</summary>
        private byte[] Answer(string Target, string Host, ref string Type)
        {
            int Scheme = Target.IndexOf("://");
            if (Scheme >= 0)
            {
                Target = Target.Substring(Scheme + 3);
                int Slash = Target.IndexOf('/');
                Host = Slash < 0 ? Target : Target.Substring(0, Slash);
                Target = Slash < 0 ? "/" : Target.Substring(Slash);
            }
            Host = Host.Split(':')[0].ToLowerInvariant();
            bool Map = Regex.IsMatch(Host, @"^mt[0-3]\.google\.com$") && Regex.IsMatch(Target, "^/vt[/?]");
            bool Satellite = Regex.IsMatch(Host, @"^khm[0-3]\.google\.com$") && Regex.IsMatch(Target, "^/kh[/?]");
            if (Map || Satellite)
            {
                // Tile parameters may sit in the path itself (/vt/lyrs=m@1&x=1...) or after '?'.
                Dictionary<string, string> P = Params(Target.Substring(4));
                string Layer = Satellite ? "kh" : Regex.Match(Get(P, "lyrs") ?? "m", "^[a-z]+").Value;
                int X, Y, Z;
                if (!int.TryParse(Get(P, "x"), NumberStyles.None, Inv, out X) || !int.TryParse(Get(P, "y"), NumberStyles.None, Inv, out Y)
                    || !int.TryParse(Get(P, "z"), NumberStyles.None, Inv, out Z) || Z > 22 || X >= (1 << Z) || Y >= (1 << Z)
                    || Array.IndexOf(new[] { "m", "h", "t", "y", "kh" }, Layer) < 0)
                    return null;
                Type = "image/png";
                return DrawTile(Layer, X, Y, Z);
            }
            if (Host == "maps.google.com" && Regex.IsMatch(Target, @"^/maps/geo(\?|$)"))
            {
                Dictionary<string, string> P = Params(Target.Substring(9));
                if (Get(P, "output") != "csv") return null;
                // "lat,long" is a reverse lookup, answered with that point as Google's geocoder does.
                Match Point = Regex.Match(Get(P, "q") ?? string.Empty, @"^\s*(-?\d+(?:\.\d+)?)\s*,\s*(-?\d+(?:\.\d+)?)\s*$");
                if (Point.Success) return Encoding.ASCII.GetBytes("200,8," + Point.Groups[1].Value + "," + Point.Groups[2].Value);
                string Query = Normalise(Get(P, "q") ?? string.Empty);
                Place Found = Query.Length == 0 ? null : Geocode(Query);
                // 601 = missing query, 602 = unknown address (Google's status codes).
                return Encoding.ASCII.GetBytes(Found != null ? string.Format(Inv, "200,{0},{1},{2}", Found.Zoom, Found.Lat, Found.Lng) : Query.Length == 0 ? "601,0,0,0" : "602,0,0,0");
            }
            return null;
        }

        private static Dictionary<string, string> Params(string Text)
        {
            Dictionary<string, string> P = new Dictionary<string, string>();
            foreach (string Pair in Text.Split('&', '?'))
            {
                int Eq = Pair.IndexOf('=');
                if (Eq > 0) P[Pair.Substring(0, Eq).ToLowerInvariant()] = HttpUtility.UrlDecode(Pair.Substring(Eq + 1));
            }
            return P;
        }

        private static string Get(Dictionary<string, string> P, string Key)
        {
            string Value;
            return P.TryGetValue(Key, out Value) ? Value : null;
        }

        /// <summary>Lower case; punctuation and runs of spaces become one space.</summary>
        private static string Normalise(string S) => Regex.Replace(S.ToLowerInvariant(), @"[^\p{L}\p{N}]+", " ").Trim();

        /// <summary>Exact name first, else the longest name found as whole words (earliest wins a tie).</summary>
        private Place Geocode(string Query)
        {
            string Q = " " + Query + " ";
            Place Best = null;
            int BestAt = 0;
            foreach (Place P in Places)
            {
                if (P.Key == Query) return P;
                int At = Q.IndexOf(" " + P.Key + " ", StringComparison.Ordinal);
                if (At >= 0 && (Best == null || P.Key.Length > Best.Key.Length || (P.Key.Length == Best.Key.Length && At < BestAt)))
                {
                    Best = P;
                    BestAt = At;
                }
            }
            return Best;
        }

        private byte[] DrawTile(string Layer, int X, int Y, int Z)
        {
            bool Dark = Layer == "kh" || Layer == "y", Labels = Layer != "kh";
            double World = 256.0 * (1L << Z), TileDeg = 360.0 / (1L << Z), Step = 30;
            using (Bitmap Bmp = new Bitmap(256, 256, PixelFormat.Format32bppArgb))
            {
                int[] Pixels = new int[256 * 256];
                for (int j = 0; j < 256; j++)
                    for (int i = 0; i < 256; i++)
                        Pixels[j * 256 + i] = Background(Layer, X * 256L + i, Y * 256L + j);
                BitmapData Data = Bmp.LockBits(new Rectangle(0, 0, 256, 256), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                Marshal.Copy(Pixels, 0, Data.Scan0, Pixels.Length);
                Bmp.UnlockBits(Data);
                using (Graphics G = Graphics.FromImage(Bmp))
                using (Font LabelFont = new Font(FontFamily.GenericSansSerif, 8f))
                using (Pen Grid = new Pen(Dark ? Color.FromArgb(90, 255, 255, 255) : Layer == "h" ? Color.FromArgb(225, 225, 225) : Color.FromArgb(170, 180, 200)))
                using (Brush Dot = new SolidBrush(Dark ? Color.FromArgb(255, 210, 60) : Color.FromArgb(200, 50, 40)))
                using (Brush Text = new SolidBrush(Dark ? Color.White : Color.FromArgb(40, 40, 40)))
                using (Brush Halo = new SolidBrush(Dark ? Color.Black : Color.White))
                {
                    G.SmoothingMode = SmoothingMode.AntiAlias;
                    // Graticule: the first step that gives at least two lines per tile.
                    foreach (double S in new[] { 30, 10, 5, 2, 1, 0.5, 0.2, 0.1, 0.05, 0.02, 0.01, 0.005, 0.002, 0.001, 0.0005 })
                        if ((Step = S) <= TileDeg / 2) break;
                    double West = X * TileDeg - 180, South = PxToLat(Y * 256.0 + 256, World), North = PxToLat(Y * 256.0, World);
                    for (long k = (long)Math.Ceiling(West / Step); k * Step <= West + TileDeg; k++)
                    {
                        float Sx = (float)(LngToPx(k * Step, World) - X * 256.0);
                        G.DrawLine(Grid, Sx, 0, Sx, 256);
                    }
                    for (long k = (long)Math.Ceiling(South / Step); k * Step <= North; k++)
                    {
                        float Sy = (float)(LatToPx(k * Step, World) - Y * 256.0);
                        G.DrawLine(Grid, 0, Sy, 256, Sy);
                    }
                    // Places near enough for their dot or label to reach into this tile.
                    foreach (Place P in Places)
                    {
                        float Sx = (float)(LngToPx(P.Lng, World) - X * 256.0), Sy = (float)(LatToPx(P.Lat, World) - Y * 256.0);
                        if (Sx < -160 || Sx > 264 || Sy < -12 || Sy > 268) continue;
                        G.FillEllipse(Halo, Sx - 4, Sy - 4, 8, 8);
                        G.FillEllipse(Dot, Sx - 3, Sy - 3, 6, 6);
                        if (Labels && P.Zoom <= Z + 7)
                        {
                            G.DrawString(P.Name, LabelFont, Halo, Sx + 6, Sy - 6);
                            G.DrawString(P.Name, LabelFont, Text, Sx + 5, Sy - 7);
                        }
                    }
                }
                using (MemoryStream Png = new MemoryStream())
                {
                    Bmp.Save(Png, ImageFormat.Png);
                    return Png.ToArray();
                }
            }
        }

        /// <summary>Background colour of global pixel (Gx, Gy): flat for map and labels, noise for terrain and satellite.</summary>
        private static int Background(string Layer, long Gx, long Gy)
        {
            if (Layer == "m") return Color.FromArgb(242, 239, 233).ToArgb();
            if (Layer == "h") return Color.White.ToArgb();
            double H = Fbm(Gx / 96.0, Gy / 96.0);
            if (Layer == "t") // shaded relief, lit from the top left
                return Mix(Color.FromArgb(180, 210, 160), Color.FromArgb(240, 225, 195), H, 1 + (H - Fbm((Gx - 2) / 96.0, (Gy - 2) / 96.0)) * 12);
            return Mix(Color.FromArgb(25, 60, 28), Color.FromArgb(110, 85, 50), H, 0.85 + 0.3 * Noise(Gx / 3.0, Gy / 3.0, 9));
        }

        private static int Mix(Color A, Color B, double T, double Light)
        {
            T = Math.Max(0, Math.Min(1, (T - 0.2) * 1.8));
            Func<int, int, int> C = (a, b) => Math.Max(0, Math.Min(255, (int)((a + (b - a) * T) * Light)));
            return Color.FromArgb(C(A.R, B.R), C(A.G, B.G), C(A.B, B.B)).ToArgb();
        }

        private static double Fbm(double X, double Y)
        {
            double Sum = 0, Amp = 0.5;
            for (int Octave = 0; Octave < 4; Octave++, X *= 2, Y *= 2, Amp /= 2) Sum += Amp * Noise(X, Y, Octave);
            return Sum;
        }

        private static double Noise(double X, double Y, int Seed)
        {
            long Xi = (long)Math.Floor(X), Yi = (long)Math.Floor(Y);
            double Fx = X - Xi, Fy = Y - Yi;
            Fx = Fx * Fx * (3 - 2 * Fx);
            Fy = Fy * Fy * (3 - 2 * Fy);
            double A = Hash(Xi, Yi, Seed), B = Hash(Xi + 1, Yi, Seed), C = Hash(Xi, Yi + 1, Seed), D = Hash(Xi + 1, Yi + 1, Seed);
            return A + (B - A) * Fx + (C - A) * Fy + (A - B - C + D) * Fx * Fy;
        }

        private static double Hash(long X, long Y, int Seed)
        {
            unchecked
            {
                ulong H = (ulong)(X * 374761393L + Y * 668265263L + Seed * 2246822519L);
                H = (H ^ (H >> 13)) * 1274126177UL;
                return ((H ^ (H >> 16)) & 0xFFFF) / 65535.0;
            }
        }

        private static double LngToPx(double Lng, double World) => (Lng + 180) / 360 * World;

        private static double LatToPx(double Lat, double World)
        {
            double S = Math.Sin(Lat * Math.PI / 180);
            return (0.5 - Math.Log((1 + S) / (1 - S)) / (4 * Math.PI)) * World;
        }

        private static double PxToLat(double Py, double World) => Math.Atan(Math.Sinh(Math.PI * (1 - 2 * Py / World))) * 180 / Math.PI;
    }
}
