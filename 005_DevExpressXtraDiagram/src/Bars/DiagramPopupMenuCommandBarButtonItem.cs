/*
 * Button items of this kind are never added to ribbon pages.
 */
namespace DevExpress.XtraDiagram.Bars {
	public abstract class DiagramPopupMenuCommandBarButtonItem : DiagramCommandBarButtonItem {
		protected override bool AddToRibbonPage {
			get {
				return false;
			}
		}
	}
}
