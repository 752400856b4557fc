/*
 * Builds the toolbox stencil menu on a bar-manager PopupMenu and keeps it in step while it is
 * open. Stencils become BarCheckItems tagged with their StencilInfo: checkers go in the more-items
 * BarSubItem (or at the root when not minimized), and radio-style group items go at the root. In
 * minimized mode, toggling a checker adds or removes the matching root item and then checks the
 * last root item. Closing the menu triggers Dispose, which removes tracked items from the bar
 * manager and disposes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.XtraBars;
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Docking;
namespace DevExpress.XtraDiagram.Native {
    internal partial class PopupMenuCreator : MenuCreatorBase<PopupMenu, BarItem> {
        public PopupMenuCreator(ToolboxController controller, PopupMenu menu, bool isMinimized)
            : base(controller, menu, isMinimized) {
            // This handler is attached only after the base constructor has built the menu. Closing
            // the popup is what releases the items.
            menu.CloseUp += (param0, param1) => Dispose();
        }
        protected override void AddItem(BarItem element) {
            if(element == null)
                return;
            Menu.AddItem(element);
        }
        /// <summary>
        /// When called with dispose false, as happens when a checker is cleared, the element is the
        /// submenu checker. The root item for the same stencil is a different object, so it is
        /// found by matching Tags. The submenu's own link has a null Tag and never matches.
        /// </summary>
        protected override void RemoveItem(BarItem element, bool dispose) {
            if(element == null)
                return;
            if(dispose) {
                Menu.Manager.Items.Remove(element);
                element.Dispose();
            } else {
                if(element.Tag == null)
                    return;
                foreach(BarItemLink itemLink in Menu.ItemLinks) {
                    if(element.Tag.Equals(itemLink.Item.Tag)) {
                        Menu.Manager.Items.Remove(itemLink.Item);
                        return;
                    }
                }
            }
        }
        protected override void ClearMenu() {
            Menu.ItemLinks.Clear();
        }
        public void Show() {
            Menu.ShowPopup(Toolbox.GetMenuLocation());
        }
        protected override BarItem CreateMoreItemsItem() {
            BarSubItem item = new BarSubItem(Menu.Manager, MoreItemsItemCaption);
            foreach(BarItem barItem in GetMoreItems())
                item.AddItem(barItem);
            return item;
        }
        protected override BarItem CreateStencilCheckerElement(StencilInfo stencil) {
            BarCheckItem item = InitializeItem(new BarCheckItem(), stencil);
            item.Checked = stencil.IsChecked;
            item.CheckedChanged += OnStencilCheckedChanged;
            return item;
        }
        /// <summary>
        /// A radio check style with the shared GroupIndex 1 makes the root group items mutually
        /// exclusive, so checking one clears the others.
        /// </summary>
        protected override BarItem CreateStencilElement(StencilInfo stencil) {
            BarCheckItem item = InitializeItem(new BarCheckItem(), stencil);
            item.ItemClick += OnStencilClick;
            item.CheckStyle = BarCheckStyles.Radio;
            item.GroupIndex = 1;
            return item;
        }
        protected override void AfterCreateMenu() {
            if(Toolbox.SelectedGroup == null || Toolbox.SelectedGroup.Tag == null)
                return;
            BarCheckItemLink item = Menu.ItemLinks.FirstOrDefault(x => Toolbox.SelectedGroup.Tag.Equals(x.Item.Tag)) as BarCheckItemLink;
            if(item == null)
                return;
            ((BarCheckItem)item.Item).Checked = true;
        }
        /// <summary>
        /// BeginGroup is set on the link, which exists only after AddItem has put the item into the
        /// menu. An item without a link is left alone.
        /// </summary>
        protected override void SetBeginGroup(BarItem element) {
            BarCheckItem item = element as BarCheckItem;
            if(item == null)
                return;
            BarItemLink link = item.Links.FirstOrDefault();
            if(link == null)
                return;
            link.BeginGroup = true;
        }
        protected virtual void OnStencilClick(object sender, ItemClickEventArgs e) {
            OnStencilClickCore(e.Item.Tag as StencilInfo);
        }
        protected virtual void OnStencilCheckedChanged(object sender, ItemClickEventArgs e) {
            BarCheckItem item = sender as BarCheckItem;
            if(item == null)
                return;
            StencilInfo stencil = item.Tag as StencilInfo;
            OnStencilCheckedChangedCore(stencil, item.Checked);
            // Outside minimized mode the root holds the checkers themselves, so there are no group
            // items to add or remove.
            if(!CanCreateMoreItemsItem)
                return;
            if(item.Checked)
                AddItem(CreateStencilElementCore(stencil) as BarCheckItem);
            else
                RemoveItem(item, false);
            // Example: checking stencil C appends a C item at the end of the root, and that item
            // then becomes the checked one. If only the submenu is left, its link is not a
            // BarCheckItemLink and nothing is checked.
            CheckedLastMenuItem();
        }
        protected virtual void CheckedLastMenuItem() {
            BarCheckItemLink lastMenuItemLink = Menu.ItemLinks.LastOrDefault() as BarCheckItemLink;
            if (lastMenuItemLink == null)
                return;
            ((BarCheckItem)lastMenuItemLink.Item).Checked = true;
        }
    }
}
