/*
 * Keeps a bar button's pressed state in step with a command's UI state, so a check drop-down
 * button can be shown held down while its tool is active.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.Utils.Commands;
using System.ComponentModel.Design.Serialization;
using System.Drawing.Design;
using DevExpress.XtraBars.Commands.Internal;
namespace DevExpress.XtraDiagram.Bars {
    public class CheckDropDownButtonItemUIState : BarButtonItemUIState {
        readonly BarButtonItem item;
        public CheckDropDownButtonItemUIState(BarButtonItem item)
            : base(item) {
            this.item = item;
        }
        /// <summary>
        /// The value is read from and written to the wrapped button's Down, with no copy kept here,
        /// so the button shows a change at once.
        /// </summary>
        public virtual bool Down {
            get {
                return item.Down;
            }
            set {
                item.Down = value;
            }
        }
    }
}
