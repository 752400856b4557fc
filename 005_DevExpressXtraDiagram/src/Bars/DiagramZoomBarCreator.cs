/*
 * Supplies the Zoom ribbon group on the View tab: a localized group type, a creator derived from
 * the view creator, and an item builder. The creator reports the group type, returns the builder
 * and creates the group with the name rgZoomGroup. The builder adds fit-to-page and fit-to-width
 * buttons ahead of the base items.
 */
using System;
using DevExpress.Diagram.Core.Localization;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraBars.Commands.Internal;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramZoomRibbonPageGroup : DiagramRibbonPageGroup {
		public override string DefaultText { get { return DiagramControlLocalizer.GetString(DiagramControlStringId.DiagramRibbonPageGroup_Zoom); } }
	}
	class DiagramZoomBarCreator : DiagramViewBarCreator {
		public override Type SupportedRibbonPageGroupType { get { return typeof(DiagramZoomRibbonPageGroup); } }
		public override CommandBasedBarItemBuilder CreateBarItemBuilder() {
			return new DiagramZoomBarItemBuilder();
		}
		public override CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance() {
			return new DiagramZoomRibbonPageGroup() { Name = "rgZoomGroup" };
		}
	}
	class DiagramZoomBarItemBuilder : DiagramCommandBasedBarItemBuilder {
		public override void PopulateItems(System.Collections.Generic.List<DevExpress.XtraBars.BarItem> MenuItems, BarCreationContextBase creationContext) {
			MenuItems.Add(new DiagramCommandFitToPageBarButtonItem() { Name = "bFitToWindow" });
			MenuItems.Add(new DiagramCommandFitToWidthBarButtonItem() { Name = "bFitToWidth" });
			base.PopulateItems(MenuItems, creationContext);
		}
	}
}
