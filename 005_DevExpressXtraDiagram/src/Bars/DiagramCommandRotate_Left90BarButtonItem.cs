/*
 * Ribbon button bound to the diagram's Rotate_Left90 command through CommandId, with a small glyph
 * from the embedded 16x16 resource named in imagePath and placement flags kept per instance.
 */
using DevExpress.XtraDiagram.Utils;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Commands;
using System.Drawing;
using System.Windows.Forms;


namespace DevExpress.XtraDiagram.Bars {
    public class DiagramCommandRotate_Left90BarButtonItem : DiagramCommandBarButtonItem {
        bool addToRibbonPageCore;
        bool addToApplicationMenuCore;
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.Rotate_Left90; } }
        string imagePath = "DevExpress.Diagram.Core.Images.Menu.Rotate_Left90_16x16.png";
        protected override Image LoadDefaultImage() { return ImageUtils.LoadImage(imagePath, false); }
        /// <summary>
        /// Ctrl+L is the default shortcut key combination, and the override below returns true to
        /// request that it be assigned to the item.
        /// </summary>
        protected override Keys GetDefaultShortcutKeys() { return Keys.L | Keys.Control; }
        protected override bool ShouldAssignItemShortcut { get { return true; } }
        protected override bool AddToRibbonPage { get { return addToRibbonPageCore; } }
        protected override bool AddToApplicationMenu { get { return addToApplicationMenuCore; } }
    }
}
