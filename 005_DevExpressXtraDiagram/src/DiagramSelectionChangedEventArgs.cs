/*
 * Event data for a diagram selection change, with no fields of its own.
 */
namespace DevExpress.XtraDiagram {
    using System;

    public class DiagramSelectionChangedEventArgs : EventArgs {
        public DiagramSelectionChangedEventArgs() { }
    }
}
