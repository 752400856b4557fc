/*
 * Builds diagram appearance objects from theme item styles by copying brush colours, font and line
 * settings. Fonts come from a lazily created cache that is separate for each thread.
 */
namespace DevExpress.XtraDiagram.Native {
	using System;
	using System.Drawing;
	using DevExpress.Diagram.Core.Themes;
	using DevExpress.XtraDiagram.Extensions;
	public class DiagramThemeUtils {
		/// <summary>
		/// ThreadStatic gives each thread its own font cache. The Fonts property creates it on
		/// first access on that thread.
		/// </summary>
		[ThreadStatic]
		static DiagramThemeFonts fonts;
		public static DiagramAppearanceObject CreateAppearance(DiagramItemStyle itemStyle) {
			DiagramAppearanceObject appearance = new DiagramAppearanceObject();
			InitializeAppearance(itemStyle, appearance);
			return appearance;
		}
		static void InitializeAppearance(DiagramItemStyle itemStyle, DiagramAppearanceObject appearance) {
			// A null style yields an appearance left at its defaults.
			if(itemStyle == null)
				return;
			InitializeAppearance(itemStyle.Brush, appearance);
			InitializeAppearance(itemStyle.FontSettings, appearance);
			InitializeAppearance(itemStyle.LineSettings, appearance);
		}
		static void InitializeAppearance(DiagramItemBrush brush, DiagramAppearanceObject appearance) {
			appearance.BackColor = brush.Background;
			appearance.ForeColor = brush.Foreground;
			appearance.BorderColor = brush.Stroke;
		}
		static void InitializeAppearance(DevExpress.Diagram.Core.DiagramFontSettings fontSettings, DiagramAppearanceObject appearance) {
			var family = fontSettings.GetFontFamily();
			var font = Fonts.GetFont(family, (float)fontSettings.FontSize);
			// With no effects set, the shared cached Font itself is assigned, so it must not be
			// disposed by the appearance's user.
			appearance.Font = UpdateFontEffects(font, fontSettings.FontEffects);
		}
		static Font UpdateFontEffects(Font font, DevExpress.Diagram.Core.DiagramFontEffects effects) {
			bool isBold = effects.IsFontBold;
			bool isItalic = effects.IsFontItalic;
			bool isUnderline = effects.IsFontUnderline;
			bool isSTrickethrough = effects.IsFontStrikethrough;
			// A new font with the combined style is built only when at least one effect is on.
			if(isBold || isItalic || isSTrickethrough || isUnderline) {
				var fontStyle = FontStyle.Regular.Update(isBold, isItalic, isUnderline, isSTrickethrough);
				return font.Update(fontStyle: fontStyle);
			}
			return font;
		}
		static void InitializeAppearance(DiagramItemLineSettings lineSettings, DiagramAppearanceObject appearance) {
			// The cast truncates, so a thickness of 1.7 becomes a border size of 1.
			appearance.BorderSize = (int)lineSettings.StrokeThickness;
			// A null or empty dash array leaves the appearance's existing dash pattern in place.
			if(lineSettings.StrokeDashArray != null && lineSettings.StrokeDashArray.Count > 0) {
				appearance.BorderDashPattern = lineSettings.StrokeDashArray;
			}
		}
		public static DiagramThemeFonts Fonts {
			get {
				return fonts ?? (fonts = new DiagramThemeFonts());
			}
		}
	}
}
