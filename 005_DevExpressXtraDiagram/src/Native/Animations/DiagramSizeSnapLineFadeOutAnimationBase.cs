/*
 * Fade-out variant of the size snap line animation. It fixes the length factor at 0.8 and starts
 * at full length. The line shrinks to a shortened end, and GetColor is not overridden here.
 */
using System;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Drawing.Animation;

namespace DevExpress.XtraDiagram.Native.Animations {
    public abstract class DiagramSizeSnapLineFadeOutAnimationBase : DiagramSizeSnapLineAnimationBase {
        object fadeOutAnimation = new object();
        public DiagramSizeSnapLineFadeOutAnimationBase(DiagramControl diagram, Action defaultHandler, int lenght) : base(diagram, defaultHandler, lenght) {
        }
        protected override double LenghtFactor {
            get { return 0.8; }
        }
        protected override int GetStartLenght(int lenght, double lenghtFactor) {
            return lenght;
        }
        protected override int GetEndLenght(int lenght, double lenghtFactor) {
            // Example: for length 10, 1 - 0.8 is slightly below 0.2 in double, so (int)1.9999… = 1
            // and the end length is 9.
            return lenght - (int)(lenght * (1 - lenghtFactor));
        }
        protected override object GetId() {
            return fadeOutAnimation;
        }
    }
}
