/*
 * Opens a modal binding editor for an item, owned by the current owner window. If the dialog
 * closes with OK, it returns the binding built in the dialog; any other result returns the binding
 * the item had before.
 */
namespace DevExpress.XtraDiagram.Native {
    using System.Windows.Forms;
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;

    static class TemplateDesigner {
        internal static DiagramBinding EditExpression(IDiagramItem item) {
            var oldBinding = TemplateDiagramDesigner.GetContentBinding(item);
            var owner = Win32.GetOwnerWindow();
            using (var dialog = new BindingEditorDialogForm(TemplateDiagramDesigner.InitBindingEditorViewModel(item))) {
                if(dialog.ShowDialog(owner) == DialogResult.OK)
                    return dialog.DataContext.GetBinding();
            }
            return oldBinding;
        }
    }    
}
