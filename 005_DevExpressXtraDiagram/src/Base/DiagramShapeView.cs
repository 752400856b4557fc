/*
 * Shape view built from graphics paths: drawing is forwarded to the base class, and hit-testing
 * checks the same paths.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
namespace DevExpress.XtraDiagram.Base {
	public class DiagramShapeView : DiagramItemViewBase, IDiagramItemView {
		/// <summary>
		/// The text bounds are split into a location and a size for the base constructor; the
		/// outline width defaults to 7.
		/// </summary>
		public DiagramShapeView(IEnumerable<DiagramGraphicsPath> paths, Func<bool> allowDrawShadows, AppearanceObject textAppearance, string text, RectangleF textBounds, int outlineSize = 7)
			: base(paths, allowDrawShadows, textAppearance, text, textBounds.Location, textBounds.Size, outlineSize) {
		}
		void IDiagramItemView.Draw(GraphicsCache cache, DiagramItemDrawArgs args) {
			Draw(cache, args);
		}
		bool IDiagramItemView.HitTest(PointF pt) {
			// True when any path contains the point or the outline pen's stroke covers it; an
			// empty path set gives false.
			return graphicsPaths.Any(path => path.IsVisible(pt) || path.IsOutlineVisible(pt, outlinePen));
		}
	}
}
