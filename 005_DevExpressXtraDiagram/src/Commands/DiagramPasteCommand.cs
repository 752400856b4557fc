/*
 * Binds the DiagramControl Paste id to the core PasteCommand and adds no behavior of its own.
 */
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Bars;

namespace DevExpress.XtraDiagram.Commands {
	public class DiagramPasteCommand : SimpleXtraDiagramCommand {
		public DiagramPasteCommand(DiagramControl control) : base(control, DiagramCommandsBase.PasteCommand, DiagramCommandId.Paste) {
		}
	}
}
