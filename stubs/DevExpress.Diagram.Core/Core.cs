// Stand-in for the diagram engine (DevExpress.Diagram.Core), which no registry serves: a plain engine, not a
// rebuild. Items are plain objects with bounds and a controller; a shape description gives a shape's outline as
// figures of points; the interfaces are the ones the diagram control's items, events and binding controllers (005)
// implement. No layout, routing or serialization engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.Diagram.Core
{
    /// <summary>Ends a subscription to an event when disposed.</summary>
    public class Subscription : IDisposable
    {
        Action unsubscribe;

        public Subscription(Action unsubscribe)
        {
            this.unsubscribe = unsubscribe;
        }

        public void Dispose()
        {
            Action action = unsubscribe;
            unsubscribe = null;
            if (action != null)
                action();
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class DiagramCategoryAttribute : CategoryAttribute
    {
        public DiagramCategoryAttribute(DiagramCategory category) : base(category.ToString())
        {
            DiagramCategory = category;
        }

        public DiagramCategory DiagramCategory { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ItemContentPropertyAttribute : Attribute
    {
        public ItemContentPropertyAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }

    public interface IDiagramItem
    {
        DiagramItemController ItemController { get; }
        IDiagramItem ParentItem { get; }
        IList<IDiagramItem> NestedItems { get; }
        Point Position { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        object DataContext { get; set; }
    }

    public interface IDiagramShapeBase : IDiagramItem
    {
        string ContentBase { get; }
        ShapeDescriptionBase ShapeBase { get; }
        ShapeGeometry ShapeGeometry { get; set; }
        Rect EditorBounds { get; set; }
    }

    public interface IDiagramShape : IDiagramShapeBase
    {
        string Content { get; set; }
    }

    public interface IDiagramContainer : IDiagramShapeBase
    {
        BrushInfo ContentBackground { get; set; }
        ThicknessInfo HeaderPadding { get; set; }
    }

    public interface IDiagramList : IDiagramItem
    {
        OrientationKind Orientation { get; set; }
    }

    public interface IDiagramStack : IDiagramItem
    {
    }

    public interface ICollapsableContainer : IDiagramItem
    {
    }

    public interface IDiagramConnector : IDiagramItem
    {
        IDiagramItem BeginItem { get; set; }
        IDiagramItem EndItem { get; set; }
        Point BeginPoint { get; set; }
        Point EndPoint { get; set; }
    }

    public interface IDiagramImage : IDiagramItem
    {
        Size SourceImageSize { get; }
        void InvalidateVisual();
        void UpdateImage();
        byte[] GetImageAsByteArray();
        object CreateImage(Stream stream);
        ShapeGeometry PlaceholderGeometry { get; set; }
    }

    public interface IDiagramItemStyle
    {
    }

    /// <summary>An item with the style it is to get, as a binding controller creates them.</summary>
    public class ItemStylePair<T> where T : IDiagramItem
    {
        public ItemStylePair(T item, IDiagramItemStyle style)
        {
            Item = item;
            Style = style;
        }

        public T Item { get; private set; }
        public IDiagramItemStyle Style { get; private set; }
    }

    /// <summary>The diagram control as the engine sees it: its items, tool, theme, and a redraw.</summary>
    public interface IDiagramControl
    {
        IList<IDiagramItem> Items { get; }
        IList<IDiagramItem> SelectedItems { get; }
        /// <summary>The root item: its nested items are the diagram's items.</summary>
        IDiagramItem Root { get; }
        DiagramTool ActiveTool { get; set; }
        DiagramTheme Theme { get; }
        void Invalidate();
    }

    public static class IDiagramItemExtensions
    {
        public static DiagramItemController Controller(this IDiagramItem item) { return item.ItemController; }
        public static DiagramContainerController Controller(this IDiagramContainer item) { return (DiagramContainerController)item.ItemController; }
        public static DiagramImageController Controller(this IDiagramImage item) { return (DiagramImageController)item.ItemController; }
        public static void NotifyLayoutChanged(this IDiagramItem item) { item.ItemController.OnLayoutChanged(); }
        public static void NotifyInteractionChanged(this IDiagramItem item) { item.ItemController.OnInteractionChanged(); }
        public static void NotifyInteractionAndSelectionCommandsChanged(this IDiagramItem item) { item.ItemController.OnInteractionChanged(); }

        /// <summary>The item's box in its parent's coordinates; items are not rotated here, so the angle is 0.</summary>
        public static Rect_Angle RotatedBounds(this IDiagramItem item)
        {
            // The library's diagram items carry their own rotation angle, which its rotated bounds
            // include; here no angle is read from the item, so BoundedRect below returns the plain
            // box for every item.
            return new Rect_Angle(new Rect(item.Position, new Size(Math.Max(0, item.Width), Math.Max(0, item.Height))), 0);
        }

        /// <summary>The item's box in the diagram's coordinates.</summary>
        public static Rect_Angle RotatedDiagramBounds(this IDiagramItem item)
        {
            Rect bounds = item.RotatedBounds().Rect;
            for (IDiagramItem parent = item.ParentItem; parent != null; parent = parent.ParentItem)
                bounds.Offset(parent.Position.X, parent.Position.Y);
            return new Rect_Angle(bounds, 0);
        }

        /// <summary>The smallest upright box around the rotated box.</summary>
        public static Rect BoundedRect(this Rect_Angle bounds)
        {
            if (bounds.Angle == 0)
                return bounds.Rect;
            System.Windows.Media.Matrix rotation = System.Windows.Media.Matrix.Identity;
            rotation.RotateAt(bounds.Angle, bounds.Rect.X + bounds.Rect.Width / 2, bounds.Rect.Y + bounds.Rect.Height / 2);
            Point[] corners = { bounds.Rect.TopLeft, bounds.Rect.TopRight, bounds.Rect.BottomRight, bounds.Rect.BottomLeft };
            rotation.Transform(corners);
            return new Rect(new Point(corners.Min(p => p.X), corners.Min(p => p.Y)), new Point(corners.Max(p => p.X), corners.Max(p => p.Y)));
        }

        /// <summary>Sizes an image item to its picture.</summary>
        public static void FitToImage(this IDiagramImage image)
        {
            if (image.SourceImageSize.IsEmpty)
                return;
            image.Width = image.SourceImageSize.Width;
            image.Height = image.SourceImageSize.Height;
        }

        /// <summary>The width of the band around a shape's outline that hit tests count as on it.</summary>
        public static int GetActualSelectionStrokeThickness(this IDiagramShapeBase shape) { return 7; }
    }

    /// <summary>A box turned by an angle (degrees) about its centre.</summary>
    public struct Rect_Angle
    {
        public Rect_Angle(Rect rect, double angle)
        {
            Rect = rect;
            Angle = angle;
        }

        public Rect Rect { get; private set; }
        public double Angle { get; private set; }
    }

    /// <summary>A brush of the engine: a solid colour.</summary>
    public abstract class BrushInfo
    {
    }

    public class SolidColorBrushInfo : BrushInfo
    {
        public SolidColorBrushInfo(System.Drawing.Color color)
        {
            Color = color;
        }

        public System.Drawing.Color Color { get; private set; }
    }

    public struct ThicknessInfo
    {
        public ThicknessInfo(double left, double top, double right, double bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }

        public double Left { get; set; }
        public double Top { get; set; }
        public double Right { get; set; }
        public double Bottom { get; set; }
    }

    /// <summary>The outline of a shape: figures of points in item coordinates, each closed or open, filled or not.</summary>
    public partial class ShapeGeometry
    {
        public ShapeGeometry(IEnumerable<ShapeFigure> figures)
        {
            Figures = figures.ToList();
        }

        public IList<ShapeFigure> Figures { get; private set; }
    }

    public class ShapeFigure
    {
        public ShapeFigure(IEnumerable<Point> points, bool isClosed = true, bool isFilled = true, bool isEllipse = false)
        {
            Points = points.ToList();
            IsClosed = isClosed;
            IsFilled = isFilled;
            IsEllipse = isEllipse;
        }

        public IList<Point> Points { get; private set; }
        public bool IsClosed { get; private set; }
        public bool IsFilled { get; private set; }
        /// <summary>An ellipse inscribed in the box of its first two points.</summary>
        public bool IsEllipse { get; private set; }
    }

    public abstract class ShapeDescriptionBase
    {
        readonly Func<Size, ShapeGeometry> getGeometry;

        protected ShapeDescriptionBase(string id, Func<Size, ShapeGeometry> getGeometry)
        {
            Id = id;
            this.getGeometry = getGeometry;
        }

        public string Id { get; private set; }
        public ShapeGeometry GetGeometry(Size size) { return getGeometry(size); }
        public override string ToString() { return Id; }
    }

    public class ShapeDescription : ShapeDescriptionBase
    {
        public ShapeDescription(string id, Func<Size, ShapeGeometry> getGeometry) : base(id, getGeometry) { }
    }

    public class ContainerShapeDescription : ShapeDescriptionBase
    {
        public ContainerShapeDescription(string id, Func<Size, ShapeGeometry> getGeometry) : base(id, getGeometry) { }
    }

    /// <summary>
    /// Only four outlines are given here, each one polygon figure or one ellipse figure scaled to
    /// the size passed in; the library's BasicShapes offers many more shape descriptions.
    /// </summary>
    public static class BasicShapes
    {
        static ShapeGeometry Polygon(params Point[] points) { return new ShapeGeometry(new[] { new ShapeFigure(points) }); }

        public static readonly ShapeDescription Rectangle = new ShapeDescription("Rectangle",
            s => Polygon(new Point(0, 0), new Point(s.Width, 0), new Point(s.Width, s.Height), new Point(0, s.Height)));
        public static readonly ShapeDescription Ellipse = new ShapeDescription("Ellipse",
            s => new ShapeGeometry(new[] { new ShapeFigure(new[] { new Point(0, 0), new Point(s.Width, s.Height) }, true, true, true) }));
        public static readonly ShapeDescription RightTriangle = new ShapeDescription("RightTriangle",
            s => Polygon(new Point(0, 0), new Point(s.Width, s.Height), new Point(0, s.Height)));
        public static readonly ShapeDescription Hexagon = new ShapeDescription("Hexagon",
            s => Polygon(new Point(s.Width / 4, 0), new Point(s.Width * 3 / 4, 0), new Point(s.Width, s.Height / 2),
                new Point(s.Width * 3 / 4, s.Height), new Point(s.Width / 4, s.Height), new Point(0, s.Height / 2)));
    }

    public static class StandardContainers
    {
        public static readonly ContainerShapeDescription Plain = new ContainerShapeDescription("Plain", s => BasicShapes.Rectangle.GetGeometry(s));
    }

    public class LineJumpDescription
    {
        public LineJumpDescription(string id) { Id = id; }
        public string Id { get; private set; }
        public override string ToString() { return Id; }
    }

    public static class LineJumpDescriptions
    {
        public static readonly LineJumpDescription Bow = new LineJumpDescription("Bow");
        public static readonly LineJumpDescription Gap = new LineJumpDescription("Gap");
        public static readonly LineJumpDescription Square = new LineJumpDescription("Square");
        public static readonly LineJumpDescription[] LineJumps = { Bow, Gap, Square };
    }

    /// <summary>A unit of the rulers and page sizes: how many pixels one unit holds.</summary>
    public class MeasureUnit
    {
        public MeasureUnit(string name, double pixelsPerUnit)
        {
            Name = name;
            PixelsPerUnit = pixelsPerUnit;
        }

        public string Name { get; private set; }
        public double PixelsPerUnit { get; private set; }
        public override string ToString() { return Name; }
    }

    public static class MeasureUnits
    {
        public static readonly MeasureUnit Pixels = new MeasureUnit("Pixels", 1);
        public static readonly MeasureUnit Inches = new MeasureUnit("Inches", 96);
        public static readonly MeasureUnit Millimeters = new MeasureUnit("Millimeters", 96 / 25.4);
    }

    /// <summary>A tool of the diagram: what a drag on the canvas does (select, draw a connector, draw a shape).</summary>
    public class DiagramTool
    {
        public DiagramTool(string id, ShapeDescription shape = null)
        {
            Id = id;
            Shape = shape;
        }

        public string Id { get; private set; }
        public ShapeDescription Shape { get; private set; }
        public override string ToString() { return Id; }
    }

    public class ItemTool : DiagramTool
    {
        public ItemTool(string id, ShapeDescription shape) : base(id, shape) { }
    }

    public class PointerTool : DiagramTool
    {
        public PointerTool() : base("Pointer") { }
    }

    public class ConnectorTool : DiagramTool
    {
        public ConnectorTool() : base("Connector") { }
    }

    /// <summary>Draws a shape of the given description.</summary>
    public class ShapeTool : ItemTool
    {
        public ShapeTool(ShapeDescription shape) : base(shape.Id, shape) { }
    }

    public interface IDragDropData
    {
        object Data { get; }
    }

    public interface IAdorner
    {
    }

    public interface IAdorner<T> : IAdorner
    {
        T Model { get; }
    }

    public interface IAdornerController
    {
    }

    public interface IBindingIndicatorAdorner
    {
        bool IsMouseOver { get; set; }
        void Update(BindingIndicatorState state);
    }

    public interface IMouseArgs
    {
        Point Position { get; }
    }

    public interface IMouseButtonArgs : IMouseArgs
    {
        MouseButtonKind ChangedButton { get; }
    }

    public interface IInputElement
    {
    }

    public interface IChildrenSelector
    {
        IEnumerable<object> GetChildren(object parent);
    }

    public interface IDiagramItemsChangedEventArgs
    {
        IDiagramItem Item { get; }
        ItemsChangedAction Action { get; }
    }

    public interface IDiagramShowingEditorEventArgs
    {
        IDiagramItem Item { get; }
        bool Cancel { get; set; }
    }

    public interface IDiagramCustomLoadImageEventArgs
    {
        IDiagramImage Item { get; }
        object ImageData { get; }
        object ImageSource { get; set; }
        DevExpress.Utils.ITransactionBase RootTransaction { get; }
    }

    public interface IDiagramDocumentLoadedEventArgs
    {
        Version Version { get; }
    }

    public interface IDiagramCustomItemAdornersEventArgs
    {
        IDiagramItem Item { get; }
        IEnumerable<IAdorner> Adorners { get; set; }
    }

    public interface IDiagramCustomMouseMoveFeedbackEventArgs
    {
        Point? DocumentPoint { get; }
    }

    public interface IDiagramContainerShowHeaderChangedEventArgs
    {
        IDiagramContainer Item { get; }
    }

    public interface IDiagramHasChangesChangedInternalEventArgs
    {
    }

    public interface IDiagramCustomGetItemPropertiesEventArgs
    {
    }

    public interface IDiagramCustomGetSerializableItemPropertiesEventArgs
    {
        Type ItemType { get; }
        PropertyDescriptorCollection Properties { get; }
    }

    public interface IDiagramCustomGetEditableItemPropertiesCacheKeyEventArgs
    {
        IDiagramItem Item { get; }
        object CacheKey { get; set; }
    }

    public interface IDiagramCustomGetEditableItemPropertiesEventArgs
    {
    }

    /// <summary>The events of a diagram control that the engine subscribes to.</summary>
    public interface IDiagramEvents
    {
        Subscription SubscribeCustomLoadImage(Action<IDiagramCustomLoadImageEventArgs> handler);
        Subscription SubscribeDocumentLoaded(Action<IDiagramDocumentLoadedEventArgs> handler);
        Subscription SubscribeShowingEditor(Action<IDiagramShowingEditorEventArgs> handler);
        Subscription SubscribeItemsChanged(Action<IDiagramItemsChangedEventArgs> handler);
        Subscription SubscribeCustomItemAdorners(Action<IDiagramCustomItemAdornersEventArgs> handler);
        Subscription SubscribeCustomMouseMoveFeedback(Action<IDiagramCustomMouseMoveFeedbackEventArgs> handler);
        Subscription SubscribeContainerShowHeaderChanged(Action<IDiagramContainerShowHeaderChangedEventArgs> handler);
        Subscription SubscribeHasChangesChangedInternal(Action<IDiagramHasChangesChangedInternalEventArgs> handler);
        Subscription SubscribeCustomGetSerializableItemProperties(Action<IDiagramCustomGetSerializableItemPropertiesEventArgs> handler);
        Subscription SubscribeCustomGetEditableItemPropertiesCacheKey(Action<IDiagramCustomGetEditableItemPropertiesCacheKeyEventArgs> handler);
        Subscription SubscribeCustomGetEditableItemProperties(Action<IDiagramCustomGetEditableItemPropertiesEventArgs> handler);
    }

    public interface IDataBindingBehaviorBase
    {
        IDiagramControl Diagram { get; }
        IDiagramControl TemplateDiagram { get; }
        IDiagramControl CreateDiagram();
        IEnumerable ItemsSource { get; }
        IDiagramItemStyle GetSimpleItemStyle(object dataItem);
        IDiagramItemStyle CreateDataContextStyle(object dataItem);
        ItemStylePair<IDiagramConnector> CreateConnector(object fromDataItem, object toDataItem);
        ItemStylePair<IDiagramItem> CreateItem(object dataItem);
        Action<IDiagramControl, IEnumerable<IDiagramItem>> GetApplyLayoutMethod();
        bool ReadyToPopulateItems(IDiagramControl diagram);
        void SetCanRefresh(bool canRefresh);
        void RaiseGenerateItem(ref IDiagramItem item, object dataObject, DataBindingControllerBase controller);
        void RaiseUpdateItem(IDiagramItem item, object dataObject);
        void RaiseGenerateConnector(ref IDiagramConnector connector, object dataObject, object from, object to, DataBindingControllerBase controller);
        void RaiseUpdateConnector(IDiagramConnector connector, object dataObject, object from, object to);
        HandledEventResult RaiseCustomLayoutItems(IEnumerable<IDiagramItem> items, IEnumerable<IDiagramConnector> connectors, Action defaultLayoutAction);
        void RaiseItemsGenerated(IEnumerable<IDiagramItem> generatedItems, IEnumerable<IDiagramConnector> generatedConnectors);
    }

    public interface IDataBindingBehavior : IDataBindingBehaviorBase
    {
    }

    public interface IOrgChartBehavior : IDataBindingBehaviorBase
    {
        object CreateConnectorDataContext(object from, object to);
    }
}

namespace DevExpress.Diagram.Core
{
    public enum ResizeMode { Left, Top, Right, Bottom, TopLeft, TopRight, BottomLeft, BottomRight }

    /// <summary>How a connector runs between its ends.</summary>
    public class ConnectorType
    {
        ConnectorType(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public override string ToString() { return Name; }

        public static readonly ConnectorType Straight = new ConnectorType("Straight");
        public static readonly ConnectorType RightAngle = new ConnectorType("RightAngle");
        public static readonly ConnectorType Curved = new ConnectorType("Curved");
    }

    /// <summary>The head at an end of a connector.</summary>
    public class ArrowDescription
    {
        public ArrowDescription(string id, bool filled)
        {
            Id = id;
            Filled = filled;
        }

        public string Id { get; private set; }
        public bool Filled { get; private set; }
        public override string ToString() { return Id; }
    }

    /// <summary>
    /// Only three arrow heads are defined here; the library's ArrowDescriptions holds many more.
    /// </summary>
    public static class ArrowDescriptions
    {
        public static readonly ArrowDescription Filled90 = new ArrowDescription("Filled90", true);
        public static readonly ArrowDescription FilledDot = new ArrowDescription("FilledDot", true);
        public static readonly ArrowDescription OpenedArrow = new ArrowDescription("OpenedArrow", false);
    }

    public static class DiagramControlRootExtensions
    {
        public static IDiagramItem RootItem(this IDiagramControl diagram) { return diagram.Root; }
    }
}

namespace DevExpress.Diagram.Core.Routing
{
    /// <summary>Routes a connector between its points.</summary>
    public interface IRoutingStrategy
    {
        IEnumerable<Point> RoutePoints(Point start, Point end);
    }
}
