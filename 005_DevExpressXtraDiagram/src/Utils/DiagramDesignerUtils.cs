/*
 * Lets a user edit a DiagramControl in the second diagram hosted by a DiagramDesignerForm, then
 * writes the edits back through an apply callback. At run time that callback applies the changes
 * directly. At design time it applies them inside a designer-host transaction and keeps the site
 * container's components in step with the page items. FormTraits hands the WinForms form
 * operations (closing, showing, dialog, title binding) to the shared DiagramDesigner logic. The
 * template variant hides, moves and retunes ribbon items and binds the window title before
 * running. The appearance callback sizes the property grid and adds the requested ribbon groups
 * and buttons.
 */
using System;
using System.Linq.Expressions;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Designer;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.Diagram.Core.Native;
using System.ComponentModel.Design.Serialization;
using DevExpress.XtraDiagram.Native;
using System.IO;
using DevExpress.Diagram.Core.Native.Serialization;
using DevExpress.Internal;
using DevExpress.Utils.About;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram.Adorners;
using DevExpress.XtraDiagram.Docking;

namespace DevExpress.XtraDiagram.Utils {
    public static class DiagramDesignerUtils {
        /// <summary>
        /// Each lambda maps one abstract form operation to WinForms. The closing handler sets
        /// e.Cancel to the supplied function's result, so returning true keeps the form open. The
        /// dialog owner is looked up from the handle; when the handle maps to no Form, the as cast
        /// yields null and the dialog is shown without an owner.
        /// </summary>
        internal static readonly FormTraits<Control, Form, FormClosingEventHandler> FormTraits = new FormTraits<Control, Form, FormClosingEventHandler>(
            form => (o, e) => e.Cancel = form(),
            (form, handler) => { form.FormClosing += handler; },
            (form, handler) => { form.FormClosing -= handler; },
            (form, action) => form.Shown += (o, e) => action(),
            form => form.Close(),
            (form, ownerHandle) => form.ShowDialog(Control.FromHandle(ownerHandle) as Form),
            control => control.FindForm(),
            (form, control, formPropertyName, controlPropertyName) => {
                // Any existing binding on the same form property is removed first, because
                // WinForms rejects a second binding to the same property of one control.
                var binding = form.DataBindings.Cast<Binding>().FirstOrDefault(b => b.PropertyName == formPropertyName);
                if (binding != null)
                    form.DataBindings.Remove(binding);
                var newBinding = new Binding(formPropertyName, control, controlPropertyName);
                form.DataBindings.Add(newBinding);
            },
            (form, formPropertyName) => {
                var binding = form.DataBindings.Cast<Binding>().FirstOrDefault(b => b.PropertyName == formPropertyName);
                if (binding != null)
                    form.DataBindings.Remove(binding);
            },
            form => ExpressionHelper.GetPropertyName<Form, string>(x => x.Text)
        );
        /// <summary>
        /// Run-time path: the apply callback runs the changes with the default deserialization
        /// context, with no transaction or container bookkeeping.
        /// </summary>
        public static void RunDesigner(DiagramControl originalDiagram, DiagramDesignerForm designerForm, Form ownerForm = null) {
            RunDesignerCore(originalDiagram, designerForm.Diagram, ownerForm, executeApplyChanges => executeApplyChanges(RootDeserializationContext.Default));
        }
        internal static void RunDesignTimeTemplateDesigner(DiagramControl originalDiagram, DiagramDesignerForm designerForm, ISite site, Action<DiagramShowingOpenImageDialogEventArgs> insertImageHandler = null) {
            // Template-specific ribbon and title changes are made before the common design-time
            // setup and run.
            InitializeTemplateDesignerDiagram(designerForm.Diagram);
            RunDesignTimeDesigner(originalDiagram, designerForm, site, insertImageHandler);
        }
        internal static void InitializeTemplateDesignerDiagram(DiagramControl designerDiagram) {
            UpdateRibbon(DiagramUtils.FindRibbon(designerDiagram));
            UpdateWindowTitle(designerDiagram);
            // For each item it is given, the adorner factory creates a binding indicator adorner
            // through the view's adorner controller. TemplateDesigner.EditExpression is passed as
            // the expression-editing callback.
            TemplateDiagramDesigner.InitializeTemplateDesignerDiagram(designerDiagram, 
                item => designerDiagram.DiagramViewInfo.AdornerController.Create(x => new DiagramBindingIndicatorAdorner(item, x)), TemplateDesigner.EditExpression);
        }
        static void UpdateWindowTitle(DiagramControl designerDiagram) {
            var ownerForm = ((Control)designerDiagram).FindForm();
            if(ownerForm == null)
                return;
            // An existing Text binding is reused. Otherwise the form's Text is bound to the
            // diagram's Title, and the Format handler turns each title into the window caption.
            var binding = ownerForm.DataBindings[ExpressionHelper.GetPropertyName<Form, string>(x => x.Text)];
            if(binding == null)
                ownerForm.DataBindings.Add(binding = new Binding(ExpressionHelper.GetPropertyName<Form, string>(x => x.Text), designerDiagram, ExpressionHelper.GetPropertyName<DiagramControl, string>(x => x.Title)));
            binding.Format += (o, e) => e.Value = TemplateDiagramDesigner.WindowTitleConverter((string)e.Value);
        }
        internal static void UpdateRibbon(RibbonControl ribbon) {
            if(ribbon == null)
                return;
            // Items, groups and pages are hidden in one Filter call. Groups are then moved, and
            // the mapped items are added after their targets.
            ribbon.AllowCustomization = false;
            ribbon.Filter(TemplateDiagramDesigner.HiddenRibbonItems.Concat(TemplateDiagramDesigner.HiddenRibbonGroups).Concat(TemplateDiagramDesigner.HiddenRibbonPages).ToArray());
            foreach(var keyValue in TemplateDiagramDesigner.MovingRibbonGroupMap) {
                ribbon.MoveGroup(keyValue.Key, keyValue.Value, true);
            }
            foreach(var keyValue in TemplateDiagramDesigner.MovingRibbonItemMap) {
                ribbon.AddItemLinkToGroup(keyValue.Key, keyValue.Value, DevExpress.XtraBars.Commands.Design.BarInsertMode.After, itemLink => {
                    var barItem = itemLink.Item;
                    // Only items named in UpdateRibbonItemMap are retuned, and only entries whose
                    // property type is an enum are applied. Enum.Parse throws if the string names
                    // no member of that enum.
                    if(TemplateDiagramDesigner.UpdateRibbonItemMap.ContainsKey(barItem.Name)) {
                        var itemProperties = TypeDescriptor.GetProperties(barItem);
                        foreach(var map in TemplateDiagramDesigner.UpdateRibbonItemMap[barItem.Name]) {
                            var descriptor = itemProperties[map.Item1];
                            if(descriptor.PropertyType.IsEnum)
                                descriptor.SetValue(barItem, Enum.Parse(descriptor.PropertyType, map.Item2));
                        }
                    }
                });
            }
        }
        internal static void RunDesignTimeDesigner(DiagramControl originalDiagram, DiagramDesignerForm designerForm, ISite site, Action<DiagramShowingOpenImageDialogEventArgs> insertImageHandler = null) {
            DiagramDesigner.InitializeDesignerDiagram(designerForm.Diagram);
            // The supplied handler may fill ImageSourceToOpen. If nothing supplies an image, the
            // open-image dialog event is cancelled.
            designerForm.Diagram.ShowingOpenImageDialog += (o,e) => {
                insertImageHandler.Do(x => x(e));
                e.Cancel = e.ImageSourceToOpen == null;
            };
            // Captured by the apply callback, this flag stays false unless that callback runs to
            // its end, which decides whether "Save" or "Discard" is reported. The stopwatch times
            // the whole RunDesignerCore call.
            var isChangesSaved = false;
            var stopwatch = new Stopwatch();
            stopwatch.Start();
            RunDesignerCore(originalDiagram, designerForm.Diagram, ((Control)originalDiagram).FindForm(), executeApplyChanges => {
                var host = site.GetService(typeof(IDesignerHost)) as IDesignerHost;
                // Running the apply inside a designer transaction groups every change made below
                // into one designer operation.
                using(var transaction = host.With(x=>x.CreateTransaction("Applying changes to DiagramControl"))) {
                    var componentChangeService = (IComponentChangeService)site.GetService(typeof(IComponentChangeService));
                    // OnComponentChanging is raised before any modification, and
                    // OnComponentChanged after the new items are added, so the design-time
                    // services see one change to originalDiagram.
                    if(componentChangeService != null)
                        componentChangeService.OnComponentChanging(originalDiagram, null);
                    // The old page items are removed from the site container before the apply, and
                    // the new ones are added after it. This way the container lists exactly the
                    // items on the page once changes are applied.
                    foreach(DiagramItem item in originalDiagram.Page.GetChildren()) {
                        site.Container.Remove(item);
                    }
                    executeApplyChanges(RootDeserializationContext.Default);
                    foreach(DiagramItem item in originalDiagram.Page.GetChildren()) {
                        site.Container.Add(item);
                    }
                    if(componentChangeService != null)
                        componentChangeService.OnComponentChanged(originalDiagram, null, null, null);
                    transaction.Do(x => x.Commit());
                    isChangesSaved = true;
                }
            });
            stopwatch.Stop();
            // Reports the outcome and elapsed time through UAlgo.Default.DoEvent.
            UAlgo.Default.DoEvent(10, 1, string.Format("Designer - {0} Changes. Time - {1}", isChangesSaved ? "Save" : "Discard", stopwatch.Elapsed));
        }
        static void RunDesignerCore(DiagramControl originalDiagram, DiagramControl designerDiagram, Form ownerForm, Action<Action<RootDeserializationContext>> executeApplyChanges) {
            // With no owner form, IntPtr.Zero is passed as the owner handle. The shared designer
            // later calls back with CustomRibbonItemsInfo to finish setting up the appearance.
            DiagramDesigner.RunDesignerCore<DiagramControl, Control, Form, FormClosingEventHandler>(originalDiagram, designerDiagram, 
                ownerForm.Return(x => x.Handle, () => IntPtr.Zero), executeApplyChanges, FormTraits, customRibbonItemsInfo => UpdateAppearance(designerDiagram, customRibbonItemsInfo));
        }
        static void UpdateAppearance(DiagramControl designerDiagram, CustomRibbonItemsInfo customRibbonItemsInfo) {
            // This direct cast throws if PropertyGrid is a different panel type. A null value
            // passes the cast, and the Do call then handles it.
            var designerPropertyGrid = (DiagramPropertyGridDockPanel)designerDiagram.PropertyGrid;
            designerPropertyGrid.Do(x => {
                x.Width = 360;
                x.ContentControlInternal.PropertyGrid.RecordWidth = 60;
            });
            UpdateRibbonItems(designerDiagram, customRibbonItemsInfo);
        }
        static void UpdateRibbonItems(DiagramControl designerDiagram, CustomRibbonItemsInfo customRibbonItemsInfo) {
            var ribbon = DiagramUtils.FindRibbon(designerDiagram);
            if(ribbon == null)
                return;
            // Groups are created before the item pass so that ribbon.GetGroupByName can find them.
            // A group whose page name is not found is skipped, and so is an item whose group is
            // not found.
            ribbon.Filter(DiagramDesigner.HiddenRibbonItems);
            foreach(var groupInfo in customRibbonItemsInfo.GroupInfo) {
                var page = ribbon.Pages.FirstOrDefault(x => x.Name == groupInfo.ContainerName);
                if(page != null) {
                    var group = new RibbonPageGroup {
                        Text = groupInfo.Caption,
                        Name = groupInfo.Name,
                        ShowCaptionButton = false
                    };
                    page.Groups.Add(group);
                }
            }
            foreach(var itemInfo in customRibbonItemsInfo.ItemInfo) {
                var group = ribbon.GetGroupByName(itemInfo.ContainerName);
                if(group != null) {
                    var barButtonItem = new BarButtonItem();
                    barButtonItem.Name = itemInfo.Name;
                    barButtonItem.Caption = itemInfo.Caption;
                    barButtonItem.SuperTip = BarUtils.CreateTooltip(itemInfo.ToolTipCaption, itemInfo.ToolTipDescription);
                    barButtonItem.Glyph = new DevExpress.Utils.DxImageUri(string.Format("resource://{0}", itemInfo.GlyphPath)) {
                        ResourceType = typeof(IDiagramControl),
                    }.GetImage();
                    // The style string is parsed into the flags enum RibbonItemStyles, so a
                    // comma-separated list of member names gives their combination.
                    barButtonItem.RibbonStyle = (DevExpress.XtraBars.Ribbon.RibbonItemStyles)Enum.Parse(typeof(DevExpress.XtraBars.Ribbon.RibbonItemStyles), itemInfo.RibbonItemStyle);
                    // Each click runs the command of the itemInfo captured for this iteration.
                    barButtonItem.ItemClick += (o, e) => { itemInfo.Command(); };
                    group.ItemLinks.Add(barButtonItem);
                }
            }
        }
    }
    static class DiagramAppearanceObjectExtensions {
        public static IDiagramItemStyle AsItemStyle(this DiagramAppearanceObject style) {
            // Wraps the appearance object as a custom diagram item style through
            // DiagramCallBackItemStyle.CreateCustomStyle.
            return DiagramCallBackItemStyle.CreateCustomStyle(style);
        }
    }
}
