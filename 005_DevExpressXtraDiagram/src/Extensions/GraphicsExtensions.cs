/*
 * Low-level GDI+ helpers. One marks the four corners of a rectangle with single-pixel dots, and
 * one draws an image with uniform transparency through a color matrix.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using DevExpress.XtraDiagram.Utils;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraDiagram.Extensions {
	static class GraphicsExtensions
	{
		internal static void DrawRectCorners(this Graphics graphics, Brush brush, RectangleF rect) {
			// The right and bottom dots sit at X+Width and Y+Height. For a rectangle (0,0,10,5)
			// the dots are at (0,0), (10,0), (0,5) and (10,5).
			graphics.FillRectangle(brush, rect.X, rect.Y, 1, 1);
			graphics.FillRectangle(brush, rect.X + rect.Width, rect.Y, 1, 1);
			graphics.FillRectangle(brush, rect.X, rect.Y + rect.Height, 1, 1);
			graphics.FillRectangle(brush, rect.X + rect.Width, rect.Y + rect.Height, 1, 1);
		}
		internal static void DrawImage(Graphics graphics, Image image, Rectangle bounds, float opacity) {
			using(System.Drawing.Imaging.ImageAttributes imageAttributes = new System.Drawing.Imaging.ImageAttributes()) {
			// The default ColorMatrix is the identity, and Matrix33 scales alpha. An opacity of
			// 0.5 halves every pixel's alpha. The source rectangle starts at 0,0 and has the size
			// of bounds, so the image is drawn unscaled and cut to that size.
			System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
			colorMatrix.Matrix33 = opacity;
			imageAttributes.SetColorMatrix(colorMatrix);
			graphics.DrawImage(image, bounds, 0, 0, bounds.Width, bounds.Height, GraphicsUnit.Pixel, imageAttributes);
			}
		}
	}
}
