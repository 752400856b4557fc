/*
 * Converts WinForms Keys to WPF ModifierKeys through ConvertHelper. A hidden, obsolete public name
 * forwards to the internal method.
 */
using System.Windows.Forms;
using System.Windows.Input;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.XtraDiagram.Utils;

namespace DevExpress.XtraDiagram.Extensions {
	public static class KeysExtensions {
		/// <summary>
		/// Kept for public callers only; it behaves exactly like ToCoreModifier.
		/// </summary>
		[System.Obsolete("Use the ConvertHelper.ToCoreModifier method instead.")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public static ModifierKeys ToPlatformModifier(this Keys keys) => ToCoreModifier(keys);
		internal static ModifierKeys ToCoreModifier(this Keys keys) => ConvertHelper.ToCoreModifier(keys);
	}
}
