/*
 * Supplies the image-tools picture ribbon group: a localized group type, a creator derived from
 * the format-image creator, and an item builder. The creator reports the group type, returns the
 * builder and creates the group with the name rgImageToolsImagePictureGroup. The builder adds five
 * items in order: rotate, stretch mode and image scale drop-downs, then buttons that reset
 * selected images to their original size and load an image.
 */
using System;
using DevExpress.Diagram.Core.Localization;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraBars.Commands.Internal;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramImageTools_PictureRibbonPageGroup : DiagramRibbonPageGroup {
		public override string DefaultText { get { return DiagramControlLocalizer.GetString(DiagramControlStringId.DiagramContextTab_ImageTools_Picture); } }
	}
	class DiagramImageTools_PictureBarCreator : DiagramFormatImageBarCreator {
		public override Type SupportedRibbonPageGroupType { get { return typeof(DiagramImageTools_PictureRibbonPageGroup); } }
		public override CommandBasedBarItemBuilder CreateBarItemBuilder() {
			return new DiagramImageTools_PictureBarItemBuilder();
		}
		public override CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance() {
			return new DiagramImageTools_PictureRibbonPageGroup() { Name = "rgImageToolsImagePictureGroup" };
		}
	}
	class DiagramImageTools_PictureBarItemBuilder : DiagramCommandBasedBarItemBuilder {
		public override void PopulateItems(System.Collections.Generic.List<DevExpress.XtraBars.BarItem> MenuItems, BarCreationContextBase creationContext) {
			MenuItems.Add(new DiagramCommandImageToolsRotateBarDropDownItem() { Name = "bImageToolsRotate" });
			MenuItems.Add(new DiagramCommandImageToolsStretchModeBarDropDownItem() { Name = "bImageToolsStretchMode" });
			MenuItems.Add(new DiagramCommandImageToolsSetImageScaleBarDropDownItem() { Name = "bImageToolsSetImageScale" });
			MenuItems.Add(new DiagramCommandResetSelectedImagesBarButtonItem() { Name = "bImageToolsResetToOriginalSize" });
			MenuItems.Add(new DiagramCommandLoadImageBarButtonItem() { Name = "bImageToolsLoadImage" });
			// The base items are appended after all five picture items.
			base.PopulateItems(MenuItems, creationContext);
		}
	}
}
