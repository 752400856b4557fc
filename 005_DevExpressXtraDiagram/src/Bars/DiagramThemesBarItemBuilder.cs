/*
 * Item builder that adds a single themes gallery item, named bThemes, before whatever the base
 * builder adds.
 */
using DevExpress.Diagram.Core.Localization;
using DevExpress.Diagram.Core.Themes;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Commands.Ribbon;

namespace DevExpress.XtraDiagram.Bars {
	class DiagramThemesBarItemBuilder : DiagramCommandBasedBarItemBuilder {
		public override void PopulateItems(System.Collections.Generic.List<DevExpress.XtraBars.BarItem> MenuItems, BarCreationContextBase creationContext) {
			MenuItems.Add(new DiagramCommandThemesBarGalleryItem() { Name = "bThemes" });
			base.PopulateItems(MenuItems, creationContext);
		}
	}
}
