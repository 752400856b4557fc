/*
 * Holds the font and alignments for text paths, and builds or measures those paths. Null or empty
 * text gives a null path, and measuring a null path gives 0.
 */
using DevExpress.Utils;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.Extensions;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraDiagram.Utils {
	public sealed class TextPathOptions {
		public readonly Font   Font;
		public readonly StringAlignment HorizontalAlignment;
		public readonly StringAlignment VerticalAlignment;
		public TextPathOptions(Font font, StringAlignment horizontalAlignment, StringAlignment verticalAlignment) {
			Font = font;
			HorizontalAlignment = horizontalAlignment;
			VerticalAlignment = verticalAlignment;
		}
	}
	public static class TextPathOptionsExtension {
		public static GraphicsPath CreateTextPath(this TextPathOptions options, string content, PointF location, SizeF? size = null) {
			if (string.IsNullOrEmpty(content)) return null;
			var result = new GraphicsPath();
			using (var stringFormat = new StringFormat()) {
				stringFormat.Alignment = options.HorizontalAlignment;
				stringFormat.LineAlignment = options.VerticalAlignment;
				if (!size.HasValue) {
					// With no size, the text is anchored at a point and centered vertically on it,
					// overriding the chosen vertical alignment.
					stringFormat.LineAlignment = StringAlignment.Center;
					result.AddString(content, options.Font, location, stringFormat);
				} else {
					result.AddString(content, options.Font, new RectangleF(location, size.Value), stringFormat);
				}
			}
			return result;
		}
		public static float MeasureTextPathHeight(this TextPathOptions options, GraphicsPath path) {
			if (path == null) return 0f;
			int height = options.Font.FontFamily.GetLineSpacing(options.Font.Style);
			int em = options.Font.FontFamily.GetEmHeight(options.Font.Style);
			float fontSizeInPxl = options.Font.SizeInPoints.PointsToPixels();
			// Converts the path height to font design units and rounds up to whole lines. For
			// example, with em 1000, line spacing 1200, a 10px font and a 23px path: 23*1000/10 =
			// 2300, and (2300+1199)/1200 = 2 lines.
			int lines = ((int)Math.Round(path.GetBounds().Height * em / fontSizeInPxl) + height - 1) / height;
			// Converts back to pixels, so the example gives 2*1200*10/1000 = 24.
			return (lines * height) * fontSizeInPxl / em;
		}
	}
}
