/*
 * Event data for a change to one view option. The base class holds the option's name with its old
 * and new values, and each Is…Changed property compares that name with one fixed string.
 */
namespace DevExpress.XtraDiagram.Options {
    using DevExpress.Utils.Controls;
    using DevExpress.XtraDiagram.Options;

    public class DiagramViewOptionChangedEventArgs : BaseOptionChangedEventArgs {
        /// <summary>
        /// The strings must match the names the DiagramOptionsView setters pass. For example, the
        /// PageSize setter passes "PageSize", which makes this property true and every other one
        /// false. AllowShapeShadows has no property here, so a handler must read Name to detect it.
        /// </summary>
        public bool IsPageSizeChanged { get { return Name == "PageSize"; } }
        public bool IsLandscapeChanged { get { return Name == "Landscape"; } }
        public bool IsPaperKindChanged { get { return Name == "PaperKind"; } }
        public bool IsPageMarginChanged { get { return Name == "PageMargin"; } }
        public bool IsScrollMarginChanged { get { return Name == "ScrollMargin"; } }
        public bool IsFitToDrawingMarginChanged { get { return Name == "FitToDrawingMargin"; } }
        public bool IsBringIntoViewMarginChanged { get { return Name == "BringIntoViewMargin"; } }
        public bool IsZoomFactorChanged { get { return Name == "ZoomFactor"; } }
        public bool IsGridSizeChanged { get { return Name == "GridSize"; } }
        public bool IsMeasureUnitChanged { get { return Name == "MeasureUnit"; } }
        public bool IsThemeChanged { get { return Name == "Theme"; } }
        public bool IsCanvasSizeModeChanged { get { return Name == "CanvasSizeMode"; } }
        public bool IsPropertiesPanelVisibilityChanged { get { return Name == "PropertiesPanelVisibility"; } }
        public bool IsToolboxVisibilityChanged { get { return Name == "ToolboxVisibility"; } }
        public bool IsShowGridChanged { get { return Name == "ShowGrid"; } }
        public bool IsShowRulersChanged { get { return Name == "ShowRulers"; } }
        public bool IsShowPageBreaksChanged { get { return Name == "ShowPageBreaks"; } }
        public DiagramViewOptionChangedEventArgs(string name, object oldValue, object newValue) : base(name, oldValue, newValue) { }
        /// <summary>
        /// The same ordinal name test as the others, and it matches the name the
        /// TransparentRulerBackground setter passes.
        /// </summary>
        public bool IsTransparentRulerBackgroundChanged { get { return Name == "TransparentRulerBackground"; } }
    }
}
