// Stand-in for the diagram engine's native part (DevExpress.Diagram.Core.Native), which no registry serves:
// the item controllers that hold an item's geometry, the cursors, and the data binding controllers, which here
// create one item a data object and add them to the diagram, with no layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace DevExpress.Diagram.Core.Native
{
    /// <summary>The engine side of an item: its shape outline, its content and editor bounds.</summary>
    public class DiagramItemController
    {
        public const float ContainerMinSize = 20;

        public DiagramItemController(IDiagramItem item)
        {
            Item = item;
        }

        public IDiagramItem Item { get; private set; }
        public int LayoutVersion { get; private set; }
        public int InteractionVersion { get; private set; }

        public virtual ShapeGeometry Shape
        {
            get
            {
                IDiagramShapeBase shape = Item as IDiagramShapeBase;
                if (shape != null && shape.ShapeGeometry != null)
                    return shape.ShapeGeometry;
                ShapeDescriptionBase description = shape != null ? shape.ShapeBase : null;
                return (description ?? BasicShapes.Rectangle).GetGeometry(new Size(Math.Max(0, Item.Width), Math.Max(0, Item.Height)));
            }
        }

        public virtual string Content { get { IDiagramShapeBase shape = Item as IDiagramShapeBase; return shape != null ? shape.ContentBase : null; } }
        public virtual Rect InactiveEditorBounds { get { return new Rect(0, 0, Math.Max(0, Item.Width), Math.Max(0, Item.Height)); } }

        public virtual void OnLayoutChanged() { LayoutVersion++; }
        /// <summary>The least height of the in-place text editor: one line of text.</summary>
        public virtual double GetInplaceEditAdornerMinHeight() { return 20; }
        public virtual void OnInteractionChanged() { InteractionVersion++; }
    }

    public class DiagramContainerController : DiagramItemController
    {
        public DiagramContainerController(IDiagramContainer item) : base(item) { }

        public ContainerShapeDescription CoerceShape(ContainerShapeDescription shape) { return shape ?? StandardContainers.Plain; }
        public void UpdateShape(bool updateGeometry) { OnLayoutChanged(); }
        public void OnPaddingChanged() { OnLayoutChanged(); }
        public void OnShowHeaderChanged() { OnLayoutChanged(); }
    }

    public class DiagramListController : DiagramItemController
    {
        public DiagramListController(IDiagramList item) : base(item) { }
    }

    public class DiagramStackController : DiagramItemController
    {
        public DiagramStackController(IDiagramStack item) : base(item) { }
    }

    public class CollapsableContainerController : DiagramItemController
    {
        public CollapsableContainerController(ICollapsableContainer item) : base(item) { }
    }

    /// <summary>An image item: the picture fills the item's box (stretched as the item says).</summary>
    public class DiagramImageController : DiagramItemController
    {
        public DiagramImageController(IDiagramImage item) : base(item) { }

        IDiagramImage Image { get { return (IDiagramImage)Item; } }

        public Rect GetImageBounds()
        {
            if (Image.SourceImageSize.IsEmpty)
                return Rect.Empty;
            return new Rect(0, 0, Math.Max(0, Item.Width), Math.Max(0, Item.Height));
        }

        public Stream GetImageStream(object image)
        {
            byte[] bytes = image as byte[];
            if (bytes != null)
                return new MemoryStream(bytes);
            string path = image as string;
            return path != null && File.Exists(path) ? File.OpenRead(path) : null;
        }

        public System.Windows.Media.Matrix GetImageTransform() { return System.Windows.Media.Matrix.Identity; }
        public void OnImageChanged(object oldValue) { Image.UpdateImage(); OnLayoutChanged(); }
        public void OnStretchChanged(StretchMode oldValue) { OnLayoutChanged(); }
    }

    /// <summary>Geometry helpers of the engine.</summary>
    public static class MathHelper
    {
        public static double Normalize(double value) { return Math.Max(0, Math.Min(1, value)); }

        public static Rect InflateRect(Rect rect, ThicknessInfo thickness)
        {
            return new Rect(rect.X - thickness.Left, rect.Y - thickness.Top,
                Math.Max(0, rect.Width + thickness.Left + thickness.Right), Math.Max(0, rect.Height + thickness.Top + thickness.Bottom));
        }

        public static ThicknessInfo Scale(ThicknessInfo thickness, double factor)
        {
            return new ThicknessInfo(thickness.Left * factor, thickness.Top * factor, thickness.Right * factor, thickness.Bottom * factor);
        }
    }

    /// <summary>Eases an animation's progress (0..1) in and out.</summary>
    public static class SplineHelper
    {
        public static double CalcSpline(double value) { return value * value * (3 - 2 * value); }
    }

    public static class ShapeExtensions
    {
        public static ShapeGeometry Scale(ShapeGeometry shape, Size factor)
        {
            return new ShapeGeometry(shape.Figures.Select(f => new ShapeFigure(f.Points.Select(p => new Point(p.X * factor.Width, p.Y * factor.Height)), f.IsClosed, f.IsFilled, f.IsEllipse)));
        }
    }

    /// <summary>Proxy properties over a diagram item, for property grids and serialization.</summary>
    public static class CustomPropertiesHelper
    {
        public static System.ComponentModel.PropertyDescriptor CreateProxyProperty(System.ComponentModel.PropertyDescriptor property, Func<IDiagramItem, object> getObject, IEnumerable<Attribute> additionalAttributes)
        {
            return new ProxyPropertyDescriptor<object>(property.Name, item => property.GetValue(getObject(item)), (item, value) => property.SetValue(getObject(item), value),
                property.Attributes.Cast<Attribute>().Concat(additionalAttributes ?? Enumerable.Empty<Attribute>()), property.PropertyType);
        }

        public static System.ComponentModel.PropertyDescriptor CreateProxyProperty<TProperty>(string name, Func<IDiagramItem, TProperty> getter, Action<IDiagramItem, TProperty> setter, IEnumerable<Attribute> attributes, Type componentType)
        {
            return new ProxyPropertyDescriptor<TProperty>(name, getter, setter, attributes ?? Enumerable.Empty<Attribute>(), typeof(TProperty), componentType);
        }

        class ProxyPropertyDescriptor<TProperty> : System.ComponentModel.PropertyDescriptor
        {
            readonly Func<IDiagramItem, TProperty> getter;
            readonly Action<IDiagramItem, TProperty> setter;
            readonly Type propertyType, componentType;

            public ProxyPropertyDescriptor(string name, Func<IDiagramItem, TProperty> getter, Action<IDiagramItem, TProperty> setter, IEnumerable<Attribute> attributes, Type propertyType, Type componentType = null)
                : base(name, attributes.ToArray())
            {
                this.getter = getter;
                this.setter = setter;
                this.propertyType = propertyType;
                this.componentType = componentType ?? typeof(IDiagramItem);
            }

            public override Type ComponentType { get { return componentType; } }
            public override Type PropertyType { get { return propertyType; } }
            public override bool IsReadOnly { get { return setter == null; } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return true; }
            public override object GetValue(object component) { return getter((IDiagramItem)component); }
            public override void SetValue(object component, object value) { setter((IDiagramItem)component, (TProperty)value); }
        }
    }

    public enum DiagramCursor
    {
        Default, No, Connection, Connector, Corner, AdjustmentControl, DragRemove, DrawConnectedConnector, DrawConnection,
        DrawConnectorByEndPoint, DrawFreeConnector, DrawShape, DrawText, HandDragPreview, HandPreview, RotationDrag,
        RotationRelease, Rotation, ScrollAll, ScrollAllClose, ScrollMode, ShapeCopy, ShapeCopyNoDrop, ShapeMove,
        SizeDiagonalFromBottomRightToTopLeft, SizeDiagonalFromTopRightToBottomLeft, SizeHorizontalToLeft, SizeVertical
    }

    /// <summary>Holds a count of nested locks; IsLocked while any is held.</summary>
    public class DiagramLocker
    {
        int count;

        public bool IsLocked { get { return count > 0; } }
        public void Lock() { count++; }
        public void Unlock() { count--; }

        public void DoLockedAction(Action action)
        {
            Lock();
            try { action(); }
            finally { Unlock(); }
        }

        public void DoLockedActionIfNotLocked(Action action)
        {
            if (!IsLocked)
                DoLockedAction(action);
        }
    }

    /// <summary>Fills the behavior's diagram with one item a data object of its ItemsSource.</summary>
    public abstract class DataBindingControllerBase : IDisposable
    {
        readonly List<IDiagramItem> generatedItems = new List<IDiagramItem>();
        int initCount;
        bool attached;

        protected DataBindingControllerBase(IDataBindingBehaviorBase behavior)
        {
            Behavior = behavior;
        }

        public IDataBindingBehaviorBase Behavior { get; private set; }
        public IEnumerable<IDiagramItem> GeneratedItems { get { return generatedItems; } }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (--initCount == 0)
                PopulateDiagram(false);
        }

        public void OnAttached()
        {
            attached = true;
            PopulateDiagram(false);
        }

        public void OnDetaching() { attached = false; }
        public void OnItemsSourceChanged() { PopulateDiagram(true); }

        public virtual void PopulateDiagram(bool force)
        {
            IDiagramControl diagram = Behavior.Diagram;
            if (!attached || initCount > 0 || diagram == null || !Behavior.ReadyToPopulateItems(diagram))
                return;
            foreach (IDiagramItem item in generatedItems)
                diagram.Items.Remove(item);
            generatedItems.Clear();
            if (Behavior.ItemsSource == null)
                return;
            foreach (object dataItem in Behavior.ItemsSource)
            {
                IDiagramItem item = CreateItem(dataItem);
                Behavior.RaiseGenerateItem(ref item, dataItem, this);
                if (item == null)
                    continue;
                item.DataContext = dataItem;
                generatedItems.Add(item);
                diagram.Items.Add(item);
            }
            Behavior.RaiseItemsGenerated(generatedItems.ToList(), Enumerable.Empty<IDiagramConnector>());
        }

        /// <summary>The behavior's item for a data object; else a new item like the template diagram's first, showing the object.</summary>
        IDiagramItem CreateItem(object dataItem)
        {
            ItemStylePair<IDiagramItem> pair = Behavior.CreateItem(dataItem);
            if (pair != null)
                return pair.Item;
            IDiagramControl template = Behavior.TemplateDiagram;
            IDiagramItem templateItem = template != null ? template.Items.FirstOrDefault() : null;
            if (templateItem == null)
                return null;
            IDiagramItem item = (IDiagramItem)Activator.CreateInstance(templateItem.GetType());
            item.Width = templateItem.Width;
            item.Height = templateItem.Height;
            DiagramCallBackItemStyle style = Behavior.GetSimpleItemStyle(dataItem) as DiagramCallBackItemStyle;
            if (style != null)
                style.Apply(item);
            return item;
        }

        public void Dispose() { attached = false; }
    }

    public class DataBindingController : DataBindingControllerBase
    {
        public DataBindingController(IDataBindingBehavior behavior) : base(behavior) { }

        public void OnConnectorsSourceChanged() { PopulateDiagram(true); }
    }

    public class OrgChartController : DataBindingControllerBase
    {
        public OrgChartController(IOrgChartBehavior behavior) : base(behavior) { }
    }
}
