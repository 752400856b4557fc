/*
 * Page-level painting for the diagram. An argument class copies page size, margins, zoom, color
 * and the page-break flag from the view info. Painters draw the background grid, dashed page-break
 * lines and a dashed print-preview frame. The grid painter hands the drawing area and zoom to the
 * core ruler helper and draws each axis line it reports back. The page-break painter works out the
 * page pitch in display units and tiles dashed lines over the content rectangle. Each painter
 * casts its argument to its own type.
 */
using DevExpress.Diagram.Core.Native;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Extensions;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Paint {
    public class DiagramPageMarginObjectInfoArgs : ObjectInfoArgs {
        public SizeF PageSize { get; private set; }
        public Padding PageMargin { get; private set; }
        public RectangleF PageContentDisplayRect { get; private set; }
        public float ZoomFactor { get; private set; }
        public Color Color { get; private set; }
        public bool ShowPageBreaks { get; private set; }
        public PointF PageContentLocation { get; private set; }
        /// <summary>
        /// Values are copied at call time, so Initialize must be called again after the page size,
        /// margins, zoom or colors change.
        /// </summary>
        public virtual void Initialize(ViewInfo.DiagramControlViewInfo viewInfo) {
            PageSize = viewInfo.OwnerControl.OptionsView.PageSize;
            PageMargin = viewInfo.PageMargin;
            PageContentDisplayRect = viewInfo.PageContentDisplayRect;
            ZoomFactor = viewInfo.ZoomFactor;
            Color = viewInfo.DefaultAppearances.GetPageMarginColor();
            ShowPageBreaks = viewInfo.OwnerControl.OptionsView.ShowPageBreaks;
            PageContentLocation = viewInfo.PageContentRect.Location;
        }
    }
    public class PrintPreviewMarginFrameObjectInfoArgs : ObjectInfoArgs {
        public PrintPreviewMarginFrameObjectInfoArgs(GraphicsCache cache, Rectangle bounds, Color color) : base(cache, bounds, ObjectState.Normal) {
            Color = color;
        }
        public Color Color { get; private set; }
    }
    public class DiagramGridPainter : ObjectPainter {
        public override void DrawObject(ObjectInfoArgs e) {
            var args = (DiagramGridObjectInfoArgs)e;
            base.DrawObject(e);
            DrawGrid(args);
        }
        /// <summary>
        /// Minor lines are drawn first and major lines second, so major lines stay on top where the
        /// two meet.
        /// </summary>
        protected virtual void DrawGrid(DiagramGridObjectInfoArgs args) {
            DrawGrid(args, false);
            DrawGrid(args, true);
        }
        protected virtual void DrawGrid(DiagramGridObjectInfoArgs args, bool majorLine) {
            var axisPen = GetAxisPen(args, majorLine);
            // The core helper works out the lines for the measure unit, grid size and zoom, and
            // calls back once per line. The pen is fetched once and reused for every callback.
            DevExpress.Diagram.Core.Native.RulerRenderHelper.DrawGrid(args.MeasureUnit, args.GridSize.ToCoreNullableSize(), args.GridDrawArea.ToCoreRect(), 
                args.ZoomFactor, majorLine, args.GridContentLocation.ToCorePoint(), (axisLine => {
                DrawAxisLine(args, axisLine, axisPen);
            }));
        }
        protected virtual void DrawAxisLine(DiagramGridObjectInfoArgs args, Diagram.Core.AxisLine axisLine, Pen axisPen) {
            args.Graphics.DrawLine(axisPen, GetStartPoint(axisLine), GetEndPoint(axisLine));
        }
        protected Pen GetAxisPen(DiagramGridObjectInfoArgs args, bool major) {
            Color axisColor = major ? args.MajorAxisLineColor : args.MinorAxisLineColor;
            return args.Cache.GetPen(axisColor);
        }
        protected System.Drawing.PointF GetStartPoint(DevExpress.Diagram.Core.AxisLine axisLine) {
            return axisLine.From.ToPlatformPointF();
        }
        protected System.Drawing.PointF GetEndPoint(DevExpress.Diagram.Core.AxisLine axisLine) {
            return axisLine.To.ToPlatformPointF();
        }
    }
    public class DiagramPageBreakersPainter : ObjectPainter {
        public override void DrawObject(ObjectInfoArgs e) {
            base.DrawObject(e);
            DrawPageMargin((DiagramPageMarginObjectInfoArgs)e);
        }
        protected virtual void DrawPageMargin(DiagramPageMarginObjectInfoArgs args) {
            if(!args.ShowPageBreaks)
                return;
            var zoom = args.ZoomFactor;
            var pageMargin = args.PageMargin;
            var pageContentLocation = args.PageContentLocation.Scale(zoom);
            var marginSize = new System.Drawing.SizeF((pageMargin.Left + pageMargin.Right) * zoom, (pageMargin.Top + pageMargin.Bottom) * zoom);
            var pageSize = args.PageSize.ToCoreSize().ScaleSize(zoom).ToPlatformSize();
            // w and h are the zoomed page size minus the zoomed margins, which is the spacing
            // between break lines. Example: zoom 1, a page of 800x600 and margins of 50 on every
            // side give w = 700 and h = 500. Both must be positive for the loops below to advance.
            var w = pageSize.Width - marginSize.Width;
            var h = pageSize.Height - marginSize.Height;
            // Snaps the content location to the nearest multiple of the pitch. With the example
            // pitch, (720, 480) becomes (700, 500). Math.Round sends exact halves to the even
            // integer.
            var alligmentLocation = new System.Windows.Point(Math.Round(pageContentLocation.X / w) * w, 
                Math.Round(pageContentLocation.Y / h) * h).ToPlatformPointF();
            // The starting rectangle is the content display rectangle inflated by the negated,
            // zoomed margins.
            var displayRect = args.PageContentDisplayRect.ToCoreRect()
                .InflateRect(pageMargin.ToThickness().Scale(zoom).Invert()).ToPlatformRect();

            var offset = alligmentLocation.ToCorePoint().GetOffset(pageContentLocation.ToCorePoint()).ToPlatformPoint();
            var location = displayRect.Location;
            // Moves the rectangle by the offset between the snapped and actual content locations,
            // and changes its width and height by twice that offset, so the tiling follows the
            // snapped grid.
            displayRect = new System.Drawing.RectangleF(location.X - offset.X, displayRect.Location.Y - offset.Y, displayRect.Width + offset.X * 2, displayRect.Height + offset.Y * 2);

            // The cached pen is cloned so the dash style is set on a private copy, which is
            // disposed here.
            using(var pen = (Pen)args.Cache.GetPen(args.Color).Clone()) {
                pen.DashStyle = DashStyle.Dash;
                // Draws a vertical line every w units. The 0.5 tolerance keeps a line that lands
                // on the right edge despite float rounding; the horizontal loop below uses the
                // same tolerance.
                for(float i = displayRect.X; i < displayRect.Right + 0.5; i += w) {
                    System.Drawing.PointF p1 = new System.Drawing.PointF(i, displayRect.Y);
                    args.Cache.Graphics.DrawLine(pen, p1, p1.OffsetPoint(0, displayRect.Height));
                }
                for(float i = displayRect.Y; i < displayRect.Bottom + 0.5; i += h) {
                    System.Drawing.PointF p1 = new System.Drawing.PointF(displayRect.X, i);
                    args.Cache.Graphics.DrawLine(pen, p1, p1.OffsetPoint(displayRect.Width, 0));
                }
            }
        }
    }
    public class PrintPreviewMarginFramePainter : ObjectPainter {
        public override void DrawObject(ObjectInfoArgs e) {
            base.DrawObject(e);
            DrawPageMarginFrame((PrintPreviewMarginFrameObjectInfoArgs)e);
        }
        protected virtual void DrawPageMarginFrame(PrintPreviewMarginFrameObjectInfoArgs args) {
            // The pattern draws 8 units, leaves 8 blank, and starts 3 units in.
            using(Pen pen = new Pen(args.Color)) {
                pen.DashPattern = new float[] { 8, 8 };
                pen.DashOffset = 3;
                args.Cache.DrawRectangle(pen, args.Bounds);
            }
        }
    }
}
