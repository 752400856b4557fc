/*
 * Paints the ruler backgrounds with skin elements. The info args pick up look and feel, the
 * transparency setting and bounds from the view info in Initialize, which must run before
 * painting. The painter casts its args to this type, uses a RichEdit ruler element chosen by
 * orientation when rulers are transparent, and the Reports ruler section otherwise.
 */
using DevExpress.Diagram.Core;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.XtraDiagram.ViewInfo;

namespace DevExpress.XtraDiagram.Paint {
    public class DiagramRulerBackgroundObjectInfoArgs : ObjectInfoArgs {
        protected readonly Orientation orientation;
        bool transparentRulers;
        UserLookAndFeel lookAndFeel;
        public DiagramRulerBackgroundObjectInfoArgs(Orientation orientation) {
            this.orientation = orientation;
        }
        /// <summary>
        /// Until this runs, LookAndFeel is null and Bounds unset, so the painter has nothing valid
        /// to draw with.
        /// </summary>
        public virtual void Initialize(DiagramControlViewInfo viewInfo) {
            this.lookAndFeel = viewInfo.LookAndFeel;
            this.transparentRulers = viewInfo.AllowTransparentRulerBackground;
            Bounds = viewInfo.CalcRulerBounds(orientation);
        }
        public bool TransparentRulers { get { return transparentRulers; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
    }
    public class DiagramRulerBackgroundPainter : ObjectPainter {
        protected readonly Orientation orientation;
        public DiagramRulerBackgroundPainter(Orientation orientation) {
            this.orientation = orientation;
        }
        /// <summary>
        /// The background is drawn after the base drawing.
        /// </summary>
        public override void DrawObject(ObjectInfoArgs e) {
            base.DrawObject(e);
            DrawBackground(e);
        }
        protected virtual void DrawBackground(ObjectInfoArgs e) {
            ObjectPainter.DrawObject(e.Cache, SkinElementPainter.Default, GetBackgroundElementInfo(e));
        }
        protected virtual ObjectInfoArgs GetBackgroundElementInfo(ObjectInfoArgs e) {
            // The cast throws if other args are passed, so only this args type can reach the
            // painter.
            DiagramRulerBackgroundObjectInfoArgs args = (DiagramRulerBackgroundObjectInfoArgs)e;
            return new SkinElementInfo(GetBackgroundElement(args), e.Bounds);
        }
        protected virtual SkinElement GetBackgroundElement(DiagramRulerBackgroundObjectInfoArgs e) {
            // Transparency decides which skin supplies the element; orientation matters only in
            // the transparent case.
            if(e.TransparentRulers)
                return RichEditSkins.GetSkin(e.LookAndFeel)[this.TransparentBackgroundSkinElementName];
            else
                return ReportsSkins.GetSkin(e.LookAndFeel)[ReportsSkins.SkinRulerSection];
        }
        protected virtual string TransparentBackgroundSkinElementName {
            get {
                // Horizontal gets the horizontal ruler element; any other orientation gets the
                // vertical one.
                return orientation == Orientation.Horizontal ? RichEditSkins.SkinHorizontalRulerBackground : RichEditSkins.SkinVerticalRulerBackground;
            }
        }
    }
}
