/*
 * Converts between the WinForms point types (PointFloat, PointF, PointCollection) and the core
 * System.Windows.Point types (single points, lists, nullable points). Every conversion is
 * delegated to ConvertHelper. Each obsolete public member is hidden from editors and forwards to
 * an internal method that does the same work. The nullable helpers add null handling on top of the
 * single-point conversions.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Diagram.Core;
using DevExpress.Utils;

namespace DevExpress.XtraDiagram.Extensions {
	public static class PointFloatExtensions {
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Obsolete("Use the ConvertHelper.ToCorePoint method instead.")]
		public static System.Windows.Point ToPlatformPoint(this PointFloat point) => ToCorePoint(point);
		internal static System.Windows.Point ToCorePoint(this PointFloat point) => ConvertHelper.ToCorePoint(point);
		[System.Obsolete("Use the ToCorePoints method instead.")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static DiagramPointCollection ToPlatformPoints(this IList<PointFloat> points) => ToCorePoints(points);
		internal static DiagramPointCollection ToCorePoints(this IList<PointFloat> points) => ConvertHelper.ToCorePoints(points);
		/// <summary>
		/// A null point stays null. Otherwise the value goes through ToCorePoint.
		/// </summary>
		internal static System.Windows.Point? ToCoreNullablePoint(this PointFloat? point) {
			if(point == null)
				return null;
			else return point.Value.ToCorePoint();
		}
		/// <summary>
		/// A null point stays null. Otherwise the value goes through the internal
		/// PlatformPointExtensions.ToPlatformPoint, which calls ConvertHelper.ToWinPoint.
		/// </summary>
		internal static PointFloat? ToPlatformNullablePoint(this System.Windows.Point? point) {
			if(point == null)
				return null;
			else return point.Value.ToPlatformPoint();
		}
	}
	public static class PlatformPointExtensions {
		[System.Obsolete("Use the ConvertHelper.ToWinPointF method instead.")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static PointF ToWinPoint(this System.Windows.Point point) => ToPlatformPointF(point);
		internal static PointF ToPlatformPointF(this System.Windows.Point point) => ConvertHelper.ToWinPointF(point);
		[System.Obsolete("Use the ConvertHelper.ToWinPoint method instead.")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static PointFloat FromPlatformPoint(this System.Windows.Point point) => ToPlatformPoint(point);
		internal static PointFloat ToPlatformPoint(this System.Windows.Point point) => ConvertHelper.ToWinPoint(point);
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[System.Obsolete("Use the ConvertHelper.ToWinPoints method instead.")]
		public static PointCollection ToWinPoints(this IList<System.Windows.Point> points) => ToPlatformPoints(points);
		internal static PointCollection ToPlatformPoints(this IList<System.Windows.Point> points) => ConvertHelper.ToWinPoints(points);
	}
}
