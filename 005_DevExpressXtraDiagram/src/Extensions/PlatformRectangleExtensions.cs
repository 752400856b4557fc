/*
 * Converts System.Windows rectangles and sizes to System.Drawing float types through
 * ConvertHelper, and tests rectangles against an all-zero one. The public ToWin methods are
 * hidden, obsolete wrappers over the internal ToPlatform methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;

using SizeInternal = System.Windows.Size;

namespace DevExpress.XtraDiagram.Extensions {
    public static class PlatformRectangleExtensions {
        /// <summary>
        /// new Rect() has X, Y, Width and Height all 0; Rect.Empty has infinite position and
        /// negative infinite size, so IsZeroRect is false for it.
        /// </summary>
        static readonly Rect ZeroRect = new Rect();
        [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the ConvertHelper.ToWinRect method instead.")]
        public static RectangleF ToWinRect(this Rect rect) {
            return ToPlatformRect(rect);
        }
        internal static RectangleF ToPlatformRect(this Rect rect) {
            return ConvertHelper.ToWinRect(rect);
        }
        internal static bool IsZeroRect(this Rect rect) {
            return rect == ZeroRect;
        }
        internal static bool IsNonZeroRect(this Rect rect) {
            return rect != ZeroRect;
        }
    }
    public static class PlatformSizeExtensions {
        [EditorBrowsableAttribute(EditorBrowsableState.Never), Obsolete("Use the ConvertHelper.ToWinSize method instead.")]
        public static SizeF ToWinSize(this SizeInternal size) {
            return ToPlatformSize(size);
        }
        internal static SizeF ToPlatformSize(this SizeInternal size) {
            return ConvertHelper.ToWinSize(size);
        }
    }
}
