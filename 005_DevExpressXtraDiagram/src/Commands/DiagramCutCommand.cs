/*
 * Binds the DiagramControl Cut id to the core CutCommand and adds no behavior of its own.
 */
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Bars;

namespace DevExpress.XtraDiagram.Commands {
	public class DiagramCutCommand : SimpleXtraDiagramCommand {
		public DiagramCutCommand(DiagramControl control) : base(control, DiagramCommandsBase.CutCommand, DiagramCommandId.Cut) {
		}
	}
}
