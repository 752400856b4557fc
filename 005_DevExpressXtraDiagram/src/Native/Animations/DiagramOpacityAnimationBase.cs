/*
 * Base for animations that fade colours. Each frame runs the progress value through a spline,
 * subtracts the result from 1 and normalises it into opacityFactor. GetColor then scales a
 * colour's alpha by that factor and keeps its RGB.
 */
using System;
using System.Drawing;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Drawing.Animation;

namespace DevExpress.XtraDiagram.Native.Animations {
    public abstract class DiagramOpacityAnimationBase : DiagramAnimationBase {
        double opacityFactor;
        public DiagramOpacityAnimationBase(DiagramControl diagram, Action defaultHandler) : base(diagram, defaultHandler) {
            // Starting at 1 means colours keep their full alpha until the first frame is
            // calculated.
            opacityFactor = 1;
        }
        protected override void CalcFrameCore(float value, BaseAnimationInfo obj) {
            // Example: if CalcSpline returns 0.25 for this frame, 1 - 0.25 = 0.75 is passed to
            // Normalize.
            opacityFactor = MathHelper.Normalize(1 - SplineHelper.CalcSpline(value));
        }
        public virtual Color GetColor(Color color) {
            // Example: alpha 200 with a factor of 0.75 gives 150; the cast truncates any fraction.
            int opacity = (int)(color.A * opacityFactor);
            return Color.FromArgb(opacity, color);
        }
        protected double OpacityFactor { get { return opacityFactor; } }
    }
}
