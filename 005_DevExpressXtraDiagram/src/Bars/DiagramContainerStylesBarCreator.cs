/*
 * Supplies the container-styles ribbon group: a localized group type, a creator derived from the
 * format-container creator, and an item builder. The creator reports the group type, returns the
 * builder and creates the group with the name rgContainerStylesGroup. The builder adds a container
 * styles gallery and a check item for showing the container header.
 */
using System;
using DevExpress.Diagram.Core.Localization;
using DevExpress.Diagram.Core.Themes;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Commands.Ribbon;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramContainerStylesRibbonPageGroup : DiagramRibbonPageGroup {
		public override string DefaultText { get { return DiagramControlLocalizer.GetString(DiagramControlStringId.DiagramContextTab_Format_ContainerStyles); } }
	}
	class DiagramContainerStylesBarCreator : DiagramFormatContainerBarCreator {
		public override Type SupportedRibbonPageGroupType { get { return typeof(DiagramContainerStylesRibbonPageGroup); } }
		public override CommandBasedBarItemBuilder CreateBarItemBuilder() {
			return new DiagramContainerStylesBarItemBuilder();
		}
		public override CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance() {
			return new DiagramContainerStylesRibbonPageGroup() { Name = "rgContainerStylesGroup" };
		}
	}
	class DiagramContainerStylesBarItemBuilder : DiagramCommandBasedBarItemBuilder {
		public override void PopulateItems(System.Collections.Generic.List<DevExpress.XtraBars.BarItem> MenuItems, BarCreationContextBase creationContext) {
			MenuItems.Add(new DiagramCommandContainerStylesBarGalleryItem() { Name = "bContainerStyles" });
			MenuItems.Add(new DiagramCommandShowContainerHeaderBarCheckItem() { Name = "bShowContainerHeader" });
			// The base items come after the gallery and the check item.
			base.PopulateItems(MenuItems, creationContext);
		}
	}
}
