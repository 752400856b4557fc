/*
 * Supplies DiagramImageView with its drawing resources. The back brush has the fade-out animation
 * applied. The pen takes its color and weight from the base helpers and its dash pattern from the
 * appearance. The fore brush comes straight from ForeColor without fading. The view draws inside
 * the DrawUsingPen callback, where that pen is provided.
 */
namespace DevExpress.XtraDiagram {
    using System;
    using System.Drawing;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraDiagram.Base;
    using DevExpress.XtraDiagram.Extensions;

    sealed class ImageDecorator : DiagramItemDecoratorBase {
        protected override void DrawImpl(GraphicsCache cache, DiagramAppearanceObject appearance,
            Func<Color, Color> fadeOutAnimation, IDiagramItemView itemView, SizeF size, float zoomFactor, CustomDrawItemMode drawMode) {
            var backBrush = cache.GetSolidBrush(GetBackColor(appearance, fadeOutAnimation));
            var penWeight = GetPenWeight(size, appearance);
            var penColor = GetPenColor(size, appearance, fadeOutAnimation);
            var foreBrush = cache.GetSolidBrush(appearance.ForeColor);

            cache.DrawUsingPen(pen => {
                var args = new DiagramItemDrawArgs(backBrush, pen, drawMode, foreBrush);
                itemView.Draw(cache, args);
            }, penColor, penWeight, appearance.GetBorderDashPatternCore());
        }
    }
}
