// Stand-in for the rest of the rich-edit library (DevExpress.XtraRichEdit: the control, its document model,
// history and commands), which no registry serves. A plain engine stand-in, not a rebuild: a document model
// with a piece table and an undo history, and the command base the comment commands of 007 derive from.
// Compiled into 007's assembly, since its classes and 007's use each other.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Model;
using DevExpress.XtraRichEdit.Model.History;
using DevExpress.XtraRichEdit.Services.Implementation;

namespace DevExpress.XtraRichEdit
{
    public enum DocumentFormat { Undefined, PlainText, Rtf, Html, OpenXml }

    public interface IRichEditControl
    {
        DocumentModel DocumentModel { get; }
    }

    public class InnerRichEditControl
    {
        public DocumentModel DocumentModel { get; } = new DocumentModel();
    }

    public class RichEditView
    {
        public RichEditView(DocumentModel documentModel)
        {
            DocumentModel = documentModel;
        }

        public DocumentModel DocumentModel { get; private set; }
    }

    public class RichEditControl : Control, IRichEditControl
    {
        public RichEditControl()
        {
            InnerControl = new InnerRichEditControl();
            ActiveView = new RichEditView(InnerControl.DocumentModel);
        }

        public InnerRichEditControl InnerControl { get; private set; }
        public RichEditView ActiveView { get; private set; }
        public DocumentModel DocumentModel { get { return InnerControl.DocumentModel; } }
    }

    /// <summary>The comment pane: a rich-edit control whose document holds the comments of the main one.</summary>
    public class InnerCommentControl : RichEditControl
    {
        int selectionChangedLock;

        public InnerCommentControl()
        {
            DocumentModel.ActivePieceTable.IsComment = true;
        }

        public bool IsSelectionChangedLocked { get { return selectionChangedLock > 0; } }
        public bool ShowReviewingPaneSubscribed { get; private set; } = true;

        public void LockSelectionChangedEvent() { selectionChangedLock++; }
        public void UnlockSelectionChangedEvent() { selectionChangedLock--; }
        public void SubscribeShowReviewingPaneEvent() { ShowReviewingPaneSubscribed = true; }
        public void UnsubscribeShowReviewingPaneEvent() { ShowReviewingPaneSubscribed = false; }

        /// <summary>The comments are laid out again from the main document (no layout engine here).</summary>
        public void GenerateMainDocumentComments(bool keepSelection) { }

        /// <summary>Pads the comment history with empty entries until it is as long as the main one.</summary>
        public static void AddFakeHistoryItemInCommentControl(DocumentModel commentDocumentModel, int mainHistoryCount)
        {
            while (commentDocumentModel.History.Count < mainHistoryCount)
                commentDocumentModel.History.Add(new FakeHistoryItem(commentDocumentModel.ActivePieceTable));
        }
    }
}

namespace DevExpress.XtraRichEdit.Utils
{
    public class SymbolProperties
    {
        public char UnicodeChar { get; set; }
        public string FontName { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.Localization
{
    public enum XtraRichEditStringId { None }
}

namespace DevExpress.XtraRichEdit.Internal { }

namespace DevExpress.XtraRichEdit.Model
{
    public interface IRectangularObject
    {
        Rectangle ActualBounds { get; set; }
    }

    public class PieceTable
    {
        public PieceTable(DocumentModel documentModel)
        {
            DocumentModel = documentModel;
        }

        public DocumentModel DocumentModel { get; private set; }
        public bool IsComment { get; set; }
    }

    public class DocumentModel
    {
        public DocumentModel()
        {
            ActivePieceTable = new PieceTable(this);
        }

        public PieceTable ActivePieceTable { get; set; }
        public DocumentHistory History { get; } = new DocumentHistory();
    }
}

namespace DevExpress.XtraRichEdit.Model.History
{
    public abstract class RichEditHistoryItem
    {
        protected RichEditHistoryItem(PieceTable pieceTable)
        {
            PieceTable = pieceTable;
        }

        public PieceTable PieceTable { get; private set; }
        public void Undo() { UndoCore(); }
        public void Redo() { RedoCore(); }
        protected abstract void UndoCore();
        protected abstract void RedoCore();
    }

    /// <summary>The undo history of a document: items before CurrentIndex are done, the rest undone.</summary>
    public class DocumentHistory
    {
        readonly List<RichEditHistoryItem> items = new List<RichEditHistoryItem>();

        public int Count { get { return items.Count; } }
        public int CurrentIndex { get; private set; }

        public void Add(RichEditHistoryItem item)
        {
            items.RemoveRange(CurrentIndex, items.Count - CurrentIndex);
            items.Add(item);
            CurrentIndex = items.Count;
        }

        public void Undo()
        {
            if (CurrentIndex > 0)
                items[--CurrentIndex].Undo();
        }

        public void Redo()
        {
            if (CurrentIndex < items.Count)
                items[CurrentIndex++].Redo();
        }
    }
}

namespace DevExpress.XtraRichEdit.Commands.Internal { }

namespace DevExpress.XtraRichEdit.Commands
{
    public enum RichEditCommandId
    {
        None, InsertText, OvertypeText, InsertSymbol, Undo, Redo, ResizeInlinePicture, PasteSelection, CopySelection,
        ProtectDocument, UnprotectDocument, ToggleFirstRow, ToggleLastRow, ToggleBandedRows, ToggleFirstColumn,
        ToggleLastColumn, ToggleBandedColumns, ChangeTableCellsBorderColor, ChangeTableCellsBorderLineStyle,
        ChangeTableCellsBorderLineWeight, ChangeTableCellsShading, ChangeTableStyle, InsertTable, InsertPicture,
        EnterKey, Delete, NextPage, PreviousPage, ShowTablePropertiesForm, ShowTablePropertiesFormMenuItem,
        ShowTableOptionsForm, ShowBorderShadingForm
    }

    public enum CommandSourceType { Unknown, Keyboard, Mouse, Menu }

    public interface IInsertTextCommand
    {
        CommandSourceType CommandSourceType { get; set; }
        string Text { get; set; }
    }

    public interface IInsertSymbolCommand
    {
        DevExpress.XtraRichEdit.Utils.SymbolProperties SymbolInfo { get; set; }
    }

    public interface IPasteSelectionCommand
    {
        DocumentFormat Format { get; set; }
    }

    public interface IResizeInlinePictureCommand
    {
        Rectangle ObjectActualBounds { get; set; }
        IRectangularObject RectangularObject { get; set; }
    }

    public abstract class RichEditCommand : ControlCommand<IRichEditControl, RichEditCommandId, XtraRichEditStringId>
    {
        protected RichEditCommand(IRichEditControl control) : base(control) { }

        /// <summary>
        /// Every command built on this stub base reports None as its Id. In the library, each
        /// command overrides Id to return its own RichEditCommandId.
        /// </summary>
        public override RichEditCommandId Id { get { return RichEditCommandId.None; } }
        public virtual CommandSourceType CommandSourceType { get; set; }
        public DocumentModel DocumentModel { get { return Control.DocumentModel; } }
    }
}
