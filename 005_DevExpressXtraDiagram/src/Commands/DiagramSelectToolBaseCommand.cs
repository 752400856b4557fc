/*
 * Base for commands that pick the diagram's active tool, sharing the select-tool command kind and
 * deriving each button's checked and pressed state from which tool is active.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars.Commands;
using System.ComponentModel;
using DevExpress.Internal;
using DevExpress.XtraBars;
using DevExpress.Diagram.Core.Layout;
using DevExpress.XtraDiagram.Bars;

namespace DevExpress.XtraDiagram.Commands {
    [Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public abstract class DiagramSelectToolBaseCommand : XtraDiagramCommand<DiagramTool> {
        public DiagramSelectToolBaseCommand(DiagramControl control, DiagramCommandId commandId)
            : base(control, DiagramCommandsBase.SelectToolCommand, commandId) {
        }
        /// <summary>
        /// The select-tool update runs after the base update, with CheckTool as the test for the
        /// active tool.
        /// </summary>
        protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
            base.UpdateUIStateCoreInternal(state);
            this.UpdateSelectTool(state, CheckTool);
        }
        /// <summary>
        /// Subclasses override this to match their own tool; left as is, the button never shows as
        /// checked.
        /// </summary>
        protected virtual bool CheckTool(DiagramTool item) {
            return false;
        }
    }
}
