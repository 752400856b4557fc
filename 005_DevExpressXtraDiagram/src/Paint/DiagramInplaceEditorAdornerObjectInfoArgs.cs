/*
 * Gathers the three colors used to paint the in-place editor adorner: border, alternative border
 * and background. They are read from the default appearances once the base adorner data is set.
 */
using DevExpress.XtraDiagram.Adorners;
using System.Drawing;

namespace DevExpress.XtraDiagram.Paint {
    public class DiagramInplaceEditorAdornerObjectInfoArgs : DiagramAdornerObjectInfoArgsBase {
        public DiagramInplaceEditorAdornerObjectInfoArgs() { }
        /// <summary>
        /// No cast is made here, so any adorner type is accepted.
        /// </summary>
        public override void Initialize(DevExpress.XtraDiagram.ViewInfo.DiagramControlViewInfo viewInfo, DiagramDefaultAppearances appearances, DiagramAdornerBase adorner) {
            base.Initialize(viewInfo, appearances, adorner);
            BorderColor = appearances.GetInplaceEditSurfaceBorderColor();
            BackColor = appearances.GetInplaceEditSurfaceBackColor();
            BorderAlternativeColor = appearances.GetInplaceEditSurfaceAlternativeBorderColor();
        }
        public Color BorderColor { get; private set; }
        public Color BackColor { get; private set; }
        public Color BorderAlternativeColor { get; private set; }
    }
}
