/*
 * Bundles the brushes, pen, shadow settings and content background used to draw one diagram item,
 * and fills in defaults for any values the caller omits.
 */
using System.Drawing;
namespace DevExpress.XtraDiagram.Base {
	public class DiagramItemDrawArgs {
		public readonly Brush InteriorBrush;
		public readonly Pen BorderPen;
		public readonly Brush TextBrush;
		public readonly bool DrawShadow;
		public readonly Color ShadowColor;
		public readonly int ShadowSize;
		public readonly Color ContentBackground;
		public readonly bool DrawBackground;
		public readonly bool DrawContent;
		public DiagramItemDrawArgs(Brush interiorBrush, Pen borderPen, CustomDrawItemMode drawMode, Brush textBrush = null, bool drawShadow = false, Color? shadowColor = null, int shadowSize = 0, Color? contentBackground = null) {
			this.InteriorBrush = interiorBrush;
			this.BorderPen = borderPen;
			// An omitted text brush falls back to black; omitted shadow and content colors become
			// Color.Empty.
			this.TextBrush = textBrush ?? Brushes.Black;
			this.ContentBackground = contentBackground ?? Color.Empty;
			this.ShadowColor = shadowColor ?? Color.Empty;
			this.DrawShadow = drawShadow;
			this.ShadowSize = shadowSize;
			// Each flag is read independently from the mode, so a mode that combines Background
			// and Content turns both on.
			DrawBackground = drawMode.HasFlag(CustomDrawItemMode.Background);
			DrawContent = drawMode.HasFlag(CustomDrawItemMode.Content);
		}
	}
}
