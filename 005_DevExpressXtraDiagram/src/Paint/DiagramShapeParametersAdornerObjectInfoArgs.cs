/*
 * Gathers what the shape-parameters adorner draws: the target shape, the grip size, the parameter
 * points, and the border and back colors from the default appearances.
 */
using DevExpress.XtraDiagram.Extensions;
using DevExpress.XtraDiagram.Adorners;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.ViewInfo;
using System.Drawing;
using System.Linq;

namespace DevExpress.XtraDiagram.Paint {
    public class DiagramShapeParametersAdornerObjectInfoArgs : DiagramAdornerObjectInfoArgsBase {
        public DiagramShapeParametersAdornerObjectInfoArgs() { }
        public override void Initialize(DiagramControlViewInfo viewInfo, DiagramDefaultAppearances appearances, DiagramAdornerBase adorner) {
            var _adorner = (DiagramShapeParametersAdorner)adorner;
            base.Initialize(viewInfo, appearances, adorner);
            Shape = _adorner.Shape;
            GripSize = _adorner.GripSize;
            // ToArray copies the adorner's parameter points into a new array, so later changes to
            // the adorner's sequence are not reflected until Initialize runs again.
            ParameterPoints = _adorner.ParameterPoints.ToArray();
            BorderColor = appearances.GetShapeParameterBorderColor();
            BackColor = appearances.GetShapeParameterBackColor();
        }
        public Color BorderColor { get; private set; }
        public Color BackColor { get; private set; }
        public SizeF GripSize { get; private set; }
        public DiagramShape Shape { get; private set; }
        public ConfigurationParameter[] ParameterPoints { get; private set; }
    }
}
