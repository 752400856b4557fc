/*
 * Scales a shape geometry evenly by a zoom factor. A zoom of 1 returns the same instance.
 */
using System.Drawing;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.XtraDiagram.Extensions
{
	public static class ShapeExtensions
	{
		public static ShapeGeometry Scale(this ShapeGeometry shape, double zoomFactor)
		{
			if (DevExpress.XtraDiagram.Utils.MathUtils.IsEquals(zoomFactor, 1))
				return shape;
			// Fully qualified because this class is also named ShapeExtensions. The zoom is
			// applied to both axes.
			return DevExpress.Diagram.Core.Native.ShapeExtensions.Scale(shape, new System.Windows.Size(zoomFactor, zoomFactor));
		}
	}
}
