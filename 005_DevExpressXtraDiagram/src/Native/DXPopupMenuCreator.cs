/*
 * Builds a toolbox stencil menu on a DXPopupMenu by supplying the item operations that
 * MenuCreatorBase calls while it builds the menu. Each stencil becomes a DXMenuCheckItem whose Tag
 * holds its StencilInfo. The base class decides which stencils appear and in what order. The click
 * and check handlers read that Tag back, either to select a toolbox group or to set the stencil's
 * checked state.
 */
using System;
using System.Windows;
using DevExpress.Utils.Menu;
using DevExpress.Diagram.Core;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Docking;
namespace DevExpress.XtraDiagram.Native {
    internal class DXPopupMenuCreator : MenuCreatorBase<DXPopupMenu, DXMenuItem> {
        public DXPopupMenuCreator(ToolboxController controller, DXPopupMenu menu, bool isMinimized)
            : base(controller, menu, isMinimized) { }
        protected override void AddItem(DXMenuItem element) {
            if(element == null)
                return;
            Menu.Items.Add(element);
        }
        protected override void RemoveItem(DXMenuItem element, bool dispose) { }
        protected override void ClearMenu() {
            Menu.Items.Clear();
        }
        /// <summary>
        /// The submenu is filled from GetMoreItems, so it holds one checker for each stencil whose
        /// MenuIsVisible is true, and the base also records each of those checkers.
        /// </summary>
        protected override DXMenuItem CreateMoreItemsItem() {
            DXSubMenuItem item = new DXSubMenuItem(MoreItemsItemCaption);
            foreach(DXMenuItem menuItem in GetMoreItems())
                item.Items.Add(menuItem);
            return item;
        }
        /// <summary>
        /// CloseMenuOnClick is turned off so picking or toggling a stencil leaves the menu open.
        /// The Tag is the only link the handlers have back to the stencil.
        /// </summary>
        protected virtual T InitializeItem<T>(T item, StencilInfo stencil) where T : DXMenuItem {
            item.CloseMenuOnClick = false;
            item.Caption = stencil.Name;
            item.Tag = stencil;
            return item;
        }
        protected override DXMenuItem CreateStencilCheckerElement(StencilInfo stencil) {
            DXMenuCheckItem item = InitializeItem(new DXMenuCheckItem(), stencil);
            item.Checked = stencil.IsChecked;
            item.CheckedChanged += OnStencilCheckedChanged;
            return item;
        }
        protected override DXMenuItem CreateStencilElement(StencilInfo stencil) {
            DXMenuCheckItem item = InitializeItem(new DXMenuCheckItem(), stencil);
            item.Click += OnStencilClick;
            return item;
        }
        protected override void SetBeginGroup(DXMenuItem element) {
            if(element == null)
                return;
            element.BeginGroup = true;
        }
        /// <summary>
        /// Only the first root check item whose Tag equals the selected group's Tag gets checked.
        /// Nothing changes when no group is selected or the group has no Tag.
        /// </summary>
        protected override void AfterCreateMenu() {
            if(Toolbox.SelectedGroup == null || Toolbox.SelectedGroup.Tag == null)
                return;
            foreach(DXMenuItem item in Menu.Items) {
                DXMenuCheckItem checkItem = item as DXMenuCheckItem;
                if(checkItem != null && Toolbox.SelectedGroup.Tag.Equals(checkItem.Tag)) {
                    checkItem.Checked = true;
                    return;
                }
            }
        }
        protected virtual void OnStencilClick(object sender, EventArgs e) {
            DXMenuItem item = sender as DXMenuItem;
            if(item == null)
                return;
            // A Tag that is not a StencilInfo reaches the core as null.
            OnStencilClickCore(item.Tag as StencilInfo);
        }
        protected virtual void OnStencilCheckedChanged(object sender, EventArgs e) {
            DXMenuCheckItem item = sender as DXMenuCheckItem;
            if(item == null)
                return;
            OnStencilCheckedChangedCore(item.Tag as StencilInfo, item.Checked);
        }
    }
}
