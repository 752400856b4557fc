/*
 * Builds GDI+ GraphicsPath geometry from diagram-core values given as System.Windows points and
 * sizes, and translates or rotates whole paths in place through a temporary Matrix. Text overloads
 * pass the Font's point size converted to pixels. Arcs are resolved into a bounding rectangle and
 * angles before being added. Quadratic curves are rewritten as cubic Béziers, since GraphicsPath
 * only takes cubic ones.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraDiagram.Extensions {
    static class GraphicsPathExtensions {
        public static void TranslateTransform(this GraphicsPath path, PointF pt) {
            TranslateTransform(path, pt.X, pt.Y);
        }
        public static void TranslateTransform(this GraphicsPath path, float x, float y) {
            // Transform changes the path's own points; the matrix is disposed right after.
            using(Matrix matrix = new Matrix()) {
                matrix.Translate(x, y);
                path.Transform(matrix);
            }
        }
        public static void RotateTransform(this GraphicsPath path, float angle, PointF point) {
            using(Matrix matrix = new Matrix()) {
                matrix.RotateAt(angle, point);
                path.Transform(matrix);
            }
        }
        /// <summary>
        /// Converting SizeInPoints first makes glyph outlines use pixel units like the rest of the
        /// path.
        /// </summary>
        public static float PointsToPixels(float fontSize) {
            return GraphicsUnitConverter.Convert(fontSize, GraphicsUnit.Point, GraphicsUnit.Pixel);
        }
        public static void AddString(this GraphicsPath path, string content, Font font, PointF loc, StringFormat format) {
            path.AddString(content, font.FontFamily, (int)font.Style, PointsToPixels(font.SizeInPoints), loc, format);
        }
        public static void AddString(this GraphicsPath path, string content, Font font, RectangleF rect, StringFormat format) {
            path.AddString(content, font.FontFamily, (int)font.Style, PointsToPixels(font.SizeInPoints), rect, format);
        }
        public static void AddArc(this GraphicsPath path, System.Windows.Point start, System.Windows.Point end, System.Windows.Size size, SweepDirectionKind direction) {
            // A zero radius on either axis is replaced by 1 before the arc is computed, e.g. size
            // (0, 5) becomes (1, 5).
            if(MathUtils.IsEquals(size.Width, 0)) size.Width = 1;
            if(MathUtils.IsEquals(size.Height, 0)) size.Height = 1;
            var arcParams = PlatformPointUtils.GetArcParams(start, end, size, direction);
            // If no arc parameters come back, nothing is added to the path.
            if(arcParams != null) {
                ArcDrawParams arc = arcParams.Value;
                path.AddArc((float)arc.Rect.X, (float)arc.Rect.Y, (float)arc.Rect.Width, (float)arc.Rect.Height, arc.Angle, arc.SweepAngle);
            }
        }
        public static void AddBezier(this GraphicsPath path, System.Windows.Point point1, System.Windows.Point point2, System.Windows.Point point3, System.Windows.Point point4) {
            path.AddBezier(point1.ToPlatformPointF(), point2.ToPlatformPointF(), point3.ToPlatformPointF(), point4.ToPlatformPointF());
        }
        public static void AddQuadraticBezier(this GraphicsPath path, System.Windows.Point point1, System.Windows.Point point2, System.Windows.Point point3) {
            // Each cubic control point lies two thirds of the way from an end point toward the
            // quadratic control, e.g. (0,0), (3,3), (6,0) gives controls (2,2) and (4,2).
            var control1 = new System.Windows.Point(point1.X + 2.0 / 3.0 * (point2.X - point1.X), point1.Y + 2.0 / 3.0 * (point2.Y - point1.Y));
            var control2 = new System.Windows.Point(point3.X + 2.0 / 3.0 * (point2.X - point3.X), point3.Y + 2.0 / 3.0 * (point2.Y - point3.Y));
            path.AddBezier(point1.ToPlatformPointF(), control1.ToPlatformPointF(), control2.ToPlatformPointF(), point3.ToPlatformPointF());
        }
    }
}
