/*
 * Check item bound to the diagram's PropertiesPanel command through CommandId and drawn in the
 * large ribbon style. Both glyphs load from the embedded 32x32 menu resource named in the fields,
 * and placement on the ribbon page and in the application menu comes from two per-instance flags.
 */
using System.Drawing;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Commands;
using DevExpress.XtraDiagram.Utils;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraDiagram.Bars {
    public class DiagramCommandPropertiesPanelBarCheckItem : DiagramCommandBarCheckItem {

        bool addToRibbonPageCore;
        bool addToApplicationMenuCore;
        bool allowInit = true;
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.PropertiesPanel_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.PropertiesPanel_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.PropertiesPanel; } }
        public DiagramCommandPropertiesPanelBarCheckItem() {
            // allowInit gets true from its initializer before any constructor runs. This body runs
            // after the base constructor, so the Large style replaces whatever style the base set.
            if(allowInit) 
                RibbonStyle = RibbonItemStyles.Large;
        }
        protected override Image LoadDefaultImage() { return ImageUtils.LoadImage(imagePath, false); }
        protected override Image LoadDefaultLargeImage() { return ImageUtils.LoadImage(imagePathLarge, false); }
        protected override bool AddToRibbonPage { get { return addToRibbonPageCore; } }
        protected override bool AddToApplicationMenu { get { return addToApplicationMenuCore; } }
    }
}
