// Stand-in for the rest of the diagram control's assembly (DevExpress.XtraDiagram), which no registry serves:
// the drag event bases and the mouse handler that 005's event args and extensions name.
using System;
using System.Collections.Generic;
using System.Linq;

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
        public void CaptureMouse() { Diagram.Capture = true; }
        public void ReleaseMouse() { Diagram.Capture = false; }
    }

    /// <summary>The diagram's selected items; with empty selection not allowed, a diagram with items keeps one selected.</summary>
    public class DiagramSelection
    {
        readonly DiagramControl diagram;
        readonly List<DiagramItem> items = new List<DiagramItem>();

        public DiagramSelection(DiagramControl diagram)
        {
            this.diagram = diagram;
        }

        public IList<DiagramItem> Items { get { return items; } }

        public void Select(IEnumerable<DiagramItem> selection)
        {
            items.Clear();
            items.AddRange(selection.Where(x => x.Diagram == diagram));
            ValidateSelection();
        }

        public void ValidateSelection()
        {
            items.RemoveAll(x => x.Diagram != diagram);
            if (items.Count == 0 && !diagram.OptionsBehavior.AllowEmptySelection && diagram.Items.Count > 0)
                items.Add(diagram.Items[0]);
        }
    }

    /// <summary>The control's commands; their bar items refresh their state when the commands are invalidated.</summary>
    public class DiagramCommands
    {
        public event EventHandler CommandsInvalidated;

        public void InvalidateCommands()
        {
            EventHandler handler = CommandsInvalidated;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
