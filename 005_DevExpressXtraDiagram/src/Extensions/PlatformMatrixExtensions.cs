/*
 * Converts a WPF Media matrix to a GDI+ Matrix through ConvertHelper. A hidden, obsolete public
 * name forwards to the internal method.
 */
using System;
using System.Drawing.Drawing2D;
using DevExpress.XtraDiagram.Utils;

namespace DevExpress.XtraDiagram.Extensions
{
	public static class PlatformMatrixExtensions
	{
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Obsolete("Use the ConvertHelper.ToWinMatrix method instead.")]
		public static Matrix ToWinMatrix(this System.Windows.Media.Matrix matrix) => ToPlatformMatrix(matrix);
		internal static Matrix ToPlatformMatrix(this System.Windows.Media.Matrix matrix) => ConvertHelper.ToWinMatrix(matrix);
	}
}
