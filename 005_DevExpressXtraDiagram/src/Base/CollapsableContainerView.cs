/*
 * Wraps a block of text in a fixed rectangle as a drawable, hit-testable item view. The text path
 * is built once in the constructor and disposed with the view. Drawing fills the rectangle when
 * background is requested and draws the text when content is requested. Hit testing reports a hit
 * for every point.
 */
using DevExpress.Internal;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Extensions;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraDiagram.Base {
	public sealed class CollapsableContainerView : IDiagramItemView {
		readonly AppearanceObject textAppearance;
		readonly GraphicsPath textPath;
		readonly RectangleF textBounds;
		public CollapsableContainerView(AppearanceObject textAppearance, string text, RectangleF textBounds) {
			this.textAppearance = textAppearance;
			this.textBounds = textBounds;
			// The path is laid out inside textBounds, so the background fill and the text share
			// one rectangle.
			textPath = textAppearance.CreateTextPath(text, textBounds.Location, textBounds.Size);
		}
		void IDisposable.Dispose() {
			textPath.Do(x => x.Dispose());
		}
		void IDiagramItemView.Draw(GraphicsCache cache, DiagramItemDrawArgs args) {
			if (args.DrawBackground)
				cache.FillRectangle(args.InteriorBrush, textBounds);
			if (args.DrawContent)
				cache.DrawTextPath(textPath, args);
		}
		bool IDiagramItemView.HitTest(PointF pt) {
			return true;
		}
	}
}
