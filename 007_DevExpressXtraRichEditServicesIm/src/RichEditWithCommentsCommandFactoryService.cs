/*
 * Hands out command objects for a rich edit control that has an inner comment control. IDs listed
 * in a static table get a comment-aware wrapper. The wrapper is built by reflection from the
 * comment control, the main control, the ID and the underlying service. Unlisted IDs go to the
 * underlying service while the main document's active piece table is not a comment. Otherwise they
 * go to the base factory. Shared commands are always wrapped in one shared-command type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.Services.Implementation {
    public class RichEditWithCommentsCommandFactoryService : RichEditCommentCommandFactoryServiceBase {
        /// <summary>
        /// Built once per process and shared by all factory instances. Several IDs map to the same
        /// wrapper type, for example Undo and Redo, or the six row and column toggles. Such
        /// wrappers tell the IDs apart by the command ID passed to their constructor.
        /// </summary>
        static Dictionary<RichEditCommandId, System.Type> richEditWithCommentsCommandTable = CreateRichEditWithCommentsCommandTable();
        static Dictionary<RichEditCommandId, Type> CreateRichEditWithCommentsCommandTable() {
            return new Dictionary<RichEditCommandId, Type>() {
                { RichEditCommandId.InsertText, typeof(RichEditWithCommentsInsertTextCommand) },
                { RichEditCommandId.OvertypeText, typeof(RichEditWithCommentsInsertTextCommand) },
                { RichEditCommandId.InsertSymbol, typeof(RichEditWithCommentsInsertSymbolCommand) },
                { RichEditCommandId.Undo, typeof(RichEditWithCommentsUndoRedoCommandBase) },
                { RichEditCommandId.Redo, typeof(RichEditWithCommentsUndoRedoCommandBase) },
                { RichEditCommandId.ResizeInlinePicture, typeof(RichEditWithCommentsResizeInlinePictureCommand) },
                { RichEditCommandId.PasteSelection, typeof(RichEditWithCommentsPasteSelectionCommand) },
                { RichEditCommandId.ProtectDocument, typeof(RichEditWithCommentsProtectUnprotectDocumentCommandBase) },
                { RichEditCommandId.UnprotectDocument, typeof(RichEditWithCommentsProtectUnprotectDocumentCommandBase) },
                { RichEditCommandId.ToggleFirstRow, typeof(RichEditWithCommentsToggleRowColumnCommandBase) },
                { RichEditCommandId.ToggleLastRow, typeof(RichEditWithCommentsToggleRowColumnCommandBase) },
                { RichEditCommandId.ToggleBandedRows, typeof(RichEditWithCommentsToggleRowColumnCommandBase) },
                { RichEditCommandId.ToggleFirstColumn, typeof(RichEditWithCommentsToggleRowColumnCommandBase) },
                { RichEditCommandId.ToggleLastColumn, typeof(RichEditWithCommentsToggleRowColumnCommandBase) },
                { RichEditCommandId.ToggleBandedColumns, typeof(RichEditWithCommentsToggleRowColumnCommandBase) },
                { RichEditCommandId.ChangeTableCellsBorderColor, typeof(RichEditWithCommentsChangeTableCellsBorderAndShadingCommandBase) },
                { RichEditCommandId.ChangeTableCellsBorderLineStyle, typeof(RichEditWithCommentsChangeTableCellsBorderAndShadingCommandBase) },
                { RichEditCommandId.ChangeTableCellsBorderLineWeight, typeof(RichEditWithCommentsChangeTableCellsBorderAndShadingCommandBase) },
                { RichEditCommandId.ChangeTableCellsShading, typeof(RichEditWithCommentsChangeTableCellsBorderAndShadingCommandBase) },
                { RichEditCommandId.ChangeTableStyle, typeof(RichEditWithCommentsChangeTableStyleCommand) },
                { RichEditCommandId.InsertTable, typeof(RichEditWithCommentsInsertTableCommand) },
                { RichEditCommandId.InsertPicture, typeof(RichEditWithCommentsInsertPictureCommand) },
                { RichEditCommandId.EnterKey, typeof(RichEditWithCommentsSharedCommand) },
                { RichEditCommandId.Delete, typeof(RichEditWithCommentsDeleteCommand) },
                { RichEditCommandId.NextPage,  typeof(RichEditWithCommentsSomeKeyboardCommandBase)},
                { RichEditCommandId.PreviousPage, typeof(RichEditWithCommentsSomeKeyboardCommandBase)},
                { RichEditCommandId.CopySelection,  typeof(RichEditWithCommentsSomeKeyboardCommandBase)}
            };
        }
        public RichEditWithCommentsCommandFactoryService(InnerCommentControl commentControl, RichEditControl control, RichEditCommandFactoryService service)
            : base(commentControl, control, service) {
        }
        public override RichEditCommand CreateCommand(RichEditCommandId commandId) {
            // Returns no command at all once either control is disposed, so callers must handle
            // null.
            if(MainControl.IsDisposed || CommentControl.IsDisposed) return null;
            Type commandType;
            if (richEditWithCommentsCommandTable.TryGetValue(commandId, out commandType)) {
                ConstructorInfo constructor = GetConstructorInfo(commandType);
                // Every mapped type must have a constructor that accepts these four arguments in
                // this order, or the reflected call cannot succeed. The original command ID is
                // passed through so that shared wrapper types know which command they stand for.
                return (RichEditCommand)constructor.Invoke(new object[] { CommentControl, MainControl, commandId, Service });
            }
            // For an unmapped ID such as Bold, the result depends on the piece table. If the
            // active piece table is not a comment, the plain service command is returned. If it is
            // a comment, the ID is resolved by the base factory.
            if(!MainControl.DocumentModel.ActivePieceTable.IsComment)
                return Service.CreateCommand(commandId);
            return base.CreateCommand(commandId);
        }
        public override RichEditCommand CreateSharedCommand(RichEditCommandId commandId) {
            // The command ID is passed to the wrapper, so the shared type stands for any command
            // it is given.
            return new RichEditWithCommentsSharedCommand((InnerCommentControl)CommentControl, MainControl, commandId, Service);
        }
    }
}
