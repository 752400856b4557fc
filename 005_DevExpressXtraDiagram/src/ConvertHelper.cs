/*
 * Converts geometry, orientation, key-modifier and alignment values between
 * WinForms/System.Drawing types, the System.Windows types (points, rects, sizes, matrix,
 * ModifierKeys) and the core diagram enums. Every method is a stateless static mapping, so calls
 * can come in any order. Conversions from double to float narrow precision, while float to double
 * widens without loss. Collection and nullable overloads return null for null input. The alignment
 * mappers throw on any enum value their switch does not list.
 */
using System.Linq;
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Extensions;

namespace DevExpress.XtraDiagram {
	public static class ConvertHelper {
		/// <summary>
		/// Only Horizontal maps to Horizontal. Every other value becomes Vertical, including an
		/// undefined integer cast to Orientation.
		/// </summary>
		public static OrientationKind ToCoreOrientation(System.Windows.Forms.Orientation orientation) => !(orientation == System.Windows.Forms.Orientation.Horizontal) ? OrientationKind.Vertical : OrientationKind.Horizontal;
		/// <summary>
		/// The reverse mapping uses the same rule: any OrientationKind other than Horizontal yields
		/// Vertical.
		/// </summary>
		public static System.Windows.Forms.Orientation ToWinOrientation(OrientationKind orientation) => orientation != OrientationKind.Horizontal ? System.Windows.Forms.Orientation.Vertical : System.Windows.Forms.Orientation.Horizontal;
		/// <summary>
		/// The argument order M11, M12, M21, M22, OffsetX, OffsetY matches the six-element GDI+
		/// matrix constructor, so the translation goes into the last two slots. Each double is
		/// narrowed to float.
		/// </summary>
		public static System.Drawing.Drawing2D.Matrix ToWinMatrix(System.Windows.Media.Matrix matrix) =>
			new System.Drawing.Drawing2D.Matrix((float)matrix.M11, (float)matrix.M12, (float)matrix.M21, (float)matrix.M22, (float)matrix.OffsetX, (float)matrix.OffsetY);
		/// <summary>
		/// Tests each modifier bit of keys separately, so combined inputs add up. For example,
		/// Keys.Control | Keys.Shift | Keys.A yields Control | Shift, and the A key code is
		/// ignored.
		/// </summary>
		public static System.Windows.Input.ModifierKeys ToCoreModifier(System.Windows.Forms.Keys keys) {
			System.Windows.Input.ModifierKeys res = System.Windows.Input.ModifierKeys.None;
			if((keys & System.Windows.Forms.Keys.Alt) != 0)
				res |= System.Windows.Input.ModifierKeys.Alt;
			if((keys & System.Windows.Forms.Keys.Control) != 0)
				res |= System.Windows.Input.ModifierKeys.Control;
			if((keys & System.Windows.Forms.Keys.Shift) != 0)
				res |= System.Windows.Input.ModifierKeys.Shift;
			// Keys has no Windows modifier bit. The Windows flag is therefore set only when the
			// masked key-code part is LWin or RWin. A Windows key held together with another
			// non-modifier key is not reported.
			if((keys & System.Windows.Forms.Keys.KeyCode) == System.Windows.Forms.Keys.LWin || (keys & System.Windows.Forms.Keys.KeyCode) == System.Windows.Forms.Keys.RWin)
				res |= System.Windows.Input.ModifierKeys.Windows;
			return res;
		}
		public static System.Windows.Point ToCorePoint(System.Drawing.PointF point) => new System.Windows.Point(point.X, point.Y);
		public static System.Windows.Point ToCorePoint(DevExpress.Utils.PointFloat point) => new System.Windows.Point(point.X, point.Y);
		/// <summary>
		/// Conversions from core points to WinForms points narrow double to float, so very large or
		/// very precise coordinates can lose digits.
		/// </summary>
		public static DevExpress.Utils.PointFloat ToWinPoint(System.Windows.Point point) => new DevExpress.Utils.PointFloat((float)point.X, (float)point.Y);
		public static System.Drawing.PointF ToWinPointF(System.Windows.Point point) => new System.Drawing.PointF((float)point.X, (float)point.Y);
		internal static System.Drawing.PointF ToWinPointF(DevExpress.Utils.PointFloat point) => new System.Drawing.PointF(point.X, point.Y);
		public static DevExpress.Utils.PointFloat ToPointFloat(System.Drawing.PointF point) => new DevExpress.Utils.PointFloat(point.X, point.Y);
		/// <summary>
		/// Returns null for null input rather than an empty collection. Otherwise each point goes
		/// through the ToPlatformPoint extension, and the results are copied into a list in the
		/// same order.
		/// </summary>
		public static PointCollection ToWinPoints(System.Collections.Generic.IList<System.Windows.Point> points) {
			if(points == null) return null;
			return new PointCollection(points.Select(x => x.ToPlatformPoint()).ToList());
		}
		/// <summary>
		/// Uses the same null rule as ToWinPoints. Each PointFloat is converted through the
		/// ToCorePoint extension.
		/// </summary>
		public static DiagramPointCollection ToCorePoints(System.Collections.Generic.IList<DevExpress.Utils.PointFloat> points) {
			if(points == null) return null;
			return new DiagramPointCollection(points.Select(x => x.ToCorePoint()));
		}
		public static System.Windows.Rect ToCoreRect(System.Drawing.RectangleF rect) => new System.Windows.Rect(rect.X, rect.Y, rect.Width, rect.Height);
		public static System.Drawing.RectangleF ToWinRect(System.Windows.Rect rect) => new System.Drawing.RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
		public static System.Windows.Size ToCoreSize(System.Drawing.Size size) => new System.Windows.Size(size.Width, size.Height);
		public static System.Windows.Size ToCoreSize(System.Drawing.SizeF size) => new System.Windows.Size(size.Width, size.Height);
		public static System.Drawing.SizeF ToWinSize(System.Windows.Size size) => new System.Drawing.SizeF((float)size.Width, (float)size.Height);
		/// <summary>
		/// A null size stays null, so callers can tell an unset size from a zero size. Otherwise
		/// the float width and height widen to double.
		/// </summary>
		public static System.Windows.Size? ToCoreNullableSize(System.Drawing.SizeF? size) {
			if(size == null) return null;
			return new System.Windows.Size(size.Value.Width, size.Value.Height);
		}
		/// <summary>
		/// For a nullable alignment, null maps to null. Any other value goes to the non-nullable
		/// overload and shares its exception for unlisted values.
		/// </summary>
		internal static VerticalAlignmentKind? ToCoreVerticalAlignment(this DevExpress.Utils.VertAlignment? alignment) {
			if(alignment == null) return null;
			return ToCoreVerticalAlignment(alignment.Value);
		}
		/// <summary>
		/// Default is treated as Center. Any value other than Default, Center, Top or Bottom throws
		/// ArgumentException, with the parameter name as its message.
		/// </summary>
		public static VerticalAlignmentKind ToCoreVerticalAlignment(DevExpress.Utils.VertAlignment alignment) {
			switch(alignment) {
				case DevExpress.Utils.VertAlignment.Default:
				case DevExpress.Utils.VertAlignment.Center:
					return VerticalAlignmentKind.Center;
				case DevExpress.Utils.VertAlignment.Top:
					return VerticalAlignmentKind.Top;
				case DevExpress.Utils.VertAlignment.Bottom:
					return VerticalAlignmentKind.Bottom;
				default:
					throw new System.ArgumentException("alignment");
			}
		}
		/// <summary>
		/// Near becomes Left and Far becomes Right. Default joins Center, and any other value
		/// throws ArgumentException.
		/// </summary>
		public static TextAlignmentKind ToCoreTextAlignment(DevExpress.Utils.HorzAlignment alignment) {
			switch(alignment) {
				case DevExpress.Utils.HorzAlignment.Default:
				case DevExpress.Utils.HorzAlignment.Center:
					return TextAlignmentKind.Center;
				case DevExpress.Utils.HorzAlignment.Near:
					return TextAlignmentKind.Left;
				case DevExpress.Utils.HorzAlignment.Far:
					return TextAlignmentKind.Right;
				default:
					throw new System.ArgumentException("alignment");
			}
		}
		/// <summary>
		/// Null passes through as null. Other values use the non-nullable overload below.
		/// </summary>
		internal static HorizontalAlignmentKind? ToCoreHorizontalAlignment(this DevExpress.Utils.HorzAlignment? alignment) {
			if(alignment == null) return null;
			return ToCoreHorizontalAlignment(alignment.Value);
		}
		/// <summary>
		/// Uses the same mapping as ToCoreTextAlignment but returns HorizontalAlignmentKind. Since
		/// the two switches carry identical cases, a change to one usually belongs in both.
		/// </summary>
		internal static HorizontalAlignmentKind ToCoreHorizontalAlignment(this DevExpress.Utils.HorzAlignment alignment) {
			switch(alignment) {
				case DevExpress.Utils.HorzAlignment.Default:
				case DevExpress.Utils.HorzAlignment.Center:
					return HorizontalAlignmentKind.Center;
				case DevExpress.Utils.HorzAlignment.Near:
					return HorizontalAlignmentKind.Left;
				case DevExpress.Utils.HorzAlignment.Far:
					return HorizontalAlignmentKind.Right;
				default:
					throw new System.ArgumentException("alignment");
			}
		}
	}
}
