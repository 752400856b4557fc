/*
 * Turns float rectangles into integer Rectangles by two rounding schemes and inflates them by a
 * WinForms Padding via the core Rect and Thickness types.
 */
using DevExpress.Diagram.Core.Native;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Extensions {
    static class RectangleFloatExtensions {
        public static Rectangle EnlargeToRectangle(this RectangleF rect) {
            // Casts truncate toward zero, so X 10.3 and Width 5.2 give X 9 and Width 5.
            return new Rectangle((int)(rect.X - 0.5), (int)(rect.Y - 0.5), (int)(rect.Width + 0.5), (int)(rect.Height + 0.5));
        }
        public static Rectangle RoundToRectangle(this RectangleF rect) {
            // Edges are rounded rather than size, so X 0.4 and Right 2.6 give X 0 and Width 3;
            // Math.Round sends halves to even.
            int x = (int)System.Math.Round(rect.X);
            int y = (int)System.Math.Round(rect.Y);
            return new Rectangle(x, y, (int)System.Math.Round(rect.Right) - x, (int)System.Math.Round(rect.Bottom) - y);
        }
        public static RectangleF InflateRect(this RectangleF rect, Padding padding) {
            return MathHelper.InflateRect(rect.ToCoreRect(), padding.ToThickness()).ToPlatformRect();
        }
    }
}
