/*
 * Draws an item view with draw arguments built from the appearance's back brush, border pen and
 * fore brush, all taken through the graphics cache, and passes the requested draw mode through.
 */
using System;
using System.Drawing;

using DevExpress.XtraDiagram.Base;
using DevExpress.Utils.Drawing;
using DevExpress.Diagram.Core;

namespace DevExpress.XtraDiagram.Native {
	public sealed class CollapsableContainerDecorator : DiagramItemDecoratorBase {
		protected override void DrawImpl(GraphicsCache cache, DiagramAppearanceObject appearance, System.Func<Color, Color> fadeOutAnimation, IDiagramItemView itemView, SizeF size, float zoomFactor, CustomDrawItemMode drawMode) {
			itemView.Draw(cache, new DiagramItemDrawArgs(
				appearance.GetBackBrush(cache), appearance.GetBorderPen(cache), drawMode, appearance.GetForeBrush(cache), false, null, 0, null
			));
		}
	}
}
