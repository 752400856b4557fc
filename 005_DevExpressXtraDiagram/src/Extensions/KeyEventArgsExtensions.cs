/*
 * Maps the WinForms key code of a key event to a WPF Key through KeysTranslationUtil.
 */
using System.Windows.Input;

using DevExpress.Utils;
using System.Windows.Forms;
using DevExpress.XtraDiagram.Utils;

namespace DevExpress.XtraDiagram.Extensions {
	static class KeyEventArgsExtensions
	{
		public static Key GetPlatformKey(this System.Windows.Forms.KeyEventArgs args)
		{
			return KeysTranslationUtil.GetPlatformKey(args.KeyCode);
		}
	}
}
