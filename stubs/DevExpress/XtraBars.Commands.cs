// Stand-in for DevExpress.XtraBars.Commands (not served by any registry): bar items bound to a control's commands,
// and the creators and generator that put them on ribbon pages, which the diagram control's bars (005) build on.
// Plain: an item asks its control for its command, takes the command's state on the control's UpdateUI and runs
// the command on a click; the generator puts the creators' items into their ribbon pages and groups.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Commands
{
    /// <summary>A control that makes commands by id and tells when its commands' states may have changed.</summary>
    public interface ICommandAwareControl<TCommandId> where TCommandId : struct
    {
        Command CreateCommand(TCommandId id);
        event EventHandler BeforeDispose;
        event EventHandler UpdateUI;
    }

    public interface IControlCommandBarItem<TControl, TCommandId>
    {
        TControl Control { get; set; }
    }

    /// <summary>Items that return the same tag form one button group.</summary>
    public interface IBarButtonGroupMember
    {
        object ButtonGroupTag { get; }
    }

    public interface IBeginGroupSupport
    {
        bool BeginGroup { get; set; }
    }

    /// <summary>The link of a command bar item to its control: follows the control's UpdateUI and BeforeDispose.</summary>
    public sealed class ControlCommandBinding<TControl, TCommandId> where TControl : class, ICommandAwareControl<TCommandId> where TCommandId : struct
    {
        readonly Action controlChanged;
        readonly EventHandler updateUI;
        TControl control;

        public ControlCommandBinding(Action controlChanged, EventHandler updateUI)
        {
            this.controlChanged = controlChanged;
            this.updateUI = updateUI;
        }

        public TControl Control
        {
            get { return control; }
            set
            {
                if (ReferenceEquals(control, value))
                    return;
                if (control != null)
                {
                    control.BeforeDispose -= OnBeforeDispose;
                    control.UpdateUI -= updateUI;
                }
                control = value;
                if (control != null)
                {
                    control.BeforeDispose += OnBeforeDispose;
                    control.UpdateUI += updateUI;
                }
                controlChanged();
            }
        }

        void OnBeforeDispose(object sender, EventArgs e) { Control = null; }

        public Command CreateCommand(TCommandId id) { return control != null ? control.CreateCommand(id) : null; }

        /// <summary>Gives the state the command's values; without a command the item is disabled.</summary>
        public void UpdateState(BarItem item, Command command, ICommandUIState state)
        {
            if (command == null)
                item.Enabled = false;
            else
                command.UpdateUIState(state);
        }
    }

    /// <summary>A button that runs its control's command.</summary>
    public abstract class ControlCommandBarButtonItem<TControl, TCommandId> : BarButtonItem, IControlCommandBarItem<TControl, TCommandId>
        where TControl : class, ICommandAwareControl<TCommandId> where TCommandId : struct
    {
        readonly ControlCommandBinding<TControl, TCommandId> binding;

        protected ControlCommandBarButtonItem()
        {
            binding = new ControlCommandBinding<TControl, TCommandId>(OnControlChanged, OnControlUpdateUI);
            ItemClick += (s, e) => InvokeCommand();
        }

        protected abstract TCommandId CommandId { get; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TControl Control { get { return binding.Control; } set { binding.Control = value; } }

        protected virtual void OnControlChanged() { UpdateItemVisibility(); }
        protected virtual void OnControlUpdateUI(object sender, EventArgs e) { UpdateItemVisibility(); }
        protected virtual Command CreateCommand() { return binding.CreateCommand(CommandId); }
        protected virtual ICommandUIState CreateButtonItemUIState() { return new BarButtonItemUIState(this); }
        protected virtual void UpdateItemVisibility() { binding.UpdateState(this, CreateCommand(), CreateButtonItemUIState()); }

        protected virtual void InvokeCommand()
        {
            Command command = CreateCommand();
            if (command != null)
                command.Execute();
            UpdateItemVisibility();
        }
    }

    /// <summary>An editor item: its value is handed to the command as a value-based state.</summary>
    public abstract class ControlCommandBarEditItem<TControl, TCommandId, TValue> : BarEditItem, IControlCommandBarItem<TControl, TCommandId>
        where TControl : class, ICommandAwareControl<TCommandId> where TCommandId : struct
    {
        readonly ControlCommandBinding<TControl, TCommandId> binding;
        bool updating;

        protected ControlCommandBarEditItem()
        {
            binding = new ControlCommandBinding<TControl, TCommandId>(OnControlChanged, OnControlUpdateUI);
            Edit = CreateEdit();
            EditValueChanged += (s, e) => { if (!updating) InvokeCommand(); };
        }

        protected abstract TCommandId CommandId { get; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TControl Control { get { return binding.Control; } set { binding.Control = value; } }

        protected virtual bool ShouldSetControlFocusAfterInvokeCommand { get { return true; } }
        protected virtual RepositoryItem CreateEdit() { return null; }
        protected virtual void OnControlChanged() { UpdateItemCaption(); UpdateItemVisibility(); }
        protected virtual void OnControlUpdateUI(object sender, EventArgs e) { UpdateItemVisibility(); }
        protected virtual Command CreateCommand() { return binding.CreateCommand(CommandId); }
        protected virtual BarEditItemUIState<TValue> CreateBarEditItemUIState() { return new BarEditItemUIState<TValue>(this); }
        protected virtual ICommandUIState CreateCommandUIState(Command command) { return CreateBarEditItemUIState(); }
        protected virtual void UpdateItemSuperTip() { }

        /// <summary>Takes the command's state; the value shown changes without running the command.</summary>
        protected virtual void UpdateItemVisibility()
        {
            updating = true;
            try { binding.UpdateState(this, CreateCommand(), CreateBarEditItemUIState()); }
            finally { updating = false; }
        }
        protected virtual string GetDefaultSuperTipDescription() { return Description; }

        /// <summary>The caption is the command's menu caption.</summary>
        protected virtual void UpdateItemCaption()
        {
            Command command = CreateCommand();
            if (command != null && string.IsNullOrEmpty(Caption))
                Caption = command.MenuCaption;
            UpdateItemSuperTip();
        }

        protected virtual void InvokeCommand()
        {
            Command command = CreateCommand();
            if (command != null && command.CanExecute())
                command.ForceExecute(CreateCommandUIState(command));
            System.Windows.Forms.Control control = Control as System.Windows.Forms.Control;
            if (control != null && ShouldSetControlFocusAfterInvokeCommand)
                control.Focus();
        }
    }

    /// <summary>A gallery item of a ribbon whose checked item is handed to the command.</summary>
    public abstract class ControlCommandGalleryBarItem<TControl, TCommandId> : RibbonGalleryBarItem, IControlCommandBarItem<TControl, TCommandId>
        where TControl : class, ICommandAwareControl<TCommandId> where TCommandId : struct
    {
        readonly ControlCommandBinding<TControl, TCommandId> binding;

        protected ControlCommandGalleryBarItem()
        {
            binding = new ControlCommandBinding<TControl, TCommandId>(OnControlChanged, OnControlUpdateUI);
            GalleryItemClick += (s, e) => InvokeCommand();
        }

        protected abstract TCommandId CommandId { get; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TControl Control { get { return binding.Control; } set { binding.Control = value; } }

        protected virtual bool DropDownGalleryShowGroupCaption { get { return false; } }
        protected virtual void OnControlChanged() { UpdateItemVisibility(); }
        protected virtual void OnControlUpdateUI(object sender, EventArgs e) { UpdateItemVisibility(); }
        protected virtual Command CreateCommand() { return binding.CreateCommand(CommandId); }
        protected virtual ICommandUIState CreateGalleryItemUIState() { return new BarButtonItemUIState(this); }
        protected virtual void UpdateItemVisibility() { binding.UpdateState(this, CreateCommand(), CreateGalleryItemUIState()); }

        protected virtual void InvokeCommand()
        {
            Command command = CreateCommand();
            if (command != null)
                command.Execute();
        }

        protected void ForEachGalleryItems(Action<GalleryItem> action)
        {
            Gallery.GetAllItems().ForEach(action);
        }
    }

    /// <summary>A gallery of the application's skins; no skins are installed here, so it stays empty.</summary>
    public abstract class ControlCommandSkinGalleryBarItem<TControl, TCommandId> : ControlCommandGalleryBarItem<TControl, TCommandId>
        where TControl : class, ICommandAwareControl<TCommandId> where TCommandId : struct
    {
    }

    /// <summary>Fills a list with the items of one ribbon page group.</summary>
    public abstract class CommandBasedBarItemBuilder
    {
        public virtual void PopulateItems(List<BarItem> items, BarCreationContextBase creationContext) { }
    }

    /// <summary>What a builder is building for: the ribbon.</summary>
    public class BarCreationContextBase
    {
        public BarCreationContextBase(RibbonControl ribbon)
        {
            Ribbon = ribbon;
        }

        public RibbonControl Ribbon { get; private set; }
    }

    /// <summary>Says where a set of items goes (category, page, group) and makes what is missing of them.</summary>
    public abstract class ControlCommandBarCreator
    {
        public virtual Type SupportedRibbonPageCategoryType { get { return null; } }
        public virtual Type SupportedRibbonPageType { get { return null; } }
        public abstract Type SupportedRibbonPageGroupType { get; }
        public abstract CommandBasedBarItemBuilder CreateBarItemBuilder();
        public abstract CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance();
        public virtual RibbonPageCategory CreateRibbonPageCategoryInstance() { return null; }
        public virtual CommandBasedRibbonPage CreateRibbonPageInstance() { return null; }
    }

    /// <summary>Gives the bar items the control, and shows or hides the ribbon's categories on its UpdateUI.</summary>
    public abstract class ControlCommandBarControllerBase<TControl, TCommandId> : Component
        where TControl : class, ICommandAwareControl<TCommandId> where TCommandId : struct
    {
        TControl control;

        public List<BarItem> BarItems { get; } = new List<BarItem>();
        public RibbonControl Ribbon { get; set; }

        public TControl Control
        {
            get { return control; }
            set
            {
                if (control != null)
                    control.UpdateUI -= OnControlUpdateUI;
                control = value;
                if (control != null)
                    control.UpdateUI += OnControlUpdateUI;
                foreach (IControlCommandBarItem<TControl, TCommandId> item in BarItems.OfType<IControlCommandBarItem<TControl, TCommandId>>())
                    item.Control = value;
            }
        }

        /// <summary>Lets each category follow the control; the ribbon is laid out again when one is shown or hidden.</summary>
        void OnControlUpdateUI(object sender, EventArgs e)
        {
            if (Ribbon == null)
                return;
            bool changed = false;
            foreach (RibbonPageCategory category in Ribbon.PageCategories)
            {
                bool visible = category.Visible;
                UpdateRibbonPageCategory(category);
                changed |= visible != category.Visible;
            }
            if (changed)
                Ribbon.UpdateLayout();
        }

        protected virtual void UpdateRibbonPageCategory(RibbonPageCategory category) { }
    }
}

namespace DevExpress.XtraBars.Commands.Ribbon
{
    /// <summary>A ribbon page group whose caption is its default text.</summary>
    public class CommandBasedRibbonPageGroup : RibbonPageGroup
    {
        public CommandBasedRibbonPageGroup()
        {
            Text = DefaultText;
        }

        public virtual string DefaultText { get { return string.Empty; } }
    }

    public class CommandBasedRibbonPage : RibbonPage
    {
        public CommandBasedRibbonPage()
        {
            Text = DefaultText;
        }

        public virtual string DefaultText { get { return string.Empty; } }
    }
}

namespace DevExpress.XtraBars.Commands.Design
{
    public enum BarInsertMode { Add, Insert, After }
}

namespace DevExpress.XtraBars.Commands.Internal
{
    using DevExpress.XtraBars.Commands.Design;

    /// <summary>A command's state as a bar item shows it: enabled, visible, checked (pressed).</summary>
    public class BarButtonItemUIState : ICommandUIState
    {
        readonly BarItem item;

        public BarButtonItemUIState(BarItem item)
        {
            this.item = item;
        }

        public virtual bool Enabled { get { return item.Enabled; } set { item.Enabled = value; } }
        public virtual bool Visible { get { return item.Visibility != BarItemVisibility.Never; } set { item.Visibility = value ? BarItemVisibility.Always : BarItemVisibility.Never; } }
        public virtual object EditValue { get; set; }

        public virtual bool Checked
        {
            get { BarButtonItem button = item as BarButtonItem; return button != null && button.Down; }
            set { BarButtonItem button = item as BarButtonItem; if (button != null) button.Down = value; }
        }
    }

    /// <summary>A command's state as an editor item shows it: its value is the item's edit value.</summary>
    public class BarEditItemUIState<T> : BarButtonItemUIState, IValueBasedCommandUIState<T>
    {
        readonly BarEditItem item;

        public BarEditItemUIState(BarEditItem item) : base(item)
        {
            this.item = item;
        }

        public override object EditValue { get { return item.EditValue; } set { item.EditValue = value; } }
        public T Value { get { return item.EditValue is T ? (T)item.EditValue : default(T); } set { item.EditValue = value; } }
    }

    /// <summary>Builds an item's super tip: its title, description and shortcut.</summary>
    public static class SuperToolTipHelper
    {
        public static SuperToolTip CreateSuperToolTip(string title, string description, BarShortcut shortcut)
        {
            SuperToolTip tip = new SuperToolTip();
            tip.Items.Add(new ToolTipTitleItem { Text = title });
            tip.Items.Add(new ToolTipItem { Text = description });
            if (shortcut != null && shortcut.IsExist)
                tip.Items.Add(new ToolTipItem { Text = shortcut.ToString() });
            return tip;
        }

        public static bool SuperTipHasDefaultContent(SuperToolTip tip, string title, string description, BarShortcut shortcut)
        {
            if (tip == null)
                return false;
            SuperToolTip expected = CreateSuperToolTip(title, description, shortcut);
            return tip.Items.Select(i => i.Text ?? string.Empty).Where(t => t.Length > 0)
                .SequenceEqual(expected.Items.Select(i => i.Text ?? string.Empty).Where(t => t.Length > 0));
        }
    }

    /// <summary>Puts the items of bar creators onto the ribbon: each into its category, page and group.</summary>
    public class RunTimeBarsGenerator<TControl, TCommandId> where TControl : class, ICommandAwareControl<TCommandId> where TCommandId : struct
    {
        readonly RibbonControl ribbon;
        readonly ControlCommandBarControllerBase<TControl, TCommandId> controller;

        public RunTimeBarsGenerator(RibbonControl ribbon, ControlCommandBarControllerBase<TControl, TCommandId> controller)
        {
            this.ribbon = ribbon;
            this.controller = controller;
            controller.Ribbon = ribbon;
        }

        public void BeginAddNewBars() { ribbon.SuspendLayout(); }

        public void EndAddNewBars()
        {
            ribbon.UpdateLayout();
            ribbon.ResumeLayout();
        }

        public void AddNewBars(ControlCommandBarCreator[] creators, string barName, BarInsertMode insertMode)
        {
            foreach (ControlCommandBarCreator creator in creators)
                AddNewBar(creator, insertMode);
        }

        void AddNewBar(ControlCommandBarCreator creator, BarInsertMode insertMode)
        {
            List<BarItem> items = new List<BarItem>();
            creator.CreateBarItemBuilder().PopulateItems(items, new BarCreationContextBase(ribbon));
            RibbonPageGroup group = creator.SupportedRibbonPageType != null ? GetGroup(creator, GetPage(creator, insertMode)) : null;
            foreach (BarItem item in items)
            {
                ribbon.Items.Add(item);
                controller.BarItems.Add(item);
                IControlCommandBarItem<TControl, TCommandId> commandItem = item as IControlCommandBarItem<TControl, TCommandId>;
                if (commandItem != null)
                    commandItem.Control = controller.Control;
                if (group != null)
                    group.ItemLinks.Add(item);
            }
        }

        RibbonPage GetPage(ControlCommandBarCreator creator, BarInsertMode insertMode)
        {
            RibbonPageCategory category = null;
            if (creator.SupportedRibbonPageCategoryType != null)
            {
                category = ribbon.PageCategories.FirstOrDefault(c => c.GetType() == creator.SupportedRibbonPageCategoryType);
                if (category == null)
                    ribbon.PageCategories.Add(category = creator.CreateRibbonPageCategoryInstance());
            }
            IList<RibbonPage> pages = category != null ? (IList<RibbonPage>)category.Pages : ribbon.Pages;
            RibbonPage page = pages.FirstOrDefault(p => p.GetType() == creator.SupportedRibbonPageType);
            if (page == null)
            {
                page = creator.CreateRibbonPageInstance();
                if (insertMode == BarInsertMode.Insert)
                    pages.Insert(0, page);
                else
                    pages.Add(page);
            }
            return page;
        }

        static RibbonPageGroup GetGroup(ControlCommandBarCreator creator, RibbonPage page)
        {
            RibbonPageGroup group = page.Groups.FirstOrDefault(g => g.GetType() == creator.SupportedRibbonPageGroupType);
            if (group == null)
                page.Groups.Add(group = creator.CreateRibbonPageGroupInstance());
            return group;
        }
    }
}
