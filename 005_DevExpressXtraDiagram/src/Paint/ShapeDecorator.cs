/*
 * Paints diagram shapes. Back and text brushes, shadow color, pen weight and pen color are
 * resolved from the appearance, and the item view's Draw is called inside a cache pen scope.
 * Subclasses differ in whether a shadow is drawn: only ItemShapeDecorator passes true, and it uses
 * the default size of 10. ToolboxShapeDecorator also overrides pen weight for tall shapes.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.Extensions;

namespace DevExpress.XtraDiagram.Paint {
	abstract class ShapeDecoratorBase : DiagramItemDecoratorBase {
		readonly bool drawShadow;
		readonly int shadowSize;
		public ShapeDecoratorBase(bool drawShadow, int shadowSize = 10) {
			this.drawShadow = drawShadow;
			this.shadowSize = shadowSize;
		}
		protected override void DrawImpl(GraphicsCache cache, DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation, IDiagramItemView itemView, SizeF size, float zoomFactor, CustomDrawItemMode drawMode) {
			Brush backBrush = cache.GetSolidBrush(GetBackColor(appearance, fadeOutAnimation));
			Brush textBrush = cache.GetSolidBrush(appearance.ForeColor);
			Color shadowColor = GetShadowColor(appearance, fadeOutAnimation);
			int penThickness = GetPenWeight(size, appearance);
			Color penColor = GetPenColor(size, appearance, fadeOutAnimation);
			// Unlike connectors, shapes pass the drawShadow flag, the resolved shadow color and
			// the shadow size into the draw args.
			cache.DrawUsingPen((Pen pen) => itemView.Draw(cache, new DiagramItemDrawArgs(backBrush, pen, drawMode, textBrush, drawShadow, shadowColor, shadowSize, appearance.ContentBackground)), penColor, penThickness, appearance.GetBorderDashPatternCore());
		}
	}
	sealed class ContainerDecorator : ShapeDecoratorBase, IDiagramItemDecorator {
		public ContainerDecorator() : base(false) { }
	}
	sealed class ItemShapeDecorator : ShapeDecoratorBase {
		public ItemShapeDecorator() : base(true) { }
	}
	sealed class PreviewShapeDecorator : ShapeDecoratorBase {
		public PreviewShapeDecorator() : base(false) { }
	}
	sealed class ToolboxShapeDecorator : ShapeDecoratorBase {
		public ToolboxShapeDecorator() : base(false) { }
		protected override int GetPenWeight(SizeF size, DiagramAppearanceObject appearance) {
			// For example, 20x80 gives a ratio of 4 and weight 4, while 40x80 gives 2 and weight
			// 1. A zero width gives infinity, or NaN for 0/0, and both fall back to 1.
			float aspectRatio = size.Height / size.Width;
			if(float.IsNaN(aspectRatio) || float.IsInfinity(aspectRatio) || !(aspectRatio >= 4f))
				return 1;
			return 4;
		}
	}
}
