/*
 * A diagram item that holds child items and adds a header text, header padding, a container shape
 * and a set of flags that limit what its child items may do. Apart from ShapeGeometry and
 * EditorBounds, every public property setter follows one pattern: compare with the stored value
 * and return early if unchanged, store it, optionally notify the controller, layout or
 * interaction, then call OnPropertiesChanged. The explicit IDiagramShapeBase and IDiagramContainer
 * members convert between WinForms types (RectangleF, Padding, Color) and core types (Rect,
 * ThicknessInfo, BrushInfo). They are also the only writers of ShapeGeometry and EditorBounds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.Extensions;
using DevExpress.XtraDiagram.Paint;
using DevExpress.XtraDiagram.Utils;
using DevExpress.XtraDiagram.ViewInfo;
namespace DevExpress.XtraDiagram {
    [ItemContentProperty("Header")]
    public class DiagramContainer : DiagramContainerBase, IDiagramContainer {
        /// <summary>
        /// Key under which HeaderChanged handlers are stored in the inherited Events list; only its
        /// reference identity matters, so it must stay a single static instance.
        /// </summary>
        static readonly object HeaderChangedEvent = new object();
        string _Header;
        bool _ShowHeader;
        ContainerDragMode _DragMode;
        /// <summary>
        /// Null until assigned through the IDiagramShapeBase.ShapeGeometry setter, the only caller
        /// of the private setter.
        /// </summary>
        ShapeGeometry _ShapeGeometry;
        /// <summary>
        /// Creates a container at the origin with zero width and height.
        /// </summary>
        public DiagramContainer()
            : this(0, 0, 0, 0) {
        }
        /// <summary>
        /// Unpacks the rectangle into the four-float constructor.
        /// </summary>
        public DiagramContainer(RectangleF bounds)
            : this(bounds.X, bounds.Y, bounds.Width, bounds.Height) {
        }
        /// <summary>
        /// Field initializers run before the base constructor call, so these defaults are already
        /// set if the base constructor reads any of these properties.
        /// </summary>
        ContainerShapeDescription _Shape = StandardContainers.Plain;
        /// <summary>
        /// Zero on all sides, matching the "0,0,0,0" DefaultValue on HeaderPadding.
        /// </summary>
        Padding _HeaderPadding = new Padding(0);
        /// <summary>
        /// This and every ItemsCan flag below start as true, matching their DefaultValue(true)
        /// attributes, so designers serialize only the flags turned off.
        /// </summary>
        bool _CanAddItems = true;
        bool _ItemsCanAttachConnectorBeginPoint = true;
        bool _ItemsCanAttachConnectorEndPoint = true;
        bool _ItemsCanSelect = true;
        bool _ItemsCanEdit = true;
        bool _ItemsCanMove = true;
        bool _ItemsCanResize = true;
        bool _ItemsCanRotate = true;
        bool _ItemsCanSnapToOtherItems = true;
        bool _ItemsCanSnapToThisItem = true;
        bool _ItemsCanChangeParent = true;
        bool _ItemsCanCopyWithoutParent = true;
        bool _ItemsCanDeleteWithoutParent = true;
        /// <summary>
        /// Empty rectangle until the core side assigns it through IDiagramShapeBase.EditorBounds.
        /// </summary>
        RectangleF _EditorBounds = new RectangleF();
        public DiagramContainer(float x, float y, float width, float height)
            : base(x, y, width, height) {
        }
        /// <summary>
        /// A square whose sides both equal DiagramItemController.ContainerMinSize.
        /// </summary>
        protected override SizeF DefaultMinSize { get { return new SizeF(DiagramItemController.ContainerMinSize, DiagramItemController.ContainerMinSize); } }
        /// <summary>
        /// Re-exposes the inherited collection so it can carry these attributes: the designer
        /// writes out the items themselves rather than a reference to the collection, and the
        /// property grid hides it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public virtual DiagramItemCollection Items { get { return base.Items; }
        }
        /// <summary>
        /// Sealed so that subclasses customize the controller only through
        /// CreateContainerController. That guarantees the controller built by this factory is a
        /// DiagramContainerController.
        /// </summary>
        protected sealed override DiagramItemController CreateItemController() {
            return CreateContainerController();
        }
        protected virtual DiagramContainerController CreateContainerController() {
            return new DiagramContainerController(this);
        }
        /// <summary>
        /// Casts the inherited controller with "as", so it returns null if the base controller did
        /// not come from CreateContainerController.
        /// </summary>
        protected internal DiagramContainerController Controller {
            get { return base.Controller as DiagramContainerController; }
        }
        /// <summary>
        /// Requests a layout update after the base handling, once the paint appearance is ready.
        /// </summary>
        internal override void OnPaintAppearanceInitialized() {
            base.OnPaintAppearanceInitialized();
            this.NotifyLayoutChanged();
        }
        /// <summary>
        /// Passes the current ShowHeader value, so the view is built with or without a header
        /// depending on the flag at creation time.
        /// </summary>
        protected override IDiagramItemView CreateView(DiagramControlViewInfo viewInfo, DiagramAppearanceObject appearance) {
            return ShapeUtils.CreateView(this, viewInfo, appearance, ShowHeader);
        }
        protected override IDiagramItemDecorator CreateDecorator() {
            return new ContainerDecorator();
        }
        /// <summary>
        /// A non-empty content color in the actual appearance counts as set; Color.Empty means
        /// nothing to serialize.
        /// </summary>
        protected virtual bool ShouldSerializeContentBackground() {
            return GetActualAppearance().ContentBackground != Color.Empty;
        }
        /// <summary>
        /// Writes Color.Empty to the item's own Appearance, the value
        /// ShouldSerializeContentBackground treats as unset.
        /// </summary>
        protected virtual void ResetContentBackground() {
            Appearance.ContentBackground = Color.Empty;
        }
        /// <summary>
        /// The core shape layer sees Header as the shape's content text.
        /// </summary>
        string IDiagramShapeBase.ContentBase { get { return Header; } }
        ShapeDescriptionBase IDiagramShapeBase.ShapeBase { get { return Shape; } }
        ShapeGeometry IDiagramShapeBase.ShapeGeometry {
            get { return ShapeGeometry; }
            set { ShapeGeometry = value; }
        }
        /// <summary>
        /// Converts between the core Rect and the WinForms RectangleF in both directions. Writes go
        /// through the private EditorBounds setter.
        /// </summary>
        System.Windows.Rect IDiagramShapeBase.EditorBounds {
            get { return EditorBounds.ToCoreRect(); }
            set { EditorBounds = value.ToPlatformRect(); }
        }
        /// <summary>
        /// Reads the actual appearance color and converts it to a brush; writes convert the brush
        /// back to a color on the item's own Appearance.
        /// </summary>
        BrushInfo IDiagramContainer.ContentBackground {
            get { return GetActualAppearance().ContentBackground.ColorToBrush(); }
            set { Appearance.ContentBackground = value.BrushToColor(); }
        }
        /// <summary>
        /// Translates between core ThicknessInfo and WinForms Padding, routing writes through the
        /// public HeaderPadding setter so its notifications still run.
        /// </summary>
        ThicknessInfo IDiagramContainer.HeaderPadding {
            get { return HeaderPadding.ToThickness(); }
            set { HeaderPadding = value.ToPadding(); }
        }
        [DiagramCategory(DiagramCategory.Behavior)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerShape")]
        public virtual ContainerShapeDescription Shape {
            get { return _Shape; }
            set {
                // The controller coerces the value first. The comparison below is against the
                // coerced shape, so an assignment that coerces to the current shape changes
                // nothing and raises no notification.
                ContainerShapeDescription actualValue = IDiagramItemExtensions.Controller((IDiagramContainer)this).CoerceShape(value);
                if(Object.ReferenceEquals(_Shape, actualValue)) return;
                _Shape = actualValue;
                // Called after the field is stored, so the controller's update sees the new shape.
                IDiagramItemExtensions.Controller((IDiagramContainer)this).UpdateShape(true);
                OnPropertiesChanged();
            }
        }
        /// <summary>
        /// Only a shape other than StandardContainers.Plain, the field's initial value, is
        /// serialized.
        /// </summary>
        protected virtual bool ShouldSerializeShape() {
            return Shape != StandardContainers.Plain;
        }
        protected virtual void ResetShape() {
            Shape = StandardContainers.Plain;
        }
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerHeader")]
        [DefaultValue(null), DiagramCategory(DiagramCategory.Content)]
        public virtual string Header {
            get { return _Header; }
            set {
                string newValue = value;
                // Object.Equals treats two nulls as equal and compares string contents otherwise,
                // so reassigning equal text raises no event.
                if(Object.Equals(_Header, newValue)) return;
                string prevValue = _Header;
                _Header = newValue;
                // Raised after the field is updated, so a handler that reads Header sees the new
                // text; handlers receive EventArgs.Empty.
                RaiseHeaderChanged(prevValue, _Header);
                this.NotifyLayoutChanged();
                OnPropertiesChanged();
            }
        }
        protected virtual void RaiseHeaderChanged(string prevValue, string newValue) {
            // The lookup yields null when nobody has subscribed, hence the check before invoking.
            var handler = (EventHandler)Events[HeaderChangedEvent];
            if(handler != null) handler(this, EventArgs.Empty);
        }
        [DiagramCategory(DiagramCategory.Events)]
        public event EventHandler HeaderChanged { add { Events.AddHandler(HeaderChangedEvent, value); } remove { Events.RemoveHandler(HeaderChangedEvent, value); } }
        [DefaultValue(typeof(Padding), "0,0,0,0"), DiagramCategory(DiagramCategory.Layout)]
        public virtual Padding HeaderPadding {
            get { return _HeaderPadding; }
            set {
                Padding newValue = value;
                // Padding is a struct, so Object.Equals compares the four side values.
                if(Object.Equals(_HeaderPadding, newValue)) return;
                _HeaderPadding = newValue;
                // The controller is told about the new padding before the general property-change
                // notification.
                Controller.OnPaddingChanged();
                OnPropertiesChanged();
            }
        }
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerShowHeader")]
        [DefaultValue(false), DiagramCategory(DiagramCategory.Content)]
        public virtual bool ShowHeader {
            get { return _ShowHeader; }
            set {
                bool newValue = value;
                if(Object.Equals(_ShowHeader, newValue)) return;
                _ShowHeader = newValue;
                // The controller is notified before OnPropertiesChanged, as with HeaderPadding.
                Controller.OnShowHeaderChanged();
                OnPropertiesChanged();
            }
        }
        [DefaultValue(typeof(ContainerDragMode), "ByHeaderAndBounds"), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerDragMode")]
        public virtual ContainerDragMode DragMode {
            get { return _DragMode; }
            set {
                ContainerDragMode newValue = value;
                if(Object.Equals(_DragMode, newValue)) return;
                // Only stores the mode; no controller, layout or interaction notification is sent.
                _DragMode = newValue;
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerCanAddItems")]
        public virtual bool CanAddItems {
            get { return _CanAddItems; }
            set {
                bool newValue = value;
                if(Object.Equals(_CanAddItems, newValue)) return;
                // This flag, and the connector, select, edit, move and snap flags below, only
                // store the value and call OnPropertiesChanged.
                _CanAddItems = newValue;
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerItemsCanAttachConnectorBeginPoint")]
        public virtual bool ItemsCanAttachConnectorBeginPoint {
            get { return _ItemsCanAttachConnectorBeginPoint; }
            set {
                bool newValue = value;
                if(Object.Equals(_ItemsCanAttachConnectorBeginPoint, newValue)) return;
                _ItemsCanAttachConnectorBeginPoint = newValue;
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerItemsCanAttachConnectorEndPoint")]
        public virtual bool ItemsCanAttachConnectorEndPoint {
            get { return _ItemsCanAttachConnectorEndPoint; }
            set {
                bool newValue = value;
                if(Object.Equals(_ItemsCanAttachConnectorEndPoint, newValue)) return;
                _ItemsCanAttachConnectorEndPoint = newValue;
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerItemsCanSelect")]
        public virtual bool ItemsCanSelect {
            get { return _ItemsCanSelect; }
            set {
                bool newValue = value;
                if(Object.Equals(_ItemsCanSelect, newValue)) return;
                _ItemsCanSelect = newValue;
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerItemsCanEdit")]
        public virtual bool ItemsCanEdit {
            get { return _ItemsCanEdit; }
            set {
                bool newValue = value;
                if(Object.Equals(_ItemsCanEdit, newValue)) return;
                _ItemsCanEdit = newValue;
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerItemsCanMove")]
        public virtual bool ItemsCanMove {
            get { return _ItemsCanMove; }
            set {
                bool newValue = value;
                if(Object.Equals(_ItemsCanMove, newValue)) return;
                _ItemsCanMove = newValue;
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerItemsCanResize")]
        public virtual bool ItemsCanResize {
            get { return _ItemsCanResize; }
            set {
                bool newValue = value;
                if(Object.Equals(_ItemsCanResize, newValue)) return;
                _ItemsCanResize = newValue;
                // Resize and rotate also raise an interaction-changed notification before the
                // general one.
                this.NotifyInteractionChanged();
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerItemsCanRotate")]
        public virtual bool ItemsCanRotate {
            get { return _ItemsCanRotate; }
            set {
                bool newValue = value;
                if(Object.Equals(_ItemsCanRotate, newValue)) return;
                _ItemsCanRotate = newValue;
                this.NotifyInteractionChanged();
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerItemsCanSnapToOtherItems")]
        public virtual bool ItemsCanSnapToOtherItems {
            get { return _ItemsCanSnapToOtherItems; }
            set {
                bool newValue = value;
                if(Object.Equals(_ItemsCanSnapToOtherItems, newValue)) return;
                _ItemsCanSnapToOtherItems = newValue;
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerItemsCanSnapToThisItem")]
        public virtual bool ItemsCanSnapToThisItem {
            get { return _ItemsCanSnapToThisItem; }
            set {
                bool newValue = value;
                if(Object.Equals(_ItemsCanSnapToThisItem, newValue)) return;
                _ItemsCanSnapToThisItem = newValue;
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerItemsCanChangeParent")]
        public virtual bool ItemsCanChangeParent {
            get { return _ItemsCanChangeParent; }
            set {
                bool newValue = value;
                if(Object.Equals(_ItemsCanChangeParent, newValue)) return;
                _ItemsCanChangeParent = newValue;
                // Change-parent, copy-without-parent and delete-without-parent also raise a
                // combined interaction and selection-commands notification.
                this.NotifyInteractionAndSelectionCommandsChanged();
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerItemsCanCopyWithoutParent")]
        public virtual bool ItemsCanCopyWithoutParent {
            get { return _ItemsCanCopyWithoutParent; }
            set {
                bool newValue = value;
                if(Object.Equals(_ItemsCanCopyWithoutParent, newValue)) return;
                _ItemsCanCopyWithoutParent = newValue;
                this.NotifyInteractionAndSelectionCommandsChanged();
                OnPropertiesChanged();
            }
        }
        [DefaultValue(true), DiagramCategory(DiagramCategory.Access)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerItemsCanDeleteWithoutParent")]
        public virtual bool ItemsCanDeleteWithoutParent {
            get { return _ItemsCanDeleteWithoutParent; }
            set {
                bool newValue = value;
                if(Object.Equals(_ItemsCanDeleteWithoutParent, newValue)) return;
                _ItemsCanDeleteWithoutParent = newValue;
                this.NotifyInteractionAndSelectionCommandsChanged();
                OnPropertiesChanged();
            }
        }
        /// <summary>
        /// Hidden from the property grid and read-only to outside code. Changes are detected by
        /// reference, and no OnPropertiesChanged is raised.
        /// </summary>
        [DevExpressXtraDiagramLocalizedDescription("DiagramContainerShapeGeometry")]
        [Browsable(false)]
        public ShapeGeometry ShapeGeometry {
            get { return _ShapeGeometry; }
            private set {
                ShapeGeometry newValue = value;
                if(Object.ReferenceEquals(_ShapeGeometry, newValue)) return;
                _ShapeGeometry = newValue;
            }
        }
        /// <summary>
        /// Hidden from the property grid. The struct is compared by value, and setting it raises no
        /// notification.
        /// </summary>
        [Browsable(false)]
        public RectangleF EditorBounds {
            get { return _EditorBounds; }
            private set {
                RectangleF newValue = value;
                if(Object.Equals(_EditorBounds, newValue)) return;
                _EditorBounds = newValue;
            }
        }
    }
}
