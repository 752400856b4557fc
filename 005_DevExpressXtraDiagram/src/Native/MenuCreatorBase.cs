/*
 * Drives the building of a toolbox stencil menu and leaves the concrete menu and item types to
 * subclasses through abstract hooks. The constructor clears and fills the menu at once, so every
 * hook runs before a subclass constructor body does. In minimized mode the root gets a more-items
 * submenu of checkers, followed by one group item for each checked stencil; otherwise the root
 * lists the checkers directly. Items made through the Core factories are tracked so that Dispose
 * can hand them to RemoveItem.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.Diagram.Core;
using DevExpress.XtraToolbox;
using DevExpress.Diagram.Core.Localization;
namespace DevExpress.XtraDiagram.Native {
    internal abstract class MenuCreatorBase<TMenu, TMenuItem> : IDisposable {
        ToolboxController controller;
        bool isMinimized;
        TMenu menu;
        /// <summary>
        /// Holds every item made by the Core factory methods, including those nested in the
        /// more-items submenu.
        /// </summary>
        Collection<TMenuItem> items;
        protected abstract void AddItem(TMenuItem element);
        protected abstract void RemoveItem(TMenuItem element, bool dispose);
        protected abstract TMenuItem CreateMoreItemsItem();
        protected abstract TMenuItem CreateStencilCheckerElement(StencilInfo stencil);
        protected abstract TMenuItem CreateStencilElement(StencilInfo stencil);
        protected abstract void SetBeginGroup(TMenuItem element);
        protected abstract void AfterCreateMenu();
        public MenuCreatorBase(ToolboxController controller, TMenu menu, bool isMinimized) {
            this.controller = controller;
            this.menu = menu;
            this.isMinimized = isMinimized;
            items = new Collection<TMenuItem>();
            InitializeMenu();
        }
        protected virtual ToolboxController Controller { get { return controller; } }
        protected string MoreItemsItemCaption { get { return DiagramControlLocalizer.GetString(DiagramControlStringId.MenuMoreItems); } }
        protected TMenu Menu { get { return menu; } }
        protected IToolboxControl Toolbox { get { return controller.Toolbox; } }
        /// <summary>
        /// Decides both whether the more-items submenu is added and which stencil list fills the
        /// root.
        /// </summary>
        protected virtual bool CanCreateMoreItemsItem { get { return isMinimized; } }
        void InitializeMenu() {
            ClearMenu();
            CreateMenu();
        }
        protected virtual void ClearMenu() { }
        protected virtual void CreateMenu() {
            if(CanCreateMoreItemsItem)
                AddItem(CreateMoreItemsItemCore());
            // Example: when minimized, with visible stencils A, B, C and only B checked, the root
            // becomes the submenu (holding A, B, C) and then B. When not minimized, the root is A,
            // B, C as checkers.
            FillRoot(CanCreateMoreItemsItem ? GetGroups() : GetMoreItems());
            AfterCreateMenu();
        }
        /// <summary>
        /// In minimized mode the first element gets BeginGroup, which separates it from the
        /// submenu. AddItem runs first because a subclass may need the item to be in the menu
        /// already.
        /// </summary>
        void FillRoot(IEnumerable<TMenuItem> elements) {
            bool first = true;
            foreach(TMenuItem item in elements) {
                AddItem(item);
                if(first && CanCreateMoreItemsItem)
                    SetBeginGroup(item);
                first = false;
            }
        }
        public TMenuItem CreateMoreItemsItemCore() {
            TMenuItem item = CreateMoreItemsItem();
            items.Add(item);
            return item;
        }
        public TMenuItem CreateStencilElementCore(StencilInfo stencil) {
            TMenuItem item = CreateStencilElement(stencil);
            items.Add(item);
            return item;
        }
        public TMenuItem CreateStencilCheckerElementCore(StencilInfo stencil) {
            TMenuItem item = CreateStencilCheckerElement(stencil);
            items.Add(item);
            return item;
        }
        /// <summary>
        /// This is a lazy iterator. Each enumeration builds new items and adds them to the tracking
        /// collection again.
        /// </summary>
        protected IEnumerable<TMenuItem> GetMoreItems() {
            foreach (StencilInfo stencil in controller.ViewModel.Stencils) {
                if (stencil.MenuIsVisible)
                    yield return CreateStencilCheckerElementCore(stencil);
            }
        }
        protected IEnumerable<TMenuItem> GetGroups() {
            foreach (StencilInfo stencil in controller.ViewModel.CheckedStencils) {
                if (stencil.MenuIsVisible)
                    yield return CreateStencilElementCore(stencil);
            }
        }
        /// <summary>
        /// Every group whose Tag equals the stencil is assigned in turn, so with duplicates the
        /// last match stays selected.
        /// </summary>
        protected void OnStencilClickCore(StencilInfo stencil) {
            foreach (IToolboxGroup group in Toolbox.Groups) {
                if (group.Tag.Equals(stencil))
                    Toolbox.SelectedGroup = group;
            }
        }
        protected void OnStencilCheckedChangedCore(StencilInfo stencil, bool check) {
            stencil.IsChecked = check;
        }
        public void Dispose() {
            foreach (TMenuItem item in items)
                RemoveItem(item, true);
        }
    }
}
