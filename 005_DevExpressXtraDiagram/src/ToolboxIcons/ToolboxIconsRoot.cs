/*
 * Declares an internal class in the toolbox icons namespace that has no members.
 */
namespace DevExpress.XtraDiagram.ToolboxIcons {
	using DevExpress.Diagram.Core;
	using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	class ToolboxIconsRoot {
	}
}
