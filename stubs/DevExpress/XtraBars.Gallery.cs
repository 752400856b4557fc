// Stand-in for the gallery control of DevExpress.XtraBars.Ribbon (not served by any registry), which the data access
// wizard's gallery (006) derives from. Plain WinForms underneath: the control lays its gallery's items out as
// check buttons (picture above caption) in a FlowLayoutPanel; a button's check is the item's. The view infos,
// appearances and painters are the classes the wizard overrides; they hold what is set and paint nothing.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraEditors;

namespace DevExpress.Utils
{
    public enum Locations { Default, Left, Top, Right, Bottom }
}

namespace DevExpress.XtraBars.Ribbon.Gallery
{
    public enum CheckDrawMode { Default, Always, OnlyImage }

    public enum GalleryItemAlignment { Near, Center, Far }

    public enum ShowScrollBar { Auto, Show, Hide }
}

namespace DevExpress.XtraBars.Ribbon
{
    public partial class BaseGallery
    {
        /// <summary>Called when a group is put into or taken out of the gallery.</summary>
        protected virtual void OnGroupsChanged() { }
    }

    /// <summary>Appearances of a part in its states.</summary>
    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Disabled { get; } = new AppearanceObject();

        /// <summary>Takes the default's colours and alignment in every state.</summary>
        public void Assign(AppearanceDefault appearance)
        {
            foreach (AppearanceObject state in new[] { Normal, Hovered, Pressed, Disabled })
            {
                state.ForeColor = appearance.ForeColor;
                state.BackColor = appearance.BackColor;
                state.TextOptions.HAlignment = appearance.HAlignment;
                state.TextOptions.VAlignment = appearance.VAlignment;
            }
        }
    }

    public class RibbonGalleryAppearances
    {
        public StateAppearances ItemCaptionAppearance { get; } = new StateAppearances();
    }

    /// <summary>The gallery of a gallery control: its items shown by the control.</summary>
    public class GalleryControlGallery : BaseGallery
    {
        public GalleryControlGallery(GalleryControl galleryControl)
        {
            GalleryControl = galleryControl;
        }

        public GalleryControl GalleryControl { get; private set; }
        protected ISkinProvider Provider { get { return GalleryControl.LookAndFeel; } }
        /// <summary>
        /// These settings are only held: RefreshItems lays out plain check buttons without reading
        /// any of them, whereas in DevExpress they shape the gallery's layout, scrolling and
        /// painting.
        /// </summary>
        public bool AllowFilter { get; set; }
        public bool AllowMarqueeSelection { get; set; }
        public GallerySizeMode AutoSize { get; set; }
        public Color BackColor { get; set; }
        public ImageLayoutMode BackgroundImageLayout { get; set; }
        public CheckDrawMode CheckDrawMode { get; set; }
        public bool CheckSelectedItemViaKeyboard { get; set; }
        public HorzAlignment ContentHorzAlignment { get; set; }
        public int DistanceBetweenItems { get; set; }
        public int DistanceItemImageToText { get; set; }
        public bool DrawImageBackground { get; set; }
        public GalleryItemAlignment FirstItemVertAlignment { get; set; }
        public GalleryItemAlignment LastItemVertAlignment { get; set; }
        public Locations ItemImageLocation { get; set; }
        public SkinPaddingEdges ItemImagePadding { get; set; }
        public SkinPaddingEdges ItemTextPadding { get; set; }
        public ShowScrollBar ShowScrollBar { get; set; }
        public bool UseMaxImageSize { get; set; }

        protected virtual ViewInfo.BaseGalleryViewInfo CreateViewInfo() { return new ViewInfo.GalleryControlGalleryViewInfo(this); }
        protected virtual GalleryControlPainter CreatePainter() { return new GalleryControlGalleryPainter(); }
        /// <summary>
        /// Only a group put in or taken out rebuilds the buttons. An item added to a group that is
        /// already in the gallery shows up at the next rebuild, whereas a DevExpress gallery
        /// control updates for item changes too.
        /// </summary>
        protected override void OnGroupsChanged() { GalleryControl.RefreshItems(); }
    }

    /// <summary>Shows its gallery's items as check buttons, checked as the items are.</summary>
    public class GalleryControl : BaseControl, ISupportInitialize
    {
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        public GalleryControl()
        {
            Controls.Add(panel);
            Gallery = CreateGallery();
            Gallery.ItemCheckedChanged += (s, e) =>
            {
                foreach (CheckBox button in panel.Controls.OfType<CheckBox>().Where(b => b.Tag == e.Item))
                    button.Checked = e.Item.Checked;
            };
        }

        public GalleryControlGallery Gallery { get; private set; }
        public int DesignGalleryGroupIndex { get; set; }
        public int DesignGalleryItemIndex { get; set; }

        protected virtual GalleryControlGallery CreateGallery() { return new GalleryControlGallery(this); }

        /// <summary>
        /// BeginInit does nothing here, so changes made before EndInit are not held back; a
        /// DevExpress control defers its updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { RefreshItems(); }

        /// <summary>Lays out a check button for each item of the gallery.</summary>
        public void RefreshItems()
        {
            panel.Controls.Clear();
            foreach (GalleryItem item in Gallery.GetAllItems())
            {
                CheckBox button = new CheckBox
                {
                    Appearance = System.Windows.Forms.Appearance.Button, AutoSize = true, Tag = item, Text = item.Caption,
                    Image = item.Image, TextImageRelation = TextImageRelation.ImageAboveText, Checked = item.Checked
                };
                button.CheckedChanged += (s, e) => { if (button.Checked != item.Checked) Gallery.PerformItemClick(item); };
                button.MouseDown += (s, e) => { if (e.Clicks == 2) Gallery.PerformItemDoubleClick(item); };
                panel.Controls.Add(button);
            }
        }
    }

    /// <summary>The client area of a gallery control, as the designer adds it.</summary>
    public class GalleryControlClient : Control
    {
        public GalleryControl GalleryControl { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon.ViewInfo
{
    public class BaseGalleryViewInfo
    {
        public BaseGalleryViewInfo(BaseGallery gallery)
        {
            Gallery = gallery;
        }

        public BaseGallery Gallery { get; private set; }
    }

    public class GalleryControlGalleryViewInfo : BaseGalleryViewInfo
    {
        public GalleryControlGalleryViewInfo(GalleryControlGallery gallery) : base(gallery) { }

        protected ISkinProvider Provider { get { return ((GalleryControlGallery)Gallery).GalleryControl.LookAndFeel; } }
        protected virtual RibbonGalleryAppearances CreateDefaultAppearance() { return new RibbonGalleryAppearances(); }
        protected virtual GalleryItemGroupViewInfo CreateGroupInfo(BaseGalleryViewInfo galleryInfo, GalleryItemGroup group) { return new GalleryItemGroupViewInfo(galleryInfo, group); }
    }

    public class GalleryItemGroupViewInfo
    {
        public GalleryItemGroupViewInfo(BaseGalleryViewInfo galleryInfo, GalleryItemGroup group)
        {
            GalleryInfo = galleryInfo;
            Group = group;
        }

        public BaseGalleryViewInfo GalleryInfo { get; private set; }
        public GalleryItemGroup Group { get; private set; }
        protected virtual GalleryItemViewInfo CreateItemViewInfo(GalleryItemGroupViewInfo groupInfo, GalleryItem item) { return new GalleryItemViewInfo(groupInfo, item); }
    }

    public class GalleryItemViewInfo
    {
        public GalleryItemViewInfo(GalleryItemGroupViewInfo groupInfo, GalleryItem item)
        {
            GroupInfo = groupInfo;
            Item = item;
        }

        public GalleryItemGroupViewInfo GroupInfo { get; private set; }
        public GalleryItem Item { get; private set; }
        public BaseGallery Gallery { get { return GroupInfo.GalleryInfo.Gallery; } }
        protected virtual Color ItemCaptionSelectedForeColor { get { return SystemColors.HighlightText; } }
    }
}

namespace DevExpress.XtraBars.Ribbon.Drawing
{
    public class GalleryItemPainter
    {
    }

    public class GalleryControlGalleryItemPainter : GalleryItemPainter
    {
        /// <summary>The skin element a gallery's button is painted with.</summary>
        public virtual SkinElementInfo GetButtonInfo(BaseGallery gallery, Rectangle bounds, ObjectState state)
        {
            return new SkinElementInfo(Skin.Default["GalleryButton"], bounds) { State = state };
        }
    }

    public class GalleryControlPainter
    {
    }

    public class GalleryControlGalleryPainter : GalleryControlPainter
    {
        protected virtual GalleryItemPainter CreateItemPainter() { return new GalleryControlGalleryItemPainter(); }
    }
}
