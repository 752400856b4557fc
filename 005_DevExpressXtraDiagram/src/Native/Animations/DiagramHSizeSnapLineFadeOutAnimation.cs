/*
 * Concrete fade-out snap line animation that adds nothing to its base; the constructor passes its
 * arguments through unchanged.
 */
using System;

namespace DevExpress.XtraDiagram.Native.Animations {
    public class DiagramHSizeSnapLineFadeOutAnimation : DiagramSizeSnapLineFadeOutAnimationBase {
        public DiagramHSizeSnapLineFadeOutAnimation(DiagramControl diagram, Action defaultHandler, int lenght) : base(diagram, defaultHandler, lenght) {
        }
    }
}
