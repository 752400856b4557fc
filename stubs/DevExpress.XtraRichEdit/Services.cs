// Stand-in for the rest of DevExpress.XtraRichEdit.Services.Implementation (the rich-edit library, not served by any
// registry): the command factory, the comment factories' base and helper, and the comment commands that 007's
// tables name without holding them. Plain: each comment command runs as 007's shared command does.
using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.Services.Implementation
{
    /// <summary>Creates a control's commands from a table of constructors taking the control.</summary>
    public class RichEditCommandFactoryService
    {
        public RichEditCommandFactoryService(IRichEditControl control)
        {
            Control = control;
        }

        public IRichEditControl Control { get; private set; }
        public Dictionary<RichEditCommandId, ConstructorInfo> CommandConstructorTable { get; } = new Dictionary<RichEditCommandId, ConstructorInfo>();

        public void RegisterCommand(RichEditCommandId commandId, Type commandType)
        {
            CommandConstructorTable[commandId] = commandType.GetConstructor(new Type[] { typeof(IRichEditControl) });
        }

        public virtual RichEditCommand CreateCommand(RichEditCommandId commandId)
        {
            ConstructorInfo constructor;
            if (CommandConstructorTable.TryGetValue(commandId, out constructor))
                return (RichEditCommand)constructor.Invoke(new object[] { Control });
            return null;
        }
    }

    /// <summary>A factory for a main control with a comment pane, wrapping the main control's own factory.</summary>
    public abstract class RichEditCommentCommandFactoryServiceBase : RichEditCommandFactoryService
    {
        protected RichEditCommentCommandFactoryServiceBase(InnerCommentControl commentControl, RichEditControl control, RichEditCommandFactoryService service)
            : base(control)
        {
            CommentControl = commentControl;
            MainControl = control;
            Service = service;
        }

        public InnerCommentControl CommentControl { get; private set; }
        public RichEditControl MainControl { get; private set; }
        public RichEditCommandFactoryService Service { get; private set; }

        public override RichEditCommand CreateCommand(RichEditCommandId commandId)
        {
            return CreateSharedCommand(commandId);
        }

        public abstract RichEditCommand CreateSharedCommand(RichEditCommandId commandId);

        protected ConstructorInfo GetConstructorInfo(Type commandType)
        {
            return commandType.GetConstructor(new Type[] { typeof(InnerCommentControl), typeof(RichEditControl), typeof(RichEditCommandId), typeof(RichEditCommandFactoryService) });
        }
    }

    /// <summary>Keeps the comment pane's selection and table properties in step with the main control.</summary>
    public class RichEditCommentCommandHelper
    {
        readonly InnerCommentControl commentControl;
        readonly RichEditControl mainControl;

        public RichEditCommentCommandHelper(InnerCommentControl commentControl, RichEditControl mainControl)
        {
            this.commentControl = commentControl;
            this.mainControl = mainControl;
        }

        /// <summary>
        /// These four have empty bodies in this stub, so they change neither control. In the
        /// library they move the selection and copy table properties between the comment pane and
        /// the main control.
        /// </summary>
        public void SetSelectionInCommentControl() { }
        public void UpdateSelectionInCommentControl() { }
        public void SetSelection() { }
        public void CopyTablePropertiesFromCommentControl() { }

        public bool HistoryIsChanged(int oldHistoryItemCount)
        {
            return commentControl.DocumentModel.History.Count > oldHistoryItemCount;
        }
    }

    public class RichEditCommentSharedCommand : RichEditWithCommentsSharedCommand
    {
        public RichEditCommentSharedCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(commentControl, control, commandId, service) { }
    }

    public class RichEditCommentInsertTextCommand : RichEditWithCommentsInsertTextCommand
    {
        public RichEditCommentInsertTextCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(commentControl, control, commandId, service) { }
    }

    public class RichEditCommentResizeInlinePictureCommand : RichEditWithCommentsResizeInlinePictureCommand
    {
        public RichEditCommentResizeInlinePictureCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(commentControl, control, commandId, service) { }
    }

    public class RichEditCommentShowTablePropertiesFormCommandBase : RichEditWithCommentsSharedCommand
    {
        public RichEditCommentShowTablePropertiesFormCommandBase(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(commentControl, control, commandId, service) { }
    }

    public class RichEditWithCommentsProtectUnprotectDocumentCommandBase : RichEditWithCommentsSharedCommand
    {
        public RichEditWithCommentsProtectUnprotectDocumentCommandBase(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(commentControl, control, commandId, service) { }
    }

    public class RichEditWithCommentsToggleRowColumnCommandBase : RichEditWithCommentsSharedCommand
    {
        public RichEditWithCommentsToggleRowColumnCommandBase(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(commentControl, control, commandId, service) { }
    }

    public class RichEditWithCommentsChangeTableCellsBorderAndShadingCommandBase : RichEditWithCommentsSharedCommand
    {
        public RichEditWithCommentsChangeTableCellsBorderAndShadingCommandBase(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(commentControl, control, commandId, service) { }
    }

    public class RichEditWithCommentsChangeTableStyleCommand : RichEditWithCommentsSharedCommand
    {
        public RichEditWithCommentsChangeTableStyleCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(commentControl, control, commandId, service) { }
    }

    public class RichEditWithCommentsInsertTableCommand : RichEditWithCommentsSharedCommand
    {
        public RichEditWithCommentsInsertTableCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(commentControl, control, commandId, service) { }
    }

    public class RichEditWithCommentsInsertPictureCommand : RichEditWithCommentsSharedCommand
    {
        public RichEditWithCommentsInsertPictureCommand(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(commentControl, control, commandId, service) { }
    }

    public class RichEditWithCommentsSomeKeyboardCommandBase : RichEditWithCommentsSharedCommand
    {
        public RichEditWithCommentsSomeKeyboardCommandBase(InnerCommentControl commentControl, RichEditControl control, RichEditCommandId commandId, RichEditCommandFactoryService service)
            : base(commentControl, control, commandId, service) { }
    }
}
