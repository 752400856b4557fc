/*
 * Shows status-bar information about the selected shape. While a control is attached, a
 * selection-tools model wrapper binds Width, Height and Angle and formats them with the status-bar
 * helper. The wrapper is destroyed on unsubscribe.
 */
using DevExpress.Diagram.Core.Native;

namespace DevExpress.XtraDiagram.Bars {
    public class DiagramStatusBarShapeInfoBarStaticItem : DiagramBarStaticItem {
        /// <summary>
        /// Names of the selection properties handed to the wrapper for binding.
        /// </summary>
        string[] selectionModelBindingParameters = new string[] { "Width", "Height", "Angle" };
        SelectionToolsModelWrapper<DiagramStatusBarShapeInfoBarStaticItem> modelWrapper;
        public DiagramStatusBarShapeInfoBarStaticItem()
            : base("StatusBarShapeInfo") {
        }
        protected internal override void SubscribeControlEvents() {
            base.SubscribeControlEvents();
            if(Control == null) return;
            // The wrapper gets the control, this item, the property names and a formatter that
            // passes the bound values to GetItemStatusBarString.
            modelWrapper = new SelectionToolsModelWrapper<DiagramStatusBarShapeInfoBarStaticItem>(Control, this, selectionModelBindingParameters, (array) => StatusBarHelper.GetItemStatusBarString<double, double>(array));
        }
        protected internal override void UnsubscribeControlEvents() {
            base.UnsubscribeControlEvents();
            // Destroying and clearing the wrapper lets the next subscribe build a fresh one for
            // the new control.
            if(modelWrapper != null) {
                modelWrapper.Destroy();
                modelWrapper = null;
            }
        }
    }
}
