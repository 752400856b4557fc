/*
 * Wraps a DevExpress gallery in a user control that shows caller-built items, lets one be checked
 * at a time, and reports or selects items by their Tag. A caller passes a filler to
 * InitializeGallery, usually building items with CreateItem; the items go into one group and are
 * indexed by Tag, so SetValue works only after that call, while GetValue reads the checked item's
 * Tag. WizardGalleryControl swaps in a custom gallery that creates a custom view info and painter,
 * and these create the group view info, item view info and item painter. Each of these looks up
 * reports-skin elements for caption colors and popup buttons, and falls back to the base
 * appearance when an element is missing.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Drawing;
using DevExpress.XtraBars.Ribbon.Gallery;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ViewInfo = DevExpress.XtraBars.Ribbon.ViewInfo;


namespace DevExpress.DataAccess.UI.Wizard {
	[ToolboxItem(false)]
	public partial class WizardGallery : DevExpress.XtraEditors.XtraUserControl {
		/// <summary>
		/// Maps each item's Tag to its item and is filled only by InitializeGallery. With duplicate
		/// tags, the last item enumerated wins. Tags must be non-null, since Dictionary throws on a
		/// null key both here and in SetValue.
		/// </summary>
		readonly Dictionary<object, GalleryItem> itemsRepository;
		GalleryItemGroup galleryItemGroup;
		public int ColumnCount {
			get { return wizardGalleryControl.Gallery.ColumnCount; }
			set { wizardGalleryControl.Gallery.ColumnCount = value; }
		}
		public Size ImageSize {
			get { return wizardGalleryControl.Gallery.ImageSize; }
			set { wizardGalleryControl.Gallery.ImageSize = value; }
		}
		public GalleryControlGallery Gallery { get { return wizardGalleryControl.Gallery; } }
		public event GalleryItemEventHandler ItemCheckedChanged { add { wizardGalleryControl.Gallery.ItemCheckedChanged += value; } remove { wizardGalleryControl.Gallery.ItemCheckedChanged -= value; } }
		public event GalleryItemClickEventHandler ItemDoubleClick { add { wizardGalleryControl.Gallery.ItemDoubleClick += value; } remove { wizardGalleryControl.Gallery.ItemDoubleClick -= value; } }
		public GalleryItemGroup GalleryItemGroup { get { return galleryItemGroup; } }
		public WizardGallery() {
			InitializeComponent();
			// The designer makes the gallery background transparent, so this control's BackColor
			// is what shows; re-applying it on every style change keeps it matched to the current
			// skin's form color, or to the system Control color when no skin is active.
			this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
			ApplyBackColor();
			itemsRepository = new Dictionary<object, GalleryItem>();
		}
		private void LookAndFeel_StyleChanged(object sender, EventArgs e) {
			ApplyBackColor();
		}
		private void ApplyBackColor() {
			BackColor = LookAndFeel.ActiveStyle == DevExpress.LookAndFeel.ActiveLookAndFeelStyle.Skin
				? DevExpress.Skins.CommonSkins.GetSkin(LookAndFeel)[DevExpress.Skins.CommonSkins.SkinForm].Color.GetBackColor()
				: Color.FromKnownColor(KnownColor.Control);
		}
		/// <summary>
		/// The designer sets SingleCheck mode, so the first checked item is normally the only one.
		/// When nothing is checked, including before InitializeGallery, the caller's defaultValue
		/// is returned.
		/// </summary>
		public object GetValue(object defaultValue) {
			var checkedItem = wizardGalleryControl.Gallery.GetCheckedItems().FirstOrDefault();
			if (null == checkedItem)
				return defaultValue;
			return checkedItem.Tag;
		}
		/// <summary>
		/// A value with no matching tag changes nothing, and any current check stays as it is.
		/// </summary>
		public void SetValue(object value) {
			GalleryItem item;
			if (itemsRepository.TryGetValue(value, out item))
				item.Checked = true;
		}
		/// <summary>
		/// Each call adds another group, but the index is rebuilt from all items in all groups, so
		/// tags from earlier calls stay reachable; the GalleryItemGroup property points only at the
		/// newest group.
		/// </summary>
		public void InitializeGallery(Action<IList<GalleryItem>> fillItems) {
			galleryItemGroup = new GalleryItemGroup();
			galleryItemGroup.CaptionAlignment = GalleryItemGroupCaptionAlignment.Left;
			IList<GalleryItem> items = new List<GalleryItem>();
			fillItems(items);
			galleryItemGroup.Items.AddRange(items.ToArray());
			wizardGalleryControl.Gallery.Groups.AddRange(new GalleryItemGroup[]{ this.galleryItemGroup });
			foreach(GalleryItem item in wizardGalleryControl.Gallery.GetAllItems()) {
				itemsRepository[item.Tag] = item;
			}
		}
		/// <summary>
		/// Only builds the item; it appears in the gallery only if the filler adds it to the list
		/// passed to InitializeGallery.
		/// </summary>
		public GalleryItem CreateItem(string text, Image image, object tag) {
			GalleryItem result = new GalleryItem {
				Caption = text,
				Image = image,
				Tag = tag,
			};
			return result;
		}
		public void SetSkinStyle(string skinName) {
			((DevExpress.XtraEditors.BaseControl)this.wizardGalleryControl).LookAndFeel.SetSkinStyle(skinName);
		}
	}
	[ToolboxItem(false)]
	public class WizardGalleryControl : GalleryControl {
		public WizardGalleryControl()
			: base() {
		}
		protected override GalleryControlGallery CreateGallery() {
			return new WizardGalleryControlGallery(this);
		}
	}
	public class WizardGalleryControlGallery : GalleryControlGallery {
		/// <summary>
		/// Re-exposes the base skin provider so the view info and painter classes below can look up
		/// reports-skin elements.
		/// </summary>
		protected internal DevExpress.Skins.ISkinProvider Provider { get { return base.Provider; } }
		public WizardGalleryControlGallery(GalleryControl galleryControl) : base(galleryControl) { }
		protected override ViewInfo.BaseGalleryViewInfo CreateViewInfo() {
			return new WizardGalleryControlGalleryViewInfo(this);
		}
		protected override GalleryControlPainter CreatePainter() {
			return new WizardGalleryPainter();
		}
	}
	public class WizardGalleryControlGalleryViewInfo : ViewInfo.GalleryControlGalleryViewInfo {
		public WizardGalleryControlGalleryViewInfo(GalleryControlGallery gallery)
			: base(gallery) {
		}
		/// <summary>
		/// When the reports skin defines a wizard caption element, captions start from black text
		/// with the base alignments, and the skin element is applied on top. Word wrap is read
		/// before Assign and written back to all four states so the base setting survives. The
		/// disabled color is cleared before the skin lookup, so if the skin supplies none, the
		/// check below falls back to the skin's GrayText.
		/// </summary>
		protected override RibbonGalleryAppearances CreateDefaultAppearance() {
			var appearance = base.CreateDefaultAppearance();
			var skin = DevExpress.Skins.ReportsSkins.GetSkin(Provider);
			var se = skin[DevExpress.Skins.ReportsSkins.SkinWizardGalleryItemCaption];
			if(se != null) {
				var ta = appearance.ItemCaptionAppearance.Normal.TextOptions;
				var wordWrap = ta.WordWrap;
				var caption = new DevExpress.Utils.AppearanceDefault(Color.Black, Color.Empty, ta.HAlignment, ta.VAlignment);
				se.Apply(caption);
				appearance.ItemCaptionAppearance.Assign(caption);
				appearance.ItemCaptionAppearance.Normal.TextOptions.WordWrap = wordWrap;
				appearance.ItemCaptionAppearance.Hovered.TextOptions.WordWrap = wordWrap;
				appearance.ItemCaptionAppearance.Pressed.TextOptions.WordWrap = wordWrap;
				appearance.ItemCaptionAppearance.Disabled.TextOptions.WordWrap = wordWrap;
				appearance.ItemCaptionAppearance.Hovered.ForeColor = se.GetForeColor(appearance.ItemCaptionAppearance.Hovered, ObjectState.Hot);
				appearance.ItemCaptionAppearance.Pressed.ForeColor = se.GetForeColor(appearance.ItemCaptionAppearance.Pressed, ObjectState.Pressed);
				appearance.ItemCaptionAppearance.Disabled.ForeColor = Color.Empty;
				appearance.ItemCaptionAppearance.Disabled.ForeColor = se.GetForeColor(appearance.ItemCaptionAppearance.Disabled, ObjectState.Disabled);
				if(appearance.ItemCaptionAppearance.Disabled.ForeColor.IsEmpty)
					appearance.ItemCaptionAppearance.Disabled.ForeColor = skin.GetSystemColor(SystemColors.GrayText);
			}
			return appearance;
		}
		/// <summary>
		/// Hands out the wizard group view info, which in turn creates the wizard item view info so
		/// selected captions use the skin color.
		/// </summary>
		protected override ViewInfo.GalleryItemGroupViewInfo CreateGroupInfo(ViewInfo.BaseGalleryViewInfo galleryInfo, GalleryItemGroup group) {
			return new WizardGalleryItemGroupViewInfo(galleryInfo, group);
		}
	}
	public class WizardGalleryItemGroupViewInfo : ViewInfo.GalleryItemGroupViewInfo {
		public WizardGalleryItemGroupViewInfo(ViewInfo.BaseGalleryViewInfo galleryInfo, GalleryItemGroup group)
			: base(galleryInfo, group) {
		}
		protected override ViewInfo.GalleryItemViewInfo CreateItemViewInfo(ViewInfo.GalleryItemGroupViewInfo groupInfo, GalleryItem item) {
			return new WizardGalleryItemViewInfo(groupInfo, item);
		}
	}
	public class WizardGalleryItemViewInfo : ViewInfo.GalleryItemViewInfo {
		protected override Color ItemCaptionSelectedForeColor {
			get {
				// The cast holds because this view info is only created through the wizard
				// gallery's factory chain; with no caption element, the base selected color is
				// used.
				var skin = DevExpress.Skins.ReportsSkins.GetSkin(((WizardGalleryControlGallery)Gallery).Provider);
				var se = skin[DevExpress.Skins.ReportsSkins.SkinWizardGalleryItemCaption];
				if(se == null)
					return base.ItemCaptionSelectedForeColor;
				return se.GetForeColor(ObjectState.Selected);
			}
		}
		public WizardGalleryItemViewInfo(ViewInfo.GalleryItemGroupViewInfo groupInfo, GalleryItem item)
			: base(groupInfo, item) {
		}
	}
	public class WizardGalleryPainter : GalleryControlGalleryPainter {
		protected override GalleryItemPainter CreateItemPainter() {
			return new WizardGalleryItemPainter();
		}
	}
	public class WizardGalleryItemPainter : GalleryControlGalleryItemPainter {
		/// <summary>
		/// With no base info there is nothing to draw, so null passes through. When a popup-button
		/// element exists, a new info uses the same bounds and copies direction, state and image
		/// index, so only the skin element differs; otherwise the base info is kept.
		/// </summary>
		public override DevExpress.Skins.SkinElementInfo GetButtonInfo(BaseGallery gallery, Rectangle bounds, ObjectState state) {
			var info = base.GetButtonInfo(gallery, bounds, state);
			if(info == null)
				return null;
			var skin = DevExpress.Skins.ReportsSkins.GetSkin(((WizardGalleryControlGallery)gallery).Provider);
			var se = skin[DevExpress.Skins.ReportsSkins.SkinWizardGalleryPopupButton];
			if(se != null) {
				var newInfo = new DevExpress.Skins.SkinElementInfo(se, bounds);
				newInfo.RightToLeft = info.RightToLeft;
				newInfo.State = info.State;
				newInfo.ImageIndex = info.ImageIndex;
				return newInfo;
			}
			return info;
		}
	}
}
