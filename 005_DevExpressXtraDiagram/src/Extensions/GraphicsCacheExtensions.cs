/*
 * Runs a drawing callback under a temporary GDI+ state (clip rectangle, clip region, smoothing
 * mode or transform). The previous state is restored in a finally block, so an exception thrown by
 * the callback cannot leave the GraphicsCache clipped, transformed or antialiased for later
 * painting. Also draws text paths over a background fill and picks a pen for a dash pattern.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Internal;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.Utils;
using System.Linq;

namespace DevExpress.XtraDiagram.Extensions {
	static class GraphicsCacheExtensions {
		public static void DrawTextPath(this GraphicsCache cache, GraphicsPath textPath, DiagramItemDrawArgs args) {
			cache.DrawTextPath(textPath, cache.GetSolidBrush(args.ContentBackground), args.TextBrush);
		}
		public static void DrawTextPath(this GraphicsCache cache, GraphicsPath textPath, AppearanceObject textAppearance) {
			// The as-cast gives null for appearances that are not DiagramAppearanceObject; the
			// second lambda supplies Color.Empty for that case.
			Color contentBackground = (textAppearance as DiagramAppearanceObject).Return(x => x.ContentBackground, () => Color.Empty);
			cache.DrawTextPath(textPath, cache.GetSolidBrush(contentBackground), textAppearance.GetForeBrush(cache));
		}
		public static void DrawTextPath(this GraphicsCache cache, GraphicsPath textPath, Brush contentBackground, Brush foreBrush) {
			// The background rectangle is filled before the glyphs. In the other order the fill
			// would cover the text. The float path bounds are enlarged to a whole-pixel rectangle.
			textPath.Do(x => {
				cache.FillRectangle(contentBackground, x.GetBounds().EnlargeToRectangle());
				cache.Graphics.FillPath(foreBrush, x);
			});
		}
		public static void DrawClippedContent(this GraphicsCache cache, Rectangle clipRect, Action draw) {
			// SaveClip captures the current clip so the finally block can put it back and release
			// the saved state. When nothing was saved, the clip is not restored.
			var save = cache.ClipInfo.SaveClip();
			try {
				cache.ClipInfo.SetClip(clipRect);
				draw();
			} finally {
				if(save != null) {
					cache.ClipInfo.RestoreClipRelease(save);
					save.Dispose();
				}
			}
		}
		public static void DrawAntialiasedContent(this GraphicsCache cache, Action draw) {
			// The caller's smoothing mode is remembered so antialiasing applies only inside the
			// callback.
			var smoothingMode = cache.Graphics.SmoothingMode;
			cache.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			try {
				draw();
			} finally {
				cache.Graphics.SmoothingMode = smoothingMode;
			}
		}
		public static void DrawClippedContent(this GraphicsCache cache, Region clipRegion, Action draw) {
			var save = cache.ClipInfo.SaveClip();
			try {
				// Assigns the region to Graphics.Clip directly rather than going through ClipInfo,
				// but restores through ClipInfo like the rectangle overload.
				cache.Graphics.Clip = clipRegion;
				draw();
			} finally {
				if(save != null) {
					cache.ClipInfo.RestoreClipRelease(save);
					save.Dispose();
				}
			}
		}
		public static void DrawTransformedContent(this GraphicsCache cache, Matrix transform, Action draw) {
			// The GDI+ Transform getter returns a new Matrix, so this local copy is disposed after
			// it has been assigned back.
			var oldTransform = cache.Graphics.Transform;
			try {
				cache.Graphics.Transform = transform;
				draw();
			} finally {
				cache.Graphics.Transform = oldTransform;
				oldTransform.Dispose();
			}
		}
		public static void DrawTransformedText(this GraphicsCache cache, Action draw) {
			GdiUtils.DrawTransformedText(cache.Graphics, draw);
		}
		public static void DrawUsingPen(this GraphicsCache cache, Action<Pen> drawAction, Color penColor, int penWidth, float[] dashPattern) {
			// A dashed pen is created and disposed on every call. With a null or empty pattern,
			// the solid pen comes from the cache and is not disposed here.
			if(dashPattern != null && dashPattern.Any()) {
				using(Pen regularPen = new Pen(penColor, penWidth) { DashPattern = dashPattern })
					drawAction(regularPen);
			} else drawAction(cache.GetPen(penColor, penWidth));
		}
	}
}
