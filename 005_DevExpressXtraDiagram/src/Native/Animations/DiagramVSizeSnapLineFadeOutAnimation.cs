/*
 * Concrete fade-out snap line animation that adds nothing to its base; the constructor passes its
 * arguments through unchanged.
 */
using System;

namespace DevExpress.XtraDiagram.Native.Animations {
    public class DiagramVSizeSnapLineFadeOutAnimation : DiagramSizeSnapLineFadeOutAnimationBase {
        public DiagramVSizeSnapLineFadeOutAnimation(DiagramControl diagram, Action defaultHandler, int lenght) : base(diagram, defaultHandler, lenght) {
        }
    }
}
