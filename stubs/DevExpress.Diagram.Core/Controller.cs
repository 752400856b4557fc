// Stand-in for the diagram engine (DevExpress.Diagram.Core), which no registry serves: the diagram's controller
// (the default tools, the coercion of zoom and export values, redraws on option changes), themes and item styles,
// stencils, point collections and hit-test info. Plain, not a rebuild: option changes redraw the control.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Diagram.Core.Routing;
using DevExpress.Diagram.Core.Themes;

namespace DevExpress.Diagram.Core
{
    public class DiagramController
    {
        public const string FileDialogFilter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
        public static readonly DiagramTool DefaultTool = new PointerTool();
        public static readonly DiagramTool ConnectorTool = new DevExpress.Diagram.Core.ConnectorTool();
        public static readonly DiagramTool RectangleTool = new ShapeTool(BasicShapes.Rectangle);
        public static readonly DiagramTool EllipseTool = new ShapeTool(BasicShapes.Ellipse);
        public static readonly DiagramTool RightTriangleTool = new ShapeTool(BasicShapes.RightTriangle);
        public static readonly DiagramTool HexagonTool = new ShapeTool(BasicShapes.Hexagon);
        public const double MinZoom = 0.01, MaxZoom = 50, MinExportDPI = 1, MaxExportDPI = 4800, MinExportScale = 0.01, MaxExportScale = 100;

        readonly Dictionary<ConnectorType, IRoutingStrategy> routingStrategies = new Dictionary<ConnectorType, IRoutingStrategy>();

        public DiagramController(IDiagramControl diagram)
        {
            Diagram = diagram;
        }

        /// <summary>How connectors of a type are routed; connectors are drawn straight here, so it is kept for them only.</summary>
        public void RegisterRoutingStrategy(ConnectorType type, IRoutingStrategy strategy) { routingStrategies[type] = strategy; }
        public IRoutingStrategy GetRoutingStrategy(ConnectorType type)
        {
            IRoutingStrategy strategy;
            return routingStrategies.TryGetValue(type, out strategy) ? strategy : null;
        }

        /// <summary>The width of the selection frame around items.</summary>
        internal virtual double SelectionStrokeThickness { get { return 1; } }
        /// <summary>The sides the selection can be resized at: all.</summary>
        internal virtual IEnumerable<ResizeMode> GetSelectionResizeModes() { return (ResizeMode[])Enum.GetValues(typeof(ResizeMode)); }
        /// <summary>The item that dropped or pasted items go into.</summary>
        internal virtual IDiagramItem CoerceInsertTarget(IDiagramItem suggestedTarget, IEnumerable<IDiagramItem> items, System.Windows.Point? diagramPoint) { return suggestedTarget; }
        /// <summary>Drops dragged data on an item; there is no drag and drop here, so nothing is dropped.</summary>
        internal virtual void Drop(IDiagramItem targetItem, IMouseArgs mouse, MoveEffect? effect, IDragDropData data) { }

        public IDiagramControl Diagram { get; private set; }
        public IList<IDiagramItem> SelectedItems { get { return Diagram.SelectedItems; } }

        public DiagramTool CoerceTool(DiagramTool tool) { return tool ?? DefaultTool; }
        public StencilCollection CoerceSelectedStencils(StencilCollection stencils) { return stencils ?? new StencilCollection(); }
        public double CoerceZoom(double zoom) { return Math.Max(MinZoom, Math.Min(MaxZoom, zoom)); }
        public double CoerceExportDPI(double dpi) { return Math.Max(MinExportDPI, Math.Min(MaxExportDPI, dpi)); }
        public double CoerceExportScale(double scale) { return Math.Max(MinExportScale, Math.Min(MaxExportScale, scale)); }

        void Redraw() { Diagram.Invalidate(); }
        /// <summary>Items take their theme style when their appearance is read, so there is nothing to bring up to date.</summary>
        public void UpdateItemCustomStyle(IDiagramItem item) { }
        public void OnActiveToolChanged() { Redraw(); }
        public void OnCanvasSizeModeChanged() { Redraw(); }
        public void OnEnableProportionalResizingChanged(bool oldValue) { }
        public void OnExportDPIChanged() { }
        public void OnExportScaleChanged() { }
        public void OnFitToDrawingMarginChanged() { Redraw(); }
        public void OnLandscapeChanged() { Redraw(); }
        public void OnLineJumpPlacementChanged() { Redraw(); }
        public void OnPageMarginChanged() { Redraw(); }
        public void OnPageSizeChanged() { Redraw(); }
        public void OnPaperKindChanged() { Redraw(); }
        public void OnScrollMarginChanged() { Redraw(); }
        public void OnThemeChanged() { Redraw(); }
        public void OnZoomFactorChanged() { Redraw(); }
        public void InvalidateConnectors() { Redraw(); }
    }

    /// <summary>A theme: the style an item of each kind gets.</summary>
    public class DiagramTheme
    {
        public DiagramTheme(string name, DiagramItemStyle shapeStyle, DiagramItemStyle connectorStyle)
        {
            Name = name;
            ShapeStyle = shapeStyle;
            ConnectorStyle = connectorStyle;
        }

        public string Name { get; private set; }
        public DiagramItemStyle ShapeStyle { get; private set; }
        public DiagramItemStyle ConnectorStyle { get; private set; }
        public override string ToString() { return Name; }
    }

    public static class DiagramThemes
    {
        /// <summary>
        /// Only the Office theme is defined in this stub, and each theme holds just one shape style
        /// and one connector style, whereas DevExpress's DiagramThemes offers several themes, each
        /// with a range of styles.
        /// </summary>
        public static readonly DiagramTheme Office = new DiagramTheme("Office",
            new DiagramItemStyle(new DiagramItemBrush(Color.FromArgb(91, 155, 213), Color.White, Color.FromArgb(65, 113, 156)), new DiagramFontSettings("Segoe UI", 12, new DiagramFontEffects()), new DiagramItemLineSettings(1, null)),
            new DiagramItemStyle(new DiagramItemBrush(Color.White, Color.Black, Color.FromArgb(89, 89, 89)), new DiagramFontSettings("Segoe UI", 12, new DiagramFontEffects()), new DiagramItemLineSettings(1, null)));
    }


    public class DiagramFontEffects
    {
        public bool IsFontBold { get; set; }
        public bool IsFontItalic { get; set; }
        public bool IsFontUnderline { get; set; }
        public bool IsFontStrikethrough { get; set; }
    }

    public class DiagramFontSettings
    {
        readonly string fontFamily;

        public DiagramFontSettings(string fontFamily, double fontSize, DiagramFontEffects fontEffects)
        {
            this.fontFamily = fontFamily;
            FontSize = fontSize;
            FontEffects = fontEffects;
        }

        public double FontSize { get; private set; }
        public FontFamily FontFamily { get { return new FontFamily(GetFontFamily()); } }
        public DiagramFontEffects FontEffects { get; private set; }

        /// <summary>The settings' family where the machine has it, else the default sans-serif one.</summary>
        public string GetFontFamily()
        {
            return FontFamily.Families.Any(f => f.Name == fontFamily) ? fontFamily : FontFamily.GenericSansSerif.Name;
        }
    }



    public class DiagramDoubleCollection : Collection<double>
    {
        public DiagramDoubleCollection() { }
        public DiagramDoubleCollection(IEnumerable<double> values) : base(values.ToList()) { }
    }

    public class DiagramPointCollection : Collection<System.Windows.Point>
    {
        public DiagramPointCollection() { }
        public DiagramPointCollection(IEnumerable<System.Windows.Point> points) : base(points.ToList()) { }
    }

    /// <summary>A named group of shapes offered in the toolbox.</summary>
    public class StencilInfo
    {
        public StencilInfo(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
        public bool IsChecked { get; set; }
        public bool MenuIsVisible { get; set; } = true;
    }

    /// <summary>The ids of the stencils that are shown.</summary>
    public class StencilCollection : Collection<string>
    {
        public StencilCollection() { }
        public StencilCollection(IEnumerable<string> ids) : base(ids.ToList()) { }
    }

    public class DiagramStencilCollection : Collection<StencilInfo>
    {
    }

    public class ParameterViewInfo
    {
        public ParameterViewInfo(string name, System.Windows.Point point)
        {
            Name = name;
            Point = point;
        }

        public string Name { get; private set; }
        public System.Windows.Point Point { get; private set; }
    }

    public class AxisLine
    {
        public AxisLine(System.Windows.Point from, System.Windows.Point to, bool isMajor)
        {
            From = from;
            To = to;
            IsMajor = isMajor;
        }

        public System.Windows.Point From { get; private set; }
        public System.Windows.Point To { get; private set; }
        public bool IsMajor { get; private set; }
    }

    /// <summary>What a hit test reports: the visitor is told the item under the point, if any.</summary>
    public class HitInfoCallbacks
    {
        public Action<IDiagramItem> OnItem { get; set; }
    }

    public abstract class DiagramHitInfoCore<TItem, TShape, TConnector> where TItem : class where TShape : class, TItem where TConnector : class, TItem
    {
        protected DiagramHitInfoCore(Action<HitInfoCallbacks> visitor)
        {
            HitInfoCallbacks callbacks = new HitInfoCallbacks { OnItem = item => Item = item as TItem };
            visitor(callbacks);
        }

        public TItem Item { get; private set; }
        public TShape Shape { get { return Item as TShape; } }
        public TConnector Connector { get { return Item as TConnector; } }
        public bool InItem { get { return Item != null; } }
    }

    /// <summary>Event args whose handler may take the event over.</summary>
    public class HandleEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }
}



namespace DevExpress.Diagram.Core.Themes
{
    public class DiagramItemBrush
    {
        public DiagramItemBrush(Color background, Color foreground, Color stroke)
        {
            Background = background;
            Foreground = foreground;
            Stroke = stroke;
        }

        public Color Background { get; private set; }
        public Color Foreground { get; private set; }
        public Color Stroke { get; private set; }
    }

    public class DiagramItemLineSettings
    {
        public DiagramItemLineSettings(double strokeThickness, DiagramDoubleCollection strokeDashArray)
        {
            StrokeThickness = strokeThickness;
            StrokeDashArray = strokeDashArray;
        }

        public double StrokeThickness { get; private set; }
        public DiagramDoubleCollection StrokeDashArray { get; private set; }
    }

    public class DiagramItemStyle : IDiagramItemStyle
    {
        public DiagramItemStyle(DiagramItemBrush brush, DiagramFontSettings fontSettings, DiagramItemLineSettings lineSettings)
        {
            Brush = brush;
            FontSettings = fontSettings;
            LineSettings = lineSettings;
        }

        public DiagramItemBrush Brush { get; private set; }
        public DiagramFontSettings FontSettings { get; private set; }
        public DiagramItemLineSettings LineSettings { get; private set; }
    }
}
