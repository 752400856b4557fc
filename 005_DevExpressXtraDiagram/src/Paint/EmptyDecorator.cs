/*
 * Decorator whose Draw does nothing, so an item given it is not painted by any decorator.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Base;

namespace DevExpress.XtraDiagram.Paint {
	sealed class EmptyDecorator : IDiagramItemDecorator {
		public void Draw(GraphicsCache cache, DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation, IDiagramItemView itemView, SizeF size, float zoomFactor, CustomDrawItemMode drawMode) {
		}
	}
}
