/*
 * Defines check items for the page-size commands: one per paper size, each binding a command id
 * and loading its glyphs from an embedded resource. The shared base keeps menu text on one line
 * and forces every assigned super tip to plain text. It also stores AllowHtmlText on its own
 * instead of passing it to the base item. Its AddToRibbonPage comes from a private field that is
 * never assigned, so every size item reports false.
 */
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.XtraDiagram.Utils;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Bars {
    public abstract class DiagramCommandPageSize_BaseBarCheckItem : DiagramCommandBarCheckItem {
        /// <summary>
        /// Never assigned, so AddToRibbonPage stays false for all page-size items.
        /// </summary>
        bool addToRibbonPageCore;
        /// <summary>
        /// Backing store for the overridden AllowHtmlText; values set here stay in this field and
        /// are not forwarded to the base item.
        /// </summary>
        DefaultBoolean allowHtmlTextCore;
        protected override bool AddToRibbonPage { get { return addToRibbonPageCore; } }
        public DiagramCommandPageSize_BaseBarCheckItem() {
            // Both the normal and pressed menu appearances disable word wrap, so a size name stays
            // on one line in menus.
            ItemInMenuAppearance.Normal.TextOptions.WordWrap = WordWrap.NoWrap;
            ItemInMenuAppearance.Pressed.TextOptions.WordWrap = WordWrap.NoWrap;
        }
        public override DefaultBoolean AllowHtmlText {
            get { return allowHtmlTextCore; }
            set {
                allowHtmlTextCore = value;
            }
        }
        public override SuperToolTip SuperTip {
            get { return base.SuperTip; }
            set {
                // Any tip assigned here, including ones built by RecreateItemSuperToolTip in a
                // base class, has HTML turned off before it is stored; a null tip is stored as is.
                if(value != null)
                    value.AllowHtmlText = DefaultBoolean.False;
                base.SuperTip = value;
            }
        }
    }
    /// <summary>
    /// Binds the Letter size command; both glyph sizes share one 32x32 image.
    /// </summary>
    public class DiagramCommandPageSize_LetterBarCheckItem : DiagramCommandPageSize_BaseBarCheckItem {
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageSize_Letter_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageSize_Letter_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageSize_Letter; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
    /// <summary>
    /// Binds the Tabloid size command, again with a single 32x32 image for both glyphs.
    /// </summary>
    public class DiagramCommandPageSize_TabloidBarCheckItem : DiagramCommandPageSize_BaseBarCheckItem {
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageSize_Tabloid_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageSize_Tabloid_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageSize_Tabloid; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
    /// <summary>
    /// Binds the Legal size command; the small glyph reuses the 32x32 resource.
    /// </summary>
    public class DiagramCommandPageSize_LegalBarCheckItem : DiagramCommandPageSize_BaseBarCheckItem {
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageSize_Legal_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageSize_Legal_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageSize_Legal; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
    /// <summary>
    /// Binds the Statement size command with one shared 32x32 glyph resource.
    /// </summary>
    public class DiagramCommandPageSize_StatementBarCheckItem : DiagramCommandPageSize_BaseBarCheckItem {
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageSize_Statement_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageSize_Statement_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageSize_Statement; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
    /// <summary>
    /// Binds the Executive size command; small and large glyphs load the same resource.
    /// </summary>
    public class DiagramCommandPageSize_ExecutiveBarCheckItem : DiagramCommandPageSize_BaseBarCheckItem {
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageSize_Executive_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageSize_Executive_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageSize_Executive; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
    /// <summary>
    /// Binds the A3 size command, sharing a 32x32 image between both glyphs.
    /// </summary>
    public class DiagramCommandPageSize_A3BarCheckItem : DiagramCommandPageSize_BaseBarCheckItem {
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageSize_A3_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageSize_A3_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageSize_A3; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
    /// <summary>
    /// Binds the A4 size command with the same single-resource glyph pattern.
    /// </summary>
    public class DiagramCommandPageSize_A4BarCheckItem : DiagramCommandPageSize_BaseBarCheckItem {
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageSize_A4_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageSize_A4_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageSize_A4; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
    /// <summary>
    /// Binds the A5 size command; both glyph paths name the 32x32 image.
    /// </summary>
    public class DiagramCommandPageSize_A5BarCheckItem : DiagramCommandPageSize_BaseBarCheckItem {
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageSize_A5_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageSize_A5_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageSize_A5; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
    /// <summary>
    /// Binds the B4 size command, loading one 32x32 resource for both glyphs.
    /// </summary>
    public class DiagramCommandPageSize_B4BarCheckItem : DiagramCommandPageSize_BaseBarCheckItem {
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageSize_B4_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageSize_B4_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageSize_B4; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
    /// <summary>
    /// Binds the B5 size command, the last size item, with the shared 32x32 glyph.
    /// </summary>
    public class DiagramCommandPageSize_B5BarCheckItem : DiagramCommandPageSize_BaseBarCheckItem {
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageSize_B5_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageSize_B5_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageSize_B5; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
}
