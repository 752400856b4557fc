/*
 * Fade-in variant of the size snap line animation. It inverts the base opacity factor so alpha
 * grows over the animation. The line length grows from a shortened start to the full length.
 */
using System.Drawing;

namespace DevExpress.XtraDiagram.Native.Animations {
    public abstract class DiagramSizeSnapLineFadeInAnimationBase : DiagramSizeSnapLineAnimationBase {
        object fadeInAnimation = new object();
        public DiagramSizeSnapLineFadeInAnimationBase(DiagramControl diagram, System.Action defaultHandler, int lenght) : base(diagram, defaultHandler, lenght) {
        }
        public override Color GetColor(System.Drawing.Color color) {
            // Uses 1 - OpacityFactor. Example: alpha 255 with OpacityFactor 0.25 gives (int)191.25
            // = 191.
            int opacity = (int)(color.A * (1 - OpacityFactor));
            return Color.FromArgb(opacity, color);
        }
        /// <summary>
        /// Example: length 100 with a factor of 0.5 gives 100 - 50 = 50 at the start.
        /// </summary>
        protected override int GetStartLenght(int lenght, double lenghtFactor) {
            return lenght - (int)(lenght * (1 - lenghtFactor));
        }
        protected override int GetEndLenght(int lenght, double lenghtFactor) {
            return lenght;
        }
        protected override object GetId() {
            return fadeInAnimation;
        }
    }
}
