/*
 * Base for item views that own a set of graphics paths, a text path and an outline pen, and
 * dispose all of them. Draw paints in layers: shadows first, then path bodies, then text, so later
 * layers cover earlier ones. Whether shadows are allowed is read through a callback on every draw,
 * so a changed option takes effect without rebuilding the view. Subclasses use outlinePen's width
 * for outline hit tests and HitTestText for the text area.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using DevExpress.Internal;
using DevExpress.Utils.Drawing;
using DevExpress.Utils;
using DevExpress.XtraDiagram.Extensions;
using System.Linq;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.XtraDiagram.Base {
	public abstract class DiagramItemViewBase : IDisposable {
		protected readonly IEnumerable<DiagramGraphicsPath> graphicsPaths;
		readonly AppearanceObject textAppearance;
		readonly GraphicsPath textPath;
		readonly Func<bool> allowDrawShadows;
		protected readonly Pen outlinePen;
		/// <summary>
		/// outlineSize sets the pen width that outline hit tests use (7 by default). The pen's
		/// color is never used for drawing here.
		/// </summary>
		public DiagramItemViewBase(IEnumerable<DiagramGraphicsPath> paths, Func<bool> allowDrawShadows, AppearanceObject textAppearance, string text, PointF textLocation, SizeF? textSize = null, int outlineSize = 7) {
			Guard.ArgumentNotNull(paths, nameof(paths));
			graphicsPaths = paths;
			this.allowDrawShadows = allowDrawShadows;
			this.textAppearance = textAppearance;
			textPath = textAppearance.CreateTextPath(text, textLocation, textSize);
			outlinePen = new Pen(Color.Empty, outlineSize);
		}
		protected void Draw(GraphicsCache cache, DiagramItemDrawArgs args) {
			// allowDrawShadows is only called when the draw arguments ask for shadows.
			if(args.DrawShadow && allowDrawShadows())
				foreach(var path in graphicsPaths)
					path.DrawShadow(cache, args);
			if(args.DrawBackground)
				foreach(var path in graphicsPaths)
					path.Draw(cache, args);
			if(args.DrawContent)
				DrawText(cache, textPath, args);
		}
		protected virtual void DrawText(GraphicsCache cache, GraphicsPath textPath, DiagramItemDrawArgs args) {
			cache.DrawTextPath(textPath, args);
		}
		protected bool HitTestText(PointF pt) {
			// The test uses the text's bounding rectangle, so points in gaps between glyphs still
			// hit. With no text path, nothing hits.
			if(textPath != null) return textPath.GetBounds().Contains(pt);
			return false;
		}
		protected virtual void DrawShapeShadowImage(GraphicsCache cache, DiagramItemDrawArgs drawArgs) {
			// Only filled paths cast a shadow in this pass. Open strokes are skipped.
			foreach(var path in graphicsPaths.Where(x => x.Filled))
				path.DrawShadow(cache, drawArgs);
		}
		public virtual void Dispose() {
			graphicsPaths.ForEach(path => path.Dispose());
			if(textPath != null) textPath.Dispose();
			outlinePen.Dispose();
		}
	}
}
