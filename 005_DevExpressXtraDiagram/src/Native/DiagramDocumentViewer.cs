/*
 * Hosts a diagram print preview in a document viewer that lays pages out in a fixed grid of
 * columns and rows. The grid is set here by SetFixedPageView, SetOnePageView or SetTwoPageView and
 * is read through FixedColumns and FixedRows by DiagramViewManager.SetPagePlace when it places
 * pages. The viewer plugs in DiagramViewManager and DiagramScrollController through factory
 * overrides. It shows a grab cursor while a mouse button is down and maps navigation keys to
 * printing-system commands.
 */
extern alias Dev;

using System;
using System.Linq;
using Dev::DevExpress.XtraEditors;
using Dev::DevExpress.XtraPrinting;
using System.Windows.Forms;
using Dev::DevExpress.DocumentView.Controls;
using Dev::DevExpress.DocumentView;
using Dev::DevExpress.XtraPrinting.ViewInfo;
using Dev::DevExpress.XtraPrinting.Control;
using Dev::DevExpress.Utils;
using Dev::DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraDiagram.Native {
	class DiagramDocumentViewer : DocumentViewer {
		bool mouseDown;
		int fixedRows;
		int fixedColumns;
		public DiagramDocumentViewer() {
			// Zoom is bounded from 5% to 1000%.
			fMinZoom = 0.05f;
			fMaxZoom = 10.0f;
			// The grid starts at one page by one page until a view method replaces it.
			fixedColumns = 1;
			fixedRows = 1;
		}
		public int FixedColumns { get { return fixedColumns; } }
		public int FixedRows { get { return fixedRows; } }
		/// <summary>
		/// The grid is stored before SetPageView runs, so a page layout by DiagramViewManager
		/// already sees the new column and row counts.
		/// </summary>
		public void SetFixedPageView(int columns, int rows) {
			SetRowAndColumns(columns, rows);
			SetPageView(columns, rows);
		}
		public void SetOnePageView() {
			// Uses one column with a row for each page: 5 pages give a 1 by 5 grid.
			SetRowAndColumns(1, Document.Pages.Count);
			ExecCommand(DevExpress.XtraPrinting.PrintingSystemCommand.PageLayout);
		}
		public void SetTwoPageView() {
			// Uses two columns with the row count rounded up: 5 pages give 5 / 2.0 = 2.5, rounded
			// up to 3 rows.
			SetRowAndColumns(2, (int)Math.Ceiling(Document.Pages.Count / 2.0));
			ExecCommand(DevExpress.XtraPrinting.PrintingSystemCommand.ContinuousFacingPageLayout);
		}
		void SetRowAndColumns(int columns, int rows) {
			fixedColumns = columns;
			fixedRows = rows;
		}
		protected override void OnMouseClick(MouseEventArgs e) {
			base.OnMouseClick(e);
			// A right click closes any open popup, such as the page-number hint that
			// DiagramScrollController shows.
			if (e.Button == MouseButtons.Right) {
				PopupForm.HidePopup();
			}
		}
		protected override ViewManager CreateViewManager(ViewControl viewControl) {
			return new DiagramViewManager(this, viewControl);
		}
		protected override void OnZoomChanged(EventArgs e) {
			// Page margins are switched off before the base viewer handles every zoom change.
			ShowPageMargins = false;
			base.OnZoomChanged(e);
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			mouseDown = true;
			base.OnMouseDown(e);
		}
		protected override void OnMouseUp(MouseEventArgs e) {
			mouseDown = false;
			base.OnMouseUp(e);
		}
		protected override bool TryGetCursor(IPage page, ref Cursor value) {
			// Returning true for every page keeps the hand cursor over the whole document, and the
			// mouseDown flag picks the dragging variant.
			value = mouseDown ? DragCursors.HandDragCursor : DragCursors.HandCursor;
			return true;
		}
		protected override DevExpress.DocumentView.ScrollController CreateScrollController(Dev::DevExpress.XtraEditors.HScrollBar hScrollBar, Dev::DevExpress.XtraEditors.VScrollBar vScrollBar) {
			return new DiagramScrollController(this, hScrollBar, vScrollBar);
		}
		/// <summary>
		/// Returns true for the keys it turns into commands and false for all others, which the
		/// caller can then handle. Divide runs Zoom with an argument of 1.
		/// </summary>
		protected override bool HandleKey(Keys key) {
			switch (key) {
				case Keys.Home:
					ExecCommand(DevExpress.XtraPrinting.PrintingSystemCommand.FirstPage);
					return true;
				case Keys.End:
					ExecCommand(DevExpress.XtraPrinting.PrintingSystemCommand.LastPage);
					return true;
				case Keys.Next:
				case Keys.Right:
					ExecCommand(DevExpress.XtraPrinting.PrintingSystemCommand.NextPage);
					return true;
				case Keys.Prior:
				case Keys.Left:
					ExecCommand(DevExpress.XtraPrinting.PrintingSystemCommand.PreviousPage);
					return true;
				case Keys.Add:
					ExecCommand(Dev::DevExpress.XtraPrinting.PrintingSystemCommand.ZoomIn);
					return true;
				case Keys.Subtract:
					ExecCommand(DevExpress.XtraPrinting.PrintingSystemCommand.ZoomOut);
					return true;
				case Keys.Divide:
					ExecCommand(DevExpress.XtraPrinting.PrintingSystemCommand.Zoom, 1);
					return true;
			}
			return false;
		}
	}
}
