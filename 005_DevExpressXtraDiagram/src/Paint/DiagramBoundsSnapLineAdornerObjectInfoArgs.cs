/*
 * Holds what a bounds snap-line adorner needs for drawing: a start point, an end point, the line
 * color and a one-pixel thickness. The orientation set at construction decides whether the view
 * info's vertical or horizontal calculations are used. Initialize runs them after base
 * initialization, and the points and color hold meaningful values only after it has run.
 */
using DevExpress.XtraDiagram.Adorners;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Paint {
    public class DiagramBoundsSnapLineAdornerObjectInfoArgs : DiagramAdornerObjectInfoArgsBase {
        private readonly Orientation orientation;
        public DiagramBoundsSnapLineAdornerObjectInfoArgs(Orientation orientation) {
            this.orientation = orientation;
        }
        /// <summary>
        /// This constructor leaves orientation at its default value, Orientation.Horizontal, so the
        /// horizontal calculations are the ones used.
        /// </summary>
        public DiagramBoundsSnapLineAdornerObjectInfoArgs() {
            SnapLineStartPos = SnapLineEndPos = PointF.Empty;
        }
        public override void Initialize(ViewInfo.DiagramControlViewInfo viewInfo, DiagramDefaultAppearances appearances, Adorners.DiagramAdornerBase adorner) {
            base.Initialize(viewInfo, appearances, adorner);
            SnapLineStartPos = GetSnapLineStartPos(viewInfo, adorner.DisplayBounds);
            SnapLineEndPos = GetSnapLineEndPos(viewInfo, adorner.DisplayBounds);
            SnapLineColor = appearances.GetSnapLineColor();
        }
        public Color SnapLineColor { get; private set; }
        public PointF SnapLineStartPos { get; private set; }
        public PointF SnapLineEndPos { get; private set; }
        /// <summary>
        /// Virtual so that derived arguments can report a different width; the base value is 1.
        /// </summary>
        public virtual int SnapLineThickness {
            get {
                return 1;
            }
        }
        PointF GetSnapLineStartPos(ViewInfo.DiagramControlViewInfo viewInfo, RectangleF displayBounds) {
            return orientation == Orientation.Vertical ? viewInfo.CalcVBoundsSnapLineEndPos(displayBounds) : viewInfo.CalcHBoundsSnapLineEndPos(displayBounds);
        }
        PointF GetSnapLineEndPos(ViewInfo.DiagramControlViewInfo viewInfo, RectangleF displayBounds) {
            return orientation == Orientation.Vertical ? viewInfo.CalcVBoundsSnapLineStartPos(displayBounds) : viewInfo.CalcHBoundsSnapLineStartPos(displayBounds);
        }
    }
}
