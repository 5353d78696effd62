// Form engine stand-in: pen strokes per page and the 0.1 mm drawing surface.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml;

namespace ZalraRia.eForm.Base.Document
{
    public class DrawingTools
    {
        public Color PenColor { get; set; }
        public float PenWidth { get; set; }
    }

    /// <summary>One pen stroke; its points are in 0.1 mm page coordinates.</summary>
    public class DrawingInfo
    {
        public DrawingTools DrawingTools { get; set; }
        public GraphicsPath DrawingGraphicsPath { get; set; }

        public DrawingInfo(Color color, float width, PointF[] points)
        {
            DrawingTools = new DrawingTools { PenColor = color, PenWidth = width };
            DrawingGraphicsPath = new GraphicsPath();
            if (points.Length > 1)
                DrawingGraphicsPath.AddLines(points);
            else if (points.Length == 1)
                DrawingGraphicsPath.AddLine(points[0], points[0]);
        }

        /// <summary>Reads a drawing-info element: pen-color="{a=,r=,g=,b=}", pen-width and "x,y?x,y..." points.</summary>
        public static DrawingInfo Parse(XmlElement e)
        {
            Dictionary<string, int> argb = new Dictionary<string, int> { { "a", 255 }, { "r", 0 }, { "g", 0 }, { "b", 0 } };
            foreach (string part in e.GetAttribute("pen-color").Trim('{', '}').Split(','))
            {
                string[] kv = part.Split('=');
                int v;
                if (kv.Length == 2 && int.TryParse(kv[1].Trim(), out v))
                    argb[kv[0].Trim()] = v;
            }
            float width;
            float.TryParse(e.GetAttribute("pen-width"), NumberStyles.Float, CultureInfo.InvariantCulture, out width);
            List<PointF[]> strokes = ParseStrokes(e.InnerText);
            return new DrawingInfo(Color.FromArgb(argb["a"], argb["r"], argb["g"], argb["b"]), width <= 0 ? 1 : width, strokes.Count > 0 ? strokes[0] : new PointF[0]);
        }

        /// <summary>Points "x,y,x,y" with strokes split by '|' (a '?' may stand between points).</summary>
        public static List<PointF[]> ParseStrokes(string text)
        {
            List<PointF[]> strokes = new List<PointF[]>();
            foreach (string stroke in (text ?? "").Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] nums = stroke.Split(new[] { ',', '?', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                List<PointF> pts = new List<PointF>();
                for (int i = 0; i + 1 < nums.Length; i += 2)
                {
                    float x, y;
                    if (float.TryParse(nums[i], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(nums[i + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                        pts.Add(new PointF(x, y));
                }
                strokes.Add(pts.ToArray());
            }
            return strokes;
        }
    }

    /// <summary>The pen strokes of one page.</summary>
    public class DrawingManager
    {
        public DrawingManager(Page page)
        {
            TargetPage = page;
            ListDrawingInfo = new List<DrawingInfo>();
        }

        public Page TargetPage { get; private set; }

        public List<DrawingInfo> ListDrawingInfo { get; private set; }

        public void ChangeDrawingInfo(List<DrawingInfo> list) { ListDrawingInfo = list; }

        public void AddDrawingInfo(List<DrawingInfo> list) { ListDrawingInfo.AddRange(list); }

        public void RemoveAllDrawing() { ListDrawingInfo = new List<DrawingInfo>(); }
    }
}

namespace ZalraRia.eForm.Base
{
    /// <summary>A Graphics that takes 0.1 mm coordinates; scale 0.1 draws at Unit.CurrentDpi.</summary>
    public class MillimeterGraphics
    {
        public MillimeterGraphics(Graphics graphics, float scale) : this(graphics, scale, 1) { }

        public MillimeterGraphics(Graphics graphics, float scale, float zoom)
        {
            Graphics = graphics;
            Scale = scale * zoom * Unit.CurrentDpi / 25.4f;
        }

        public Graphics Graphics { get; private set; }

        /// <summary>Pixels per 0.1 mm.</summary>
        public float Scale { get; set; }

        public SmoothingMode SmoothingMode
        {
            get { return Graphics.SmoothingMode; }
            set { Graphics.SmoothingMode = value; }
        }

        public RectangleF ToPixel(RectangleF r)
        {
            return new RectangleF(r.X * Scale, r.Y * Scale, r.Width * Scale, r.Height * Scale);
        }

        public void DrawPath(Pen pen, GraphicsPath path)
        {
            GraphicsState state = Graphics.Save();
            Graphics.ScaleTransform(Scale, Scale, MatrixOrder.Prepend);
            using (Pen scaled = new Pen(pen.Color, pen.Width / Scale) { StartCap = LineCap.Round, EndCap = LineCap.Round, LineJoin = LineJoin.Round })
                Graphics.DrawPath(scaled, path);
            Graphics.Restore(state);
        }
    }

    public static class Unit
    {
        private static int currentDpi = 96;

        public static int CurrentDpi
        {
            get { return currentDpi; }
            set { currentDpi = value; }
        }

        public static float Pt2Pixel(float pt) { return pt * CurrentDpi / 72f; }

        public static float Inch2Pixel(float inch) { return inch * CurrentDpi; }

        /// <summary>A size in 0.1 mm as pixels at the given dpi and zoom.</summary>
        public static Size Decimillimeter2PixelDpi(Size size, double zoom, float dpi)
        {
            return new Size((int)Math.Round(size.Width / 254.0 * dpi * zoom), (int)Math.Round(size.Height / 254.0 * dpi * zoom));
        }
    }
}
