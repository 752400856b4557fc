/*
 * Extends the GDI+ Matrix with offset shifting, accessors for individual elements, and
 * transformation of single points and of rectangles.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows;
using DevExpress.XtraDiagram.Utils;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;

namespace DevExpress.XtraDiagram.Extensions
{
	static class MatrixExtensions
	{
		public static Matrix ApplyOffset(this Matrix matrix, PointF offset)
		{
			return ApplyOffset(matrix, offset.X, offset.Y);
		}
		public static Matrix ApplyOffset(this Matrix matrix, float dx, float dy)
		{
			if (dx == 0 && dy == 0)
				return matrix;
			// Subtracts the offset from the translation. OffsetX 5 with dx 2 gives 3. A zero
			// offset returns the same instance instead of a new Matrix, so callers must not
			// dispose both.
			return new Matrix(matrix.GetM11(), matrix.GetM12(), matrix.GetM21(), matrix.GetM22(), matrix.OffsetX - dx, matrix.OffsetY - dy);
		}
		/// <summary>
		/// Each Elements read allocates a fresh six-element array, so the four getters build four
		/// arrays.
		/// </summary>
		public static float GetM11(this Matrix matrix) { return matrix.Elements[0]; }
		public static float GetM12(this Matrix matrix) { return matrix.Elements[1]; }
		public static float GetM21(this Matrix matrix) { return matrix.Elements[2]; }
		public static float GetM22(this Matrix matrix) { return matrix.Elements[3]; }
		public static PointF TransformPoint(this Matrix m, PointF p)
		{
			var array = new[]
			{
				p
			};
			m.TransformPoints(array);
			return array.Single();
		}
		public static RectangleF TransformRect(this Matrix m, RectangleF r)
		{
			// Transforms the points from GetPoints and rebuilds a rectangle from them with
			// RectangleUtils.FromPoints.
			var array = r.GetPoints();
			m.TransformPoints(array);
			return RectangleUtils.FromPoints(array);
		}
	}
}
