/*
 * Defines the check items for the diagram auto-size commands: each concrete class binds one
 * command id and loads its glyphs from an embedded resource path. The base keeps AddToRibbonPage
 * in a private field that is never assigned, so every item reports false.
 */
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Utils;
using System.Drawing;

namespace DevExpress.XtraDiagram.Bars {
    public abstract class DiagramCommandAutoSize_BaseBarCheckItem : DiagramCommandBarCheckItem {
        bool addToRibbonPageCore;
        protected override bool AddToRibbonPage { get { return addToRibbonPageCore; } }
    }
    public class DiagramCommandAutoSize_NoneBarCheckItem : DiagramCommandAutoSize_BaseBarCheckItem {
        /// <summary>
        /// The small and large glyphs both load the same 32x32 resource.
        /// </summary>
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.AutoSize_None_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.AutoSize_None_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.AutoSize_None; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
    public class DiagramCommandAutoSize_AutoSizeBarCheckItem : DiagramCommandAutoSize_BaseBarCheckItem {
        /// <summary>
        /// As in the None item, one 32x32 resource serves both glyph sizes.
        /// </summary>
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.AutoSize_AutoSize_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.AutoSize_AutoSize_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.AutoSize_AutoSize; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
}
