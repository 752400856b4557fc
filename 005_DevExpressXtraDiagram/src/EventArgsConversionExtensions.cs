/*
 * Converts between the core diagram types and the WinForms diagram types. Going to the core side
 * (item, connector, item sequence) returns the argument itself as an interface, so no new object
 * is built. Going to the platform side is a hard downcast, which throws InvalidCastException when
 * an object is not the WinForms type. The icon conversions cast between the two enums, so they
 * depend on both enums using the same numeric values.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram.Utils;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram
{
	static class EventArgsConversionExtensions
	{
		public static MessageBoxIcon ToPlatformIcon(this MessageBoxImageKind icon)
		{
			return (MessageBoxIcon)icon;
		}
		public static MessageBoxImageKind ToCoreIcon(this MessageBoxIcon icon)
		{
			return (MessageBoxImageKind)icon;
		}
		public static DiagramItem ToPlatformItem(this IDiagramItem item)
		{
			return (DiagramItem)item;
		}
		public static DiagramConnector ToPlatformConnector(this IDiagramConnector item)
		{
			return (DiagramConnector)item;
		}
		public static ReadOnlyCollection<DiagramItem> ToPlatformItems(this IEnumerable<IDiagramItem> items)
		{
			// Makes an eager copy: Cast plus ToArray reads the source once, so later changes to
			// the source are not seen. Any element that is not a DiagramItem throws.
			return new ReadOnlyCollection<DiagramItem>(items.Cast<DiagramItem>().ToArray());
		}
		public static IList<DiagramItem> ToPlatformItemsList(this IList<IDiagramItem> items)
		{
			// Hands the source list to SimpleBridgeList together with the downcast and upcast
			// methods of this class, one for each direction.
			return new DevExpress.Utils.SimpleBridgeList<DiagramItem, IDiagramItem>(items, ToPlatformItem, ToCoreItem);
		}
		public static IDiagramItem ToCoreItem(this DiagramItem item)
		{
			return item;
		}
		public static IDiagramConnector ToCoreConnector(this DiagramConnector item)
		{
			return item;
		}
		public static IEnumerable<IDiagramItem> ToCoreItems(this IEnumerable<DiagramItem> items)
		{
			return items;
		}
	}
}
