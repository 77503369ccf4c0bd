// Small working replacement for the parts of GMap.NET (a map control not served by NuGet for this
// build) that pelveRel.Forms.FormGMap calls. The control keeps its position and zoom, converts
// between its pixels and latitude/longitude with the Web Mercator projection, and draws its
// markers. The tile server is a server this machine lacks, so the map background is blank.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET
{
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }

        public double Lng { get; set; }
    }
}

namespace GMap.NET.MapProviders
{
    public class GMapProvider
    {
        internal GMapProvider(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public static class GMapProviders
    {
        public static readonly GMapProvider OpenStreetMap = new GMapProvider("OpenStreetMap");
    }
}

namespace GMap.NET.WindowsForms
{
    public enum MarkerTooltipMode
    {
        OnMouseOver,
        Never,
        Always
    }

    public class GMapOverlay
    {
        public GMapOverlay(string id)
        {
            Id = id;
            Markers = new ObservableCollection<GMapMarker>();
        }

        public string Id { get; private set; }

        public ObservableCollection<GMapMarker> Markers { get; private set; }
    }

    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng pos)
        {
            Position = pos;
        }

        public PointLatLng Position { get; set; }

        public string ToolTipText { get; set; }

        public MarkerTooltipMode ToolTipMode { get; set; }

        public GMapToolTip ToolTip { get; set; }

        /// <summary>The marker's pixel in the control, set before each drawing.</summary>
        public Point LocalPosition { get; internal set; }

        public virtual void OnRender(Graphics g)
        {
        }
    }

    public class GMapToolTip
    {
        public GMapToolTip(GMapMarker marker)
        {
            Marker = marker;
        }

        public GMapMarker Marker { get; private set; }

        public virtual void OnRender(Graphics g, string sText)
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 9))
            {
                SizeF size = g.MeasureString(sText, font);
                Rectangle box = new Rectangle(Marker.LocalPosition.X + 12, Marker.LocalPosition.Y - 40 - (int)size.Height, (int)size.Width + 10, (int)size.Height + 8);
                g.FillRectangle(Brushes.White, box);
                g.DrawRectangle(Pens.Gray, box);
                g.DrawString(sText, font, Brushes.Black, box.X + 5, box.Y + 4);
            }
        }
    }

    /// <summary>
    /// This control has no mouse dragging or wheel zoom, unlike GMap.NET, so the view stays where
    /// Position and Zoom put it.
    /// </summary>
    public class GMapControl : UserControl
    {
        private const double dTileSize = 256;
        private double dZoom;

        public GMapControl()
        {
            Overlays = new ObservableCollection<GMapOverlay>();
            MinZoom = 2;
            MaxZoom = 17;
            BackColor = Color.WhiteSmoke;
            DoubleBuffered = true;
        }

        /// <summary>
        /// Setting Position here does not repaint, unlike GMap.NET, which redraws the map at once.
        /// </summary>
        public PointLatLng Position { get; set; }

        public GMapProvider MapProvider { get; set; }

        public int MinZoom { get; set; }

        public int MaxZoom { get; set; }

        public double Zoom
        {
            get { return dZoom; }
            set { dZoom = Math.Max(MinZoom, Math.Min(MaxZoom, value)); Invalidate(); }
        }

        public ObservableCollection<GMapOverlay> Overlays { get; private set; }

        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            double dSize = MapSize();
            PointF center = ToWorld(Position, dSize);
            double px = center.X + x - Width / 2.0;
            double py = center.Y + y - Height / 2.0;
            double dLng = px / dSize * 360.0 - 180.0;
            double dLat = Math.Atan(Math.Sinh(Math.PI * (1 - 2 * py / dSize))) * 180.0 / Math.PI;
            return new PointLatLng(dLat, dLng);
        }

        public Point FromLatLngToLocal(PointLatLng point)
        {
            double dSize = MapSize();
            PointF center = ToWorld(Position, dSize);
            PointF world = ToWorld(point, dSize);
            return new Point((int)Math.Round(world.X - center.X + Width / 2.0), (int)Math.Round(world.Y - center.Y + Height / 2.0));
        }

        private double MapSize()
        {
            return dTileSize * Math.Pow(2, Zoom);
        }

        private static PointF ToWorld(PointLatLng point, double dSize)
        {
            double dSin = Math.Sin(point.Lat * Math.PI / 180.0);
            double x = (point.Lng + 180.0) / 360.0 * dSize;
            double y = (0.5 - Math.Log((1 + dSin) / (1 - dSin)) / (4 * Math.PI)) * dSize;
            return new PointF((float)x, (float)y);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (GMapOverlay overlay in Overlays)
            {
                foreach (GMapMarker marker in overlay.Markers)
                {
                    marker.LocalPosition = FromLatLngToLocal(marker.Position);
                    marker.OnRender(e.Graphics);
                    // Only tooltips in Always mode are drawn. This stub never tracks the mouse, so
                    // OnMouseOver tooltips never appear, unlike in GMap.NET.
                    if (marker.ToolTip != null && marker.ToolTipMode == MarkerTooltipMode.Always && !string.IsNullOrEmpty(marker.ToolTipText))
                        marker.ToolTip.OnRender(e.Graphics, marker.ToolTipText);
                }
            }
        }
    }
}

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType
    {
        none,
        green,
        red,
        blue
    }

    public class GMarkerGoogle : GMapMarker
    {
        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type)
            : base(p)
        {
            Type = type;
        }

        public GMarkerGoogleType Type { get; private set; }

        public override void OnRender(Graphics g)
        {
            // Draws a filled pin shape instead of GMap.NET's bitmap icons. Every type other than
            // green and blue, none included, comes out red.
            Color color = Type == GMarkerGoogleType.green ? Color.Green : Type == GMarkerGoogleType.blue ? Color.Blue : Color.Red;
            Point p = LocalPosition;
            using (Brush brush = new SolidBrush(color))
            {
                g.FillPolygon(brush, new[] { new Point(p.X - 7, p.Y - 20), new Point(p.X + 7, p.Y - 20), p });
                g.FillEllipse(brush, p.X - 10, p.Y - 34, 20, 20);
                g.FillEllipse(Brushes.White, p.X - 4, p.Y - 28, 8, 8);
            }
        }
    }
}

namespace GMap.NET.WindowsForms.ToolTips
{
    /// <summary>
    /// Draws the same square box as GMapToolTip here, while GMap.NET's version draws rounded
    /// corners.
    /// </summary>
    public class GMapRoundedToolTip : GMapToolTip
    {
        public GMapRoundedToolTip(GMapMarker marker)
            : base(marker)
        {
        }
    }
}
