/*
 * Wraps one command ID as a pair of commands, one bound to the inner comment control and one to
 * the main control. Both are built by reflection from the factory service's constructor table.
 * Derived commands drive them through the execute helpers here. They move selection between the
 * controls with a helper built fresh on each call. The event helpers mute the comment control's
 * reviewing-pane and selection events around work that changes it. A disabled variant shows the
 * wrapped main-control command's caption and image but never runs.
 */
using System.Reflection;
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Model;

namespace DevExpress.XtraRichEdit.Services.Implementation {
    /// <summary>
    /// Holds the two controls and the two commands built for the same ID. The constructor creates
    /// both commands once, so later calls reuse them.
    /// </summary>
    public abstract class RichEditCommentBaseCommand : RichEditCommand {
        RichEditCommand commentCommand;
        RichEditCommand command;
        InnerCommentControl commentControl;
        RichEditControl control;
        protected RichEditCommentBaseCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(control) {
            this.commentControl = commentControl;
            this.control = control;
            // Both lookups use the same ID, so the comment and main commands are the same command
            // class acting on different controls. Either field stays null when the ID has no entry
            // in the table.
            this.commentCommand = CreateCommandCore(commandId, commentControl, service);
            this.command = CreateCommandCore(commandId, control, service);
        }
        protected internal RichEditCommand CommentCommand { get { return commentCommand; } }
        protected internal RichEditCommand Command { get { return command; } }
        protected InnerCommentControl CommentControl { get { return commentControl; } }
        protected RichEditControl MainControl { get { return control; } }
        protected DocumentModel MainDocumentModel { get { return MainControl.ActiveView.DocumentModel; } }
        protected DocumentModel CommentDocumentModel { get { return CommentControl.DocumentModel; } }
        /// <summary>
        /// Looks up the command ID in the service's constructor table. It invokes the constructor
        /// with the control as its only argument, so each registered constructor must take exactly
        /// one control. Returns null instead of throwing when the ID is not registered.
        /// </summary>
        RichEditCommand CreateCommandCore(RichEditCommandId commandId, IRichEditControl control, RichEditCommandFactoryService service) {
            ConstructorInfo constructor;
            if (service.CommandConstructorTable.TryGetValue(commandId, out constructor))
                return (RichEditCommand)constructor.Invoke(new object[] { control });
            return null;
        }
        /// <summary>
        /// Derived commands call this before acting on the comment control and call
        /// SubscribeCommentControlEvents afterwards. The subscribe method undoes these two steps in
        /// reverse order, so the pair must stay balanced.
        /// </summary>
        protected internal virtual void UnsubscribeCommentControlEvents() {
            CommentControl.UnsubscribeShowReviewingPaneEvent();
            CommentControl.LockSelectionChangedEvent();
        }
        protected internal virtual void SubscribeCommentControlEvents() {
            CommentControl.UnlockSelectionChangedEvent();
            CommentControl.SubscribeShowReviewingPaneEvent();
        }
        protected internal virtual void CommandForceExecute(ICommandUIState state) {
            Command.ForceExecute(state);
        }
        protected internal virtual void CommentCommandForceExecute(ICommandUIState state) {
            CommentCommand.ForceExecute(state);
        }
        protected internal virtual void CommandExecute() {
            Command.Execute();
        }
        protected internal virtual void CommentCommandExecute() {
            CommentCommand.Execute();
        }
        protected internal virtual void SetSelectionInCommentControl() {
            // A new helper is created on every call, so no selection state is kept between calls
            // in this class.
            RichEditCommentCommandHelper helper = new RichEditCommentCommandHelper(CommentControl, MainControl);
            helper.SetSelectionInCommentControl();
        }
        protected internal virtual void UpdateSelectionInCommentControl() {
            RichEditCommentCommandHelper helper = new RichEditCommentCommandHelper(CommentControl, MainControl);
            helper.UpdateSelectionInCommentControl();
        }
        protected internal virtual void SetSelection() {
            RichEditCommentCommandHelper helper = new RichEditCommentCommandHelper(CommentControl, MainControl);
            helper.SetSelection();
        }
        /// <summary>
        /// The caller passes the history item count it read before running a command. Table
        /// properties are copied only if the helper reports that the history has changed since
        /// then, so a command that made no change copies nothing.
        /// </summary>
        protected internal void CopyTablePropertiesFromCommentControl(int oldHistoryItemCount) {
            RichEditCommentCommandHelper helper = new RichEditCommentCommandHelper(CommentControl, MainControl);
            if (helper.HistoryIsChanged(oldHistoryItemCount))
                helper.CopyTablePropertiesFromCommentControl();
        }
        /// <summary>
        /// Returns true only when the comment command cannot run. In that case the comment
        /// control's selection is refreshed first, so the caller can retry or skip the command.
        /// </summary>
        protected internal virtual bool SelectionInCommentControlIsUpdated() {
            if (!CommentCommand.CanExecute()) {
                UpdateSelectionInCommentControl();
                return true;
            }
            return false;
        }
    }
    /// <summary>
    /// Stands in for a command that must not run while comments are being edited. Its caption,
    /// description and image come from the main-control command, so that command must exist for the
    /// command ID used.
    /// </summary>
    public class RichEditCommentDisableBaseCommand : RichEditCommentBaseCommand {
        public RichEditCommentDisableBaseCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(commentControl, control, commandId, service) {
        }
        public override XtraRichEdit.Localization.XtraRichEditStringId DescriptionStringId { get { return Command.DescriptionStringId; } }
        public override XtraRichEdit.Localization.XtraRichEditStringId MenuCaptionStringId { get { return Command.MenuCaptionStringId; } }
        public override string ImageName { get { return Command.ImageName; } }
        /// <summary>
        /// Left empty, so forcing execution has no effect.
        /// </summary>
        public override void ForceExecute(ICommandUIState state) {
        }
        protected override void UpdateUIStateCore(ICommandUIState state) {
            // The command stays visible in menus and toolbars but always shows as disabled.
            state.Visible = true;
            state.Enabled = false;
        }
    }
}
