/*
 * Prepares the shadow band a ruler shows for an adorner. The color comes from the default
 * appearances. The rectangle is computed by the view info from the adorner's display bounds and
 * the orientation given at construction.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Adorners;
using DevExpress.XtraDiagram.Extensions;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Paint {
    public class DiagramRulerShadowAdornerObjectInfoArgs : DiagramAdornerObjectInfoArgsBase {
        protected readonly Orientation orientation;
        public DiagramRulerShadowAdornerObjectInfoArgs(Orientation orientation) {
            this.orientation = orientation;
        }
        public override void Initialize(ViewInfo.DiagramControlViewInfo viewInfo, DiagramDefaultAppearances appearances, Adorners.DiagramAdornerBase adorner) {
            // Casting first makes Initialize throw, before base initialization, for any adorner
            // that is not a ruler shadow adorner.
            var _adorner = (DiagramRulerShadowAdorner)adorner;
            base.Initialize(viewInfo, appearances, adorner);
            ShadowColor = appearances.GetRulerShadowColor();
            ShadowRect = viewInfo.CalcRulerShadowRect(adorner.DisplayBounds, orientation);
        }
        public Color ShadowColor { get; private set; }
        public RectangleF ShadowRect { get; private set; }
    }
}
