/*
 * Defines the bar and ribbon items for the diagram's font commands: two buttons that step the font
 * size and four check items that toggle bold, italic, underline and strikethrough. Each item binds
 * itself to a command by returning a DiagramCommandId, and loads its 16x16 icon from an embedded
 * resource path. It also returns a tag through IBarButtonGroupMember, so the size buttons and the
 * style toggles can be grouped separately. Field initializers run before each constructor body, so
 * allowInit is already true when read and every item starts in the small, text-free ribbon style.
 */
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands;

namespace DevExpress.XtraDiagram.Bars {
    public class DiagramCommandIncreaseFontSizeBarButtonItem : DiagramCommandBarButtonItem, IBarButtonGroupMember {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.IncreaseFontSize; } }
        /// <summary>
        /// Set only by its initializer and never changed in this class, so the constructor's check
        /// always passes.
        /// </summary>
        private bool allowInit = true;
        private string imagePath = "DevExpress.Diagram.Core.Images.Menu.IncreaseFontSize_16x16.png";
        /// <summary>
        /// The decrease button returns the same tag, so the two size buttons fall into one group.
        /// </summary>
        private object ButtonGroupTagCore = GroupId.bgFontSizeAndFamilyGroupId;
        public DiagramCommandIncreaseFontSizeBarButtonItem() {
            if(allowInit) {
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            }
        }
        protected override Image LoadDefaultImage() {
            // The resource name above is the only input that differs between these items' image
            // loads.
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Keys GetDefaultShortcutKeys() {
            // Space, Back, F17, ShiftKey, RButton and MButton OR to 0x20|0x08|0x80|0x10|0x02|0x04
            // = 0xBE, the value of Keys.OemPeriod, so the default shortcut is Ctrl+Shift+Period.
            return Keys.Control | Keys.Shift | Keys.Space | Keys.Back | Keys.F17 | Keys.ShiftKey | Keys.RButton | Keys.MButton;
        }
        /// <summary>
        /// Returning true asks the base class to attach the keys from GetDefaultShortcutKeys to
        /// this item.
        /// </summary>
        protected override bool ShouldAssignItemShortcut { get { return true; } }
        object DevExpress.XtraBars.Commands.IBarButtonGroupMember.ButtonGroupTag { get { return ButtonGroupTagCore; } }
    }
    /// <summary>
    /// Mirrors the increase button in every member except the command id, the icon and one key
    /// flag.
    /// </summary>
    public class DiagramCommandDecreaseFontSizeBarButtonItem : DiagramCommandBarButtonItem, IBarButtonGroupMember {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.DecreaseFontSize; } }
        private bool allowInit = true;
        private string imagePath = "DevExpress.Diagram.Core.Images.Menu.DecreaseFontSize_16x16.png";
        private object ButtonGroupTagCore = GroupId.bgFontSizeAndFamilyGroupId;
        public DiagramCommandDecreaseFontSizeBarButtonItem() {
            if(allowInit) {
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            }
        }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Keys GetDefaultShortcutKeys() {
            // These are the increase item's flags without RButton (0x02), giving 0xBC, the value
            // of Keys.Oemcomma, so the default shortcut is Ctrl+Shift+Comma.
            return Keys.Control | Keys.Shift | Keys.Space | Keys.Back | Keys.F17 | Keys.ShiftKey | Keys.MButton;
        }
        protected override bool ShouldAssignItemShortcut { get { return true; } }
        object DevExpress.XtraBars.Commands.IBarButtonGroupMember.ButtonGroupTag { get { return ButtonGroupTagCore; } }
    }
    /// <summary>
    /// Derives from the check-item base, unlike the two size buttons, and belongs to the
    /// type-and-color group shared by all four style toggles.
    /// </summary>
    public class DiagramCommandToggleFontBoldBarCheckItem : DiagramCommandBarCheckItem, IBarButtonGroupMember {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ToggleFontBold; } }
        private bool allowInit = true;
        private string imagePath = "DevExpress.Diagram.Core.Images.Menu.ToggleFontBold_16x16.png";
        /// <summary>
        /// Differs from the size buttons' tag, which keeps the style toggles out of the size group.
        /// </summary>
        private object ButtonGroupTagCore = GroupId.bgFontTypeAndColorGroupId;
        public DiagramCommandToggleFontBoldBarCheckItem() {
            if(allowInit) {
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            }
        }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Keys GetDefaultShortcutKeys() {
            // Worked case: pressing Ctrl+B runs ToggleFontBold once ShouldAssignItemShortcut lets
            // the base class assign the shortcut.
            return Keys.Control | Keys.B;
        }
        protected override bool ShouldAssignItemShortcut { get { return true; } }
        object DevExpress.XtraBars.Commands.IBarButtonGroupMember.ButtonGroupTag { get { return ButtonGroupTagCore; } }
    }
    public class DiagramCommandToggleFontItalicBarCheckItem : DiagramCommandBarCheckItem, IBarButtonGroupMember {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ToggleFontItalic; } }
        private bool allowInit = true;
        private string imagePath = "DevExpress.Diagram.Core.Images.Menu.ToggleFontItalic_16x16.png";
        private object ButtonGroupTagCore = GroupId.bgFontTypeAndColorGroupId;
        public DiagramCommandToggleFontItalicBarCheckItem() {
            if(allowInit) {
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            }
        }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Keys GetDefaultShortcutKeys() {
            // Ctrl+I, following the same pattern as the bold toggle.
            return Keys.Control | Keys.I;
        }
        protected override bool ShouldAssignItemShortcut { get { return true; } }
        object DevExpress.XtraBars.Commands.IBarButtonGroupMember.ButtonGroupTag { get { return ButtonGroupTagCore; } }
    }
    public class DiagramCommandToggleFontUnderlineBarCheckItem : DiagramCommandBarCheckItem, IBarButtonGroupMember {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ToggleFontUnderline; } }
        private bool allowInit = true;
        private string imagePath = "DevExpress.Diagram.Core.Images.Menu.ToggleFontUnderline_16x16.png";
        private object ButtonGroupTagCore = GroupId.bgFontTypeAndColorGroupId;
        public DiagramCommandToggleFontUnderlineBarCheckItem() {
            if(allowInit) {
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            }
        }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Keys GetDefaultShortcutKeys() {
            // Ctrl+U, following the same pattern as the bold and italic toggles.
            return Keys.Control | Keys.U;
        }
        protected override bool ShouldAssignItemShortcut { get { return true; } }
        object DevExpress.XtraBars.Commands.IBarButtonGroupMember.ButtonGroupTag { get { return ButtonGroupTagCore; } }
    }
    /// <summary>
    /// Unlike the other three toggles, this item overrides neither GetDefaultShortcutKeys nor
    /// ShouldAssignItemShortcut, so both come from DiagramCommandBarCheckItem.
    /// </summary>
    public class DiagramCommandToggleFontStrikethroughBarCheckItem : DiagramCommandBarCheckItem, IBarButtonGroupMember {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ToggleFontStrikethrough; } }
        private bool allowInit = true;
        private string imagePath = "DevExpress.Diagram.Core.Images.Menu.ToggleFontStrikethrough_16x16.png";
        private object ButtonGroupTagCore = GroupId.bgFontTypeAndColorGroupId;
        public DiagramCommandToggleFontStrikethroughBarCheckItem() {
            if(allowInit) {
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText;
            }
        }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        /// <summary>
        /// Returns the same type-and-color tag as the bold, italic and underline items, so all four
        /// toggles are grouped together.
        /// </summary>
        object DevExpress.XtraBars.Commands.IBarButtonGroupMember.ButtonGroupTag { get { return ButtonGroupTagCore; } }
    }
}
