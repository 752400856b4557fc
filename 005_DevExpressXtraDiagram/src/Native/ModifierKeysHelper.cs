/*
 * Exposes the modifier keys held at the moment of the call.
 */
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Native {

    public static class ModifierKeysHelper {
        public static Keys ModifierKeys { get { return Control.ModifierKeys; } }
    }
}
