/*
 * Declares the bar and ribbon items that a diagram control's toolbars are built from, one class
 * per diagram command, grouped by command family. Most classes only inherit a command item and
 * forward to its constructor, giving it a shorter Diagram-prefixed name; most also carry
 * EditorBrowsable(Never), which hides them from code completion but still allows their use. The
 * tool-selection items are written out in full. Each returns a DiagramCommandId, loads its 16x16
 * menu image from a resource path and uses small-with-text ribbon style, and the pointer and
 * connector tools also supply default shortcuts. The skin gallery pair binds a gallery item to a
 * DiagramControl and fills it with skins only outside design mode.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram.Utils;
using DevExpress.XtraBars.Commands;

namespace DevExpress.XtraDiagram.Bars {
    #region From DiagramCommandId_FileCommandGroup

    /// <summary>
    /// Pattern for the plain items in this file: the subclass adds no members, so caption, image,
    /// command and state handling all come from the inherited item. The public parameterless
    /// constructor lets the type be created with new() or by reflection.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramOpenDocumentBarItem : DiagramCommandOpenFileBarButtonItem {
        public DiagramOpenDocumentBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramSaveDocumentBarItem : DiagramCommandSaveFileBarButtonItem {
        public DiagramSaveDocumentBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramSaveDocumentAsBarItem : DiagramCommandSaveFileAsBarButtonItem {
        public DiagramSaveDocumentAsBarItem() : base() { }
    }

    /// <summary>
    /// Derives from a check-item base rather than a button base, so it carries a checked state, as
    /// does the grid item below.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramShowRulerCheckItem : DiagramCommandShowRulersBarCheckItem {
        public DiagramShowRulerCheckItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramShowGridCheckItem : DiagramCommandShowGridBarCheckItem {
        public DiagramShowGridCheckItem() : base() { }
    }

    #endregion

    #region From DiagramCommandId_ClipboardCommandGroup

    /// <summary>
    /// Undo and redo sit in the clipboard group with paste, cut and copy; each wraps its own
    /// command item and adds nothing.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramUndoBarItem : DiagramCommandUndoBarButtonItem {
        public DiagramUndoBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramRedoBarItem : DiagramCommandRedoBarButtonItem {
        public DiagramRedoBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramPasteBarItem : DiagramCommandPasteBarButtonItem {
        public DiagramPasteBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramCutBarItem : DiagramCommandCutBarButtonItem {
        public DiagramCutBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramCopyBarItem : DiagramCommandCopyBarButtonItem {
        public DiagramCopyBarItem() : base() { }
    }

    #endregion

    #region From DiagramCommandId_FontCommandGroup

    /// <summary>
    /// Derives from an edit-item base rather than a button base, unlike the increase and decrease
    /// items below.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramFontNameEditItem : DiagramCommandFontFamilyBarEditItem {
        public DiagramFontNameEditItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramFontSizeBarItem : DiagramCommandFontSizeBarEditItem {
        public DiagramFontSizeBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramFontSizeIncreaseBarItem : DiagramCommandIncreaseFontSizeBarButtonItem {
        public DiagramFontSizeIncreaseBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramFontSizeDecreaseBarItem : DiagramCommandDecreaseFontSizeBarButtonItem {
        public DiagramFontSizeDecreaseBarItem() : base() { }
    }

    #endregion

    #region From DiagramCommandId_FontCommandGroup_FontStyleGroup

    /// <summary>
    /// One check item per font effect. DrawingHelper.GetFontStyle maps the same four effects (bold,
    /// italic, strikethrough, underline) to FontStyle flags.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramFontBoldStyleBarItem : DiagramCommandToggleFontBoldBarCheckItem {
        public DiagramFontBoldStyleBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramFontItalicStyleBarItem : DiagramCommandToggleFontItalicBarCheckItem {
        public DiagramFontItalicStyleBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramFontUnderlineStyleBarItem : DiagramCommandToggleFontUnderlineBarCheckItem {
        public DiagramFontUnderlineStyleBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramFontStrikethroughStyleBarItem : DiagramCommandToggleFontStrikethroughBarCheckItem {
        public DiagramFontStrikethroughStyleBarItem() : base() { }
    }

    #endregion

    #region From DiagramCommandId_FontCommandGroup_FontColorGroup

    /// <summary>
    /// Implements IBeginGroupSupport with a fixed value, so this item always reports that it starts
    /// a new group. The property is hidden from both the property grid and code completion.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramFontBackColorBarItem : DiagramCommandBackgroundColorBarSplitButtonItem, IBeginGroupSupport {
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public bool BeginGroup {
            get { return true; }
            // Assignments are discarded: setting BeginGroup to false has no effect, and the getter
            // keeps returning true.
            set { }
        }

        public DiagramFontBackColorBarItem() : base() { }
    }

    /// <summary>
    /// Same fixed BeginGroup as the background color item, so both color split buttons report a
    /// group start.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramFontColorBarItem : DiagramCommandForegroundColorBarSplitButtonItem, IBeginGroupSupport {
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public bool BeginGroup {
            get { return true; }
            set { }
        }

        public DiagramFontColorBarItem() : base() { }
    }

    #endregion

    #region From DiagramCommandId_FontCommandGroup_FontTextAlignmentGroup

    /// <summary>
    /// The six alignment items are check items in two sets of three: vertical (top, center, bottom)
    /// and horizontal (left, center, right). The Middle item maps to the vertical Center command.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramAlignTopBarItem : DiagramCommandSetVerticalAlignment_TopBarCheckItem {
        public DiagramAlignTopBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramAlignMiddleBarItem : DiagramCommandSetVerticalAlignment_CenterBarCheckItem {
        public DiagramAlignMiddleBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramAlignBottomBarItem : DiagramCommandSetVerticalAlignment_BottomBarCheckItem {
        public DiagramAlignBottomBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramAlignLeftBarItem : DiagramCommandSetHorizontalAlignment_LeftBarCheckItem {
        public DiagramAlignLeftBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramAlignCenterBarItem : DiagramCommandSetHorizontalAlignment_CenterBarCheckItem {
        public DiagramAlignCenterBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramAlignRightBarItem : DiagramCommandSetHorizontalAlignment_RightBarCheckItem {
        public DiagramAlignRightBarItem() : base() { }
    }

    #endregion

    #region From DiagramCommandId_ToolCommandGroup

    /// <summary>
    /// Unlike the plain wrappers, this class implements the tool item itself instead of inheriting
    /// a ready-made one; DiagramPointerToolBarItem below only gives it a shorter name.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramCommandSelectTool_PointerToolBarCheckItem : DiagramCommandBarCheckItem {
        /// <summary>
        /// Identifies the diagram command this item stands for. The other members here only style
        /// the item or give it a shortcut, so this id is what sets it apart from the connector and
        /// shape tool items.
        /// </summary>
        protected override DiagramCommandId CommandId {
            get { return DiagramCommandId.SelectTool_PointerTool; }
        }
        #region hcdmappings
        #region hcdmart
        /// <summary>
        /// Resource path handed to ImageUtils.LoadImage by LoadDefaultImage. It is a plain string,
        /// so a misspelled path is not caught at compile time.
        /// </summary>
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.SelectTool_PointerTool_16x16.png";
        #endregion

        #endregion

        public DiagramCommandSelectTool_PointerToolBarCheckItem() : base() {
            // Runs after the base constructor, so it replaces any ribbon style the base
            // constructor may have set.
            this.RibbonStyle = RibbonItemStyles.SmallWithText;
        }
        /// <summary>
        /// Supplies the default image from imagePath; every tool item in this file passes false as
        /// the second argument.
        /// </summary>
        protected override System.Drawing.Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        /// <summary>
        /// Builds the shortcut by OR-ing Keys flags. The connector tool's value differs from this
        /// one only by the extra Keys.RButton flag.
        /// </summary>
        protected override Keys GetDefaultShortcutKeys() {
            return ((((((Keys.LButton) | Keys.ShiftKey)
                        | Keys.Space) | Keys.Space)
                        | Keys.Control));
        }
        /// <summary>
        /// Returning true opts this item into the keys from GetDefaultShortcutKeys. The shape tool
        /// items override neither member.
        /// </summary>
        protected override bool ShouldAssignItemShortcut {
            get { return true; }
        }
    }

    /// <summary>
    /// Adds nothing beyond a shorter name, the same relation DiagramConnectorToolBarItem has to the
    /// connector class.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramPointerToolBarItem : DiagramCommandSelectTool_PointerToolBarCheckItem {
        public DiagramPointerToolBarItem() : base() { }
    }

    /// <summary>
    /// This check item selects the connector tool. Its default shortcut differs from the
    /// pointer tool's.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramCommandSelectTool_ConnectorToolBarCheckItem : DiagramCommandBarCheckItem {
        /// <summary>
        /// Same structure as the pointer item; only the command id, the image path and the shortcut
        /// flags differ.
        /// </summary>
        protected override DiagramCommandId CommandId {
            get { return DiagramCommandId.SelectTool_ConnectorTool; }
        }
        #region hcdmappings
        #region hcdmart
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.SelectTool_ConnectorTool_16x16.png";
        #endregion

        #endregion

        public DiagramCommandSelectTool_ConnectorToolBarCheckItem() : base() {
            this.RibbonStyle = RibbonItemStyles.SmallWithText;
        }
        protected override System.Drawing.Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        /// <summary>
        /// This combined key value differs from the pointer tool's, so the two items register
        /// different shortcuts.
        /// </summary>
        protected override Keys GetDefaultShortcutKeys() {
            return ((((((Keys.LButton | Keys.RButton) | Keys.ShiftKey)
                        | Keys.Space) | Keys.Space)
                        | Keys.Control));
        }
        protected override bool ShouldAssignItemShortcut {
            get { return true; }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramConnectorToolBarItem : DiagramCommandSelectTool_ConnectorToolBarCheckItem {
        public DiagramConnectorToolBarItem() : base() { }
    }

    /// <summary>
    /// A check drop-down item whose behavior comes entirely from its base. The four shape tools
    /// that follow (rectangle, ellipse, right triangle, hexagon) are separate check items.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramShapeToolSelectionBarItem : DiagramCommandToolsContainerCheckDropDownItem {
        public DiagramShapeToolSelectionBarItem() : base() { }
    }
    #endregion

    #region From DiagramCommandId_ToolCommandGroup_ShapeToolGroup

    /// <summary>
    /// Shape tool item, built like the pointer item but with no shortcut overrides. It adds two
    /// flags that back AddToRibbonPage and AddToApplicationMenu.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramCommandSelectTool_RectangleToolBarCheckItem : DiagramCommandBarCheckItem {
        protected override DiagramCommandId CommandId {
            get { return DiagramCommandId.SelectTool_RectangleTool; }
        }
        #region hcdmappings
        #region hcdmart
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.SelectTool_RectangleTool_16x16.png";
        #endregion

        #endregion
        /// <summary>
        /// Private and not assigned anywhere in this class, so both keep the default false, and the
        /// overrides below report false.
        /// </summary>
        bool addToRibbonPageCore;
        bool addToApplicationMenuCore;

        public DiagramCommandSelectTool_RectangleToolBarCheckItem() : base() {
            this.RibbonStyle = RibbonItemStyles.SmallWithText;
        }
        protected override System.Drawing.Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        /// <summary>
        /// Both overrides read the fields above. With both fields false, the base class receives
        /// false for adding this item to the ribbon page and to the application menu.
        /// </summary>
        protected override bool AddToRibbonPage {
            get { return addToRibbonPageCore; }
        }
        protected override bool AddToApplicationMenu {
            get { return addToApplicationMenuCore; }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramRectangleToolBarItem : DiagramCommandSelectTool_RectangleToolBarCheckItem {
        public DiagramRectangleToolBarItem() : base() { }
    }

    /// <summary>
    /// Same shape-tool pattern as the rectangle item; only the command id and the image path
    /// change.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramCommandSelectTool_EllipseToolBarCheckItem : DiagramCommandBarCheckItem {
        protected override DiagramCommandId CommandId {
            get { return DiagramCommandId.SelectTool_EllipseTool; }
        }
        #region hcdmappings
        #region hcdmart
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.SelectTool_EllipseTool_16x16.png";
        #endregion

        #endregion
        bool addToRibbonPageCore;
        bool addToApplicationMenuCore;

        public DiagramCommandSelectTool_EllipseToolBarCheckItem() : base() {
            this.RibbonStyle = RibbonItemStyles.SmallWithText;
        }
        protected override System.Drawing.Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override bool AddToRibbonPage {
            get { return addToRibbonPageCore; }
        }
        protected override bool AddToApplicationMenu {
            get { return addToApplicationMenuCore; }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramEllipseToolBarItem : DiagramCommandSelectTool_EllipseToolBarCheckItem {
        public DiagramEllipseToolBarItem() : base() { }
    }

    /// <summary>
    /// Another copy of the shape-tool pattern; keep its fields and overrides in step with the
    /// rectangle item when changing them.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramCommandSelectTool_RightTriangleToolBarCheckItem : DiagramCommandBarCheckItem {
        protected override DiagramCommandId CommandId {
            get { return DiagramCommandId.SelectTool_RightTriangleTool; }
        }
        #region hcdmappings
        #region hcdmart
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.SelectTool_RightTriangleTool_16x16.png";
        #endregion

        #endregion
        bool addToRibbonPageCore;
        bool addToApplicationMenuCore;

        public DiagramCommandSelectTool_RightTriangleToolBarCheckItem() : base() {
            this.RibbonStyle = RibbonItemStyles.SmallWithText;
        }
        protected override System.Drawing.Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override bool AddToRibbonPage {
            get { return addToRibbonPageCore; }
        }
        protected override bool AddToApplicationMenu {
            get { return addToApplicationMenuCore; }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramRightTriangleToolBarItem : DiagramCommandSelectTool_RightTriangleToolBarCheckItem {
        public DiagramRightTriangleToolBarItem() : base() { }
    }

    /// <summary>
    /// Another copy of the shape-tool pattern; it differs from the rectangle item only in command
    /// id and image path.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramCommandSelectTool_HexagonToolBarCheckItem : DiagramCommandBarCheckItem {
        protected override DiagramCommandId CommandId {
            get { return DiagramCommandId.SelectTool_HexagonTool; }
        }
        #region hcdmappings
        #region hcdmart
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.SelectTool_HexagonTool_16x16.png";
        #endregion

        #endregion
        bool addToRibbonPageCore;
        bool addToApplicationMenuCore;

        public DiagramCommandSelectTool_HexagonToolBarCheckItem() : base() {
            this.RibbonStyle = RibbonItemStyles.SmallWithText;
        }
        protected override System.Drawing.Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override bool AddToRibbonPage {
            get { return addToRibbonPageCore; }
        }
        protected override bool AddToApplicationMenu {
            get { return addToApplicationMenuCore; }
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramHexagonToolBarItem : DiagramCommandSelectTool_HexagonToolBarCheckItem {
        public DiagramHexagonToolBarItem() : base() { }
    }

    #endregion

    #region From DiagramCommandId_ArrangeCommandGroup

    /// <summary>
    /// Arrange items come in two forms: split buttons for bring-to-front and send-to-back, and
    /// plain buttons named PopupMenu for the forward, backward, front and back entries.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramBringToFrontBarItem : DiagramCommandBringToFrontBarSplitButtonItem {
        public DiagramBringToFrontBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramBringForwardPopupMenuBarItem : DiagramCommandBringForwardBarButtonItem {
        public DiagramBringForwardPopupMenuBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramBringToFrontPopupMenuBarItem : DiagramCommandBringToFrontBarButtonItem {
        public DiagramBringToFrontPopupMenuBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramSendToBackBarItem : DiagramCommandSendToBackBarSplitButtonItem {
        public DiagramSendToBackBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramSendBackwardPopupMenuBarItem : DiagramCommandSendBackwardBarButtonItem {
        public DiagramSendBackwardPopupMenuBarItem() : base() { }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramSendToBackPopupMenuBarItem : DiagramCommandSendToBackBarButtonItem {
        public DiagramSendToBackPopupMenuBarItem() : base() { }
    }

    #endregion

    /// <summary>
    /// Abstract base that fixes the generic skin gallery item to DiagramControl and
    /// DiagramCommandId. Unlike the other classes here, it is not hidden from code completion.
    /// </summary>
    public abstract class DiagramCommandSkinGalleryBarItem : ControlCommandSkinGalleryBarItem<DiagramControl, DiagramCommandId> {
        public DiagramCommandSkinGalleryBarItem() : base() { }

        /// <summary>
        /// Hidden from designer serialization and the property grid, because it only re-exposes
        /// Control typed as DiagramControl and holds nothing of its own to save.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public DiagramControl Diagram { get { return Control; } }
    }

    /// <summary>
    /// Marked Obsolete, so code that references it gets a compiler warning with this message.
    /// </summary>
    [Obsolete("This item is to be removed from ribbon in future."), EditorBrowsable(EditorBrowsableState.Never)]
    public class DiagramSkinGalleryBarItem : DiagramCommandSkinGalleryBarItem {
        /// <summary>
        /// The base call runs first so that Diagram already returns the new control. The gallery is
        /// then filled only when a control is attached and not in design mode; for example,
        /// switching to null leaves the gallery untouched.
        /// </summary>
        protected override void OnControlChanged() {
            base.OnControlChanged();
            if (Diagram != null && !Diagram.IsDesignMode) SkinHelper.InitSkinGallery(this);
        }

        /// <summary>
        /// Binds this item to the SkinGallery command id, which DiagramCommandSkinGalleryBarItem
        /// does not set itself.
        /// </summary>
        protected override DiagramCommandId CommandId {
            get { return DiagramCommandId.SkinGallery; }
        }
    }
}
