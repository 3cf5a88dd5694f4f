// Stands in for GMap.NET (the WinForms map control GMapControl); own code written from MapPrez's calls.
// Web Mercator 256x256 tiles fetched over HTTP when painting, kept in memory per provider/x/y/zoom.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
    public delegate void MarkerClick(GMapMarker item, MouseEventArgs e);

    public class GMapControl : UserControl
    {
        const int TileSize = 256;
        const double MaxLatitude = 85.05112878;
        const int MinZoom = 1, MaxZoom = 17;
        const MouseButtons DragButton = MouseButtons.Left;
        // A failed tile is kept as null (drawn grey) until ReloadMap.
        readonly Dictionary<string, Bitmap> Tiles = new Dictionary<string, Bitmap>();
        GMapProvider _MapProvider;
        PointLatLng _Position;
        int _Zoom = 1;
        bool Dragging, Dragged;
        Point DragStart;
        double DragWorldX, DragWorldY;
        GMapMarker HoveredMarker;

        public event MarkerClick OnMarkerClick;

        public GMapControl()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.ResizeRedraw, true);
            Overlays = new ObservableCollection<GMapOverlay>();
            Overlays.CollectionChanged += (s, e) =>
            {
                if (e.OldItems != null) foreach (GMapOverlay o in e.OldItems) o.Control = null;
                if (e.NewItems != null) foreach (GMapOverlay o in e.NewItems) o.Control = this;
                Invalidate();
            };
        }

        public GMapProvider MapProvider { get { return _MapProvider; } set { _MapProvider = value; ReloadMap(); } }
        public ObservableCollection<GMapOverlay> Overlays { get; private set; }

        public PointLatLng Position
        {
            get { return _Position; }
            set
            {
                _Position = value;
                Invalidate();
            }
        }

        public double Zoom
        {
            get { return _Zoom; }
            set
            {
                int zoom = Math.Max(MinZoom, Math.Min(MaxZoom, (int)Math.Round(value)));
                if (zoom == _Zoom) return;
                _Zoom = zoom;
                Invalidate();
            }
        }

        // Web Mercator: world pixel coordinates at the current zoom (the world is 256 * 2^zoom pixels wide).
        double WorldSize { get { return (double)((long)TileSize << _Zoom); } }
        double WorldX(double lng) { return (lng + 180) / 360 * WorldSize; }
        double WorldY(double lat)
        {
            double sin = Math.Sin(Math.Max(-MaxLatitude, Math.Min(MaxLatitude, lat)) * Math.PI / 180);
            return (0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * WorldSize;
        }
        PointLatLng FromWorld(double x, double y)
        {
            double lng = x / WorldSize * 360 - 180;
            return new PointLatLng(Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y / WorldSize))) * 180 / Math.PI, ((lng + 180) % 360 + 360) % 360 - 180);
        }
        // World pixel shown at the control's top-left corner: the centre (Position) is at Width/2, Height/2.
        long OriginX { get { return (long)Math.Floor(WorldX(_Position.Lng)) - Width / 2; } }
        long OriginY { get { return (long)Math.Floor(WorldY(_Position.Lat)) - Height / 2; } }

        public GPoint FromLatLngToLocal(PointLatLng point)
        {
            return new GPoint((long)Math.Floor(WorldX(point.Lng)) - OriginX, (long)Math.Floor(WorldY(point.Lat)) - OriginY);
        }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            return FromWorld(x + OriginX + 0.5, y + OriginY + 0.5);
        }

        public Image ToImage()
        {
            Bitmap image = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (Graphics g = Graphics.FromImage(image)) DrawMap(g);
            return image;
        }

        public void ReloadMap()
        {
            foreach (string key in Tiles.Where(t => t.Value == null).Select(t => t.Key).ToList()) Tiles.Remove(key);
            Invalidate();
        }

        void DrawMap(Graphics g)
        {
            g.Clear(Color.Silver);
            long originX = OriginX, originY = OriginY, count = 1L << _Zoom;
            if (_MapProvider != null)
                for (long y = Math.Max(0, FloorTile(originY)); y <= Math.Min(count - 1, FloorTile(originY + Height - 1)); y++)
                    for (long x = FloorTile(originX); x <= FloorTile(originX + Width - 1); x++)
                    {
                        Bitmap tile = GetTile((x % count + count) % count, y);
                        if (tile != null) g.DrawImage(tile, new Rectangle((int)(x * TileSize - originX), (int)(y * TileSize - originY), TileSize, TileSize));
                    }
            foreach (GMapOverlay overlay in Overlays)
                foreach (GMapMarker marker in overlay.Markers)
                    if (marker.IsVisible) marker.OnRender(g);
            foreach (GMapOverlay overlay in Overlays)
                foreach (GMapMarker marker in overlay.Markers)
                    if (marker.IsVisible && marker == HoveredMarker && !string.IsNullOrEmpty(marker.ToolTipText))
                        marker.ToolTip.OnRender(g, marker.ToolTipText);
        }

        static long FloorTile(long pixel) { return (long)Math.Floor(pixel / (double)TileSize); }

        Bitmap GetTile(long x, long y)
        {
            string key = _MapProvider.Name + "/" + x + "/" + y + "/" + _Zoom;
            Bitmap tile;
            if (Tiles.TryGetValue(key, out tile)) return tile;
            if (Tiles.Count >= 1000) ClearTiles();
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_MapProvider.MakeTileImageUrl(x, y, _Zoom));
                if (GMapProvider.WebProxy != null) request.Proxy = GMapProvider.WebProxy;
                request.UserAgent = "Mozilla/5.0 (compatible; GMap.NET stand-in)";
                request.Timeout = request.ReadWriteTimeout = 5000;
                using (WebResponse response = request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                using (MemoryStream data = new MemoryStream())
                {
                    stream.CopyTo(data);
                    data.Position = 0;
                    using (Image image = Image.FromStream(data)) tile = new Bitmap(image);
                }
            }
            catch (Exception)
            {
                tile = null;
            }
            Tiles[key] = tile;
            return tile;
        }

        void ClearTiles()
        {
            foreach (Bitmap tile in Tiles.Values) if (tile != null) tile.Dispose();
            Tiles.Clear();
        }

        // The topmost visible marker whose rectangle (LocalPosition, Size) holds the point, or null.
        GMapMarker MarkerAt(Point point)
        {
            for (int i = Overlays.Count - 1; i >= 0; i--)
                for (int j = Overlays[i].Markers.Count - 1; j >= 0; j--)
                {
                    GMapMarker marker = Overlays[i].Markers[j];
                    if (marker.IsVisible && new Rectangle(marker.LocalPosition, marker.Size).Contains(point)) return marker;
                }
            return null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            DrawMap(e.Graphics);
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            Dragged = false;
            Dragging = e.Button == DragButton;
            DragStart = e.Location;
            DragWorldX = WorldX(_Position.Lng);
            DragWorldY = WorldY(_Position.Lat);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (Dragging)
            {
                int dx = e.X - DragStart.X, dy = e.Y - DragStart.Y;
                if (Math.Abs(dx) + Math.Abs(dy) > 2) Dragged = true;
                if (Dragged) Position = FromWorld(DragWorldX - dx, DragWorldY - dy);
            }
            else
            {
                GMapMarker marker = MarkerAt(e.Location);
                if (marker != HoveredMarker) { HoveredMarker = marker; Invalidate(); }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == DragButton) Dragging = false;
            base.OnMouseUp(e);
        }

        // A click on a marker raises OnMarkerClick, a click elsewhere MouseClick; the end of a drag is no click.
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (Dragged) return;
            GMapMarker marker = MarkerAt(e.Location);
            if (marker == null) base.OnMouseClick(e);
            else if (OnMarkerClick != null) OnMarkerClick(marker, e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            Zoom = _Zoom + Math.Sign(e.Delta);
            base.OnMouseWheel(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ClearTiles();
            base.Dispose(disposing);
        }
    }
}
