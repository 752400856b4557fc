/*
 * Supplies the container-size ribbon group: a localized group type, a creator and an item builder.
 * The creator derives from the format-container creator, reports the group type it supports,
 * returns the builder, and creates the group with the name rgContainerSizeGroup. The builder adds
 * container padding and header padding drop-downs.
 */
using System;
using DevExpress.Diagram.Core.Localization;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraBars.Commands.Internal;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramContainerSizeRibbonPageGroup : DiagramRibbonPageGroup {
		public override string DefaultText { get { return DiagramControlLocalizer.GetString(DiagramControlStringId.DiagramContextTab_ContainerTools_ContainerSize); } }
	}
	class DiagramContainerSizeBarCreator : DiagramFormatContainerBarCreator {
		public override Type SupportedRibbonPageGroupType { get { return typeof(DiagramContainerSizeRibbonPageGroup); } }
		public override CommandBasedBarItemBuilder CreateBarItemBuilder() {
			return new DiagramContainerSizeBarItemBuilder();
		}
		public override CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance() {
			return new DiagramContainerSizeRibbonPageGroup() { Name = "rgContainerSizeGroup" };
		}
	}
	class DiagramContainerSizeBarItemBuilder : DiagramCommandBasedBarItemBuilder {
		public override void PopulateItems(System.Collections.Generic.List<DevExpress.XtraBars.BarItem> MenuItems, BarCreationContextBase creationContext) {
			MenuItems.Add(new DiagramCommandContainerPaddingBarDropDownItem() { Name = "bContainerPadding" });
			MenuItems.Add(new DiagramCommandContainerHeaderPaddingBarDropDownItem() { Name = "bContainerHeaderPadding" });
			// The base call comes after this builder's own items, so anything the base adds
			// follows them.
			base.PopulateItems(MenuItems, creationContext);
		}
	}
}
