/*
 * Defines check items for the container header padding commands. An abstract base fixes
 * AddToRibbonPage for the whole family, and seven concrete items differ only in the
 * DiagramCommandId each returns. A new padding step needs one more subclass that overrides
 * CommandId. It then gets the same ribbon setting from the base without further code.
 */
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Utils;

namespace DevExpress.XtraDiagram.Bars {
	public abstract class DiagramCommandContainerHeaderPadding_BaseBarCheckItem : DiagramCommandBarCheckItem {
		/// <summary>
		/// This field is private and set only by its initializer, and this class never assigns it
		/// again. AddToRibbonPage therefore returns false for every subclass below.
		/// </summary>
		bool addToRibbonPageCore = false;
		protected override bool AddToRibbonPage { get { return addToRibbonPageCore; } }
	}
	/// <summary>
	/// Each subclass overrides only CommandId, and the suffix of its class name matches the enum
	/// member it returns. For example, the P12 item returns ContainerHeaderPadding_P12.
	/// </summary>
	public class DiagramCommandContainerHeaderPadding_P0BarCheckItem : DiagramCommandContainerHeaderPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerHeaderPadding_P0; } }
	}
	public class DiagramCommandContainerHeaderPadding_P4BarCheckItem : DiagramCommandContainerHeaderPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerHeaderPadding_P4; } }
	}
	public class DiagramCommandContainerHeaderPadding_P8BarCheckItem : DiagramCommandContainerHeaderPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerHeaderPadding_P8; } }
	}
	public class DiagramCommandContainerHeaderPadding_P12BarCheckItem : DiagramCommandContainerHeaderPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerHeaderPadding_P12; } }
	}
	public class DiagramCommandContainerHeaderPadding_P16BarCheckItem : DiagramCommandContainerHeaderPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerHeaderPadding_P16; } }
	}
	public class DiagramCommandContainerHeaderPadding_P24BarCheckItem : DiagramCommandContainerHeaderPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerHeaderPadding_P24; } }
	}
	public class DiagramCommandContainerHeaderPadding_P32BarCheckItem : DiagramCommandContainerHeaderPadding_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ContainerHeaderPadding_P32; } }
	}
}
