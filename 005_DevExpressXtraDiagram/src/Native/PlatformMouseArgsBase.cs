/*
 * Adapts Windows Forms mouse input to the diagram core's mouse interfaces. Subclasses supply a
 * point in control client coordinates; Position maps it to document coordinates through the
 * diagram. PlatformMouseArgs samples the cursor when the property is read, while
 * PlatformMouseButtonArgs uses the location, click count and button recorded in a mouse event.
 * Capture and Release are forwarded to the handler that owns the diagram.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using DevExpress.XtraDiagram.Extensions;

namespace DevExpress.XtraDiagram.Native {
    public abstract class PlatformMouseArgsBase : IMouseArgs {
        DiagramControlHandler diagramHandler;
        protected abstract PointF GetPosition();
        public PlatformMouseArgsBase(DiagramControlHandler diagramHandler) {
            this.diagramHandler = diagramHandler;
        }
        /// <summary>
        /// Read at access time, not stored with the event, so it reflects keys held when the
        /// property is read.
        /// </summary>
        public ModifierKeys Modifiers {
            get { return ModifierKeysHelper.ModifierKeys.ToCoreModifier(); }
        }
        public System.Windows.Point Position {
            get {
                // The client point from GetPosition is converted to the core point type and then
                // mapped to document coordinates.
                return this.Diagram.PointToDocument(GetPosition().ToCorePoint());
            }
        }
        protected DiagramControl Diagram { get { return DiagramHandler.Diagram; } }
        public void Capture() {
            DiagramHandler.CaptureMouse();
        }
        public void Release() {
            DiagramHandler.ReleaseMouse();
        }
        protected DiagramControlHandler DiagramHandler {
            get { return diagramHandler; }
        }
    }
    public class PlatformMouseArgs : PlatformMouseArgsBase {
        public PlatformMouseArgs(DiagramControlHandler diagramHandler) : base(diagramHandler) {
        }
        protected override PointF GetPosition() {
            // The cursor's screen position is converted to client coordinates, so the value
            // depends on when this is called.
            var point = Diagram.PointToClient(Control.MousePosition);
            return new PointF(point.X, point.Y);
        }
    }
    public class PlatformMouseButtonArgs : PlatformMouseArgs, IMouseButtonArgs {
        System.Windows.Forms.MouseEventArgs args;
        public PlatformMouseButtonArgs(System.Windows.Forms.MouseEventArgs args, DiagramControlHandler diagramHandler) : base(diagramHandler) {
            this.args = args;
        }
        /// <summary>
        /// Uses the location stored in the event instead of the live cursor.
        /// </summary>
        protected override PointF GetPosition() {
            var point = args.Location;
            return new PointF(point.X, args.Location.Y);
        }

        /// <summary>
        /// Taken straight from the event's Clicks, so a double click reports 2.
        /// </summary>
        public int ClickCount {
            get { return args.Clicks; }
        }
        public MouseButtonKind ChangedButton {
            get { return args.GetChangeButton(); }
        }
    }
}
