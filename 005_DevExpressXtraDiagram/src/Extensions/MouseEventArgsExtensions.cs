/*
 * Adapts WinForms mouse events for the diagram core, wrapping an event with the control handler as
 * IMouseButtonArgs and reducing its Button flags to one MouseButtonKind.
 */
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram.Native;

namespace DevExpress.XtraDiagram.Extensions {
    static class MouseEventArgsExtensions {
        public static IMouseButtonArgs GetIMouseButtonArgs(this MouseEventArgs args, DiagramControlHandler diagramHandler) {
            return new PlatformMouseButtonArgs(args, diagramHandler);
        }
        /// <summary>
        /// Flags are tested in the order Left, Middle, Right, X1, X2, so when several buttons are
        /// set the first match wins; when none is set the result is Left.
        /// </summary>
        public static MouseButtonKind GetChangeButton(this MouseEventArgs args) {
            if((args.Button & MouseButtons.Left) != 0)
                return MouseButtonKind.Left;
            if((args.Button & MouseButtons.Middle) != 0)
                return MouseButtonKind.Middle;
            if((args.Button & MouseButtons.Right) != 0)
                return MouseButtonKind.Right;
            if((args.Button & MouseButtons.XButton1) != 0)
                return MouseButtonKind.X1;
            if((args.Button & MouseButtons.XButton2) != 0)
                return MouseButtonKind.X2;
            return MouseButtonKind.Left;
        }
    }
}
