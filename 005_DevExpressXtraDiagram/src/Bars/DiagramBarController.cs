/*
 * Extends the diagram command bar controller so that, after the base class updates a ribbon page
 * category, a diagram-specific category also recalculates its own visibility.
 */
namespace DevExpress.XtraDiagram.Bars {
	using System.Drawing;
	using DevExpress.Diagram.Core;
	using DevExpress.Diagram.Core.Localization;
	using DevExpress.Utils;
	using DevExpress.XtraBars.Commands;
	using DevExpress.XtraBars.Ribbon;
	[DXToolboxItem(false), ToolboxBitmap(typeof(ResFinder), "Bitmaps256.DiagramBarController.bmp")]
	public class DiagramBarController : ControlCommandBarControllerBase<DiagramControl, DiagramCommandId> {
		protected override void UpdateRibbonPageCategory(RibbonPageCategory category) {
			base.UpdateRibbonPageCategory(category);
			// Other category types get only the base update. The cast yields null for them, so
			// UpdateVisibility is skipped.
			DiagramRibbonPageCategory diagramPageCategory = category as DiagramRibbonPageCategory;
			if(diagramPageCategory != null)
				diagramPageCategory.UpdateVisibility();
		}
	}
}
