/*
 * Builds a shape's view from its parsed geometry, appearance, content text and bounds.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.Extensions;
using DevExpress.XtraDiagram.Native;
using DevExpress.XtraDiagram.Utils;
using DevExpress.XtraDiagram.ViewInfo;

namespace DevExpress.XtraDiagram.Utils {
	static class ShapeUtils {
		public static IDiagramItemView CreateView(IDiagramShapeBase item, DiagramControlViewInfo viewInfo, DiagramAppearanceObject appearance, bool showContent = true) {
			var paths = ShapeParser.Parse(item.Controller().Shape, appearance);
			var contentBounds = item.Controller().InactiveEditorBounds.ToPlatformRect();
			// Passing an empty string when showContent is false leaves the view without text. The
			// shadow option is read at draw time.
			return new DiagramShapeView(paths, () => viewInfo.OwnerControl.OptionsView.AllowShapeShadows, appearance, showContent ? item.ContentBase : string.Empty, contentBounds, item.GetActualSelectionStrokeThickness());
		}
	}
}
