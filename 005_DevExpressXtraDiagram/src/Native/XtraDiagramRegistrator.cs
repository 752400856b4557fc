/*
 * Registers the diagram item types the control supports (shapes, connectors, containers, lists,
 * stacks, collapsable containers and images) with the control's item type registrator.
 */
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram.Commands;
namespace DevExpress.XtraDiagram.Native {
    public class XtraDiagramRegistrator {
        internal static void RegisterDefaults() {
            DiagramControl.ItemTypeRegistrator.Register(
                typeof(DiagramShape),
                typeof(DiagramConnector),
                typeof(DiagramContainer),
                typeof(DiagramList),
                typeof(DiagramStack),
                typeof(CollapsableContainer),
                typeof(DiagramImage)
                );
        }
    }
}
