/*
 * Event data for a change to one behavior option. The base class holds the option's name with its
 * old and new values, and each Is…Changed property compares that name with one fixed string, so a
 * handler can branch on the option that changed without comparing strings itself.
 */
namespace DevExpress.XtraDiagram.Options {
    using DevExpress.Utils.Controls;
    using DevExpress.XtraDiagram.Options;

    public class DiagramBehaviorOptionChangedEventArgs : BaseOptionChangedEventArgs {
        /// <summary>
        /// Each test is an ordinal, case-sensitive match on the whole name. For example, Name
        /// "SnapToGrid" makes IsSnapToGridChanged true and every other property false, and a null
        /// Name makes all of them false. A name with no property here also leaves them all false,
        /// so a handler must read Name directly in that case.
        /// </summary>
        public bool IsEnableProportionalResizingChanged { get { return Name == "EnableProportionalResizing"; } }
        public bool IsFileDialogFilterChanged { get { return Name == "FileDialogFilter"; } }
        public bool IsMinDragDistanceChanged { get { return Name == "MinDragDistance"; } }
        public bool IsActiveToolChanged { get { return Name == "ActiveTool"; } }
        public bool IsConnectorToolChanged { get { return Name == "ConnectorTool"; } }
        public bool IsRectangleToolChanged { get { return Name == "RectangleTool"; } }
        public bool IsEllipseToolChanged { get { return Name == "EllipseTool"; } }
        public bool IsRightTriangleToolChanged { get { return Name == "RightTriangleTool"; } }
        public bool IsHexagonToolChanged { get { return Name == "HexagonTool"; } }
        public bool IsResizingModeChanged { get { return Name == "ResizingMode"; } }
        public bool IsSnapToGridChanged { get { return Name == "SnapToGrid"; } }
        public bool IsSnapToItemsChanged { get { return Name == "SnapToItems"; } }
        public bool IsSnapToItemsDistanceChanged { get { return Name == "SnapToItemsDistance"; } }
        public bool IsGlueToConnectionPointDistanceChanged { get { return Name == "GlueToConnectionPointDistance"; } }
        public bool IsGlueToItemDistanceChanged { get { return Name == "GlueToItemDistance"; } }
        public bool IsAllowEmptySelectionChanged { get { return Name == "AllowEmptySelection"; } }
        public bool IsAllowPropertiesPanelChanged { get { return Name == "AllowPropertiesPanel"; } }
        public bool IsSelectedStencilsChanged { get { return Name == "SelectedStencils"; } }
        public bool IsStencilsChanged { get { return Name == "Stencils"; } }
        public bool IsShowQuickShapesChanged { get { return Name == "ShowQuickShapes"; } }
        public bool IsShowSelectionRectangleChanged { get { return Name == "ShowSelectionRectangle"; } }
        public bool IsSelectPartiallyCoveredItemsChanged { get { return Name == "SelectPartiallyCoveredItems"; } }

        /// <summary>
        /// Adds no state of its own: name, old value and new value all go to the base constructor,
        /// and the properties above only read Name.
        /// </summary>
        public DiagramBehaviorOptionChangedEventArgs(string name, object oldValue, object newValue) : base(name, oldValue, newValue) { }
    }
}
