/*
 * Shows a DevExpress diagram filling a window, with a rectangle and an ellipse joined by a
 * connector that CreateDiagram builds and returns for Main or other callers to host.
 */
using System;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram;

namespace DiagramExample
{
    /// <summary>The diagram control in a form: two shapes joined by a connector.</summary>
    public static class Program
    {
        public static DiagramControl CreateDiagram()
        {
            DiagramControl diagram = new DiagramControl { Dock = DockStyle.Fill };
            DiagramShape gate = new DiagramShape(BasicShapes.Rectangle, 40, 60, 160, 80, "Gate");
            DiagramShape booth = new DiagramShape(BasicShapes.Ellipse, 320, 220, 160, 80, "Booth");
            diagram.Items.Add(gate);
            diagram.Items.Add(booth);
            diagram.Items.Add(new DiagramConnector(gate, booth));
            return diagram;
        }

        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread for clipboard, drag-and-drop
        /// and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Form form = new Form { Text = "Diagram", Width = 640, Height = 460 };
            form.Controls.Add(CreateDiagram());
            Application.Run(form);
        }
    }
}
