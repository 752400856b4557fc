/*
 * Lets layout code be written once for both axes by treating the orientation as the primary axis.
 * Horizontal selects X, Width, Left and Right; every other value selects Y, Height, Top and
 * Bottom. All of the Point, Size and Rectangle types here are value types. The setters change the
 * copy they receive and return it, so callers must use the return value. Hidden, obsolete public
 * members forward to internal ones that call ConvertHelper.
 */
using System;
using System.Drawing;

using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Utils;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Extensions {
	public static class OrientationExtensions
	{
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[Obsolete("Use the ConvertHelper.ToWinOrientation method instead.")]
		public static Orientation FromPlatformOrientation(this OrientationKind orientation) => ToPlatformOrientation(orientation);
		internal static Orientation ToPlatformOrientation(this OrientationKind orientation) => ConvertHelper.ToWinOrientation(orientation);
		internal static Orientation FromScrollBarType(this DevExpress.XtraEditors.ScrollBarType scrollBarType) {
			// Any scroll bar type other than Horizontal maps to Vertical.
			return scrollBarType == DevExpress.XtraEditors.ScrollBarType.Horizontal ? Orientation.Horizontal : Orientation.Vertical;
		}
		internal static float GetPoint(this Orientation orientation, PointF point) {
			return orientation == Orientation.Horizontal ? point.X : point.Y;
		}
		internal static int GetPoint(this Orientation orientation, Point point) {
			return orientation == Orientation.Horizontal ? point.X : point.Y;
		}
		/// <summary>
		/// The primary value goes on the orientation's axis. Vertical with (3,7) gives Point(7,3).
		/// </summary>
		internal static Point MakePoint(this Orientation orientation, int primary, int secondary) {
			return orientation == Orientation.Horizontal ? new Point(primary, secondary) : new Point(secondary, primary);
		}
		internal static PointF MakePoint(this Orientation orientation, float primary, float secondary) {
			return orientation == Orientation.Horizontal ? new PointF(primary, secondary) : new PointF(secondary, primary);
		}
		/// <summary>
		/// Shifts only along the axis. Vertical with (2,2) and offset 5 gives (2,7).
		/// </summary>
		internal static PointF OffsetPoint(this Orientation orientation, PointF point, float offset) {
			return orientation == Orientation.Horizontal ? new PointF(point.X + offset, point.Y) : new PointF(point.X, point.Y + offset);
		}
		/// <summary>
		/// Swaps the axis, which turns a primary-axis helper into its cross-axis counterpart.
		/// </summary>
		internal static Orientation Rotate(this Orientation orientation) {
			return orientation == Orientation.Horizontal ? Orientation.Vertical : Orientation.Horizontal;
		}
		internal static PointF SetPoint(this Orientation orientation, PointF point, float value) {
			return orientation == Orientation.Horizontal ? new PointF(value, point.Y) : new PointF(point.X, value);
		}
		[Obsolete("Use the ConvertHelper.ToCoreOrientation method instead.")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static OrientationKind ToPlatformOrientation(this Orientation orientation) => ToCoreOrientation(orientation);
		internal static OrientationKind ToCoreOrientation(this Orientation orientation) => ConvertHelper.ToCoreOrientation(orientation);
		internal static float GetSize(this Orientation orientation, SizeF size) {
			return orientation == Orientation.Horizontal ? size.Width : size.Height;
		}
		/// <summary>
		/// value is a copy of the caller's struct; the original does not change.
		/// </summary>
		internal static SizeF SetSize(this Orientation orientation, SizeF value, float size) {
			if(orientation == Orientation.Horizontal)
				value.Width = size;
			else
				value.Height = size;
			return value;
		}
		/// <summary>
		/// Adds delta with no clamp. A width of 10 with delta −14 becomes −4.
		/// </summary>
		internal static SizeF ChangeSize(this Orientation orientation, SizeF value, float delta) {
			if(orientation == Orientation.Horizontal)
				value.Width += delta;
			else
				value.Height += delta;
			return value;
		}
		internal static SizeF MakeSize(this Orientation orientation, float primary, float secondary) {
			return orientation == Orientation.Horizontal ? new SizeF(primary, secondary) : new SizeF(secondary, primary);
		}
		internal static Rectangle SetSize(this Orientation orientation, Rectangle rect, int size) {
			if (orientation == Orientation.Horizontal)
				rect.Width = size;
			else
				rect.Height = size;
			return rect;
		}
		internal static RectangleF SetSize(this Orientation orientation, RectangleF rect, float size) {
			if (orientation == Orientation.Horizontal)
				rect.Width = size;
			else
				rect.Height = size;
			return rect;
		}
		internal static Rectangle ChangeSize(this Orientation orientation, Rectangle rect, int delta) {
			if (orientation == Orientation.Horizontal)
				rect.Width += delta;
			else
				rect.Height += delta;
			return rect;
		}
		internal static RectangleF ChangeSize(this Orientation orientation, RectangleF rect, float delta) {
			if (orientation == Orientation.Horizontal)
				rect.Width += delta;
			else
				rect.Height += delta;
			return rect;
		}
		/// <summary>
		/// Moves only the near edge. The size is kept, so the far edge moves by the same amount.
		/// </summary>
		internal static RectangleF SetLocation(this Orientation orientation, RectangleF rect, float location) {
			if(orientation == Orientation.Horizontal)
				rect.X = location;
			else
				rect.Y = location;
			return rect;
		}
		/// <summary>
		/// Reads X or Y of the rectangle's top-left corner through GetPoint.
		/// </summary>
		internal static float GetLocation(this Orientation orientation, RectangleF rect) {
			return orientation.GetPoint(rect.Location);
		}
		internal static int GetLocation(this Orientation orientation, Rectangle rect) {
			return orientation.GetPoint(rect.Location);
		}
		internal static float GetSize(this Orientation orientation, RectangleF rect) {
			return orientation.GetSize(rect.Size);
		}
		/// <summary>
		/// Near gives Left or Top, Center gives the GetCenter coordinate, and every other alignment
		/// gives Right or Bottom. For X=10 and Width=20: Near is 10 and Far is 30.
		/// </summary>
		internal static float GetSide(this Orientation orientation, RectangleF rect, Alignment side) {
			if(orientation == Orientation.Horizontal) {
				if(side == Alignment.Near)
					return rect.Left;
				if(side == Alignment.Center)
					return rect.GetCenter().X;
				return rect.Right;
			}
			else {
				if(side == Alignment.Near)
					return rect.Top;
				if(side == Alignment.Center)
					return rect.GetCenter().Y;
				return rect.Bottom;
			}
		}
		/// <summary>
		/// Integer version of the same choice. Its center value comes from the Rectangle GetCenter
		/// extension.
		/// </summary>
		internal static int GetSide(this Orientation orientation, Rectangle rect, Alignment side) {
			if (orientation == Orientation.Horizontal) {
				if (side == Alignment.Near)
					return rect.Left;
				if (side == Alignment.Center)
					return rect.GetCenter().X;
				return rect.Right;
			}
			else {
				if (side == Alignment.Near)
					return rect.Top;
				if (side == Alignment.Center)
					return rect.GetCenter().Y;
				return rect.Bottom;
			}
		}
	}
}
