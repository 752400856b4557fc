/*
 * Drop-down property editor for a Sides value: it lists every member of the Side enum in a
 * multi-select list box and preselects the sides already in the current value. When the drop-down
 * closes, the selected items are combined back into a Sides value with GetSides. Without an editor
 * service the value is returned unchanged.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using DevExpress.XtraDiagram.Base;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram.Options;
using DevExpress.Utils;
using System.Drawing.Drawing2D;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace DevExpress.XtraDiagram.Native {
    public class AnchorsEditor : UITypeEditor {
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            IWindowsFormsEditorService editorService = provider == null
                ? null
                : provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if(editorService == null) return value;
            using(var editor = new DiagramListBoxControl()) {
                editor.Items.AddEnum(typeof(Side));
                editor.SelectionMode = SelectionMode.MultiSimple;
                if(value != null) {
                    // The unboxing cast requires value to be a boxed Sides; any other type throws
                    // here.
                    SetSelected(editor, (Sides)value);
                }
                editorService.DropDownControl(editor);
                // The result is rebuilt from whatever is selected when the drop-down closes, so
                // closing with nothing selected yields the sides built from an empty selection.
                value = editor.SelectedItems.Cast<Side>().GetSides();
            }

            return value;
        }
        void SetSelected(DiagramListBoxControl editor, Sides value) {
            // Each side in the flags value is found by its position in the enum list and marked
            // selected.
            foreach(var side in value.Enumerate())
                editor.SetSelected(editor.Items.IndexOf(side), true);
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.DropDown;
        }
    }
}
