// Stand-in for more of DevExpress.XtraBars and DevExpress.Utils (not served by any registry): the bar items, links,
// shortcuts and super tips that the diagram control's bar items (005) build on. Plain: the items keep what is set
// on them; a check item toggles on a click, an edit item holds its value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public enum WordWrap { Default, Wrap, NoWrap }

    public partial class TextOptions
    {
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>A line of a super tip.</summary>
    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    public class ToolTipSeparatorItem : ToolTipItem
    {
    }

    /// <summary>A tooltip of several lines: a title, a description, a shortcut.</summary>
    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
        public DefaultBoolean AllowHtmlText { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    public enum MenuDrawMode { Default, SmallImagesText, LargeImagesText }

    public enum BarItemLinkAlignment { Default, Left, Right }

    public enum BarCheckStyles { Standard, Radio }

    /// <summary>The keys that run an item.</summary>
    public class BarShortcut
    {
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);

        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; private set; }
        public bool IsExist { get { return Key != Keys.None; } }
        public override string ToString() { return IsExist ? new KeysConverter().ConvertToString(Key) : string.Empty; }
    }

    /// <summary>An item as it stands in one menu, bar or ribbon group.</summary>
    public class BarItemLink
    {
        public BarItemLink(BarItem item)
        {
            Item = item;
            item.Links.Add(this);
        }

        public BarItem Item { get; private set; }
        public bool BeginGroup { get; set; }
    }

    public class BarCheckItemLink : BarItemLink
    {
        public BarCheckItemLink(BarCheckItem item) : base(item) { }
    }

    public partial class BarItem
    {
        private string description;
        private SuperToolTip superTip;

        public virtual string Description { get { return description; } set { description = value; } }
        public virtual SuperToolTip SuperTip { get { return superTip; } set { superTip = value; } }
        public BarShortcut ItemShortcut { get; set; } = BarShortcut.Empty;
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public Image LargeGlyph { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public DefaultBoolean AllowGlyphSkinning { get; set; }
        public virtual DefaultBoolean AllowHtmlText { get; set; }
        public BarItemAppearance ItemInMenuAppearance { get; } = new BarItemAppearance();
        public BarItemLinkAlignment Alignment { get; set; }
        public object Tag { get; set; }
        public BarManager Manager { get; set; }
        public List<BarItemLink> Links { get; } = new List<BarItemLink>();
        /// <summary>No layout is read from a designer here, so an item is never loading.</summary>
        protected bool IsLoading { get { return false; } }

        public void ResetRibbonStyle() { RibbonStyle = RibbonItemStyles.All; }
        public void ResetPaintStyle() { PaintStyle = default(BarItemPaintStyle); }
        public virtual void ResetSuperTip() { SuperTip = null; }
        protected virtual void ResetCaption() { Caption = null; }
        protected virtual void ResetDescription() { Description = null; }
        protected virtual bool ShouldSerializeCaption() { return !string.IsNullOrEmpty(Caption); }
        protected virtual bool ShouldSerializeDescription() { return !string.IsNullOrEmpty(Description); }

        /// <summary>Raises ItemClick as a click on one of the item's links does.</summary>
        public void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }
    }

    public partial class BarButtonItem
    {
        /// <summary>Whether the button shows pressed.</summary>
        public bool Down { get; set; }
        public MenuDrawMode MenuDrawMode { get; set; }
    }

    public class BarStaticItem : BarItem
    {
    }

    public class BarHeaderItem : BarItem
    {
    }

    /// <summary>An item with a check mark, toggled by a click; a radio-style item is only ever checked by one.</summary>
    public class BarCheckItem : BarItem
    {
        private bool isChecked;

        public BarCheckItem()
        {
            ItemClick += (s, e) =>
            {
                if (CheckStyle != BarCheckStyles.Radio || !Checked)
                    Checked = !Checked;
            };
        }

        public BarCheckStyles CheckStyle { get; set; }
        public int GroupIndex { get; set; }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
            }
        }

        public event ItemClickEventHandler CheckedChanged;
    }

    /// <summary>An item that shows an editor and holds its value.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;

        public RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; }
        public virtual int Width { get; set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;
    }

    public partial class BarSubItem
    {
        public BarSubItem() { }

        public BarSubItem(BarManager manager, string caption)
        {
            Manager = manager;
            Caption = caption;
        }

        public List<BarItemLink> ItemLinks { get; } = new List<BarItemLink>();

        public void AddItem(BarItem item)
        {
            ItemLinks.Add(new BarItemLink(item));
        }
    }

    public partial class PopupMenu
    {
        public PopupMenu()
        {
            menu.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
        }

        public BarManager Manager { get; set; }
        public List<BarItemLink> ItemLinks { get; } = new List<BarItemLink>();

        public event EventHandler CloseUp;

        /// <summary>Shows the menu at a point of the screen.</summary>
        public void ShowPopup(Point screenPoint)
        {
            menu.Show(screenPoint);
        }
    }
}
