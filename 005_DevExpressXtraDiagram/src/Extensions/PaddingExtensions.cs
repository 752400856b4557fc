/*
 * Converts WinForms Padding to and from the core ThicknessInfo and to printing Margins, and scales
 * or negates a padding.
 */
using System;
using System.Windows.Forms;

using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram;

namespace DevExpress.XtraDiagram.Extensions {
	static class PaddingExtensions
	{
		public static ThicknessInfo ToThickness(this Padding padding)
		{
			return new ThicknessInfo(padding.Left, padding.Top, padding.Right, padding.Bottom);
		}
		public static Padding ToPadding(this ThicknessInfo thickness)
		{
			// Math.Round uses banker's rounding by default, so 2.5 becomes 2 and 3.5 becomes 4.
			return new Padding((int)Math.Round(thickness.Left), (int)Math.Round(thickness.Top), (int)Math.Round(thickness.Right), (int)Math.Round(thickness.Bottom));
		}
		public static System.Drawing.Printing.Margins ToMargins(this Padding padding)
		{
			// The Margins constructor takes left, right, top, bottom, which is a different order
			// from Padding's left, top, right, bottom.
			return new System.Drawing.Printing.Margins(padding.Left, padding.Right, padding.Top, padding.Bottom);
		}
		public static Padding Scale(this Padding padding, float scale)
		{
			// Scales in double precision through ThicknessInfo, then rounds each side back to an
			// int.
			return MathHelper.Scale(ToThickness(padding), scale).ToPadding();
		}
		public static Padding Invert(this Padding padding)
		{
			return new Padding(-padding.Left, -padding.Top, -padding.Right, -padding.Bottom);
		}
	}
}
