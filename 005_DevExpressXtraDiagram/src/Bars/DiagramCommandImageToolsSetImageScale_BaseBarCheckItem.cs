/*
 * Defines check items for the image tools set image scale commands. A shared abstract base pins
 * AddToRibbonPage, and seven concrete items differ only in the DiagramCommandId they return.
 * Supporting another scale step takes one more subclass that returns the matching enum member; it
 * inherits the base's ribbon setting unchanged.
 */
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Utils;

namespace DevExpress.XtraDiagram.Bars {
	public abstract class DiagramCommandImageToolsSetImageScale_BaseBarCheckItem : DiagramCommandBarCheckItem {
		/// <summary>
		/// The field is private, its initializer sets it to false, and nothing in this class
		/// changes it. AddToRibbonPage is therefore false for all seven scale items.
		/// </summary>
		bool addToRibbonPageCore = false;
		protected override bool AddToRibbonPage { get { return addToRibbonPageCore; } }
	}
	/// <summary>
	/// Each subclass overrides only CommandId, and the suffix after SetImageScale_ in the class
	/// name is the same as in the enum member. For example, the 0_25 item returns
	/// ImageToolsSetImageScale_0_25.
	/// </summary>
	public class DiagramCommandImageToolsSetImageScale_0_25BarCheckItem : DiagramCommandImageToolsSetImageScale_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ImageToolsSetImageScale_0_25; } }
	}
	public class DiagramCommandImageToolsSetImageScale_0_5BarCheckItem : DiagramCommandImageToolsSetImageScale_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ImageToolsSetImageScale_0_5; } }
	}
	public class DiagramCommandImageToolsSetImageScale_0_75BarCheckItem : DiagramCommandImageToolsSetImageScale_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ImageToolsSetImageScale_0_75; } }
	}
	public class DiagramCommandImageToolsSetImageScale_1BarCheckItem : DiagramCommandImageToolsSetImageScale_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ImageToolsSetImageScale_1; } }
	}
	public class DiagramCommandImageToolsSetImageScale_1_5BarCheckItem : DiagramCommandImageToolsSetImageScale_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ImageToolsSetImageScale_1_5; } }
	}
	public class DiagramCommandImageToolsSetImageScale_2BarCheckItem : DiagramCommandImageToolsSetImageScale_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ImageToolsSetImageScale_2; } }
	}
	/// <summary>
	/// The last item in the family returns ImageToolsSetImageScale_4, following the same suffix
	/// rule as the items above it.
	/// </summary>
	public class DiagramCommandImageToolsSetImageScale_4BarCheckItem : DiagramCommandImageToolsSetImageScale_BaseBarCheckItem {
		protected override DiagramCommandId CommandId { get { return DiagramCommandId.ImageToolsSetImageScale_4; } }
	}
}
