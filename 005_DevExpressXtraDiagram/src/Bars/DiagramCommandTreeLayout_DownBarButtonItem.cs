/*
 * Ribbon button bound to the diagram's TreeLayout_Down command through CommandId. Both the small
 * and the large glyph load from the embedded 32x32 menu resource named in the fields, and
 * placement on the ribbon page and in the application menu comes from two per-instance flags
 * rather than the inherited values.
 */
using System.Drawing;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Commands;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.XtraDiagram.Utils;


namespace DevExpress.XtraDiagram.Bars {
    public class DiagramCommandTreeLayout_DownBarButtonItem : DiagramCommandBarButtonItem {
        bool addToRibbonPageCore;
        bool addToApplicationMenuCore;
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.TopDown_32x32.png";
        string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.TopDown_32x32.png";
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.TreeLayout_Down; } }
        protected override Image LoadDefaultImage() { return ImageUtils.LoadImage(imagePath, false); }
        protected override Image LoadDefaultLargeImage() { return ImageUtils.LoadImage(imagePathLarge, false); }
        protected override bool AddToRibbonPage { get { return addToRibbonPageCore; } }
        protected override bool AddToApplicationMenu { get { return addToApplicationMenuCore; } }
    }
}
