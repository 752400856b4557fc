/*
 * Supplies the commands used inside a comment control. A handful of command IDs are mapped to
 * comment-specific command types, which are built through reflection, and every other ID falls
 * through to the base factory. Once either control is disposed, no command is created.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.Services.Implementation {
	public class RichEditCommentCommandFactoryService : RichEditCommentCommandFactoryServiceBase {
		/// <summary>
		/// Built once when the type initializes and shared by all instances. Several IDs map to one
		/// type; InsertText and OvertypeText both use the insert-text command. The command ID is
		/// therefore passed to the constructor so the instance knows which command it stands for.
		/// </summary>
		static Dictionary<RichEditCommandId, Type> richEditCommentCommandTable = CreateRichEdiCommentCommandTable();
		static Dictionary<RichEditCommandId, Type> CreateRichEdiCommentCommandTable() {
			Dictionary<RichEditCommandId, Type> result = new Dictionary<RichEditCommandId, Type>();
			result.Add(RichEditCommandId.InsertText, typeof(RichEditCommentInsertTextCommand));
			result.Add(RichEditCommandId.OvertypeText, typeof(RichEditCommentInsertTextCommand));
			result.Add(RichEditCommandId.ShowTablePropertiesForm, typeof(RichEditCommentShowTablePropertiesFormCommandBase));
			result.Add(RichEditCommandId.ShowTablePropertiesFormMenuItem, typeof(RichEditCommentShowTablePropertiesFormCommandBase));
			result.Add(RichEditCommandId.ShowTableOptionsForm, typeof(RichEditCommentShowTablePropertiesFormCommandBase));
			result.Add(RichEditCommandId.ShowBorderShadingForm, typeof(RichEditCommentShowTablePropertiesFormCommandBase));
			result.Add(RichEditCommandId.ResizeInlinePicture, typeof(RichEditCommentResizeInlinePictureCommand));
			return result;
		}
		public RichEditCommentCommandFactoryService(InnerCommentControl commentControl, RichEditControl control, RichEditCommandFactoryService service)
			: base(commentControl, control, service) {
		}
		public override RichEditCommand CreateCommand(RichEditCommandId commandId) {
			// This check comes before the table lookup, so unmapped IDs also get null while a
			// control is disposed.
			if(MainControl.IsDisposed || CommentControl.IsDisposed)
				return null;
			Type type;
			if(richEditCommentCommandTable.TryGetValue(commandId, out type)) {
				ConstructorInfo info = GetConstructorInfo(type);
				// Arguments go in the order comment control, main control, command ID, service, so
				// each mapped type needs a constructor taking these four values.
				return (RichEditCommand)info.Invoke(new object[] { CommentControl, MainControl, commandId, this.Service });
			} else
				return base.CreateCommand(commandId);
		}
		/// <summary>
		/// There is no table lookup or disposal check here, so every ID produces a comment shared
		/// command.
		/// </summary>
		public override RichEditCommand CreateSharedCommand(RichEditCommandId commandId) {
			return new RichEditCommentSharedCommand(CommentControl, MainControl, commandId, Service);
		}
	}
}
