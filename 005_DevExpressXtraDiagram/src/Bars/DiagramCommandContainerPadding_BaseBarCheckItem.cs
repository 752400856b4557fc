/*
 * Defines check items for the container padding commands, in the same shape as the header padding
 * family. An abstract base supplies a fixed AddToRibbonPage value, and seven subclasses each map
 * to one ContainerPadding DiagramCommandId. Only the base carries state; the subclasses hold
 * nothing but their command id.
 */
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Utils;

namespace DevExpress.XtraDiagram.Bars {
	public abstract class DiagramCommandContainerPadding_BaseBarCheckItem : DiagramCommandBarCheckItem {
		/// <summary>
		/// The field is private and assigned nowhere but its initializer, so every item in this
		/// family reports false for AddToRibbonPage.
		/// </summary>
		bool addToRibbonPageCore = false;
		protected override bool AddToRibbonPage { get { return addToRibbonPageCore; } }
	}
	/// <summary>
	/// The suffix in each class name matches its enum member, from P0 up to P32. For example, the
	/// P24 item returns ContainerPadding_P24.
	/// </summary>
	public class DiagramCommandContainerPadding_P0BarCheckItem : DiagramCommandContainerPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerPadding_P0; } }
	}
	public class DiagramCommandContainerPadding_P4BarCheckItem : DiagramCommandContainerPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerPadding_P4; } }
	}
	public class DiagramCommandContainerPadding_P8BarCheckItem : DiagramCommandContainerPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerPadding_P8; } }
	}
	public class DiagramCommandContainerPadding_P12BarCheckItem : DiagramCommandContainerPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerPadding_P12; } }
	}
	public class DiagramCommandContainerPadding_P16BarCheckItem : DiagramCommandContainerPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerPadding_P16; } }
	}
	public class DiagramCommandContainerPadding_P24BarCheckItem : DiagramCommandContainerPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerPadding_P24; } }
	}
	public class DiagramCommandContainerPadding_P32BarCheckItem : DiagramCommandContainerPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerPadding_P32; } }
	}
}
