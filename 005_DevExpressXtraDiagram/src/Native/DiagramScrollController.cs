/*
 * While the user scrolls, shows a popup with the localized page label followed by the number of
 * the page that the view manager currently has selected. That page is chosen by DiagramViewManager
 * after each scroll.
 */
extern alias Dev;
using System;
using System.Text;
using Dev::DevExpress.DocumentView.Controls;
using Dev::DevExpress.XtraEditors;
using Dev::DevExpress.DocumentView;
using Dev::DevExpress.XtraPrinting.ViewInfo;
using Dev::DevExpress.XtraPrinting;
namespace DevExpress.XtraDiagram.Native {
	class DiagramScrollController : DevExpress.DocumentView.ScrollController {
		DevExpress.DocumentView.Controls.DocumentViewerBase diagramPrintControl;
		public DiagramScrollController(DevExpress.DocumentView.Controls.DocumentViewerBase printControl, HScrollBar hScrollBar, VScrollBar vScrollBar)
			: base(printControl, hScrollBar, vScrollBar) {
			diagramPrintControl = printControl;
		}
		IPopupForm DiagramPopupForm { get { return diagramPrintControl.PopupForm; } }
		ViewManager DiagramViewManager { get { return diagramPrintControl.ViewManager; } }
		protected override void ShowScrollInfo(float scrollVal) {
			// Page indexes are zero-based, so the first page is shown as 1.
			int pageNumber = DiagramViewManager.SelectedPage.Index + 1;
			string pageStr = XtraPrinting.Localization.PreviewLocalizer.GetString(XtraPrinting.Localization.PreviewStringId.PageInfo_Page);
			string text = pageStr + string.Format(": {0}", pageNumber);
			// If the viewer does not own the popup yet, it opens at the mouse cursor on the right
			// margin side. Otherwise only its text is replaced, so the popup stays where it is.
			if (!DiagramPopupForm.IsPopupOwner(diagramPrintControl)) {
				DiagramPopupForm.ShowText(text, System.Windows.Forms.Cursor.Position, MarginSide.Right, diagramPrintControl);
			} else {
				DiagramPopupForm.ShowText(text);
			}
		}
	}
}
