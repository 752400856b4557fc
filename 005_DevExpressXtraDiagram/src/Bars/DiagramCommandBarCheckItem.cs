/*
 * Defines ribbon check items for diagram commands: bottom vertical alignment, four horizontal text
 * alignments, and the pointer and connector tool selectors. Each class fixes its DiagramCommandId,
 * loads a 16x16 embedded menu image by resource path, and returns a Control-based key combination
 * as its default shortcut. The constructor picks a small ribbon style, without text for alignment
 * items and with text for tool items. Alignment items also implement IBarButtonGroupMember: the
 * four horizontal items return one shared group tag and the vertical item returns another.
 */
using DevExpress.Utils.Commands;
using DevExpress.XtraBars.Commands;
using System.Windows.Forms;
namespace DevExpress.XtraDiagram.Bars {
    /// <summary>
    /// Check item that issues SetVerticalAlignment_Bottom; it is the only class here tagged with
    /// the vertical text alignment group.
    /// </summary>
    public class DiagramCommandSetVerticalAlignment_BottomBarCheckItem : DiagramCommandBarCheckItem, IBarButtonGroupMember {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.SetVerticalAlignment_Bottom; } }

		/// <summary>
		/// Field initializers run before the constructor body, so this is already true when the
		/// constructor tests it, and the ribbon style is set on every construction.
		/// </summary>
		private bool allowInit = true;
		/// <summary>
		/// Resource path of the embedded image that LoadDefaultImage passes to
		/// ImageUtils.LoadImage.
		/// </summary>
		private string imagePath = "DevExpress.Diagram.Core.Images.Menu.SetVerticalAlignment_Bottom_16x16.png";
		/// <summary>
		/// Tag object exposed through IBarButtonGroupMember.ButtonGroupTag; items returning the
		/// same tag belong to one button group.
		/// </summary>
		private object ButtonGroupTagCore = GroupId.bgVerticalTextAlignmentGroupId;
        public DiagramCommandSetVerticalAlignment_BottomBarCheckItem() {
            if (allowInit) {
                // SmallWithoutText shows only the small icon in the ribbon, keeping the alignment
                // buttons compact.
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            }
        }
        /// <summary>
        /// Called by the base class for the item's image; the path comes from the imagePath field,
        /// so each class differs here only in that string.
        /// </summary>
        protected override System.Drawing.Image LoadDefaultImage() {
            return global::DevExpress.XtraDiagram.Utils.ImageUtils.LoadImage(imagePath, false);
        }
        /// <summary>
        /// The three Keys flags are OR-ed into one value: V plus the Shift and Control modifiers,
        /// giving Ctrl+Shift+V.
        /// </summary>
        protected override Keys GetDefaultShortcutKeys() {
            return ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Control)));
        }
        protected override bool ShouldAssignItemShortcut {
            get {
                return true;
            }
        }
        /// <summary>
        /// Explicit interface implementation, so the tag is reachable only through an
        /// IBarButtonGroupMember reference, not as a public member of the class.
        /// </summary>
        object IBarButtonGroupMember.ButtonGroupTag {
            get {
                return this.ButtonGroupTagCore;
            }
        }
    }

    /// <summary>
    /// First of four horizontal alignment items (Left, Center, Right, Justify) that share
    /// bgHorizontalTextAlignmentGroupId and differ only in command id, image path and shortcut
    /// letter.
    /// </summary>
    public class DiagramCommandSetHorizontalAlignment_LeftBarCheckItem : DiagramCommandBarCheckItem, IBarButtonGroupMember {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.SetHorizontalAlignment_Left; } }

		private bool allowInit = true;
		private string imagePath = "DevExpress.Diagram.Core.Images.Menu.SetHorizontalAlignment_Left_16x16.png";
		private object ButtonGroupTagCore = GroupId.bgHorizontalTextAlignmentGroupId;
        public DiagramCommandSetHorizontalAlignment_LeftBarCheckItem() {
            if (allowInit) {
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            }
        }
        protected override System.Drawing.Image LoadDefaultImage() {
            return global::DevExpress.XtraDiagram.Utils.ImageUtils.LoadImage(imagePath, false);
        }
        protected override Keys GetDefaultShortcutKeys() {
            // Ctrl+Shift+L; the letters L, C, R and J in the sibling classes match the alignment
            // names.
            return ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Control)));
        }
        protected override bool ShouldAssignItemShortcut {
            get {
                return true;
            }
        }
        object IBarButtonGroupMember.ButtonGroupTag {
            get {
                return this.ButtonGroupTagCore;
            }
        }
    }

    /// <summary>
    /// Center alignment item; its default shortcut is Ctrl+Shift+C.
    /// </summary>
    public class DiagramCommandSetHorizontalAlignment_CenterBarCheckItem : DiagramCommandBarCheckItem, IBarButtonGroupMember {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.SetHorizontalAlignment_Center; } }

		private bool allowInit = true;
		private string imagePath = "DevExpress.Diagram.Core.Images.Menu.SetHorizontalAlignment_Center_16x16.png";
		private object ButtonGroupTagCore = GroupId.bgHorizontalTextAlignmentGroupId;
        public DiagramCommandSetHorizontalAlignment_CenterBarCheckItem() {
            if (allowInit) {
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            }
        }
        protected override System.Drawing.Image LoadDefaultImage() {
            return global::DevExpress.XtraDiagram.Utils.ImageUtils.LoadImage(imagePath, false);
        }
        protected override Keys GetDefaultShortcutKeys() {
            return ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Control)));
        }
        protected override bool ShouldAssignItemShortcut {
            get {
                return true;
            }
        }
        object IBarButtonGroupMember.ButtonGroupTag {
            get {
                return this.ButtonGroupTagCore;
            }
        }
    }

    /// <summary>
    /// Right alignment item; its default shortcut is Ctrl+Shift+R.
    /// </summary>
    public class DiagramCommandSetHorizontalAlignment_RightBarCheckItem : DiagramCommandBarCheckItem, IBarButtonGroupMember {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.SetHorizontalAlignment_Right; } }

		private bool allowInit = true;
		private string imagePath = "DevExpress.Diagram.Core.Images.Menu.SetHorizontalAlignment_Right_16x16.png";
		private object ButtonGroupTagCore = GroupId.bgHorizontalTextAlignmentGroupId;
        public DiagramCommandSetHorizontalAlignment_RightBarCheckItem() {
            if (allowInit) {
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            }
        }
        protected override System.Drawing.Image LoadDefaultImage() {
            return global::DevExpress.XtraDiagram.Utils.ImageUtils.LoadImage(imagePath, false);
        }
        protected override Keys GetDefaultShortcutKeys() {
            return ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Control)));
        }
        protected override bool ShouldAssignItemShortcut {
            get {
                return true;
            }
        }
        object IBarButtonGroupMember.ButtonGroupTag {
            get {
                return this.ButtonGroupTagCore;
            }
        }
    }

    /// <summary>
    /// Justify alignment item; its default shortcut is Ctrl+Shift+J.
    /// </summary>
    public class DiagramCommandSetHorizontalAlignment_JustifyBarCheckItem : DiagramCommandBarCheckItem, IBarButtonGroupMember {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.SetHorizontalAlignment_Justify; } }

		private bool allowInit = true;
		private string imagePath = "DevExpress.Diagram.Core.Images.Menu.SetHorizontalAlignment_Justify_16x16.png";
		private object ButtonGroupTagCore = GroupId.bgHorizontalTextAlignmentGroupId;
        public DiagramCommandSetHorizontalAlignment_JustifyBarCheckItem() {
            if (allowInit) {
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            }
        }
        protected override System.Drawing.Image LoadDefaultImage() {
            return global::DevExpress.XtraDiagram.Utils.ImageUtils.LoadImage(imagePath, false);
        }
        protected override Keys GetDefaultShortcutKeys() {
            return ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.J | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.Control)));
        }
        protected override bool ShouldAssignItemShortcut {
            get {
                return true;
            }
        }
        object IBarButtonGroupMember.ButtonGroupTag {
            get {
                return this.ButtonGroupTagCore;
            }
        }
    }

    /// <summary>
    /// Selects the pointer tool; unlike the alignment items it implements no IBarButtonGroupMember
    /// and carries no group tag.
    /// </summary>
    public class DiagramCommandSelectPointerToolBarCheckItem : DiagramCommandBarCheckItem {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.SelectPointerTool; } }

		private bool allowInit = true;
		private string imagePath = "DevExpress.Diagram.Core.Images.Menu.SelectTool_PointerTool_16x16.png";
        public DiagramCommandSelectPointerToolBarCheckItem() {
            if (allowInit) {
                // SmallWithText shows the caption next to the icon, unlike the icon-only alignment
                // items.
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            }
        }
        protected override System.Drawing.Image LoadDefaultImage() {
            return global::DevExpress.XtraDiagram.Utils.ImageUtils.LoadImage(imagePath, false);
        }
        protected override Keys GetDefaultShortcutKeys() {
            // The key code is built from single-bit Keys values: LButton (0x01), ShiftKey (0x10)
            // and Space (0x20) OR to 0x31, the code of the D1 key, so with Control added the
            // shortcut is Ctrl+1.
            return ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) | System.Windows.Forms.Keys.Space) | System.Windows.Forms.Keys.Control)));
        }
        protected override bool ShouldAssignItemShortcut {
            get {
                return true;
            }
        }
    }

    /// <summary>
    /// Selects the connector tool; it is built the same way as the pointer tool item, with its own
    /// command id and image.
    /// </summary>
    public class DiagramCommandSelectConnectorToolBarCheckItem : DiagramCommandBarCheckItem {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.SelectConnectorTool; } }

		private bool allowInit = true;
		private string imagePath = "DevExpress.Diagram.Core.Images.Menu.SelectTool_ConnectorTool_16x16.png";
        public DiagramCommandSelectConnectorToolBarCheckItem() {
            if (allowInit) {
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
            }
        }
        protected override System.Drawing.Image LoadDefaultImage() {
            return global::DevExpress.XtraDiagram.Utils.ImageUtils.LoadImage(imagePath, false);
        }
        protected override Keys GetDefaultShortcutKeys() {
            // Adding RButton (0x02) to the same set gives 0x33, the D3 key code, so this shortcut
            // is Ctrl+3.
            return ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) | System.Windows.Forms.Keys.ShiftKey) | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control)));
        }
        protected override bool ShouldAssignItemShortcut {
            get {
                return true;
            }
        }
    }
}
