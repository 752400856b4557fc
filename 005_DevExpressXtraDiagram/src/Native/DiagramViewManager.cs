/*
 * Places pages using the viewer's fixed grid and refreshes the selected page after each layout and
 * scroll step. The selected page is the one with the largest visible area. Scrollbars are hidden
 * on an axis that has no scroll range.
 */
extern alias Dev;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Dev::DevExpress.DocumentView;
using Dev::DevExpress.Utils;

namespace DevExpress.XtraDiagram.Native {
	class DiagramViewManager : DevExpress.DocumentView.ViewManager {
		public DiagramViewManager(ViewManager viewManager) : base(viewManager) { }
		public DiagramViewManager(DevExpress.DocumentView.Controls.DocumentViewerBase pc, DevExpress.DocumentView.Controls.ViewControl viewControl) : base(pc, viewControl) { }
		public override void SetPagePlace(int columns, int rows) {
			// The columns and rows passed in are used only in this guard. The layout itself takes
			// DiagramDocumentViewer.FixedColumns and FixedRows, so the viewer must be a
			// DiagramDocumentViewer.
			if (pc.DocumentIsEmpty || columns == 0) {
				return;
			}
			FillPagePlace(((DiagramDocumentViewer)(object)pc).FixedColumns, ((DiagramDocumentViewer)(object)pc).FixedRows, pc.Zoom);
			SetScrollPosY(fScrollPos.Y);
			SetHorizScroll(fScrollPos.X);
			SetSelectedPageNumber();
			SetScrollBarsVisibility();
		}
		public override void SetVertScroll(float val) {
			base.SetVertScroll(val);
			SetSelectedPageNumber();
		}
		public override void OffsetHorzScroll(float dx) {
			base.OffsetHorzScroll(dx);
			SetSelectedPageNumber();
		}
		public override void OffsetVertScroll(float dy) {
			base.OffsetVertScroll(dy);
			SetSelectedPageNumber();
		}
		public override void ValidateVertScroll() {
		}
		void SetSelectedPageNumber() {
			// Skipped when there are no pages or when some pages have no place yet, because
			// GetPageRect needs one for each page.
			if (Pages.Count == 0 || Pages.Count > Places.Count)
				return;
			RectangleF viewRect = GetViewRect();
			// Each page's rectangle is clipped to the view, and a page that does not overlap gets
			// an area of 0. LINQ ordering is stable, and IntersectComparer treats close areas as
			// equal, so near-ties go to the earlier page. For example, areas of 100 and 99 are
			// within 2%, so the first page wins.
			SelectedPage = Pages.OrderByDescending(p => {
				RectangleF rect = GetPageRect(p);
				rect.Intersect(viewRect);
				return rect.Height * rect.Width;
			}, new IntersectComparer()).ElementAt(0);
		}
		void SetScrollBarsVisibility() {
			((DiagramDocumentViewer)(object)pc).HorizontalScrollBarVisibility = (MaxScrollX == 0) ? DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Never : DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Auto;
			((DiagramDocumentViewer)(object)pc).VerticalScrollBarVisibility = (MaxScrollY == 0) ? DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Never : DevExpress.XtraEditors.ViewInfo.ScrollBarVisibility.Auto;
		}
		RectangleF GetViewRect() {
			PointF p = ScrollPos;
			return new RectangleF(
				p.X,
				ScrollPos.Y,
				ViewSize.Width - MaxScrollX,
				ViewSize.Height - MaxScrollY);
		}
		/// <summary>
		/// Two areas count as equal when a is within 2% of b. If b is 0, any positive a is greater
		/// and 0 equals 0.
		/// </summary>
		class IntersectComparer : IComparer<float> {
			int IComparer<float>.Compare(float a, float b) {
				if (a > 1.02 * b)
					return 1;
				if (a < 0.98 * b)
					return -1;
				return 0;
			}
		}
	}
}
