/*
 * Checks the DiagramExample program's CreateDiagram and some DevExpress diagram bar items. The
 * tests cover the diagram's item collection, the pointer and connector tool shortcuts, the themes
 * gallery's CurrentItem, and copying view options with Assign. Each created diagram is disposed by
 * its using block.
 */
using System.Linq;
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Bars;
using Xunit;

namespace Park.Tests.DevExpressPieces
{
    public class DiagramExampleTests
    {
        [Fact]
        public void ExampleDiagramHoldsTwoShapesJoinedByAConnector()
        {
            using (DiagramControl diagram = DiagramExample.Program.CreateDiagram())
            {
                DiagramShape[] shapes = diagram.Items.OfType<DiagramShape>().ToArray();
                DiagramConnector connector = diagram.Items.OfType<DiagramConnector>().Single();
                // Three items: two shapes and the one connector that Single found.
                Assert.Equal(3, diagram.Items.Count);
                Assert.Equal(new[] { "Gate", "Booth" }, shapes.Select(x => x.Content));
                // The connector starts at the first shape (Gate) and ends at the second (Booth).
                Assert.Same(shapes[0], connector.BeginItem);
                Assert.Same(shapes[1], connector.EndItem);
                // Every item's Diagram points back at the control that holds it.
                Assert.All(diagram.Items, x => Assert.Same(diagram, x.Diagram));
            }
        }

        [Fact]
        public void PointerAndConnectorToolsHaveTheirOwnShortcuts()
        {
            var pointer = new DiagramCommandSelectTool_PointerToolBarCheckItem();
            var connector = new DiagramCommandSelectTool_ConnectorToolBarCheckItem();
            // Distinct keys mean one shortcut cannot pick both tools.
            Assert.NotEqual(connector.ItemShortcut.Key, pointer.ItemShortcut.Key);
        }

        [Fact]
        public void ThemesGalleryTakesNoCurrentItem()
        {
            using (DiagramControl diagram = DiagramExample.Program.CreateDiagram())
            {
                var themes = new DiagramCommandThemesBarGalleryItem { Control = diagram };
                // Single requires the gallery to hold exactly one theme item. The cast gives it
                // the type CurrentItem takes.
                themes.CurrentItem = (DiagramGalleryItem<DiagramTheme>)themes.Gallery.GetAllItems().Single();
                // Setting null must clear the current item instead of keeping the last one.
                themes.CurrentItem = null;
                Assert.Null(themes.CurrentItem);
            }
        }

        [Fact]
        public void AssignedViewOptionsKeepThePageSettings()
        {
            using (DiagramControl source = DiagramExample.Program.CreateDiagram())
            using (DiagramControl target = DiagramExample.Program.CreateDiagram())
            {
                source.OptionsView.Landscape = false;
                source.OptionsView.PaperKind = System.Drawing.Printing.PaperKind.A4;
                // The target is a separate diagram, so its A4 portrait settings can only come from
                // Assign.
                target.OptionsView.Assign(source.OptionsView);
                Assert.False(target.OptionsView.Landscape);
                Assert.Equal(System.Drawing.Printing.PaperKind.A4, target.OptionsView.PaperKind);
            }
        }
    }
}
