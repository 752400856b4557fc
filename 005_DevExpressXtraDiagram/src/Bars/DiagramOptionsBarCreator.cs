/*
 * Supplies the Options ribbon group on the Design tab: a localized group type, a creator derived
 * from the design creator, and an item builder. The creator reports the group type, returns the
 * builder and creates the group with the name rgOptionsGroup. The builder adds snap-to-items and
 * snap-to-grid check items ahead of the base items.
 */
using System;
using DevExpress.Diagram.Core.Localization;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraBars.Commands.Internal;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramOptionsRibbonPageGroup : DiagramRibbonPageGroup {
		public override string DefaultText { get { return DiagramControlLocalizer.GetString(DiagramControlStringId.DiagramRibbonPageGroup_Options); } }
	}
	class DiagramOptionsBarCreator : DiagramDesignBarCreator {
		public override Type SupportedRibbonPageGroupType { get { return typeof(DiagramOptionsRibbonPageGroup); } }
		public override CommandBasedBarItemBuilder CreateBarItemBuilder() {
			return new DiagramOptionsBarItemBuilder();
		}
		public override CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance() {
			return new DiagramOptionsRibbonPageGroup() { Name = "rgOptionsGroup" };
		}
	}
	class DiagramOptionsBarItemBuilder : DiagramCommandBasedBarItemBuilder {
		public override void PopulateItems(System.Collections.Generic.List<DevExpress.XtraBars.BarItem> MenuItems, BarCreationContextBase creationContext) {
			MenuItems.Add(new DiagramCommandSnapToItemsBarCheckItem() { Name = "bSnapToItems" });
			MenuItems.Add(new DiagramCommandSnapToGridBarCheckItem() { Name = "bSnapToGrid" });
			base.PopulateItems(MenuItems, creationContext);
		}
	}
}
