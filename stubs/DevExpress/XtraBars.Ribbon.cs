// Stand-in for DevExpress.XtraBars.Ribbon and its galleries (not served by any registry): the ribbon the diagram
// control (005) fills with its command pages, and the gallery items its bar items and the wizard gallery (006) hold.
// Plain WinForms underneath: a ribbon is a TabControl with a tab a page, each tab a ToolStrip of its groups' items;
// galleries keep their groups and items and report checked items, with no rendering of their own.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public enum RibbonControlStyle { Default, Office2013 }

    public enum GalleryItemGroupCaptionAlignment { Left, Center, Stretch }

    public enum GallerySizeMode { None, Vertical, Both }

    /// <summary>A group of items on a ribbon page.</summary>
    public class RibbonPageGroup : Component
    {
        public RibbonPageGroup()
        {
            ItemLinks = new RibbonPageGroupItemLinkCollection();
        }

        public string Text { get; set; }
        public string Name { get; set; }
        public bool ShowCaptionButton { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPage Page { get; internal set; }
        public RibbonPageGroupItemLinkCollection ItemLinks { get; private set; }
    }

    public class RibbonPageGroupItemLinkCollection : Collection<BarItemLink>
    {
        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = new BarItemLink(item);
            Add(link);
            return link;
        }

        public BarItemLink Insert(int index, BarItem item)
        {
            BarItemLink link = new BarItemLink(item);
            Insert(index, link);
            return link;
        }
    }

    /// <summary>A page of the ribbon: its groups, shown on one tab.</summary>
    public class RibbonPage : Component
    {
        public RibbonPage()
        {
            Groups = new OwnedCollection<RibbonPageGroup>(g => g.Page = this, g => g.Page = null);
        }

        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public RibbonPageCategory Category { get; internal set; }
        public OwnedCollection<RibbonPageGroup> Groups { get; private set; }
    }

    /// <summary>A set of pages shown only in some contexts (for instance while an image is selected).</summary>
    public class RibbonPageCategory : Component
    {
        public RibbonPageCategory()
        {
            Pages = new OwnedCollection<RibbonPage>(p => p.Category = this, p => p.Category = null);
        }

        public string Text { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public OwnedCollection<RibbonPage> Pages { get; private set; }
    }

    /// <summary>A collection that tells its items when they are put in or taken out.</summary>
    public class OwnedCollection<T> : Collection<T>
    {
        readonly Action<T> attach, detach;

        public OwnedCollection(Action<T> attach, Action<T> detach)
        {
            this.attach = attach;
            this.detach = detach;
        }

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            attach(item);
        }

        protected override void RemoveItem(int index)
        {
            detach(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (T item in this)
                detach(item);
            base.ClearItems();
        }
    }

    /// <summary>The ribbon: pages of groups of items, shown as tabs of tool strips.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly Dictionary<RibbonPage, Tuple<TabPage, List<BarItemLink>>> pageTabs = new Dictionary<RibbonPage, Tuple<TabPage, List<BarItemLink>>>();

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 120;
            Controls.Add(tabs);
            Pages = new OwnedCollection<RibbonPage>(p => { }, p => { });
            PageCategories = new OwnedCollection<RibbonPageCategory>(c => { }, c => { });
            ExpandCollapseItem = new BarButtonItem { Name = "ExpandCollapseItem" };
        }

        public List<BarItem> Items { get; } = new List<BarItem>();
        public OwnedCollection<RibbonPage> Pages { get; private set; }
        public OwnedCollection<RibbonPageCategory> PageCategories { get; private set; }
        public BarButtonItem ExpandCollapseItem { get; private set; }
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public DefaultBoolean ShowFullScreenButton { get; set; }
        public bool AllowCustomization { get; set; }

        /// <summary>Every page: the ribbon's own and those of its categories.</summary>
        public IEnumerable<RibbonPage> AllPages
        {
            get { return Pages.Concat(PageCategories.SelectMany(c => c.Pages)); }
        }

        public void BeginInit() { }
        public void EndInit() { UpdateLayout(); }

        /// <summary>Shows a tab for each visible page (of a visible category), its groups' items on one tool strip; a page's
        /// tab is built again only when its items have changed.</summary>
        public void UpdateLayout()
        {
            // Changes to pages, groups or items do not call this on their own; a DevExpress ribbon
            // updates for such changes by itself.
            tabs.TabPages.Clear();
            foreach (RibbonPage page in AllPages.Where(p => p.Visible && (p.Category == null || p.Category.Visible)))
            {
                List<BarItemLink> links = page.Groups.Where(g => g.Visible).SelectMany(g => g.ItemLinks).ToList();
                Tuple<TabPage, List<BarItemLink>> tab;
                if (!pageTabs.TryGetValue(page, out tab) || !tab.Item2.SequenceEqual(links))
                {
                    if (tab != null)
                        tab.Item1.Dispose();
                    pageTabs[page] = tab = Tuple.Create(CreateTab(page), links);
                }
                tabs.TabPages.Add(tab.Item1);
            }
        }

        static TabPage CreateTab(RibbonPage page)
        {
            ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
            foreach (RibbonPageGroup group in page.Groups.Where(g => g.Visible))
            {
                // Groups are only parted by a separator; their Text and caption button are not
                // shown, whereas a DevExpress ribbon draws each group's caption under its items.
                if (strip.Items.Count > 0)
                    strip.Items.Add(new ToolStripSeparator());
                foreach (BarItemLink link in group.ItemLinks)
                    strip.Items.Add(link.Item.CreateLink(false));
            }
            TabPage tab = new TabPage(page.Text ?? page.Name);
            tab.Controls.Add(strip);
            return tab;
        }
    }

    /// <summary>A form with a ribbon on top.</summary>
    public class RibbonForm : XtraForm
    {
        /// <summary>
        /// Only held: setting it does not merge the ribbon into the form's caption as a DevExpress
        /// ribbon form does.
        /// </summary>
        public RibbonControl Ribbon { get; set; }
    }

    /// <summary>An item of a gallery: a picture and a caption, which may be checked.</summary>
    public class GalleryItem
    {
        bool isChecked;

        public string Caption { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public object Value { get; set; }
        public GalleryItemGroup Group { get; internal set; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                BaseGallery gallery = Group != null ? Group.Gallery : null;
                if (gallery != null)
                    gallery.OnItemCheckedChanged(this);
            }
        }

        protected virtual GalleryItem CreateItem() { return new GalleryItem(); }
    }

    public class GalleryItemGroup
    {
        public GalleryItemGroup()
        {
            Items = new OwnedCollection<GalleryItem>(i => i.Group = this, i => i.Group = null);
        }

        public string Caption { get; set; }
        public GalleryItemGroupCaptionAlignment CaptionAlignment { get; set; }
        public OwnedCollection<GalleryItem> Items { get; private set; }
        public BaseGallery Gallery { get; internal set; }
    }

    public class GalleryItemEventArgs : EventArgs
    {
        public GalleryItemEventArgs(BaseGallery gallery, GalleryItem item)
        {
            Gallery = gallery;
            Item = item;
        }

        public BaseGallery Gallery { get; private set; }
        public GalleryItem Item { get; private set; }
    }

    public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);

    public class GalleryItemClickEventArgs : GalleryItemEventArgs
    {
        public GalleryItemClickEventArgs(BaseGallery gallery, GalleryItem item) : base(gallery, item) { }
    }

    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class GalleryItemCustomDrawEventArgs : EventArgs
    {
        public GalleryItem Item { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void GalleryItemCustomDrawEventHandler(object sender, GalleryItemCustomDrawEventArgs e);

    public class InplaceGalleryEventArgs : EventArgs
    {
        public InplaceGalleryEventArgs(InDropDownGallery popupGallery)
        {
            PopupGallery = popupGallery;
        }

        public InDropDownGallery PopupGallery { get; private set; }
    }

    public delegate void InplaceGalleryEventHandler(object sender, InplaceGalleryEventArgs e);

    /// <summary>Groups of gallery items; checking an item as the check mode says.</summary>
    public partial class BaseGallery
    {
        public BaseGallery()
        {
            Groups = new OwnedCollection<GalleryItemGroup>(g => { g.Gallery = this; OnGroupsChanged(); }, g => { g.Gallery = null; OnGroupsChanged(); });
        }

        public OwnedCollection<GalleryItemGroup> Groups { get; private set; }
        /// <summary>
        /// These are only held: neither the ribbon's tool strips nor GalleryControl.RefreshItems
        /// read the group captions, column and row counts or image size, which lay out a DevExpress
        /// gallery.
        /// </summary>
        public ItemCheckMode ItemCheckMode { get; set; }
        public bool ShowGroupCaption { get; set; } = true;
        public bool ShowItemText { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Size ImageSize { get; set; }

        public event GalleryItemEventHandler ItemCheckedChanged;
        public event GalleryItemClickEventHandler ItemClick;
        public event GalleryItemClickEventHandler ItemDoubleClick;

        public List<GalleryItem> GetAllItems() { return Groups.SelectMany(g => g.Items).ToList(); }
        public List<GalleryItem> GetCheckedItems() { return GetAllItems().Where(i => i.Checked).ToList(); }

        /// <summary>Checks or unchecks an item; exclusive (or a single-check mode) unchecks the others.</summary>
        public void SetItemCheck(GalleryItem item, bool isChecked, bool exclusive)
        {
            if (item == null)
                return;
            if (isChecked && (exclusive || ItemCheckMode == ItemCheckMode.SingleCheck || ItemCheckMode == ItemCheckMode.SingleRadio))
                foreach (GalleryItem other in GetAllItems().Where(i => i != item))
                    other.Checked = false;
            item.Checked = isChecked;
        }

        internal void OnItemCheckedChanged(GalleryItem item)
        {
            ItemCheckedChanged?.Invoke(this, new GalleryItemEventArgs(this, item));
        }

        /// <summary>A click on an item: checks it as the check mode says, and raises ItemClick.</summary>
        public void PerformItemClick(GalleryItem item)
        {
            if (ItemCheckMode != ItemCheckMode.None)
                SetItemCheck(item, ItemCheckMode == ItemCheckMode.SingleRadio || !item.Checked, false);
            ItemClick?.Invoke(this, new GalleryItemClickEventArgs(this, item));
        }

        public void PerformItemDoubleClick(GalleryItem item)
        {
            ItemDoubleClick?.Invoke(this, new GalleryItemClickEventArgs(this, item));
        }
    }

    public class InRibbonGallery : BaseGallery
    {
    }

    public class InDropDownGallery : BaseGallery
    {
        public bool SynchWithInRibbonGallery { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    /// <summary>
    /// DevExpress also has single-check and single-radio modes that work within each group; this
    /// stub has only these four.
    /// </summary>
    public enum ItemCheckMode { None, SingleCheck, SingleRadio, Multiple }
}

namespace DevExpress.XtraBars
{
    using DevExpress.XtraBars.Ribbon;

    /// <summary>A bar item holding a gallery; its gallery's events are raised as the item's.</summary>
    public class RibbonGalleryBarItem : BarItem
    {
        public RibbonGalleryBarItem()
        {
            Gallery = new InRibbonGallery();
            Gallery.ItemCheckedChanged += (s, e) => GalleryItemCheckedChanged?.Invoke(this, e);
            Gallery.ItemClick += (s, e) => GalleryItemClick?.Invoke(this, e);
        }

        public InRibbonGallery Gallery { get; private set; }

        /// <summary>
        /// These two events are declared but never raised here; in DevExpress they are raised when
        /// an item image is painted and when the drop-down gallery is set up.
        /// </summary>
        public event GalleryItemCustomDrawEventHandler GalleryCustomDrawItemImage;
        public event InplaceGalleryEventHandler GalleryInitDropDownGallery;
        public event GalleryItemEventHandler GalleryItemCheckedChanged;
        public event GalleryItemClickEventHandler GalleryItemClick;
    }
}
