// Stand-in for the rest of the diagram control's assembly (DevExpress.XtraDiagram), which no registry serves: the
// conversion and geometry helpers that 005's extensions, views and painters call.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.XtraDiagram.Utils;

namespace DevExpress.XtraDiagram
{
    /// <summary>
    /// Static helpers with no shared state: they convert WinForms drawing values to the engine's
    /// WPF-style geometry through ConvertHelper, map colours to solid brushes and back, build font
    /// styles, text outlines and centre-scaling matrices, and find cursor resources by a
    /// case-insensitive name suffix. GetArcParams turns an arc given by end points and radii into
    /// an ellipse box with start and sweep angles in degrees; it scales radii up when they are too
    /// small to span the two points, and returns null when the points are equal.
    /// </summary>
    static class PlatformConversions
    {
        public static System.Windows.Rect ToCoreRect(this RectangleF rect) { return ConvertHelper.ToCoreRect(rect); }
        public static System.Windows.Size ToCoreSize(this SizeF size) { return ConvertHelper.ToCoreSize(size); }
        public static System.Windows.Size? ToCoreNullableSize(this SizeF? size) { return ConvertHelper.ToCoreNullableSize(size); }
        public static System.Windows.Point ToCorePoint(this PointF point) { return ConvertHelper.ToCorePoint(point); }
        public static OrientationKind ToCoreOrientation(this Orientation orientation) { return ConvertHelper.ToCoreOrientation(orientation); }
        public static Orientation ToPlatformOrientation(this OrientationKind orientation) { return ConvertHelper.ToWinOrientation(orientation); }
        public static PointF GetCenter(this RectangleF rect) { return new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2); }
        public static Point GetCenter(this Rectangle rect) { return new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2); }
        public static PointF[] GetPoints(this RectangleF rect) { return new[] { rect.Location, new PointF(rect.Right, rect.Top), new PointF(rect.Right, rect.Bottom), new PointF(rect.Left, rect.Bottom) }; }
        public static float PointsToPixels(this float points) { return DevExpress.XtraPrinting.GraphicsUnitConverter.Convert(points, GraphicsUnit.Point, GraphicsUnit.Pixel); }

        public static RectangleF InflateRect(this RectangleF rect, float offset)
        {
            rect.Inflate(offset, offset);
            return rect;
        }

        public static BrushInfo ColorToBrush(this Color color) { return color.IsEmpty ? null : new SolidColorBrushInfo(color); }

        public static Color BrushToColor(this BrushInfo brush)
        {
            SolidColorBrushInfo solid = brush as SolidColorBrushInfo;
            return solid != null ? solid.Color : Color.Empty;
        }

        public static FontStyle Update(this FontStyle style, bool bold, bool italic, bool underline, bool strikeout)
        {
            if (bold) style |= FontStyle.Bold;
            if (italic) style |= FontStyle.Italic;
            if (underline) style |= FontStyle.Underline;
            if (strikeout) style |= FontStyle.Strikeout;
            return style;
        }

        public static Font Update(this Font font, FontStyle? fontStyle = null, float? size = null)
        {
            return new Font(font.FontFamily, size ?? font.Size, fontStyle ?? font.Style, font.Unit);
        }

        static StringAlignment ToStringAlignment(HorzAlignment alignment)
        {
            return alignment == HorzAlignment.Near ? StringAlignment.Near : alignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Center;
        }

        static StringAlignment ToStringAlignment(VertAlignment alignment)
        {
            return alignment == VertAlignment.Top ? StringAlignment.Near : alignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
        }

        /// <summary>The outline of text written with the appearance's font and alignment in the given box.</summary>
        public static GraphicsPath CreateTextPath(this AppearanceObject appearance, string text, PointF location, SizeF? size = null)
        {
            Font font = appearance.Font ?? Control.DefaultFont;
            TextPathOptions options = new TextPathOptions(font, ToStringAlignment(appearance.TextOptions.HAlignment), ToStringAlignment(appearance.TextOptions.VAlignment));
            return options.CreateTextPath(text, location, size);
        }

        /// <summary>A cursor file shipped as a resource of this assembly, or null.</summary>
        public static Stream GetCursorStream(this string name)
        {
            string resource = typeof(DiagramControl).Assembly.GetManifestResourceNames().FirstOrDefault(x => x.EndsWith(name, StringComparison.OrdinalIgnoreCase));
            return resource != null ? typeof(DiagramControl).Assembly.GetManifestResourceStream(resource) : null;
        }
    }

    public partial class DiagramAppearanceObject
    {
        public Pen GetBorderPen(DevExpress.Utils.Drawing.GraphicsCache cache) { return cache.GetPen(BorderColor, BorderSize); }
    }
}

namespace DevExpress.XtraDiagram.Utils
{
    public static class MathUtils
    {
        const double Epsilon = 1e-6;
        public static bool IsEquals(double a, double b) { return Math.Abs(a - b) < Epsilon; }

        /// <summary>Scales a box of itemSize by zoom about the centre of a box of displaySize.</summary>
        public static Matrix CreateScaleAtCenterTransform(SizeF itemSize, SizeF displaySize, float zoom)
        {
            Matrix transform = new Matrix();
            transform.Translate(displaySize.Width / 2, displaySize.Height / 2);
            transform.Scale(zoom, zoom);
            transform.Translate(-itemSize.Width / 2, -itemSize.Height / 2);
            return transform;
        }
    }

    public static class RectangleUtils
    {
        public static RectangleF FromPoints(PointF[] points)
        {
            float left = points.Min(p => p.X), top = points.Min(p => p.Y);
            return RectangleF.FromLTRB(left, top, points.Max(p => p.X), points.Max(p => p.Y));
        }
    }

    public struct ArcDrawParams
    {
        public System.Windows.Rect Rect;
        public float Angle;
        public float SweepAngle;
    }

    public static class PlatformPointUtils
    {
        static double Angle(double x, double y) { return Math.Atan2(y, x) * 180 / Math.PI; }

        /// <summary>The ellipse box, start angle and sweep of the (smaller) arc from start to end with the given radii.</summary>
        public static ArcDrawParams? GetArcParams(System.Windows.Point start, System.Windows.Point end, System.Windows.Size size, SweepDirectionKind direction)
        {
            if (start == end)
                return null;
            double rx = size.Width, ry = size.Height;
            double x1 = (start.X - end.X) / 2, y1 = (start.Y - end.Y) / 2;
            double lambda = x1 * x1 / (rx * rx) + y1 * y1 / (ry * ry);
            if (lambda > 1)
            {
                rx *= Math.Sqrt(lambda);
                ry *= Math.Sqrt(lambda);
            }
            bool sweep = direction == SweepDirectionKind.Clockwise;
            double num = rx * rx * ry * ry - rx * rx * y1 * y1 - ry * ry * x1 * x1, den = rx * rx * y1 * y1 + ry * ry * x1 * x1;
            double coef = (sweep ? -1 : 1) * Math.Sqrt(Math.Max(0, num / den));
            double cx1 = coef * rx * y1 / ry, cy1 = -coef * ry * x1 / rx;
            double cx = cx1 + (start.X + end.X) / 2, cy = cy1 + (start.Y + end.Y) / 2;
            double theta = Angle((x1 - cx1) / rx, (y1 - cy1) / ry);
            double delta = Angle((-x1 - cx1) / rx, (-y1 - cy1) / ry) - theta;
            if (sweep && delta < 0) delta += 360;
            if (!sweep && delta > 0) delta -= 360;
            return new ArcDrawParams { Rect = new System.Windows.Rect(cx - rx, cy - ry, 2 * rx, 2 * ry), Angle = (float)theta, SweepAngle = (float)delta };
        }
    }

    public static class KeysTranslationUtil
    {
        /// <summary>The engine's key for a WinForms key code, through their shared virtual-key numbers.</summary>
        public static System.Windows.Input.Key GetPlatformKey(Keys keyCode)
        {
            return System.Windows.Input.KeyInterop.KeyFromVirtualKey((int)(keyCode & Keys.KeyCode));
        }
    }

    public static class GdiUtils
    {
        /// <summary>Draws text with the graphics' transform kept; text hinting follows the transform.</summary>
        public static void DrawTransformedText(Graphics graphics, Action draw)
        {
            System.Drawing.Text.TextRenderingHint hint = graphics.TextRenderingHint;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            try { draw(); }
            finally { graphics.TextRenderingHint = hint; }
        }
    }
}

namespace DevExpress.XtraDiagram.Native
{
    public static class Win32
    {
        /// <summary>The window dialogs are owned by: the active form.</summary>
        public static IWin32Window GetOwnerWindow() { return Form.ActiveForm; }

        /// <summary>The handle of a cursor read from a .cur stream, or zero when there is none.</summary>
        public static IntPtr CreateCursor(Stream stream)
        {
            return stream == null ? IntPtr.Zero : new Cursor(stream).Handle;
        }
    }
}
