/*
 * Diagram commands tied to DiagramCommandId values. One sets the container header padding to P32
 * through its base class. The other two set the visibility of the image tools and container tools
 * page categories from flags on the diagram.
 */
namespace DevExpress.XtraDiagram.Commands {
	using DevExpress.Diagram.Core;
	using DevExpress.Utils.Commands;
	using DevExpress.XtraDiagram;
	using DevExpress.XtraDiagram.Bars;
	/// <summary>
	/// Passes P32 as the parameter to the header padding logic shared in the base command.
	/// </summary>
	public class DiagramContainerHeaderPadding_P32Command : DiagramContainerHeaderPaddingBaseCommand {
		public DiagramContainerHeaderPadding_P32Command(DiagramControl control) : base(control, DiagramCommandId.ContainerHeaderPadding_P32) { }
		protected override ContainerPaddings GetCommandParameter() {
			return ContainerPaddings.P32;
		}
	}
	/// <summary>
	/// Wraps the empty core command, so it performs no diagram action of its own. Its UI state
	/// update shows the category only while the diagram reports the image tools as visible.
	/// </summary>
	public class DiagramImageToolsPageCategoryCommand : SimpleXtraDiagramCommand {
		public DiagramImageToolsPageCategoryCommand(DiagramControl control)
			: base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ImageToolsPageCategory) {
		}
		protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
			state.Visible = Diagram.IsImageToolsVisible;
		}
	}
	/// <summary>
	/// Works like the image tools category command, but follows the diagram's container tools flag
	/// instead.
	/// </summary>
	public class DiagramContainerToolsPageCategoryCommand : SimpleXtraDiagramCommand {
		public DiagramContainerToolsPageCategoryCommand(DiagramControl control)
			: base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.ContainerToolsPageCategory) {
		}
		protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
			state.Visible = Diagram.IsContainerToolsVisible;
		}
	}
}
