/*
 * Paints diagram connectors. Pen width, line color, text color and content background are resolved
 * from an appearance and passed to the item view's Draw inside a pen scope from the graphics
 * cache. The base class's virtual hooks let each subclass change one aspect. ConnectorDecorator
 * keeps every default. The drag preview uses a 1-pixel pen with alpha 120 on the line and text,
 * and the selection part uses a 2-pixel pen in a fixed color. PointPreviewConnectorDecorator does
 * not derive from the base: it builds and disposes its own dashed pen and passes no text brush.
 */
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.Extensions;

namespace DevExpress.XtraDiagram.Paint {
	abstract class ConnectorDecoratorBase : DiagramItemDecoratorBase {
		protected override void DrawImpl(GraphicsCache cache, DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation, IDiagramItemView itemView, SizeF size, float zoomFactor, CustomDrawItemMode drawMode) {
			Color connectorColor = GetConnectorColor(appearance, fadeOutAnimation);
			Brush connectorBrush = cache.GetSolidBrush(connectorColor);
			int penWidth = GetPenWidth(appearance, zoomFactor);
			Brush textBrush = cache.GetSolidBrush(GetTextColor(appearance));
			Color textBackground = GetContentBackground(appearance);
			// The cache supplies a pen with the resolved color, width and dash pattern to the
			// lambda. The draw args turn off the shadow (false, null color, size 0), so connectors
			// never get a shadow.
			cache.DrawUsingPen((Pen pen) => itemView.Draw(cache, new DiagramItemDrawArgs(connectorBrush, pen, drawMode, textBrush, false, null, 0, textBackground)), connectorColor, penWidth, appearance.GetBorderDashPatternCore());
		}
		/// <summary>
		/// By default the zoom factor is ignored and the appearance border size is used at every
		/// zoom level.
		/// </summary>
		protected virtual int GetPenWidth(DiagramAppearanceObject appearance, double zoomFactor) {
			return appearance.BorderSize;
		}
		protected virtual Color GetConnectorColor(DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation) {
			// Only the line color goes through the fade-out function; the text color in
			// GetTextColor does not.
			return fadeOutAnimation(appearance.BorderColor);
		}
		protected virtual Color GetTextColor(DiagramAppearanceObject appearance) {
			return appearance.ForeColor;
		}
		protected virtual Color GetContentBackground(DiagramAppearanceObject appearance) {
			return appearance.ContentBackground;
		}
	}
	sealed class ConnectorDecorator : ConnectorDecoratorBase {
	}
	sealed class DragPreviewConnectorDecorator : ConnectorDecoratorBase {
		protected override int GetPenWidth(DiagramAppearanceObject appearance, double zoomFactor) {
			return 1;
		}
		protected override Color GetConnectorColor(DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation) {
			// Replaces the alpha of the faded line color with 120 of 255 and keeps its RGB, so an
			// opaque line is drawn about 47% opaque.
			return Color.FromArgb(120, base.GetConnectorColor(appearance, fadeOutAnimation));
		}
		protected override Color GetTextColor(DiagramAppearanceObject appearance) {
			return Color.FromArgb(120, base.GetTextColor(appearance));
		}
	}
	sealed class PointPreviewConnectorDecorator : IDiagramItemDecorator {
		readonly Color pointDragBackColor;
		public PointPreviewConnectorDecorator(Color pointDragBackColor) {
			this.pointDragBackColor = pointDragBackColor;
		}
		public void Draw(GraphicsCache cache, DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation, IDiagramItemView itemView, SizeF size, float zoomFactor, CustomDrawItemMode drawMode) {
			// The pen is created with new in CreatePen rather than taken from the cache, so it is
			// disposed here after the view has drawn.
			using(Pen pen = CreatePen(appearance, pointDragBackColor))
				itemView.Draw(cache, new DiagramItemDrawArgs(cache.GetSolidBrush(pointDragBackColor), pen, drawMode, null, false, null, 0, appearance.ContentBackground));
		}
		static Pen CreatePen(DiagramAppearanceObject appearance, Color pointDragBackColor) {
			// Dash and gap are each 4 units, and GDI+ scales dash-pattern entries by the pen
			// width, which here is the appearance border size.
			return new Pen(pointDragBackColor, appearance.BorderSize) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash, DashPattern = new float[] { 4f, 4f } };
		}
	}
	sealed class SelectionPartConnectorDecorator : ConnectorDecoratorBase {
		readonly Color selectionPartBackColor;
		public SelectionPartConnectorDecorator(Color selectionPartBackColor) {
			this.selectionPartBackColor = selectionPartBackColor;
		}
		protected override int GetPenWidth(DiagramAppearanceObject appearance, double zoomFactor) {
			return 2;
		}
		/// <summary>
		/// Ignores both the appearance and the fade-out function, so the selection part keeps the
		/// color passed to the constructor.
		/// </summary>
		protected override Color GetConnectorColor(DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation) {
			return selectionPartBackColor;
		}
	}
}
