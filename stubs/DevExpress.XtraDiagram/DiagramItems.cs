// Stand-in for the rest of the diagram control's assembly (DevExpress.XtraDiagram: its items, appearance and shape
// paths), which no registry serves. Compiled into 005's assembly, since these classes and 005's use each other.
// Plain, not a rebuild: an item has bounds, an appearance and its engine controller; a shape's outline comes
// from its shape description; a connector is a straight line between its items' edges, with an arrow head.
// Items paint through 005's own views (DiagramShapeView, DiagramConnectorView) and decorators.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.Native;
using DevExpress.XtraDiagram.Paint;
using DevExpress.XtraDiagram.Utils;
using DevExpress.XtraDiagram.ViewInfo;

namespace DevExpress.XtraDiagram
{
    [Flags] public enum CustomDrawItemMode { None = 0, Background = 1, Content = 2, All = 3 }

    public enum DiagramDrawingContext { Canvas, DragPreview, Print, Export }

    [AttributeUsage(AttributeTargets.All)]
    public class DevExpressXtraDiagramLocalizedDescriptionAttribute : DescriptionAttribute
    {
        public DevExpressXtraDiagramLocalizedDescriptionAttribute(string key) : base(key) { }
    }

    /// <summary>Colours, font, border and content background of an item.</summary>
    public partial class DiagramAppearanceObject : AppearanceObject
    {
        public static readonly DiagramAppearanceObject Default = new DiagramAppearanceObject();

        public new DiagramAppearanceOptions Options { get; } = new DiagramAppearanceOptions();
        public Color BorderColor { get; set; }
        public int BorderSize { get; set; } = 1;
        public DiagramDoubleCollection BorderDashPattern { get; set; }
        public Color ContentBackground { get; set; }

        public float[] GetBorderDashPatternCore()
        {
            return BorderDashPattern != null && BorderDashPattern.Count > 0 ? BorderDashPattern.Select(x => (float)x).ToArray() : null;
        }

        public DiagramAppearanceObject Clone()
        {
            DiagramAppearanceObject clone = new DiagramAppearanceObject();
            clone.Assign(this);
            return clone;
        }

        /// <summary>Takes every value that is set here; the rest from source.</summary>
        public void Assign(DiagramAppearanceObject source)
        {
            Font = source.Font;
            BackColor = source.BackColor;
            ForeColor = source.ForeColor;
            BorderColor = source.BorderColor;
            BorderSize = source.BorderSize;
            BorderDashPattern = source.BorderDashPattern;
            ContentBackground = source.ContentBackground;
        }

        internal DiagramAppearanceObject CombineWith(DiagramAppearanceObject defaults)
        {
            DiagramAppearanceObject result = defaults.Clone();
            if (Font != null) result.Font = Font;
            if (!BackColor.IsEmpty) result.BackColor = BackColor;
            if (!ForeColor.IsEmpty) result.ForeColor = ForeColor;
            if (!BorderColor.IsEmpty) result.BorderColor = BorderColor;
            if (!ContentBackground.IsEmpty) result.ContentBackground = ContentBackground;
            if (BorderDashPattern != null) result.BorderDashPattern = BorderDashPattern;
            result.BorderSize = BorderSize;
            return result;
        }
    }

    /// <summary>An item of a diagram: bounds, appearance and the engine controller; a container holds nested items.</summary>
    [ToolboxItem(false)]
    public class DiagramItem : Component, IDiagramItem
    {
        static readonly IList<DiagramItem> NoItems = new ReadOnlyCollection<DiagramItem>(new DiagramItem[0]);
        PointF position;
        SizeF size;
        float angle;
        Padding padding;
        DiagramItemController controller;

        public DiagramItem() : this(0, 0, 0, 0) { }

        public DiagramItem(float x, float y, float width, float height)
        {
            position = new PointF(x, y);
            size = new SizeF(width, height);
            Appearance = new DiagramAppearanceObject();
        }

        public PointF Position { get { return position; } set { position = value; OnPropertiesChanged(); } }
        public Size Size { get { return new Size((int)Math.Round(size.Width), (int)Math.Round(size.Height)); } set { size = value; OnPropertiesChanged(); } }
        public float Width { get { return size.Width; } set { size.Width = value; OnPropertiesChanged(); } }
        public float Height { get { return size.Height; } set { size.Height = value; OnPropertiesChanged(); } }
        public RectangleF Bounds { get { return new RectangleF(position, size); } }
        public SizeF ActualSize { get { return size; } }
        public SizeF MinSize { get { return DefaultMinSize; } }
        protected virtual SizeF DefaultMinSize { get { return SizeF.Empty; } }
        public virtual float Angle { get { return angle; } set { angle = value; OnPropertiesChanged(); } }
        public virtual bool? CanRotate { get; set; }
        public virtual bool? CanEdit { get; set; }
        public virtual bool? CanMove { get; set; }
        public virtual bool? CanResize { get; set; }
        public virtual bool? CanSelect { get; set; }
        public virtual bool CanDelete { get; set; } = true;
        public virtual bool CanCopy { get; set; } = true;
        public object DataContext { get; set; }
        public object Tag { get; set; }
        public DiagramAppearanceObject Appearance { get; private set; }
        public Padding Padding { get { return padding; } set { padding = value; OnPropertiesChanged(); } }
        protected virtual bool ShouldSerializePadding() { return padding != Padding.Empty; }
        protected virtual void ResetPadding() { Padding = Padding.Empty; }

        /// <summary>The item this one is nested in, or null for an item of the diagram itself.</summary>
        public DiagramItem ParentItem { get; internal set; }
        internal DiagramControl OwnerDiagram { get; set; }
        public DiagramControl Diagram { get { return ParentItem != null ? ParentItem.Diagram : OwnerDiagram; } }

        protected internal virtual IList<DiagramItem> NestedItems { get { return NoItems; } }
        internal virtual IEnumerable<DiagramItem> VisibleItems { get { return NestedItems; } }
        internal DiagramItemController Controller { get { return controller ?? (controller = CreateItemController()); } }
        protected virtual DiagramItemController CreateItemController() { return new DiagramItemController(this); }
        protected virtual IDiagramItemDecorator CreateDecorator() { return new EmptyDecorator(); }
        protected virtual IDiagramItemView CreateView(DiagramControlViewInfo viewInfo, DiagramAppearanceObject appearance) { return null; }
        internal IDiagramItemView CreateItemView(DiagramControlViewInfo viewInfo, DiagramAppearanceObject appearance) { return CreateView(viewInfo, appearance); }
        internal IDiagramItemDecorator CreateDragPreviewDecorator() { return CreateDecorator(); }
        internal IDiagramControl GetRootDiagram() { return Diagram; }
        /// <summary>The appearance the item is painted with: its own over its theme's.</summary>
        public DiagramAppearanceObject CustomAppearance { get { return GetActualAppearance(); } }
        internal virtual IEnumerable<string> GetHiddenProperties() { return Enumerable.Empty<string>(); }
        internal virtual void OnPaintAppearanceInitialized() { }
        protected DiagramItemCollection CreateDiagramItemCollection() { return new DiagramItemCollection(this); }

        /// <summary>The appearance set on the item over the theme's style for its kind.</summary>
        public DiagramAppearanceObject GetActualAppearance()
        {
            DiagramControl diagram = Diagram;
            DiagramTheme theme = diagram != null ? diagram.OptionsView.Theme : DiagramThemes.Office;
            return Appearance.CombineWith(DiagramThemeUtils.CreateAppearance(this is DiagramConnector ? theme.ConnectorStyle : theme.ShapeStyle));
        }

        protected void OnPropertiesChanged()
        {
            DiagramControl diagram = Diagram;
            if (diagram != null)
                diagram.Invalidate();
        }

        /// <summary>Paints the item at the origin of cache's graphics, then its visible nested items at their positions.</summary>
        internal void Draw(GraphicsCache cache, DiagramControlViewInfo viewInfo, DiagramDrawingContext context)
        {
            // The item is always painted unrotated: Angle is stored and triggers a repaint, but
            // nothing in this drawing reads it. DevExpress, by contrast, paints a rotated item
            // turned by its Angle.
            DiagramAppearanceObject appearance = GetActualAppearance();
            IDiagramItemView view = CreateView(viewInfo, appearance);
            if (view != null)
                using (view)
                    CreateDecorator().Draw(cache, appearance, c => c, view, ActualSize, viewInfo.ZoomFactor, CustomDrawItemMode.All);
            foreach (DiagramItem item in VisibleItems)
            {
                GraphicsState state = cache.Graphics.Save();
                cache.Graphics.TranslateTransform(item.Position.X, item.Position.Y);
                item.Draw(cache, viewInfo, context);
                cache.Graphics.Restore(state);
            }
        }

        DiagramItemController IDiagramItem.ItemController { get { return Controller; } }
        IDiagramItem IDiagramItem.ParentItem { get { return ParentItem; } }
        IList<IDiagramItem> IDiagramItem.NestedItems { get { return new SimpleBridgeList<IDiagramItem, DiagramItem>(NestedItems, x => x, x => (DiagramItem)x); } }
        System.Windows.Point IDiagramItem.Position { get { return new System.Windows.Point(position.X, position.Y); } set { Position = new PointF((float)value.X, (float)value.Y); } }
        double IDiagramItem.Width { get { return Width; } set { Width = (float)value; } }
        double IDiagramItem.Height { get { return Height; } set { Height = (float)value; } }
    }

    /// <summary>A shape: an outline from its shape description, filled, with its content written inside.</summary>
    public class DiagramShape : DiagramItem, IDiagramShape
    {
        ShapeDescription shape = BasicShapes.Rectangle;
        string content;

        public DiagramShape() { }
        public DiagramShape(ShapeDescription shape) { this.shape = shape; }
        public DiagramShape(ShapeDescription shape, float x, float y, float width, float height) : base(x, y, width, height) { this.shape = shape; }
        public DiagramShape(ShapeDescription shape, float x, float y, float width, float height, string content) : this(shape, x, y, width, height) { this.content = content; }

        public ShapeDescription Shape { get { return shape; } set { shape = value ?? BasicShapes.Rectangle; OnPropertiesChanged(); } }
        public string Content { get { return content; } set { content = value; OnPropertiesChanged(); } }
        public RectangleF EditorBounds { get; set; }
        ShapeGeometry ShapeGeometryCore { get; set; }

        protected override IDiagramItemView CreateView(DiagramControlViewInfo viewInfo, DiagramAppearanceObject appearance)
        {
            return ShapeUtils.CreateView(this, viewInfo, appearance);
        }

        protected override IDiagramItemDecorator CreateDecorator() { return new ItemShapeDecorator(); }

        string IDiagramShapeBase.ContentBase { get { return Content; } }
        ShapeDescriptionBase IDiagramShapeBase.ShapeBase { get { return Shape; } }
        ShapeGeometry IDiagramShapeBase.ShapeGeometry { get { return ShapeGeometryCore; } set { ShapeGeometryCore = value; } }
        System.Windows.Rect IDiagramShapeBase.EditorBounds
        {
            get { return new System.Windows.Rect(EditorBounds.X, EditorBounds.Y, EditorBounds.Width, EditorBounds.Height); }
            set { EditorBounds = new RectangleF((float)value.X, (float)value.Y, (float)value.Width, (float)value.Height); }
        }
    }

    /// <summary>A connector: a straight line from the edge of its begin item (or begin point) to its end item's, ending in an arrow.</summary>
    public class DiagramConnector : DiagramItem, IDiagramConnector
    {
        /// <summary>
        /// Every end arrow is drawn as this same fixed triangle, and only the Filled flag of
        /// EndArrow is read. DevExpress draws the shape that the chosen arrow description defines.
        /// This stub also has no begin arrow, which DevExpress connectors offer as well.
        /// </summary>
        const float ArrowLength = 10, ArrowHalfWidth = 4;
        DiagramItem beginItem, endItem;
        PointF beginPoint, endPoint;

        public DiagramConnector() { }

        public DiagramConnector(DiagramItem beginItem, DiagramItem endItem)
        {
            this.beginItem = beginItem;
            this.endItem = endItem;
        }

        public DiagramConnector(PointF beginPoint, PointF endPoint)
        {
            this.beginPoint = beginPoint;
            this.endPoint = endPoint;
        }

        /// <summary>How the connector runs; it is drawn straight whatever the type.</summary>
        public ConnectorType Type { get; set; } = ConnectorType.Straight;
        /// <summary>The head at the end of the connector; an open arrow is drawn as lines, the others filled.</summary>
        public ArrowDescription EndArrow { get; set; } = ArrowDescriptions.Filled90;
        public DiagramItem BeginItem { get { return beginItem; } set { beginItem = value; OnPropertiesChanged(); } }
        public DiagramItem EndItem { get { return endItem; } set { endItem = value; OnPropertiesChanged(); } }
        public string Content { get; set; }

        /// <summary>Where the line starts, in diagram coordinates: on the begin item's border facing the end.</summary>
        public PointF BeginPoint
        {
            // With an item at an end, the point is where the line between the two centres leaves
            // the item's bounding box, whatever the shape's outline. DevExpress instead attaches
            // connector ends to the item's connection points.
            get { return beginItem == null ? beginPoint : BorderPoint(beginItem, Center(endItem, endPoint)); }
            set { beginPoint = value; OnPropertiesChanged(); }
        }

        public PointF EndPoint
        {
            get { return endItem == null ? endPoint : BorderPoint(endItem, Center(beginItem, beginPoint)); }
            set { endPoint = value; OnPropertiesChanged(); }
        }

        static PointF Center(DiagramItem item, PointF point)
        {
            return item == null ? point : new PointF(item.Position.X + item.Width / 2, item.Position.Y + item.Height / 2);
        }

        /// <summary>The point where the line from item's centre towards target leaves item's box.</summary>
        static PointF BorderPoint(DiagramItem item, PointF target)
        {
            PointF c = Center(item, PointF.Empty);
            float dx = target.X - c.X, dy = target.Y - c.Y;
            if (dx == 0 && dy == 0)
                return c;
            float tx = dx == 0 ? float.MaxValue : item.Width / 2 / Math.Abs(dx);
            float ty = dy == 0 ? float.MaxValue : item.Height / 2 / Math.Abs(dy);
            float t = Math.Min(tx, ty);
            return new PointF(c.X + dx * t, c.Y + dy * t);
        }

        protected override IDiagramItemView CreateView(DiagramControlViewInfo viewInfo, DiagramAppearanceObject appearance)
        {
            PointF b = BeginPoint, e = EndPoint;
            GraphicsPath line = new GraphicsPath();
            line.AddLine(b, e);
            List<DiagramGraphicsPath> paths = new List<DiagramGraphicsPath> { new DiagramGraphicsPath(line, false) };
            float length = (float)Math.Sqrt((e.X - b.X) * (e.X - b.X) + (e.Y - b.Y) * (e.Y - b.Y));
            if (length > 0)
            {
                float ux = (e.X - b.X) / length, uy = (e.Y - b.Y) / length;
                GraphicsPath arrow = new GraphicsPath();
                arrow.AddPolygon(new[] {
                    e,
                    new PointF(e.X - ux * ArrowLength - uy * ArrowHalfWidth, e.Y - uy * ArrowLength + ux * ArrowHalfWidth),
                    new PointF(e.X - ux * ArrowLength + uy * ArrowHalfWidth, e.Y - uy * ArrowLength - ux * ArrowHalfWidth) });
                paths.Add(new DiagramGraphicsPath(arrow, EndArrow.Filled));
            }
            PointF middle = new PointF((b.X + e.X) / 2, (b.Y + e.Y) / 2);
            return new DiagramConnectorView(7, paths, appearance, Content, middle);
        }

        protected override IDiagramItemDecorator CreateDecorator() { return new ConnectorDecorator(); }

        IDiagramItem IDiagramConnector.BeginItem { get { return BeginItem; } set { BeginItem = (DiagramItem)value; } }
        IDiagramItem IDiagramConnector.EndItem { get { return EndItem; } set { EndItem = (DiagramItem)value; } }
        System.Windows.Point IDiagramConnector.BeginPoint { get { return new System.Windows.Point(BeginPoint.X, BeginPoint.Y); } set { BeginPoint = new PointF((float)value.X, (float)value.Y); } }
        System.Windows.Point IDiagramConnector.EndPoint { get { return new System.Windows.Point(EndPoint.X, EndPoint.Y); } set { EndPoint = new PointF((float)value.X, (float)value.Y); } }
    }

    /// <summary>The items of a diagram or a container; adding one makes this owner its parent.</summary>
    public class DiagramItemCollection : Collection<DiagramItem>
    {
        readonly DiagramItem ownerItem;
        readonly DiagramControl ownerDiagram;

        public DiagramItemCollection(DiagramItem owner) { ownerItem = owner; }
        public DiagramItemCollection(DiagramControl owner) { ownerDiagram = owner; }

        public void AddRange(IEnumerable<DiagramItem> items)
        {
            foreach (DiagramItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, DiagramItem item)
        {
            base.InsertItem(index, item);
            Attach(item);
        }

        protected override void SetItem(int index, DiagramItem item)
        {
            Detach(this[index]);
            base.SetItem(index, item);
            Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            DiagramItem item = this[index];
            base.RemoveItem(index);
            Detach(item);
        }

        protected override void ClearItems()
        {
            List<DiagramItem> items = this.ToList();
            base.ClearItems();
            items.ForEach(Detach);
        }

        void Attach(DiagramItem item)
        {
            item.ParentItem = ownerItem;
            item.OwnerDiagram = ownerDiagram;
            Changed(item, ItemsChangedAction.Added);
        }

        void Detach(DiagramItem item)
        {
            item.ParentItem = null;
            item.OwnerDiagram = null;
            Changed(item, ItemsChangedAction.Removed);
        }

        void Changed(DiagramItem item, ItemsChangedAction action)
        {
            DiagramControl diagram = ownerDiagram ?? (ownerItem != null ? ownerItem.Diagram : null);
            if (diagram != null)
                diagram.OnItemsChanged(item, action);
        }
    }
}

namespace DevExpress.XtraDiagram.Base
{
    public interface IDiagramItemView : IDisposable
    {
        void Draw(GraphicsCache cache, DiagramItemDrawArgs args);
        bool HitTest(PointF pt);
    }

    public interface IDiagramItemDecorator
    {
        void Draw(GraphicsCache cache, DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation, IDiagramItemView itemView, SizeF size, float zoomFactor, CustomDrawItemMode drawMode);
    }

    /// <summary>One figure of an item's outline: filled and stroked, or only stroked.</summary>
    public class DiagramGraphicsPath : IDisposable
    {
        readonly GraphicsPath path;

        public DiagramGraphicsPath(GraphicsPath path, bool filled)
        {
            this.path = path;
            Filled = filled;
        }

        public bool Filled { get; private set; }
        public GraphicsPath Path { get { return path; } }

        public void Draw(GraphicsCache cache, DiagramItemDrawArgs args)
        {
            if (Filled && args.InteriorBrush != null)
                cache.Graphics.FillPath(args.InteriorBrush, path);
            if (args.BorderPen != null && args.BorderPen.Color.A > 0)
                cache.Graphics.DrawPath(args.BorderPen, path);
        }

        public void DrawShadow(GraphicsCache cache, DiagramItemDrawArgs args)
        {
            if (!Filled || args.ShadowColor.A == 0)
                return;
            using (GraphicsPath shadow = (GraphicsPath)path.Clone())
            using (Matrix offset = new Matrix())
            {
                offset.Translate(args.ShadowSize / 2f, args.ShadowSize / 2f);
                shadow.Transform(offset);
                cache.Graphics.FillPath(cache.GetSolidBrush(Color.FromArgb(60, args.ShadowColor)), shadow);
            }
        }

        public bool IsVisible(PointF pt) { return Filled && path.IsVisible(pt); }
        public bool IsOutlineVisible(PointF pt, Pen pen) { return path.IsOutlineVisible(pt, pen); }
        public void Dispose() { path.Dispose(); }
    }
}

namespace DevExpress.XtraDiagram.Native
{
    /// <summary>Turns an engine shape geometry into graphics paths, one a figure.</summary>
    public static class ShapeParser
    {
        public static IEnumerable<DiagramGraphicsPath> Parse(ShapeGeometry geometry, DiagramAppearanceObject appearance)
        {
            if (geometry == null)
                return Enumerable.Empty<DiagramGraphicsPath>();
            return geometry.Figures.Select(figure =>
            {
                GraphicsPath path = new GraphicsPath();
                PointF[] points = figure.Points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();
                if (figure.IsEllipse && points.Length >= 2)
                    path.AddEllipse(RectangleF.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y));
                else if (points.Length >= 2)
                {
                    path.AddLines(points);
                    if (figure.IsClosed)
                        path.CloseFigure();
                }
                return new DiagramGraphicsPath(path, figure.IsFilled);
            }).ToList();
        }
    }
}
