/*
 * An obsolete skin gallery command whose UI state follows the diagram's SkinGallery behaviour
 * option after the base update has run.
 */
namespace DevExpress.XtraDiagram.Bars {
	using System;
	using System.ComponentModel;
	using DevExpress.Diagram.Core;
	using DevExpress.Utils.Commands;
	using DevExpress.XtraDiagram;
	using DevExpress.XtraDiagram.Commands;
	using DevExpress.XtraDiagram.Options;
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("This command is to be removed in future.")]
	public class DiagramSkinGalleryCommand : XtraDiagramCommand {
		public DiagramSkinGalleryCommand(DiagramControl control) : base(control, DiagramCommandsBase.EmptyCommand, DiagramCommandId.SkinGallery) { }
		protected override void UpdateUIStateCoreInternal(ICommandUIState state) {
			base.UpdateUIStateCoreInternal(state);
			ApplyCommandsRestriction(state, Diagram.OptionsBehavior.SkinGallery);
		}
		/// <summary>
		/// Hidden makes the command invisible and disabled. Disabled keeps it visible but not
		/// enabled. Any other value leaves it both enabled and visible.
		/// </summary>
		protected virtual void ApplyCommandsRestriction(ICommandUIState state, DocumentCapability option) {
			state.Enabled = option != DocumentCapability.Disabled && option != DocumentCapability.Hidden;
			state.Visible = option != DocumentCapability.Hidden;
		}
	}
}
