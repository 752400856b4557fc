/*
 * Animates the selection rectangle from startBounds to endBounds. Frame calculation is left
 * entirely to DiagramBoundsAnimationBase. The class also holds a RotationGripViewInfo that callers
 * can read during the animation, and it uses a per-instance object as its id.
 */
using System;
using System.Drawing;
using DevExpress.Utils.Drawing.Animation;
using DevExpress.XtraDiagram.Base;

namespace DevExpress.XtraDiagram.Native.Animations {
    public class DiagramItemSelectionBoundsAnimation : DiagramBoundsAnimationBase {
        RotationGripViewInfo rotationGrip;
        /// <summary>
        /// Returned by GetId; each instance gets its own key.
        /// </summary>
        object boundsAnimation = new object();
        public DiagramItemSelectionBoundsAnimation(DiagramControl diagram, Action defaultHandler, RectangleF startBounds, RectangleF endBounds, SizeF gripSize,
            RotationGripViewInfo rotationGrip) : base(diagram, defaultHandler, startBounds, endBounds, gripSize) {
            this.rotationGrip = rotationGrip;
        }
        protected override object GetId() {
            return boundsAnimation;
        }
        protected override void CalcFrameCore(float value, BaseAnimationInfo obj) {
            base.CalcFrameCore(value, obj);
        }
        /// <summary>
        /// Exposes the grip passed to the constructor as-is; it is never recomputed here.
        /// </summary>
        public RotationGripViewInfo RotationGrip { get { return rotationGrip; } }
    }
}
