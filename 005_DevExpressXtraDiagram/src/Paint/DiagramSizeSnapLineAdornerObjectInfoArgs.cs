/*
 * Prepares a size snap-line for painting: the line's endpoints, its delimiter segments, the core
 * size snap line, the snap-line color and any fade animation. The orientation given at
 * construction routes every lookup to the vertical or horizontal calculation on the view info and
 * its animation controller. The constructor clears the reference-typed values, and Initialize
 * fills them in after the base adorner data is set.
 */
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Adorners;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.Native.Animations;
using DevExpress.XtraDiagram.ViewInfo;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Paint {
    public class DiagramSizeSnapLineAdornerObjectInfoArgs : DiagramAdornerObjectInfoArgsBase {
        readonly Orientation orientation;
        public DiagramSizeSnapLineAdornerObjectInfoArgs(Orientation orientation) {
            this.orientation = orientation;
            SnapLine = null;
            Delimiters = null;
            FadeAnimation = null;
        }
        public override void Initialize(DiagramControlViewInfo viewInfo, DiagramDefaultAppearances appearances, DiagramAdornerBase adorner) {
            // The cast comes first, so an adorner that does not derive from
            // DiagramSizeSnapLineAdornerBase throws before anything is initialized.
            var _adorner = (DiagramSizeSnapLineAdornerBase)adorner;
            base.Initialize(viewInfo, appearances, adorner);
            SnapLine = new PointFPair(GetSnapLineStartPos(viewInfo, adorner), GetSnapLineEndPos(viewInfo, adorner));
            // Delimiters are computed from the snap line just built, so SnapLine has to be
            // assigned first.
            Delimiters = GetDelimiters(SnapLine, viewInfo, adorner);
            SizeSnapLine = _adorner.SnapLine;
            FadeAnimation = GetSnapLineAnimation(viewInfo);
            SnapLineColor = appearances.GetSnapLineColor();
        }
        public Color SnapLineColor { get; private set; }
        public PointFPair SnapLine { get; private set; }
        public PointFPair[] Delimiters { get; private set; }
        public SizeSnapLine SizeSnapLine { get; private set; }
        public DiagramSizeSnapLineAnimationBase FadeAnimation { get; private set; }
        /// <summary>
        /// True only when the controller returned an animation for this orientation during the last
        /// Initialize.
        /// </summary>
        public bool InFadeAnimation { get { return FadeAnimation != null; } }
        DiagramSizeSnapLineAnimationBase GetSnapLineAnimation(DiagramControlViewInfo viewInfo) {
            return orientation == Orientation.Vertical ? viewInfo.AnimationController.GetVSizeSnapLineAnimation() : viewInfo.AnimationController.GetHSizeSnapLineAnimation();
        }
        PointF GetSnapLineStartPos(DiagramControlViewInfo viewInfo, DiagramAdornerBase adorner) {
            return orientation == Orientation.Vertical ? viewInfo.CalcVSizeSnapLineStartPos(adorner) : viewInfo.CalcHSizeSnapLineStartPos(adorner);
        }
        PointF GetSnapLineEndPos(DiagramControlViewInfo viewInfo, DiagramAdornerBase adorner) {
            return orientation == Orientation.Vertical ? viewInfo.CalcVSizeSnapLineEndPos(adorner) : viewInfo.CalcHSizeSnapLineEndPos(adorner);
        }
        PointFPair[] GetDelimiters(PointFPair snapLine, DiagramControlViewInfo viewInfo, DiagramAdornerBase adorner) {
            return orientation == Orientation.Vertical ? viewInfo.CalcVSizeSnapLineDelimiters(snapLine, adorner) : viewInfo.CalcHSizeSnapLineDelimiters(snapLine, adorner);
        }
    }
}
