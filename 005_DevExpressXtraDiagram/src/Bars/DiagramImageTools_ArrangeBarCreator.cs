/*
 * Supplies the image-tools arrange ribbon group: a localized group type, a creator derived from
 * the format-image creator, and an item builder. The creator reports the group type, returns the
 * builder and creates the group with the name rgImageToolsArrangeGroup. The builder adds two split
 * buttons, bring-to-front and send-to-back, in that order, ahead of whatever the base builder
 * adds.
 */
using System;
using DevExpress.Diagram.Core.Localization;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraBars.Commands.Internal;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramImageTools_ArrangeRibbonPageGroup : DiagramRibbonPageGroup {
		public override string DefaultText { get { return DiagramControlLocalizer.GetString(DiagramControlStringId.DiagramContextTab_ImageTools_Arrange); } }
	}
	class DiagramImageTools_ArrangeBarCreator : DiagramFormatImageBarCreator {
		public override Type SupportedRibbonPageGroupType { get { return typeof(DiagramImageTools_ArrangeRibbonPageGroup); } }
		public override CommandBasedBarItemBuilder CreateBarItemBuilder() {
			return new DiagramImageTools_ArrangeBarItemBuilder();
		}
		public override CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance() {
			return new DiagramImageTools_ArrangeRibbonPageGroup() { Name = "rgImageToolsArrangeGroup" };
		}
	}
	class DiagramImageTools_ArrangeBarItemBuilder : DiagramCommandBasedBarItemBuilder {
		public override void PopulateItems(System.Collections.Generic.List<DevExpress.XtraBars.BarItem> MenuItems, BarCreationContextBase creationContext) {
			MenuItems.Add(new DiagramCommandImageToolsBringToFrontContainerBarSplitButtonItem() { Name = "bImageToolsBringToFrontContainer" });
			MenuItems.Add(new DiagramCommandImageToolsSendToBackContainerBarSplitButtonItem() { Name = "bImageToolsSendToBackContainer" });
			base.PopulateItems(MenuItems, creationContext);
		}
	}
}
