/*
 * Collects what the connection-points adorner paints with: the adorner's current selection shapes
 * and the connection point color from the default appearances.
 */
using DevExpress.XtraDiagram.Extensions;
using DevExpress.XtraDiagram.Adorners;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.ViewInfo;
using System.Drawing;

namespace DevExpress.XtraDiagram.Paint {
    public class DiagramConnectionPointsAdornerObjectInfoArgs : DiagramAdornerObjectInfoArgsBase {
        public DiagramConnectionPointsAdornerObjectInfoArgs() {
            Rects = null;
        }
        public override void Initialize(DiagramControlViewInfo viewInfo, DiagramDefaultAppearances appearances, DiagramAdornerBase adorner) {
            // The cast runs before base initialization, so any other adorner type throws
            // InvalidCastException before anything is initialized.
            var _adorner = (DiagramConnectionPointsAdorner)adorner;
            base.Initialize(viewInfo, appearances, adorner);
            Rects = _adorner.Selection;
            PointColor = appearances.GetConnectionPointColor();
        }
        public Color PointColor { get; private set; }
        public ShapedSelection Rects { get; private set; }
    }
}
