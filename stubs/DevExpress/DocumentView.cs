// Stand-in for DevExpress.DocumentView and the print preview of DevExpress.XtraPrinting (not served by any registry):
// the document viewer, its view manager and scroll controller that the diagram control's print preview (005)
// derives from. Plain: the viewer is a Panel over a document of pages; the view manager places the pages in a grid
// of columns and rows at the zoom and keeps the scroll position; there is no page rendering.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.ViewInfo;

namespace DevExpress.XtraPrinting
{
    public enum PrintingSystemCommand { PageLayout, ContinuousFacingPageLayout, FirstPage, LastPage, NextPage, PreviousPage, ZoomIn, ZoomOut, Zoom }

    public static partial class GraphicsUnitConverter
    {
        public static float Convert(float value, float fromDpi, float toDpi) { return value * toDpi / fromDpi; }
        public static SizeF Convert(SizeF value, float fromDpi, float toDpi) { return new SizeF(Convert(value.Width, fromDpi, toDpi), Convert(value.Height, fromDpi, toDpi)); }

        public static RectangleF Convert(RectangleF value, float fromDpi, float toDpi)
        {
            return new RectangleF(Convert(value.X, fromDpi, toDpi), Convert(value.Y, fromDpi, toDpi), Convert(value.Width, fromDpi, toDpi), Convert(value.Height, fromDpi, toDpi));
        }
    }

    /// <summary>A document: its pages, each of a size.</summary>
    public class Document
    {
        public List<IPage> Pages { get; } = new List<IPage>();
    }
}

namespace DevExpress.XtraPrinting.Localization
{
    public enum PreviewStringId { PageInfo_Page }

    public static class PreviewLocalizer
    {
        public static string GetString(PreviewStringId id) { return id == PreviewStringId.PageInfo_Page ? "Page" : id.ToString(); }
    }
}

namespace DevExpress.XtraPrinting.ViewInfo
{
    public enum MarginSide { Left, Top, Right, Bottom }
}

namespace DevExpress.XtraPrinting.Control
{
    public static class DragCursors
    {
        public static Cursor HandCursor { get { return Cursors.Hand; } }
        public static Cursor HandDragCursor { get { return Cursors.SizeAll; } }
    }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>A page of a document: its index and size.</summary>
    public interface IPage
    {
        int Index { get; }
        SizeF PageSize { get; }
    }

    /// <summary>A small window showing a text near the mouse, such as the page number while scrolling.</summary>
    public interface IPopupForm
    {
        bool IsPopupOwner(System.Windows.Forms.Control control);
        void ShowText(string text, Point screenLocation, MarginSide side, System.Windows.Forms.Control owner);
        void ShowText(string text);
        void HidePopup();
    }
}

namespace DevExpress.DocumentView.Controls
{
    /// <summary>The area the pages are shown in.</summary>
    public class ViewControl : Panel
    {
    }

    /// <summary>A viewer of a document's pages at a zoom; keys and commands move between pages and zoom.</summary>
    public class DocumentViewerBase : Panel
    {
        protected float fMinZoom = 0.1f, fMaxZoom = 5f;
        float zoom = 1;
        ViewManager viewManager;

        public DocumentViewerBase()
        {
            ViewControl = new ViewControl { Dock = DockStyle.Fill };
            Controls.Add(ViewControl);
            // The popup here is a plain WinForms ToolTip on the owner control rather than the
            // library's own popup window.
            PopupForm = new ToolTipPopupForm();
        }

        public Document Document { get; } = new Document();
        public bool DocumentIsEmpty { get { return Document.Pages.Count == 0; } }
        public ViewControl ViewControl { get; private set; }
        public ViewManager ViewManager { get { return viewManager ?? (viewManager = CreateViewManager(ViewControl)); } }
        public IPopupForm PopupForm { get; private set; }
        public bool ShowPageMargins { get; set; } = true;
        public ScrollBarVisibility HorizontalScrollBarVisibility { get; set; }
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }

        public float Zoom
        {
            get { return zoom; }
            set
            {
                float newZoom = Math.Max(fMinZoom, Math.Min(fMaxZoom, value));
                if (newZoom == zoom)
                    return;
                zoom = newZoom;
                OnZoomChanged(EventArgs.Empty);
            }
        }

        protected virtual ViewManager CreateViewManager(ViewControl viewControl) { return new ViewManager(this, viewControl); }
        protected virtual ScrollController CreateScrollController(DevExpress.XtraEditors.HScrollBar hScrollBar, DevExpress.XtraEditors.VScrollBar vScrollBar) { return new ScrollController(this, hScrollBar, vScrollBar); }
        /// <summary>
        /// Any zoom change in this stub lays all pages out again in one column, so a facing-page
        /// layout chosen before is lost. The library keeps the current page layout when zooming.
        /// </summary>
        protected virtual void OnZoomChanged(EventArgs e) { ViewManager.SetPagePlace(1, Document.Pages.Count); }
        protected virtual bool TryGetCursor(IPage page, ref Cursor value) { return false; }
        /// <summary>
        /// This returns false in the stub, so no key is handled unless a subclass overrides it, and
        /// OnKeyDown leaves the key unhandled. The library's viewer moves between pages on
        /// navigation keys itself.
        /// </summary>
        protected virtual bool HandleKey(Keys key) { return false; }
        protected void SetPageView(int columns, int rows) { ViewManager.SetPagePlace(columns, rows); }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            e.Handled = HandleKey(e.KeyCode);
            base.OnKeyDown(e);
        }

        public void ExecCommand(PrintingSystemCommand command) { ExecCommand(command, null); }

        /// <summary>Moves between pages or changes the zoom, as the command says.</summary>
        public void ExecCommand(PrintingSystemCommand command, object arg)
        {
            ViewManager manager = ViewManager;
            int selected = manager.SelectedPage != null ? manager.SelectedPage.Index : 0;
            switch (command)
            {
                case PrintingSystemCommand.FirstPage: manager.SelectPage(0); break;
                case PrintingSystemCommand.LastPage: manager.SelectPage(Document.Pages.Count - 1); break;
                case PrintingSystemCommand.NextPage: manager.SelectPage(selected + 1); break;
                case PrintingSystemCommand.PreviousPage: manager.SelectPage(selected - 1); break;
                // Zooming in and out here multiplies or divides by a fixed 1.25, and the Zoom
                // setter then clamps the result to fMinZoom..fMaxZoom, so 1 becomes 1.25 and then
                // 1.5625. The library instead steps through a list of preset zoom levels.
                case PrintingSystemCommand.ZoomIn: Zoom *= 1.25f; break;
                case PrintingSystemCommand.ZoomOut: Zoom /= 1.25f; break;
                case PrintingSystemCommand.Zoom: Zoom = Convert.ToSingle(arg); break;
                default: manager.SetPagePlace(command == PrintingSystemCommand.ContinuousFacingPageLayout ? 2 : 1, Document.Pages.Count); break;
            }
        }

        /// <summary>Shows the popup text as a tooltip of the viewer.</summary>
        class ToolTipPopupForm : IPopupForm
        {
            readonly ToolTip toolTip = new ToolTip();
            System.Windows.Forms.Control owner;

            public bool IsPopupOwner(System.Windows.Forms.Control control) { return owner == control; }

            /// <summary>
            /// This stub ignores the side argument and shows the text at the screen point converted
            /// to the owner's client coordinates. The library's popup uses the side to choose where
            /// it appears.
            /// </summary>
            public void ShowText(string text, Point screenLocation, MarginSide side, System.Windows.Forms.Control owner)
            {
                this.owner = owner;
                toolTip.Show(text, owner, owner.PointToClient(screenLocation));
            }

            public void ShowText(string text)
            {
                if (owner != null)
                    toolTip.Show(text, owner);
            }

            public void HidePopup()
            {
                if (owner != null)
                    toolTip.Hide(owner);
                owner = null;
            }
        }
    }
}

namespace DevExpress.DocumentView
{
    using DevExpress.DocumentView.Controls;

    /// <summary>Places a viewer's pages on a grid of columns and rows at its zoom, and keeps the scroll position.</summary>
    public class ViewManager
    {
        protected DocumentViewerBase pc;
        protected PointF fScrollPos;
        readonly List<RectangleF> places = new List<RectangleF>();

        public ViewManager(ViewManager viewManager) : this(viewManager.pc, viewManager.ViewControl) { }

        public ViewManager(DocumentViewerBase pc, ViewControl viewControl)
        {
            this.pc = pc;
            ViewControl = viewControl;
        }

        public ViewControl ViewControl { get; private set; }
        public IList<IPage> Pages { get { return pc.Document.Pages; } }
        public IList<RectangleF> Places { get { return places; } }
        public IPage SelectedPage { get; set; }
        public PointF ScrollPos { get { return fScrollPos; } }
        public SizeF ViewSize { get { return places.Count == 0 ? SizeF.Empty : new SizeF(places.Max(p => p.Right), places.Max(p => p.Bottom)); } }
        public float MaxScrollX { get { return Math.Max(0, ViewSize.Width - ViewControl.ClientSize.Width); } }
        public float MaxScrollY { get { return Math.Max(0, ViewSize.Height - ViewControl.ClientSize.Height); } }

        public virtual void SetPagePlace(int columns, int rows)
        {
            if (columns > 0)
                FillPagePlace(columns, rows, pc.Zoom);
        }

        /// <summary>Lays the pages out row by row, columns to a row, each at its size times the zoom.</summary>
        protected void FillPagePlace(int columns, int rows, float zoom)
        {
            places.Clear();
            float y = 0;
            for (int row = 0; row < rows; row++)
            {
                float x = 0, rowHeight = 0;
                for (int column = 0; column < columns && row * columns + column < Pages.Count; column++)
                {
                    SizeF size = Pages[row * columns + column].PageSize;
                    places.Add(new RectangleF(x, y, size.Width * zoom, size.Height * zoom));
                    x += size.Width * zoom;
                    rowHeight = Math.Max(rowHeight, size.Height * zoom);
                }
                y += rowHeight;
            }
        }

        public RectangleF GetPageRect(IPage page)
        {
            int index = Pages.IndexOf(page);
            return index >= 0 && index < places.Count ? places[index] : RectangleF.Empty;
        }

        /// <summary>Selects a page (when there is one at the index) and scrolls to it.</summary>
        public void SelectPage(int index)
        {
            if (index < 0 || index >= Pages.Count)
                return;
            SelectedPage = Pages[index];
            RectangleF rect = GetPageRect(SelectedPage);
            SetHorizScroll(rect.X);
            SetVertScroll(rect.Y);
        }

        protected void SetScrollPosY(float y) { fScrollPos.Y = Math.Max(0, Math.Min(MaxScrollY, y)); }
        protected void SetHorizScroll(float x) { fScrollPos.X = Math.Max(0, Math.Min(MaxScrollX, x)); }
        public virtual void SetVertScroll(float value) { SetScrollPosY(value); }
        public virtual void OffsetHorzScroll(float dx) { SetHorizScroll(fScrollPos.X + dx); }
        public virtual void OffsetVertScroll(float dy) { SetScrollPosY(fScrollPos.Y + dy); }
        public virtual void ValidateVertScroll() { SetScrollPosY(fScrollPos.Y); }
    }

    /// <summary>Moves a viewer's view as its scroll bars move, telling the new position.</summary>
    public class ScrollController
    {
        public ScrollController(DocumentViewerBase viewer, DevExpress.XtraEditors.HScrollBar hScrollBar, DevExpress.XtraEditors.VScrollBar vScrollBar)
        {
            if (vScrollBar != null)
                vScrollBar.Scroll += (s, e) =>
                {
                    viewer.ViewManager.SetVertScroll(e.NewValue);
                    ShowScrollInfo(e.NewValue);
                };
            if (hScrollBar != null)
                hScrollBar.Scroll += (s, e) => viewer.ViewManager.OffsetHorzScroll(e.NewValue - e.OldValue);
        }

        protected virtual void ShowScrollInfo(float scrollVal) { }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    /// <summary>The print preview's document viewer.</summary>
    public class DocumentViewer : DevExpress.DocumentView.Controls.DocumentViewerBase
    {
    }
}
