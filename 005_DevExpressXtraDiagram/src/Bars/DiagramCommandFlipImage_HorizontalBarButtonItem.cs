/*
 * Ribbon button bound to the diagram's FlipImage_Horizontal command through CommandId. Only the
 * small glyph is overridden, loaded from the embedded 16x16 menu resource named in imagePath, and
 * ribbon-page and application-menu placement come from two per-instance flags rather than the
 * inherited values.
 */
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using System.Drawing.Drawing2D;
using DevExpress.Diagram.Core.Commands;
using System.Drawing;
using DevExpress.Utils.Commands;
using DevExpress.XtraDiagram.Utils;


namespace DevExpress.XtraDiagram.Bars {
    public class DiagramCommandFlipImage_HorizontalBarButtonItem : DiagramCommandBarButtonItem {
        bool addToRibbonPageCore;
        bool addToApplicationMenuCore;

        protected override DiagramCommandId CommandId { get { return DiagramCommandId.FlipImage_Horizontal; } }
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.FlipImage_Horizontal_16x16.png";
        protected override Image LoadDefaultImage() { return ImageUtils.LoadImage(imagePath, false); }
        protected override bool AddToRibbonPage { get { return addToRibbonPageCore; } }
        protected override bool AddToApplicationMenu { get { return addToApplicationMenuCore; } }
    }
}
