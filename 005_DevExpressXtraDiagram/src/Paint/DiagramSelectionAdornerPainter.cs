/*
 * Argument classes for two selection adorners. The selection preview takes border and back colors,
 * plus any fade-out animation the view info's animation controller currently holds. The selection
 * part keeps the adorner itself and its back color. Both read their colors after the base adorner
 * data is set.
 */
using DevExpress.XtraDiagram.Extensions;
using DevExpress.XtraDiagram.Adorners;
using DevExpress.XtraDiagram.Native.Animations;
using DevExpress.XtraDiagram.ViewInfo;
using System.Drawing;

namespace DevExpress.XtraDiagram.Paint {
    public class DiagramSelectionPreviewAdornerObjectInfoArgs : DiagramAdornerObjectInfoArgsBase {
        public DiagramSelectionPreviewAdornerObjectInfoArgs() {
            FadeOutAnimation = null;
        }
        public override void Initialize(DiagramControlViewInfo viewInfo, DiagramDefaultAppearances appearances, DiagramAdornerBase adorner) {
            base.Initialize(viewInfo, appearances, adorner);
            FadeOutAnimation = viewInfo.AnimationController.SelectionPreviewFadeOutAnimation;
            BorderColor = appearances.GetSelectionPreviewBorderColor();
            BackColor = appearances.GetSelectionPreviewBackColor();
        }
        public Color BorderColor { get; private set; }
        public Color BackColor { get; private set; }
        /// <summary>
        /// True when the controller returned a fade-out animation during the last Initialize. The
        /// value is not refreshed until Initialize runs again.
        /// </summary>
        public bool InAnimation { get { return FadeOutAnimation != null; } }
        public DiagramSelectionPreviewFadeOutAnimation FadeOutAnimation { get; private set; }
    }
    public class DiagramSelectionPartAdornerObjectInfoArgs : DiagramAdornerObjectInfoArgsBase {
        public DiagramSelectionPartAdornerObjectInfoArgs() { }
        public override void Initialize(DiagramControlViewInfo viewInfo, DiagramDefaultAppearances appearances, DiagramAdornerBase adorner) {
            // Assigned before base.Initialize, so a wrong adorner type fails the cast before
            // anything else is set.
            Adorner = (DiagramSelectionPartAdorner)adorner;
            base.Initialize(viewInfo, appearances, adorner);
            SelectionColor = appearances.GetSelectionPartBackColor();
        }
        public Color SelectionColor { get; private set; }
        public DiagramSelectionPartAdorner Adorner { get; private set; }
    }
}
