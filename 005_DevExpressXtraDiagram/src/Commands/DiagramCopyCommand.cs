/*
 * Binds the DiagramControl Copy id to the core CopyCommand and adds no behavior of its own.
 */
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Bars;

namespace DevExpress.XtraDiagram.Commands {
	public class DiagramCopyCommand : SimpleXtraDiagramCommand {
		public DiagramCopyCommand(DiagramControl control) : base(control, DiagramCommandsBase.CopyCommand, DiagramCommandId.Copy) {
		}
	}
}
