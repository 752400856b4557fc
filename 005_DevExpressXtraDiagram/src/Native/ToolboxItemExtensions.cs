/*
 * Reads a toolbox item's diagram tool from its Tag. The cast throws if Tag holds a different
 * non-null type.
 */
namespace DevExpress.XtraDiagram.Native {
	using DevExpress.Diagram.Core;
	using DevExpress.XtraToolbox;
	static class ToolboxItemExtensions {
		internal static ItemTool GetTool(this IToolboxItem item) {
			return (ItemTool)item.Tag;
		}
	}
}
