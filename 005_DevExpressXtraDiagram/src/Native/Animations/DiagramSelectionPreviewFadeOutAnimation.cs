/*
 * Opacity fade-out for the selection preview, with its own id and a fixed AnimationLenght of 20.
 */
using System;

namespace DevExpress.XtraDiagram.Native.Animations {
    public class DiagramSelectionPreviewFadeOutAnimation : DiagramOpacityAnimationBase {
        object previewFadeOutId = new object();
        public DiagramSelectionPreviewFadeOutAnimation(DiagramControl diagram, Action defaultHandler) : base(diagram, defaultHandler) {
        }
        /// <summary>
        /// Replaces the base class length with a constant of 20.
        /// </summary>
        protected override int AnimationLenght {
            get { return 20; }
        }
        protected override object GetId() {
            return previewFadeOutId;
        }
    }
}
