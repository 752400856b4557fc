/*
 * Draws a connector's paths and text through the shared base drawing, with shadows turned off. Hit
 * testing checks the path outlines at the given outline width, then the text bounds.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Utils;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraDiagram.Base {
	public class DiagramConnectorView : DiagramItemViewBase, IDiagramItemView {
		const int TextMargin = 3;
		/// <summary>
		/// The constant-false shadow callback means the shadow pass in the base Draw never runs for
		/// connectors.
		/// </summary>
		public DiagramConnectorView(int outlineSize, IEnumerable<DiagramGraphicsPath> paths, AppearanceObject textAppearance, string text, PointF textLocation) : base(paths, () => false, textAppearance, text, textLocation, outlineSize: outlineSize) { }

		void IDiagramItemView.Draw(GraphicsCache cache, DiagramItemDrawArgs args) {
			Draw(cache, args);
		}
		bool IDiagramItemView.HitTest(PointF pt) {
			// A point counts as a hit if it lies within the pen-width band around any path
			// outline, or inside the text's bounding box.
			return graphicsPaths.Any(path => path.IsOutlineVisible(pt, outlinePen)) || HitTestText(pt);
		}
	}
}
