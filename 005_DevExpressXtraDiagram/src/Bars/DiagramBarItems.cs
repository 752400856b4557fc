/*
 * Declares ribbon and toolbar items that are bound to diagram commands through DiagramCommandId.
 * Each clipboard button picks its command id, a ribbon size, images from embedded resources and a
 * Ctrl shortcut. The generic edit item base fills in a default description from its command and
 * lets the designer serialize only a description that differs from that default. It also removes
 * empty rows from super tips. The font family editor builds on that base, adding a font picker and
 * a default width.
 */
namespace DevExpress.XtraDiagram.Bars {
	using DevExpress.Skins;
	using DevExpress.Utils;
	using DevExpress.Utils.Commands;
	using DevExpress.XtraBars.Commands;
	using DevExpress.XtraBars.Ribbon;
	using DevExpress.XtraDiagram.Utils;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraPrinting;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
	/// <summary>
	/// Paste is the only clipboard button drawn large in the ribbon, and the only one that supplies
	/// a 32x32 image. Cut and Copy use SmallWithText and a single 16x16 image.
	/// </summary>
	public class DiagramCommandPasteBarButtonItem : DiagramCommandBarButtonItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.Paste; } }
		bool allowInit = true;
		string imagePath = "DevExpress.Diagram.Core.Images.Menu.Paste_16x16.png";
		string imagePathLarge = "DevExpress.Diagram.Core.Images.Menu.Paste_32x32.png";
		public DiagramCommandPasteBarButtonItem() {
			if(allowInit) {
				RibbonStyle = RibbonItemStyles.Large;
			}
		}
		protected override Image LoadDefaultImage() {
			return ImageUtils.LoadImage(imagePath, false);
		}
		protected override Image LoadDefaultLargeImage() {
			return ImageUtils.LoadImage(imagePathLarge, false);
		}
		protected override Keys GetDefaultShortcutKeys() {
			return Keys.Control | Keys.V;
		}
		protected override bool ShouldAssignItemShortcut { get { return true; } }
	}
	public class DiagramCommandCutBarButtonItem : DiagramCommandBarButtonItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.Cut; } }
		bool allowInit = true;
		string imagePath = "DevExpress.Diagram.Core.Images.Menu.Cut_16x16.png";
		public DiagramCommandCutBarButtonItem() {
			if(allowInit) {
				RibbonStyle = RibbonItemStyles.SmallWithText;
			}
		}
		protected override Image LoadDefaultImage() {
			return ImageUtils.LoadImage(imagePath, false);
		}
		protected override Keys GetDefaultShortcutKeys() {
			return Keys.Control | Keys.X;
		}
		protected override bool ShouldAssignItemShortcut { get { return true; } }
	}
	public class DiagramCommandCopyBarButtonItem : DiagramCommandBarButtonItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.Copy; } }
		bool allowInit = true;
		string imagePath = "DevExpress.Diagram.Core.Images.Menu.Copy_16x16.png";
		public DiagramCommandCopyBarButtonItem() {
			if(allowInit) {
				RibbonStyle = RibbonItemStyles.SmallWithText;
			}
		}
		protected override Image LoadDefaultImage() {
			return ImageUtils.LoadImage(imagePath, false);
		}
		protected override Keys GetDefaultShortcutKeys() {
			return Keys.Control | Keys.C;
		}
		protected override bool ShouldAssignItemShortcut { get { return true; } }
	}
	/// <summary>
	/// Base class for editor items bound to a diagram command, where T is the type of the edit
	/// value. Its constructor turns off glyph skinning for every such item.
	/// </summary>
	public abstract class DiagramCommandBarEditItem<T> : ControlCommandBarEditItem<DiagramControl, DiagramCommandId, T> {
		public DiagramCommandBarEditItem() : base() {
			AllowGlyphSkinning = DefaultBoolean.False;
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected virtual bool RemoveEmptySuperTipItems {
			get { return true; }
		}
		/// <summary>
		/// After the base builds the super tip, this collects the indices of items whose text is
		/// null or empty and then removes them. Each removal shifts later items down by one, so
		/// each index is reduced by the number of items already removed. For example, empty items
		/// at 1 and 3 are removed by RemoveAt(1) and then RemoveAt(2).
		/// </summary>
		protected override void UpdateItemSuperTip() {
			base.UpdateItemSuperTip();
			if(SuperTip != null && RemoveEmptySuperTipItems) {
				List<int> numberOfNotEmptyItems = new List<int>();
				for(int i = 0; i < SuperTip.Items.Count; i++) {
					if(string.IsNullOrEmpty(SuperTip.Items[i].Text)) {
						numberOfNotEmptyItems.Add(i);
					}
				}
				int count = 0;
				foreach(int i in numberOfNotEmptyItems) {
					SuperTip.Items.RemoveAt(i - count);
					count++;
				}
			}
		}
		/// <summary>
		/// Fills in the description first, so it is already set when the base caption update runs.
		/// </summary>
		protected override void UpdateItemCaption() {
			UpdateDescription();
			base.UpdateItemCaption();
		}
		/// <summary>
		/// Fills the description only when it is empty, so a value already set by user code or by
		/// the designer is kept.
		/// </summary>
		protected virtual void UpdateDescription() {
			if(string.IsNullOrEmpty(Description)) {
				Description = GetDefaultDescription();
			}
		}
		/// <summary>
		/// The designer writes Description only when it differs from the command's default, and
		/// ResetDescription restores that default.
		/// </summary>
		protected override bool ShouldSerializeDescription() {
			return Description != GetDefaultDescription();
		}
		protected override void ResetDescription() {
			Description = GetDefaultDescription();
		}
		/// <summary>
		/// Creates a command only to read its description. When CreateCommand returns null the
		/// default is the empty string, so UpdateDescription leaves Description empty.
		/// </summary>
		protected virtual string GetDefaultDescription() {
			Command command = CreateCommand();
			if(command == null) return string.Empty;
			return command.Description;
		}
		/// <summary>
		/// The super tip uses the same text as Description.
		/// </summary>
		protected override string GetDefaultSuperTipDescription() {
			return Description;
		}
	}
	/// <summary>
	/// Font family picker that joins the bgFontSizeAndFamily button group through
	/// IBarButtonGroupMember and starts out 130 wide.
	/// </summary>
	public class DiagramCommandFontFamilyBarEditItem : DiagramCommandBarEditItem<string>, IBarButtonGroupMember {
		private const int defaultWidth = 130;
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.FontFamily; } }
		object IBarButtonGroupMember.ButtonGroupTag { get { return ButtonGroupTagCore; } }
		private object ButtonGroupTagCore = GroupId.bgFontSizeAndFamilyGroupId;
		public DiagramCommandFontFamilyBarEditItem() : base() {
			Width = defaultWidth;
		}
		protected override RepositoryItem CreateEdit() {
			return new RepositoryItemFontEdit();
		}
		/// <summary>
		/// Overridden only to attach DefaultValue(130), which matches the constructor, so the
		/// designer does not serialize a width that has not changed.
		/// </summary>
		[DefaultValue(defaultWidth)]
		public override int Width {
			get { return base.Width; }
			set {
				base.Width = value;
			}
		}
	}
}
