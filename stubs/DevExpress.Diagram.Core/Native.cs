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
        public const double ContainerMinSize = 20;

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

        public virtual object Content { get { IDiagramShapeBase shape = Item as IDiagramShapeBase; return shape != null ? shape.ContentBase : null; } }
        public virtual Rect InactiveEditorBounds { get { return new Rect(0, 0, Math.Max(0, Item.Width), Math.Max(0, Item.Height)); } }

        public virtual void OnLayoutChanged() { LayoutVersion++; }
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

        public void DoIfNotLocked(Action action)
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
                IDiagramItem item = Behavior.CreateItem(dataItem).Item;
                Behavior.RaiseGenerateItem(ref item, dataItem, this);
                if (item == null)
                    continue;
                item.DataContext = dataItem;
                generatedItems.Add(item);
                diagram.Items.Add(item);
            }
            Behavior.RaiseItemsGenerated(generatedItems.ToList(), Enumerable.Empty<IDiagramConnector>());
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
