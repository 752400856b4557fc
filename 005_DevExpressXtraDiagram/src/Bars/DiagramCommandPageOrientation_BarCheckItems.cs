/*
 * Defines check items for the horizontal and vertical page-orientation commands, each binding its
 * command id and loading glyphs from embedded resources. The base keeps AddToRibbonPage in a
 * private field that is never assigned, so these items report false.
 */
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Utils;
using System.Drawing;

namespace DevExpress.XtraDiagram.Bars {
    public abstract class DiagramCommandPageOrientation_BaseBarCheckItem : DiagramCommandBarCheckItem {
        bool addToRibbonPageCore;
        protected override bool AddToRibbonPage { get { return addToRibbonPageCore; } }
    }
    public class DiagramCommandPageOrientation_HorizontalBarCheckItem : DiagramCommandPageOrientation_BaseBarCheckItem {
        /// <summary>
        /// Unlike the other command groups, orientation has distinct 16x16 and 32x32 resources for
        /// the small and large glyphs.
        /// </summary>
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageOrientation_Horizontal_16x16.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageOrientation_Horizontal_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageOrientation_Horizontal; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
    public class DiagramCommandPageOrientation_VerticalBarCheckItem : DiagramCommandPageOrientation_BaseBarCheckItem {
        /// <summary>
        /// Small and large glyphs come from separate 16x16 and 32x32 resources.
        /// </summary>
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PageOrientation_Vertical_16x16.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PageOrientation_Vertical_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PageOrientation_Vertical; } }
        protected override Image LoadDefaultImage() {
            return ImageUtils.LoadImage(imagePath, false);
        }
        protected override Image LoadDefaultLargeImage() {
            return ImageUtils.LoadImage(imagePathLarge, false);
        }
    }
}
