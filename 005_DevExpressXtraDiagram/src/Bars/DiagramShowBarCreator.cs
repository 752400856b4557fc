/*
 * Supplies the Show ribbon group on the View tab: a localized group type, a creator derived from
 * the view creator, and an item builder. The creator reports the group type, returns the builder
 * and creates the group with the name rgShowGroup. The builder adds check items for rulers, grid
 * and page breaks, then a panes drop-down.
 */
using System;
using DevExpress.Diagram.Core.Localization;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraBars.Commands.Internal;

namespace DevExpress.XtraDiagram.Bars {
	public class DiagramShowRibbonPageGroup : DiagramRibbonPageGroup {
		public override string DefaultText { get { return DiagramControlLocalizer.GetString(DiagramControlStringId.DiagramRibbonPageGroup_Show); } }
	}
	class DiagramShowBarCreator : DiagramViewBarCreator {
		public override Type SupportedRibbonPageGroupType { get { return typeof(DiagramShowRibbonPageGroup); } }
		public override CommandBasedBarItemBuilder CreateBarItemBuilder() {
			return new DiagramShowBarItemBuilder();
		}
		public override CommandBasedRibbonPageGroup CreateRibbonPageGroupInstance() {
			return new DiagramShowRibbonPageGroup() { Name = "rgShowGroup" };
		}
	}
	class DiagramShowBarItemBuilder : DiagramCommandBasedBarItemBuilder {
		public override void PopulateItems(System.Collections.Generic.List<DevExpress.XtraBars.BarItem> MenuItems, BarCreationContextBase creationContext) {
			MenuItems.Add(new DiagramCommandShowRulersBarCheckItem() { Name = "bShowRuler" });
			MenuItems.Add(new DiagramCommandShowGridBarCheckItem() { Name = "bShowGrid" });
			MenuItems.Add(new DiagramCommandShowPageBreaksBarCheckItem() { Name = "bShowPageBreaks" });
			MenuItems.Add(new DiagramCommandPanesBarDropDownItem() { Name = "bPanes" });
			// The base items follow the four Show items.
			base.PopulateItems(MenuItems, creationContext);
		}
	}
}
