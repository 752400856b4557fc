// Stand-in for the rest of the diagram control's assembly (DevExpress.XtraDiagram), which no registry serves:
// the drag event bases and the mouse handler that 005's event args and extensions name.
using System;

namespace DevExpress.XtraDiagram
{
    public abstract class DiagramItemDragEventArgs : EventArgs
    {
    }

    /// <summary>Drag event args whose handler may take the default action over.</summary>
    public abstract class DiagramItemDragHandleEventArgs : DiagramItemDragEventArgs
    {
        public bool Handled { get; set; }
    }

    /// <summary>Turns the control's mouse input into the engine's.</summary>
    public class DiagramControlHandler
    {
        public DiagramControlHandler(DiagramControl diagram)
        {
            Diagram = diagram;
        }

        public DiagramControl Diagram { get; private set; }
    }
}
