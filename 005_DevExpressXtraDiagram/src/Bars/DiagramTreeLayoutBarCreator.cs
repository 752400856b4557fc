/*
 * Supplies the layout ribbon group on the Design tab. The creator derives from the design creator,
 * returns the builder and creates the group with the name rgLayoutGroup. The builder adds a single
 * re-layout drop-down ahead of the base items.
 */
using System;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraBars.Commands.Internal;

namespace DevExpress.XtraDiagram.Bars {
	class DiagramTreeLayoutBarCreator : DiagramDesignBarCreator {
		public override Type SupportedRibbonPageGroupType { get { return typeof(DiagramTreeLayoutRibbonPageGroup); } }
		public override CommandBasedBarItemBuilder CreateBarItemBuilder() {
			return new DiagramTreeLayoutBarItemBuilder();
		}
		public override CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance() {
			return new DiagramTreeLayoutRibbonPageGroup() { Name = "rgLayoutGroup" };
		}
	}
	class DiagramTreeLayoutBarItemBuilder : DiagramCommandBasedBarItemBuilder {
		public override void PopulateItems(System.Collections.Generic.List<DevExpress.XtraBars.BarItem> MenuItems, BarCreationContextBase creationContext) {
			MenuItems.Add(new DiagramCommandReLayoutBarDropDownItem() { Name = "bReLayout" });
			base.PopulateItems(MenuItems, creationContext);
		}
	}
}
