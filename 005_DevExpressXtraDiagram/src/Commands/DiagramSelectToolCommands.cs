/*
 * One command per tool the diagram can switch to: pointer, connector and shape tools for
 * rectangle, ellipse, right triangle and hexagon. Each pairs GetCommandParameter, which builds a
 * fresh tool instance as the command's parameter, with CheckTool, which recognises that kind of
 * tool when it is the active one. Because a new instance is made every time, CheckTool matches by
 * type and shape rather than by reference. The base class feeds the active tool to CheckTool when
 * it updates the button.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars.Commands;
using System.ComponentModel;
using DevExpress.Internal;
using DevExpress.XtraBars;
using DevExpress.Diagram.Core.Layout;
using DevExpress.XtraDiagram.Bars;

namespace DevExpress.XtraDiagram.Commands {
	[Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DiagramSelectTool_PointerToolCommand : DiagramSelectToolBaseCommand {
		public DiagramSelectTool_PointerToolCommand(DiagramControl control)
            : base(control, DiagramCommandId.SelectTool_PointerTool) {
        }
        /// <summary>
        /// Gives a new pointer tool on each call.
        /// </summary>
        protected override DiagramTool GetCommandParameter() {
            return new PointerTool();
        }
        /// <summary>
        /// A type test, so any PointerTool counts as active and a null tool yields false.
        /// </summary>
        protected override bool CheckTool(DiagramTool item) {
            return item is PointerTool;
        }
    }
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public class DiagramSelectTool_ConnectorToolCommand : DiagramSelectToolBaseCommand {
        public DiagramSelectTool_ConnectorToolCommand(DiagramControl control)
            : base(control, DiagramCommandId.SelectTool_ConnectorTool) {
        }
        protected override DiagramTool GetCommandParameter() {
            return new ConnectorTool();
        }
        /// <summary>
        /// Matches any ConnectorTool regardless of which instance made it active.
        /// </summary>
        protected override bool CheckTool(DiagramTool item) {
            return item is ConnectorTool;
        }
    }
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public class DiagramSelectTool_RectangleToolCommand : DiagramSelectToolBaseCommand {
        public DiagramSelectTool_RectangleToolCommand(DiagramControl control)
            : base(control, DiagramCommandId.SelectTool_RectangleTool) {
        }
        protected override DiagramTool GetCommandParameter() {
            return new ShapeTool(BasicShapes.Rectangle);
        }
        /// <summary>
        /// Type and shape must both match: an active ShapeTool for an ellipse leaves this button
        /// unchecked.
        /// </summary>
        protected override bool CheckTool(DiagramTool item) {
            return item is ShapeTool && ((ShapeTool)item).Shape == BasicShapes.Rectangle;
        }
    }
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Browsable(false)]
	public class DiagramSelectTool_EllipseToolCommand : DiagramSelectToolBaseCommand {
        public DiagramSelectTool_EllipseToolCommand(DiagramControl control)
            : base(control, DiagramCommandId.SelectTool_EllipseTool) {
        }
        protected override DiagramTool GetCommandParameter() {
            return new ShapeTool(BasicShapes.Ellipse);
        }
        /// <summary>
        /// Example: after the ellipse command makes ShapeTool(Ellipse) active, this returns true
        /// and the rectangle check returns false.
        /// </summary>
        protected override bool CheckTool(DiagramTool item) {
            return item is ShapeTool && ((ShapeTool)item).Shape == BasicShapes.Ellipse;
        }
    }
    [Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DiagramSelectTool_RightTriangleToolCommand : DiagramSelectToolBaseCommand {
        public DiagramSelectTool_RightTriangleToolCommand(DiagramControl control)
            : base(control, DiagramCommandId.SelectTool_RightTriangleTool) {
        }
        protected override DiagramTool GetCommandParameter() {
            return new ShapeTool(BasicShapes.RightTriangle);
        }
        /// <summary>
        /// The shape is compared with ==, so only the right triangle shape checks this button.
        /// </summary>
        protected override bool CheckTool(DiagramTool item) {
            return item is ShapeTool && ((ShapeTool)item).Shape == BasicShapes.RightTriangle;
        }
    }
    [Browsable(false)]
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DiagramSelectTool_HexagonToolCommand : DiagramSelectToolBaseCommand {
        public DiagramSelectTool_HexagonToolCommand(DiagramControl control)
            : base(control, DiagramCommandId.SelectTool_HexagonTool) {
        }
        protected override DiagramTool GetCommandParameter() {
            return new ShapeTool(BasicShapes.Hexagon);
        }
        /// <summary>
        /// Same pattern for the hexagon shape; a null tool fails the type test.
        /// </summary>
        protected override bool CheckTool(DiagramTool item) {
            return item is ShapeTool && ((ShapeTool)item).Shape == BasicShapes.Hexagon;
        }
    }
}
