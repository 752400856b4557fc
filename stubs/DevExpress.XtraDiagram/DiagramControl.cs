// Stand-in for the rest of the diagram control's assembly (DevExpress.XtraDiagram: the control, its view info and
// options base), which no registry serves. Compiled into 005's assembly, since these classes and 005's use each other.
// Plain, not a rebuild: the control holds its items and 005's option sets, paints the page and its items through
// 005's views and decorators, and raises the item events that 005's DiagramEvents hands on to the engine.
// No editing, selection, scrolling, layout or serialization.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.Data;
using DevExpress.XtraDiagram.EnvironmentControls;
using DevExpress.XtraDiagram.Options;
using DevExpress.XtraToolbox;
using DevExpress.XtraDiagram.ViewInfo;

namespace DevExpress.XtraDiagram
{
    public class DiagramCustomGetEditableItemPropertiesEventArgs : EventArgs, IDiagramCustomGetEditableItemPropertiesEventArgs
    {
    }

    [ToolboxItem(true)]
    public partial class DiagramControl : DevExpress.XtraEditors.BaseControl, IDiagramControl
    {
        public DiagramControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.FromArgb(228, 228, 228);
            Controller = CreateController();
            Items = new DiagramItemCollection(this);
            OptionsView = new DiagramOptionsView(this);
            OptionsBehavior = new DiagramOptionsBehavior(this);
            OptionsConnector = new DiagramOptionsConnector(this);
            OptionsExport = new DiagramOptionsExport(this);
            DiagramViewInfo = new DiagramControlViewInfo(this);
            Events = new DiagramEvents(this);
            Selection = new DiagramSelection(this);
            Commands = new DiagramCommands();
            Commands.CommandsInvalidated += (s, e) => UpdateUI?.Invoke(this, EventArgs.Empty);
            toolboxStateController = new ToolboxStateController(this, d => d.Toolbox as IToolboxControl);
            propertyGridStateController = new PropertyGridStateController(this, d => d.PropertyGrid as IPropertiesEditor);
        }

        internal DiagramSelection Selection { get; private set; }
        public DiagramCommands Commands { get; private set; }
        /// <summary>The toolbox shown beside the diagram, if any; it is shown as the view options say.</summary>
        public Control Toolbox { get { return toolbox; } set { toolbox = value; UpdateToolboxState(); } }
        /// <summary>The property grid shown beside the diagram, if any; it is shown as the view options say.</summary>
        public Control PropertyGrid { get { return propertyGrid; } set { propertyGrid = value; UpdatePropertyGridState(); } }

        internal void UpdateToolboxController() { UpdateToolboxState(); }

        internal void UpdateToolboxState() { toolboxStateController.UpdatePropertyState(); }
        internal void UpdatePropertyGridState() { propertyGridStateController.UpdatePropertyState(); }

        /// <summary>A point of the control's client area in the document's coordinates (page origin, unzoomed).</summary>
        public System.Windows.Point PointToDocument(System.Windows.Point point)
        {
            RectangleF page = PageBounds;
            return new System.Windows.Point((point.X - page.X) / OptionsView.ZoomFactor, (point.Y - page.Y) / OptionsView.ZoomFactor);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DiagramItemCollection Items { get; private set; }
        public DiagramOptionsView OptionsView { get; private set; }
        public DiagramOptionsBehavior OptionsBehavior { get; private set; }
        public DiagramOptionsConnector OptionsConnector { get; private set; }
        public DiagramOptionsExport OptionsExport { get; private set; }
        [Browsable(false)]
        public DiagramController Controller { get; private set; }
        internal DiagramControlViewInfo DiagramViewInfo { get; private set; }
        internal new IDiagramEvents Events { get; private set; }

        public event EventHandler<DiagramCustomLoadImageEventArgs> CustomLoadImage;
        public event EventHandler<DiagramDocumentLoadedEventArgs> DocumentLoaded;
        public event EventHandler<DiagramShowingEditorEventArgs> ShowingEditor;
        public event EventHandler<DiagramItemsChangedEventArgs> ItemsChanged;
        public event EventHandler<DiagramCustomGetSerializableItemPropertiesEventArgs> CustomGetSerializableItemProperties;
        public event EventHandler<DiagramCustomGetEditableItemPropertiesCacheKeyEventArgs> CustomGetEditableItemPropertiesCacheKey;
        public event EventHandler<DiagramCustomGetEditableItemPropertiesEventArgs> CustomGetEditableItemProperties;
        internal event EventHandler<DiagramCustomItemAdornersEventArgs> CustomItemAdorners;
        internal event EventHandler<DiagramCustomMouseMoveFeedbackEventArgs> CustomMouseMoveFeedback;
        internal event EventHandler<DiagramContainerShowHeaderChangedEventArgs> ContainerShowHeaderChanged;
        internal event EventHandler<DiagramHasChangesChangedInternalEventArgs> HasChangesChangedInternal;

        /// <summary>Raises ItemsChanged for an item put into or taken out of the diagram, and repaints.</summary>
        internal void OnItemsChanged(DiagramItem item, ItemsChangedAction action)
        {
            EventHandler<DiagramItemsChangedEventArgs> handler = ItemsChanged;
            if (handler != null)
                handler(this, new DiagramItemsChangedEventArgs(item, action));
            Selection.ValidateSelection();
            Commands.InvalidateCommands();
            Invalidate();
        }

        internal void OnOptionsChanged(DiagramOptionsBase options)
        {
            Commands.InvalidateCommands();
            Invalidate();
        }
        public void UpdateViewPort() { Invalidate(); }

        /// <summary>The page, at the top left with a margin, scaled by the zoom factor.</summary>
        internal RectangleF PageBounds
        {
            get
            {
                SizeF size = OptionsView.PageSize;
                return new RectangleF(OptionsView.ScrollMargin.Left, OptionsView.ScrollMargin.Top, size.Width * OptionsView.ZoomFactor, size.Height * OptionsView.ZoomFactor);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (GraphicsCache cache = new GraphicsCache(e.Graphics))
            {
                RectangleF page = PageBounds;
                cache.FillRectangle(Color.White, page);
                cache.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                GraphicsState state = cache.Graphics.Save();
                cache.Graphics.TranslateTransform(page.X, page.Y);
                cache.Graphics.ScaleTransform(OptionsView.ZoomFactor, OptionsView.ZoomFactor);
                foreach (DiagramItem item in Items.OrderBy(x => x is DiagramConnector ? 1 : 0))
                {
                    GraphicsState itemState = cache.Graphics.Save();
                    if (!(item is DiagramConnector))
                        cache.Graphics.TranslateTransform(item.Position.X, item.Position.Y);
                    item.Draw(cache, DiagramViewInfo, DiagramDrawingContext.Canvas);
                    cache.Graphics.Restore(itemState);
                }
                cache.Graphics.Restore(state);
                DiagramViewInfo.AdornerController.Draw(cache);
            }
        }

        System.Collections.Generic.IList<IDiagramItem> IDiagramControl.Items
        {
            get { return new DevExpress.Utils.SimpleBridgeList<IDiagramItem, DiagramItem>(Items, x => x, x => (DiagramItem)x); }
        }

        DiagramTool IDiagramControl.ActiveTool { get { return OptionsBehavior.ActiveTool; } set { OptionsBehavior.ActiveTool = value; } }
        DiagramTheme IDiagramControl.Theme { get { return OptionsView.Theme; } }
    }
}

namespace DevExpress.XtraDiagram.ViewInfo
{
    /// <summary>What the control's painters read: the control and its zoom.</summary>
    public partial class DiagramControlViewInfo
    {
        public DiagramControlViewInfo(DiagramControl owner)
        {
            OwnerControl = owner;
        }

        public DiagramControl OwnerControl { get; private set; }
        public float ZoomFactor { get { return OwnerControl.OptionsView.ZoomFactor; } }
    }
}

namespace DevExpress.XtraDiagram.Options
{
    /// <summary>An option set of a diagram: changes go through the diagram's controller and repaint the control.</summary>
    public abstract class DiagramOptionsBase : BaseOptions
    {
        protected DiagramOptionsBase(DiagramControl diagram)
        {
            Diagram = diagram;
        }

        protected DiagramControl Diagram { get; private set; }
        protected DiagramController Controller { get { return Diagram.Controller; } }

        public event EventHandler<DiagramOptionsChangingEventArgs> Changing;

        protected void OnChanging(string name, object value)
        {
            OnChanging(new DiagramOptionsChangingEventArgs(name, value));
        }

        protected virtual void OnChanging(DiagramOptionsChangingEventArgs e)
        {
            EventHandler<DiagramOptionsChangingEventArgs> handler = Changing;
            if (handler != null)
                handler(this, e);
        }

        internal DiagramSelection Selection() { return Diagram.Selection; }

        protected void OnPropertiesChanged()
        {
            if (!IsLockUpdate)
                Diagram.OnOptionsChanged(this);
        }
    }
}
