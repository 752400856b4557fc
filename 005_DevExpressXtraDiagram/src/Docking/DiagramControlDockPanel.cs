/*
 * Provides a dock panel with no padding whose Close override is empty, so calling Close leaves it
 * open; DockingHelper creates one to hold the diagram control as a tabbed document.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using DevExpress.XtraBars.Docking;
using DevExpress.Diagram.Core.Localization;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram.Commands;
using DevExpress.XtraEditors;
using DevExpress.XtraDiagram.Bars;

namespace DevExpress.XtraDiagram.Docking {
	[ToolboxItem(false)]
	public class DiagramControlDockPanel : DockPanel {
		public DiagramControlDockPanel() {
			Padding = Padding.Empty;
		}
		public DiagramControlDockPanel(DockingStyle dockStyle, DockManager manager)
			: base(true, dockStyle, manager) {
			Padding = Padding.Empty;
		}
		public override void Close() {
		}
	}
}
