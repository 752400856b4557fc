/*
 * Runs a command on the main rich-edit control and mirrors its effect in the inner comment
 * control. Each command wraps a main Command and a CommentCommand. Execution detaches the
 * comment-control events, runs the main command, and then takes one of two paths. If the active
 * piece table is a comment, it runs the comment command and syncs the selection. Otherwise it pads
 * the comment history with a no-op item when the two history counts differ. The events are then
 * reattached. Subclasses reverse the order for undo and redo, forward parameters to both commands,
 * or replace the comment step.
 */
using System;
using System.Linq;
using System.Drawing;

using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Commands.Internal;
using System.Reflection;
using DevExpress.XtraRichEdit.Internal;
using DevExpress.XtraRichEdit.Model.History;

namespace DevExpress.XtraRichEdit.Services.Implementation {
	/// <summary>
	/// Captions, description and image come from the wrapped main Command. Each property casts
	/// Command to ControlCommand, so a Command of any other type throws InvalidCastException.
	/// </summary>
	public class RichEditWithCommentsSharedCommand : RichEditCommentBaseCommand {
		public RichEditWithCommentsSharedCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
			: base(commentControl, control, commandId, service) {
		}
		#region Command Options
		public override XtraRichEditStringId DescriptionStringId { get { return ((ControlCommand<IRichEditControl, RichEditCommandId, XtraRichEditStringId>)Command).DescriptionStringId; } }
		public override XtraRichEditStringId MenuCaptionStringId { get { return ((ControlCommand<IRichEditControl, RichEditCommandId, XtraRichEditStringId>)Command).MenuCaptionStringId; } }
		public override string ImageName { get { return ((ControlCommand<IRichEditControl, RichEditCommandId, XtraRichEditStringId>)Command).ImageName; } }
		#endregion
		#region Commands execution
		/// <summary>
		/// Unlike Execute, this runs without checking Command.CanExecute.
		/// </summary>
		public override void ForceExecute(ICommandUIState state) {
			UnsubscribeCommentControlEvents();
			CommandForceExecute(state);
			// The selection state is read before the comment command runs, so an update made by
			// that command does not count. If the selection was not already updated, it is synced
			// afterwards.
			if(MainDocumentModel.ActivePieceTable.IsComment) {
				bool isSelectionUpdated = SelectionInCommentControlIsUpdated();
				CommentCommandForceExecute(state);
				if(!isSelectionUpdated)
					UpdateSelectionInCommentControl();
			}
			else if(CanAddFakeHistoryItemInCommentControl())
				InnerCommentControl.AddFakeHistoryItemInCommentControl(CommentDocumentModel, MainControl.InnerControl.DocumentModel.History.Count);
			SubscribeCommentControlEvents();
		}
		/// <summary>
		/// UI state comes from the main Command only; CommentCommand is never consulted.
		/// </summary>
		public override void UpdateUIState(ICommandUIState state) {
			Command.UpdateUIState(state);
		}
		protected override void UpdateUIStateCore(ICommandUIState state) {
			Command.UpdateUIState(state);
		}
		public override ICommandUIState CreateDefaultCommandUIState() {
			return Command.CreateDefaultCommandUIState();
		}
		/// <summary>
		/// Looks up the constructor for the ID in the service's table and invokes it with the
		/// control as its only argument. An ID missing from the table yields null.
		/// </summary>
		protected RichEditCommand CreateCommandCore(RichEditCommandId commandId, IRichEditControl control, RichEditCommandFactoryService service) {
			ConstructorInfo info;
			if(service.CommandConstructorTable.TryGetValue(commandId, out info))
				return (RichEditCommand)info.Invoke(new object[] { control });
			else
				return null;
		}
		public override void Execute() {
			UnsubscribeCommentControlEvents();
			// When Command cannot execute, neither command runs, but the events are still
			// reattached.
			if(Command.CanExecute()) {
				CommandExecute();
				if(MainDocumentModel.ActivePieceTable.IsComment) {
					bool isSelectionUpdated = SelectionInCommentControlIsUpdated();
					CommentCommandExecute();
					if(!isSelectionUpdated)
						UpdateSelectionInCommentControl();
				}
				else if(CanAddFakeHistoryItemInCommentControl())
					InnerCommentControl.AddFakeHistoryItemInCommentControl(CommentDocumentModel, MainControl.InnerControl.DocumentModel.History.Count);
			}
			SubscribeCommentControlEvents();
		}
		#endregion
		/// <summary>
		/// True whenever the main and comment history counts differ, in either direction.
		/// </summary>
		bool CanAddFakeHistoryItemInCommentControl() {
			return !(MainControl.InnerControl.DocumentModel.History.Count == CommentDocumentModel.History.Count);
		}
	}
	/// <summary>
	/// Undo and redo do nothing, so the item's only effect is to occupy one history slot.
	/// </summary>
	public class FakeHistoryItem : RichEditHistoryItem {
		public FakeHistoryItem(PieceTable pieceTable)
			: base(pieceTable) {
		}
		protected override void UndoCore() {
		}
		protected override void RedoCore() {
		}
	}
	public class RichEditWithCommentsDeleteCommand : RichEditWithCommentsSharedCommand {
		public RichEditWithCommentsDeleteCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
			: base(commentControl, control, commandId, service) {
		}
		/// <summary>
		/// Always reports the selection as not updated, so UpdateSelectionInCommentControl runs
		/// after every comment-path delete.
		/// </summary>
		protected internal override bool SelectionInCommentControlIsUpdated() {
			return false;
		}
	}
	public class RichEditWithCommentsInsertTextCommand : RichEditWithCommentsSharedCommand, IInsertTextCommand {
		public RichEditWithCommentsInsertTextCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
			: base(commentControl, control, commandId, service) {
		}
		#region IInsertTextCommand Members
		public override CommandSourceType CommandSourceType {
			get { return ((IInsertTextCommand)Command).CommandSourceType; }
			// Setters write the value to CommentCommand first, then to Command, while the getter
			// reads Command only. Both commands must implement IInsertTextCommand, or the cast
			// throws.
			set {
				((IInsertTextCommand)CommentCommand).CommandSourceType = value;
				((IInsertTextCommand)Command).CommandSourceType = value;
			}
		}
		public string Text {
			get { return ((IInsertTextCommand)Command).Text; }
			set {
				((IInsertTextCommand)CommentCommand).Text = value;
				((IInsertTextCommand)Command).Text = value;
			}
		}
		#endregion
	}
	public class RichEditWithCommentsInsertSymbolCommand : RichEditWithCommentsSharedCommand, IInsertSymbolCommand {
		public RichEditWithCommentsInsertSymbolCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
			: base(commentControl, control, commandId, service) {
		}
		#region IInsertSymbolCommand Members
		public DevExpress.XtraRichEdit.Utils.SymbolProperties SymbolInfo {
			get { return ((IInsertSymbolCommand)Command).SymbolInfo; }
			set {
				((IInsertSymbolCommand)CommentCommand).SymbolInfo = value;
				((IInsertSymbolCommand)Command).SymbolInfo = value;
			}
		}
		#endregion
	}
	public class RichEditWithCommentsPasteSelectionCommand : RichEditWithCommentsSharedCommand, IPasteSelectionCommand {
		public RichEditWithCommentsPasteSelectionCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
			: base(commentControl, control, commandId, service) {
		}
		public DevExpress.XtraRichEdit.DocumentFormat Format {
			get { return ((IPasteSelectionCommand)Command).Format; }
			set {
				((IPasteSelectionCommand)CommentCommand).Format = value;
				((IPasteSelectionCommand)Command).Format = value;
			}
		}
	}
	/// <summary>
	/// Runs the comment command before the main one. It skips the piece-table check, the selection
	/// sync and the fake history item used by the base class.
	/// </summary>
	public class RichEditWithCommentsUndoRedoCommandBase : RichEditWithCommentsSharedCommand {
		public RichEditWithCommentsUndoRedoCommandBase(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
			: base(commentControl, control, commandId, service) {
		}
		#region Commands execution
		public override void Execute() {
			UnsubscribeCommentControlEvents();
			// Only the main command's CanExecute gates both steps.
			if(Command.CanExecute()) {
				CommentCommandExecute();
				CommandExecute();
			}
			SubscribeCommentControlEvents();
		}
		public override void ForceExecute(ICommandUIState state) {
			UnsubscribeCommentControlEvents();
			CommentCommandForceExecute(state);
			CommandForceExecute(state);
			SubscribeCommentControlEvents();
		}
		#endregion
	}
	public class RichEditWithCommentsResizeInlinePictureCommand : RichEditWithCommentsSharedCommand, IResizeInlinePictureCommand {
		public RichEditWithCommentsResizeInlinePictureCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
			: base(commentControl, control, commandId, service) {
		}
		#region IResizeInlinePictureCommand Members
		public Rectangle ObjectActualBounds {
			get { return ((IResizeInlinePictureCommand)Command).ObjectActualBounds; }
			// Bounds and object are set on the main command only, because the comment step below
			// does not use CommentCommand.
			set { ((IResizeInlinePictureCommand)Command).ObjectActualBounds = value; }
		}
		public IRectangularObject RectangularObject {
			get { return ((IResizeInlinePictureCommand)Command).RectangularObject; }
			set { ((IResizeInlinePictureCommand)Command).RectangularObject = value; }
		}
		#endregion
		/// <summary>
		/// Instead of running a comment command, this asks the comment control to regenerate its
		/// main-document comments, passing true.
		/// </summary>
		protected internal override void CommentCommandExecute() {
			CommentControl.GenerateMainDocumentComments(true);
		}
	}
}
