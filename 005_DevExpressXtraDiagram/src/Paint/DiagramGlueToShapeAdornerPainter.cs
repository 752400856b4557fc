/*
 * Two argument classes for glue feedback. One takes only a border color, for gluing to an item.
 * The other also builds the small rectangle that marks the glue point. Both read their colors from
 * the default appearances during Initialize.
 */
using DevExpress.XtraDiagram.Extensions;
using DevExpress.XtraDiagram.Adorners;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.ViewInfo;
using System.Drawing;

namespace DevExpress.XtraDiagram.Paint {
    public class DiagramGlueToItemAdornerObjectInfoArgs : DiagramAdornerObjectInfoArgsBase {
        public DiagramGlueToItemAdornerObjectInfoArgs() { }
        public override void Initialize(DiagramControlViewInfo viewInfo, DiagramDefaultAppearances appearances, DiagramAdornerBase adorner) {
            base.Initialize(viewInfo, appearances, adorner);
            BorderColor = appearances.GetItemGlueBorderColor();
        }
        public Color BorderColor { get; private set; }
    }
    public class DiagramGlueToPointAdornerObjectInfoArgs : DiagramAdornerObjectInfoArgsBase {
        public DiagramGlueToPointAdornerObjectInfoArgs() {
            PointRect = RectangleF.Empty;
        }
        public override void Initialize(DiagramControlViewInfo viewInfo, DiagramDefaultAppearances appearances, DiagramAdornerBase adorner) {
            var _adorner = (DiagramGlueToPointAdorner)adorner;
            base.Initialize(viewInfo, appearances, adorner);
            // DisplayBounds is filled in by base.Initialize, so this line must come after it. The
            // rectangle has the adorner's PointSize and is built by CreateRect at the display
            // location.
            PointRect = _adorner.PointSize.CreateRect(DisplayBounds.Location);
            PointColor = appearances.GetPointGlueBorderColor();
        }
        public Color PointColor { get; private set; }
        public RectangleF PointRect { get; private set; }
    }
}
