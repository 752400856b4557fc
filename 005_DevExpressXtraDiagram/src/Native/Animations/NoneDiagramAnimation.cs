/*
 * Animation that shows no frames: Do calls Finish at once, frame calculation does nothing and
 * GetId returns null.
 */
using System;
using DevExpress.Utils.Drawing.Animation;

namespace DevExpress.XtraDiagram.Native.Animations {
    public class NoneDiagramAnimation : DiagramAnimationBase {
        public NoneDiagramAnimation(DiagramControl diagram, Action defaultHandler) : base(diagram, defaultHandler) {
        }
        public override void Do() {
            Finish();
        }
        protected override object GetId() {
            return null;
        }
        protected override void CalcFrameCore(float value, BaseAnimationInfo obj) {
        }
    }
}
