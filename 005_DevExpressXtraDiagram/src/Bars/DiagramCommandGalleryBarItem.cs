/*
 * Base class for diagram ribbon galleries whose items carry a value of type TItemValue. Checking a
 * gallery item sets CurrentItem, and the setter reruns UpdateGalleryItemUI, which checks every
 * item whose Value equals the current one. Invoking the command wraps the current item's value in
 * a UI state and runs the diagram command if it can execute, then refreshes visibility and returns
 * focus to the diagram. Groups are created on demand: one empty group is added when none exists,
 * and by default new items go into the first group.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Runtime.CompilerServices;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Bars {
    public abstract class DiagramCommandGalleryBarItem<TItemValue> : ControlCommandGalleryBarItem<DiagramControl, DiagramCommandId> {
        #region ctors
        public DiagramCommandGalleryBarItem() {
            InitGroups();
            GalleryCustomDrawItemImage += GalleryBarItem_CustomDrawItemImage;
            GalleryInitDropDownGallery += GalleryBarItem_InitDropDownGallery;
            GalleryItemCheckedChanged += GalleryBarItem_GalleryItemCheckedChanged;
            // AllowItemCheck and ItemCheckMode are virtual and read here, so a subclass override
            // runs before the subclass constructor body and must not rely on fields that body
            // sets; a false AllowItemCheck forces ItemCheckMode.None whatever the override
            // returns.
            Gallery.ItemCheckMode = AllowItemCheck ? ItemCheckMode : ItemCheckMode.None;
        }
        #endregion
        #region event-handlers
        private void GalleryBarItem_GalleryItemCheckedChanged(object sender, GalleryItemEventArgs e) {
            CurrentItem = e.Item as DiagramGalleryItem<TItemValue>;
        }

        private void GalleryBarItem_InitDropDownGallery(object sender, InplaceGalleryEventArgs e) {
            e.PopupGallery.SynchWithInRibbonGallery = true;
        }
        /// <summary>
        /// Detaches the three handlers attached in the constructor before the base disposes the
        /// item.
        /// </summary>
        protected override void Dispose(bool disposing) {
            GalleryCustomDrawItemImage -= GalleryBarItem_CustomDrawItemImage;
            GalleryInitDropDownGallery -= GalleryBarItem_InitDropDownGallery;
            GalleryItemCheckedChanged -= GalleryBarItem_GalleryItemCheckedChanged;
            base.Dispose(disposing);
        }
        void GalleryBarItem_CustomDrawItemImage(object sender, GalleryItemCustomDrawEventArgs e) {
            OnGalleryCustomDrawItemImage(e);
        }
        #endregion
        #region virtual
        protected virtual void OnGalleryCustomDrawItemImage(GalleryItemCustomDrawEventArgs e) {
        }
        protected virtual bool AllowItemCheck {
            get { return true; }
        }
        protected virtual ItemCheckMode ItemCheckMode {
            get { return ItemCheckMode.SingleRadio; }
        }
        #endregion
        #region current item
        DiagramGalleryItem<TItemValue> currentItemCore;
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DiagramGalleryItem<TItemValue> CurrentItem {
            get { return currentItemCore; }
            // SetPropertyValue compares by reference, so assigning the same instance does nothing,
            // while a different instance with an equal Value still runs UpdateGalleryItemUI.
            set { SetPropertyValue<DiagramGalleryItem<TItemValue>>(ref currentItemCore, value, () => UpdateGalleryItemUI()); }
        }
        /// <summary>
        /// Above zero while this class is checking an item; a nested UpdateGalleryItemUI, such as
        /// one reached from the checked-changed handler through CurrentItem, returns at once.
        /// </summary>
        int refreshCheckItemsLock;
        /// <summary>
        /// Counts the items checked during one pass; it is reset to 0 at the end of each full pass.
        /// </summary>
        int isItemCheck;
        protected virtual void UpdateGalleryItemUI() {
            if(refreshCheckItemsLock > 0)
                return;
            UpdateBarItemUI();
            ForEachGalleryItems(item => {
                var galleryItem = item as DiagramGalleryItem<TItemValue>;
                // Example: with CurrentItem.Value 5 and items valued 3 and 5, only the second is
                // checked and the counter becomes 1.
                if(galleryItem != null && CurrentItem != null && galleryItem.Value.Equals(CurrentItem.Value)) {
                    refreshCheckItemsLock++;
                    Gallery.SetItemCheck(item, true, true);
                    isItemCheck++;
                    refreshCheckItemsLock--;
                }
            });
            // When no item matched, including when CurrentItem is null, the current item is
            // unchecked instead.
            if(isItemCheck == 0) {
                Gallery.SetItemCheck(CurrentItem, false, true);
            }

            isItemCheck = 0;
        }
        protected virtual void UpdateBarItemUI() { }
        #endregion
        void SetPropertyValue<T>(ref T propertyCore, T newValue, Action callbackMethod = null) {
            if(object.ReferenceEquals(propertyCore, newValue)) return;
            propertyCore = newValue;
            if(callbackMethod != null)
                callbackMethod();
        }
        protected override void InvokeCommand() {
            try {
                // With no control attached nothing happens, not even the visibility refresh or the
                // focus change.
                if(Control == null) return;
                var command = CreateCommand();
                if(command != null) {
                    var uiState = CreateCommandUIState(command);
                    // A command that cannot execute is skipped silently, but visibility is still
                    // updated and focus still moves to the control.
                    if(command.CanExecute())
                        command.ForceExecute(uiState);
                }
                UpdateItemVisibility();
                Control.Focus();
            } catch(Exception e) {
                throw e;
            }
        }
        protected virtual ICommandUIState CreateCommandUIState(Command command) {
            // With no current item the command receives default(TItemValue), for example null for
            // a reference type or 0 for int.
            return new DefaultValueBasedCommandUIState<TItemValue>() { Value = CurrentItem != null ? CurrentItem.ItemValue : default(TItemValue) };
        }
        protected override ICommandUIState CreateGalleryItemUIState() {
            return new GalleryItemValueChangeItemUIState<TItemValue>(this);
        }
        #region DiagramCommandGalleryBarItem members
        [BrowsableAttribute(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DiagramControl Diagram { get { return Control; } }
        protected override void OnControlChanged() {
            base.OnControlChanged();
            // Each time the control changes, InitGalleries runs again so the gallery keeps at
            // least one group.
            InitGalleries();
        }
        protected override bool DropDownGalleryShowGroupCaption { get { return true; } }
        protected virtual void InitGalleries() {
            InitGroups();
        }
        /// <summary>
        /// After clearing, FindGroup returns null and AddItemInGroup drops items until InitGroups
        /// adds a group again.
        /// </summary>
        protected virtual void ClearGallery() {
            Gallery.Groups.Clear();
        }
        protected void AddItemInGroup(DiagramGalleryItem<TItemValue> item, GalleryItemGroup group) {
            // Items whose group is null or no longer in the gallery are dropped without error.
            if(group != null && Gallery.Groups.Contains(group)) {
                group.Items.Add(item);
            }
        }
        protected virtual void AddItemInGroup(DiagramGalleryItem<TItemValue> item) {
            AddItemInGroup(item, FindGroup(item));
        }
        protected virtual GalleryItemGroup FindGroup(DiagramGalleryItem<TItemValue> item) {
            if(Gallery.Groups == null || !Gallery.Groups.Any()) return null;
            // The base policy puts every item in the first group; subclasses override this to
            // choose another.
            return Gallery.Groups[0];
        }
        protected virtual void InitGroups() {
            if(Gallery.Groups == null || !Gallery.Groups.Any()) {
                Gallery.Groups.Add(new GalleryItemGroup());
            }
        }
        protected override void OnControlUpdateUI(object sender, EventArgs e) {
            base.OnControlUpdateUI(sender, e);
            // Refreshes this item's own UI after the base has reacted to the control's update
            // notification.
            UpdateBarItemUI();
        }
        #endregion
    }
}
