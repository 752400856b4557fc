/*
 * Header item that passes "ReLayoutCircularHeader" to DiagramBarHeaderItem, which resolves its
 * caption and description from that name. It replaces the base placement defaults (ribbon page on,
 * application menu off) with per-instance flags.
 */
using DevExpress.Diagram.Core.Commands;
using DevExpress.Diagram.Core.Localization;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars;
using DevExpress.XtraDiagram.Utils;
namespace DevExpress.XtraDiagram.Bars {
    public class DiagramReLayoutCircularHeaderBarHeaderItem : DiagramBarHeaderItem {
        public DiagramReLayoutCircularHeaderBarHeaderItem() : base("ReLayoutCircularHeader") { }
        bool addToRibbonPageCore;
        protected override bool AddToRibbonPage { get { return addToRibbonPageCore; } }
        bool addToApplicationMenuCore;
        protected override bool AddToApplicationMenu { get { return addToApplicationMenuCore; } }
    }
}
