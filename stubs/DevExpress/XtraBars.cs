// Stand-in for DevExpress.XtraBars (not served by any registry): a bar is a ToolStrip put into its dock
// control when the BarManager ends its initialisation, each linked item a button of it that raises ItemClick;
// a PopupMenu is a ContextMenuStrip of its items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Standalone }

    public enum BarItemVisibility { Always, Never }

    public enum BarItemPaintStyle { CaptionGlyph }

    public enum BarLinkUserDefines { PaintStyle }

    public enum BarButtonStyle { Default, DropDown }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// These two are only stored in this stub; DevExpress uses them to offer the toolbars popup
        /// menu and to set the dock window tab font.
        /// </summary>
        public bool AllowShowToolbarsPopup { get; set; }
        public Font DockWindowTabFont { get; set; }

        public void BeginInit() { }

        /// <summary>Puts each bar into its standalone dock control, else into the top one.</summary>
        public void EndInit()
        {
            foreach (Bar bar in Bars)
            {
                BarDockControl host = bar.StandaloneBarDockControl ?? DockControls.FirstOrDefault(d => d.Dock == DockStyle.Top);
                if (host != null) bar.Show(host);
            }
        }
    }

    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    public class StandaloneBarDockControl : BarDockControl
    {
        public StandaloneBarDockControl()
        {
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, BarItemPaintStyle paintStyle)
        {
            // The user-define flag and paint style arguments are ignored here, whereas DevExpress
            // keeps them on the link and draws it with that paint style.
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class OptionsBar
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public int Offset { get; set; }
        public OptionsBar OptionsBar { get; } = new OptionsBar();
        public StandaloneBarDockControl StandaloneBarDockControl { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        internal void Show(BarDockControl host)
        {
            ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = System.Windows.Forms.DockStyle.Top, Font = host.Font };
            foreach (LinkPersistInfo link in LinksPersistInfo)
                strip.Items.Add(link.Item.CreateLink(false));
            host.Controls.Add(strip);
            host.Height = strip.Height;
        }
    }

    public class BarItemImageOptions
    {
        public Image Image { get; set; }
    }

    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    /// <summary>A command; each of its links on a bar or in a menu is a ToolStripItem that raises ItemClick.</summary>
    public partial class BarItem : Component
    {
        private readonly List<ToolStripItem> links = new List<ToolStripItem>();
        private string caption;
        private BarItemVisibility visibility;
        private bool enabled = true;

        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();

        public virtual string Caption
        {
            get { return caption; }
            set { caption = value; links.ForEach(l => l.Text = value); }
        }

        public BarItemVisibility Visibility
        {
            get { return visibility; }
            set { visibility = value; links.ForEach(l => l.Available = value != BarItemVisibility.Never); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; links.ForEach(l => l.Enabled = value); }
        }

        public event ItemClickEventHandler ItemClick;

        internal ToolStripItem CreateLink(bool inMenu)
        {
            // The drop-down is chosen by DropDownControl alone; ButtonStyle and ActAsDropDown are
            // never read, whereas DevExpress gives a button a drop-down part only when its
            // ButtonStyle is DropDown.
            PopupMenu popup = (this as BarButtonItem)?.DropDownControl;
            ToolStripItem link = inMenu ? (ToolStripItem)new ToolStripMenuItem()
                : popup != null ? new ToolStripDropDownButton { DropDown = popup.Menu } : (ToolStripItem)new ToolStripButton();
            if (!inMenu)
            {
                link.TextImageRelation = TextImageRelation.ImageAboveText;
                link.ImageScaling = ToolStripItemImageScaling.None;
            }
            link.Text = Caption;
            link.Image = ImageOptions.Image;
            link.Font = ItemAppearance.Normal.Font ?? link.Font;
            link.Available = Visibility != BarItemVisibility.Never;
            link.Enabled = Enabled;
            link.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
            links.Add(link);
            return link;
        }
    }

    /// <summary>A button; with ButtonStyle DropDown and a DropDownControl its link drops down that popup menu.</summary>
    public partial class BarButtonItem : BarItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
        public bool ActAsDropDown { get; set; }
        public PopupMenu DropDownControl { get; set; }
    }

    public class BarLargeButtonItem : BarButtonItem
    {
    }

    public partial class BarSubItem : BarItem
    {
    }

    public class SkinBarSubItem : BarSubItem
    {
    }

    public partial class PopupMenu : Component
    {
        private readonly ContextMenuStrip menu = new ContextMenuStrip();

        internal ContextMenuStrip Menu
        {
            get { return menu; }
        }

        public void AddItem(BarItem item)
        {
            menu.Items.Add(item.CreateLink(true));
            ItemLinks.Add(new BarItemLink(item));
        }
    }
}
