/*
 * Drop-down editor for a DiagramDoubleCollection dash pattern, chosen from the predefined
 * DashTypeDescriptions list, where each item is painted as a sample line. EditValue matches the
 * incoming collection to a description by element-wise comparison, stores the match and an
 * unmatched flag in fields, attaches handlers, and shows the list. The Loaded handler applies the
 * starting selection, and a click records the chosen item and closes the drop-down. EditValue then
 * returns that item's DashArray and detaches the handlers. Edit state lives in instance fields and
 * is shared across calls.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraDiagram.Base;
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.Internal;
using DevExpress.XtraDiagram.Options;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using System.Drawing.Drawing2D;

namespace DevExpress.XtraDiagram.Native {
    public class DashArrayEditor : UITypeEditor {
        /// <summary>
        /// Kept in a field because the click handler needs it to close the drop-down.
        /// </summary>
        private IWindowsFormsEditorService editorService;
        private ToolTipController toolTipController;
        private bool isUnselectedOnStartup;
        private object editValue;

        public DashArrayEditor() {
            toolTipController = new ToolTipController();
            toolTipController.ReshowDelay = 500;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            if(provider != null)
                editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
            if(editorService != null) {
                using(var selector = new DiagramListBoxControl()) {
                    selector.DisplayMember = "Name";
                    // Solid is the starting choice when value is null or not a
                    // DiagramDoubleCollection.
                    var editedValue = DashTypeDescriptions.Solid;
                    if(value != null && value is DiagramDoubleCollection) {
                        // FirstOrDefault gives null when the collection equals no predefined
                        // pattern.
                        editedValue = DashTypeDescriptions.DashTypes.FirstOrDefault(x => ((DiagramDoubleCollection)value).SequenceEqual(x.DashArray));
                    }
                    editValue = editedValue;
                    // True only for a collection that matched nothing; Loaded then clears the
                    // selection instead of selecting null.
                    isUnselectedOnStartup = value is DiagramDoubleCollection && editedValue == null;
                    selector.DataSource = DashTypeDescriptions.DashTypes;
                    selector.ToolTipController = toolTipController;
                    Subscribe(selector);
                    selector.Height = 180;
                    editorService.DropDownControl(selector);
                    // editValue can still be null here, for example when an unmatched pattern is
                    // dismissed without a click; the original collection is then returned.
                    if(editValue != null) {
                        value = ((DashTypeDescription) editValue).DashArray;
                    }
                    // The tooltip controller outlives each edit, so without this its handler would
                    // be attached once more on every edit and fire repeatedly.
                    UnSubscribe(selector);
                }
            }
            return value;
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.DropDown;
        }
        void ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
            var selector = e.SelectedControl as DiagramListBoxControl;
            if(selector == null) return;
            // IndexFromPoint returns -1 when the mouse is over no item, so no tooltip is set.
            var index = selector.IndexFromPoint(e.ControlMousePosition);
            if(index != -1) {
                string text = selector.GetItemText(index);
                e.Info = new ToolTipControlInfo(text, text);
            }
        }
        void Selector_DrawItem(object sender, ListBoxDrawItemEventArgs e) {
            Brush backgroundBrush = new SolidBrush(e.Appearance.BackColor);
            Brush foregroundBrush = new SolidBrush(e.Appearance.ForeColor);
            e.Cache.FillRectangle(backgroundBrush, e.Bounds);
            var dashArray = ((DashTypeDescription)e.Item).DashArray;
            // Doubles are converted to floats because Pen.DashPattern is float[]; a null DashArray
            // becomes an empty pattern, which selects a plain solid pen below.
            var pattern = dashArray == null ? new float[0] : dashArray.With(x => x.Select(y => (float)y)).ToArray();
            Pen pen = pattern.Any() ? new Pen(foregroundBrush) { DashPattern = pattern } : new Pen(foregroundBrush);
            var args = new DiagramItemDrawArgs(foregroundBrush, pen, CustomDrawItemMode.All, null, false, null, 0, null);
            // The line geometry is parsed into shapes and only the first is drawn with the item's
            // fore color and dash pen.
            ShapeParser.Parse(CreateGeometry(e.Bounds, new ThicknessInfo(5, 2, 5, 2)), DiagramAppearanceObject.Default).First().Draw(e.Cache, args);
            pen.Dispose();
            foregroundBrush.Dispose();
            backgroundBrush.Dispose();
            // Marks the item as drawn here, after the brushes and pen are disposed.
            e.Handled = true;
        }
        /// <summary>
        /// Builds one horizontal line across the vertical middle of bounds, inset by the left and
        /// right margins; for bounds at (0, 20) sized 100 by 18 with margins 5, the line runs from
        /// (5, 29) to (95, 29).
        /// </summary>
        private ShapeGeometry CreateGeometry(Rectangle bounds, ThicknessInfo margin) {
            Size size = new Size(bounds.Width, bounds.Height);
            Point location = bounds.Location;
            var geometry = GroupElement.Create(
                    new PathElement[] {
                        PathElement.Create(
                            new System.Windows.Point(location.X + margin.Left, size.Height / 2d + location.Y),
                            new ShapeSegmentCollection(
                                new ShapeSegment[] {
                                    new LineSegment(new System.Windows.Point(location.X + size.Width - margin.Right, size.Height / 2d + location.Y)),
                                } ),
                            default(GeometryKind), false, null, null)
                    }, null
            );
            return new ShapeGeometry(geometry);
        }
        void SelectionControl_Loaded(object sender, EventArgs e) {
            DiagramListBoxControl selector = (DiagramListBoxControl)sender;
            // SelectedIndex -1 leaves no item highlighted for a custom pattern.
            if(isUnselectedOnStartup) {
                selector.SelectedIndex = -1;
            } else 
                selector.SelectedItem = editValue;
        }
        void SelectionControl_MouseClick(object sender, MouseEventArgs e) {
            DiagramListBoxControl selector = (DiagramListBoxControl)sender;
            // Whatever item is selected at click time becomes the result that EditValue returns.
            editValue = selector.SelectedItem;
            this.editorService.CloseDropDown();
        }
        void Subscribe(DiagramListBoxControl selector) {
            selector.Loaded += SelectionControl_Loaded;
            selector.MouseClick += SelectionControl_MouseClick;
            selector.DrawItem += Selector_DrawItem;
            toolTipController.GetActiveObjectInfo += ToolTipController_GetActiveObjectInfo;
        }
        void UnSubscribe(DiagramListBoxControl selector) {
            selector.Loaded -= SelectionControl_Loaded;
            selector.MouseClick -= SelectionControl_MouseClick;
            selector.DrawItem -= Selector_DrawItem;
            toolTipController.GetActiveObjectInfo -= ToolTipController_GetActiveObjectInfo;
        }
    }
}
