/*
 * The query builder's diagram control, which replaces the default controller with a nested one
 * that applies query-builder rules. That controller registers the editor's routing strategies for
 * right-angle and curved connectors and draws no selection outline. It also limits resizing,
 * restricts where inserted items may land, and wraps the mouse arguments of every drop.
 */
namespace DevExpress.DataAccess.UI.Native.Sql.QueryBuilder {
    using System.ComponentModel;
    using System.Collections.Generic;
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.Diagram.Core.Routing;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraDiagram;
    using System.Linq;
    using DevExpress.Xpo.DB;
    using DevExpress.DataAccess.UI.Native.Sql.EntityDesigner;

    [ToolboxItem(false)]
    public class QueryBuilderDiagramControl : EditorDiagramControl {
        protected override DiagramController CreateController() {
            return new QueryBuilderDiagramController(this);
        }

        class QueryBuilderDiagramController : DiagramController {
            public QueryBuilderDiagramController(IDiagramControl diagram) : base(diagram) {
                RegisterRoutingStrategy(ConnectorType.RightAngle, EditorDiagramRoutingStrategy.Instance);
                RegisterRoutingStrategy(ConnectorType.Curved, EditorCurvedRoutingStrategy.Instance);
            }

            internal override double SelectionStrokeThickness {
                get {
                    return 0;
                }
            }

            internal override IEnumerable<ResizeMode> GetSelectionResizeModes() {
                // With no column items selected, only top and bottom resize handles are offered.
                // If any column is in the selection, resizing is disabled entirely.
                if(!SelectedItems.OfType<TableColumnBaseDiagramItem>().Any())
                    return new ResizeMode[] { ResizeMode.Bottom, ResizeMode.Top };

                return Enumerable.Empty<ResizeMode>();
            }

            internal override IDiagramItem CoerceInsertTarget(IDiagramItem suggestedTarget, IEnumerable<IDiagramItem> items, System.Windows.Point? diagramPoint) {
                // Materializes the sequence once so the checks below do not enumerate it
                // repeatedly.
                var itemList = items as IList<IDiagramItem> ?? items.ToList();
                // Items dropped onto a table go to the diagram root instead of into the table.
                if(suggestedTarget is TableDiagramItem)
                    return Diagram.RootItem();
                // Returning null gives no insert target whenever any table column is among the
                // items.
                if(itemList.OfType<TableColumnDiagramItem>().Any())
                    return null;

                // The diagram point is deliberately passed to the base as null.
                return base.CoerceInsertTarget(suggestedTarget, itemList, null);
            }

            internal override void Drop(IDiagramItem targetItem, IMouseArgs mouse, MoveEffect? effect, IDragDropData data) {
                // Every drop goes to the base with the mouse arguments wrapped in NoCopyMouseArgs.
                base.Drop(targetItem, new NoCopyMouseArgs(mouse), effect, data);
            }
        }
    }
}
