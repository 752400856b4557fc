/*
 * Defines the event-argument types the WinForms diagram control raises, plus the adapter that
 * exposes the control's events to the shared diagram core. Many argument classes implement a core
 * interface through explicit members that forward to their own properties. Where needed, these
 * members convert WinForms-side values to core types on the fly, through ToCoreItem and
 * ToCoreNullablePoint. DiagramEvents wraps each core Action handler in a typed EventHandler and
 * attaches it to the DiagramControl. It returns a Subscription that detaches that same wrapper.
 * Settable properties carry a handler's answer back to the code that raised the event, and the
 * CancelEventArgs and HandleEventArgs bases let a handler veto or claim the default behaviour.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraDiagram.Base;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram.Extensions;
using System.Drawing;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace DevExpress.XtraDiagram {
    #region Args
    /// <summary>
    /// Arguments for an exception message: the origin and the exception are fixed at construction,
    /// while Message, MessageAction and MessageIcon have public setters, so a handler can change
    /// the text, the action and the WinForms MessageBoxIcon before the raiser reads them back.
    /// </summary>
    public class DiagramExceptionMessageEventArgs : EventArgs {
        public ExceptionMessageOrigin MessageOrigin { get; private set; }
        public Exception Exception { get; private set; }
        public string Message { get; set; }
        public ExceptionMessageAction MessageAction { get; set; }
        public System.Windows.Forms.MessageBoxIcon MessageIcon { get; set; }
        public DiagramExceptionMessageEventArgs(ExceptionMessageOrigin messageOrigin, Exception exception, string message, ExceptionMessageAction messageAction, System.Windows.Forms.MessageBoxIcon messageIcon) {
            this.MessageOrigin = messageOrigin;
            this.Exception = exception;
            this.Message = message;
            this.MessageAction = messageAction;
            this.MessageIcon = messageIcon;
        }
    }
    #region Show Open/Save Dialogs
    /// <summary>
    /// Open-dialog arguments; the CancelEventArgs base supplies Cancel, and every dialog setting
    /// plus the untyped DocumentSourceToOpen is settable, so a handler can adjust the dialog or
    /// supply a source itself.
    /// </summary>
    public class DiagramShowingOpenDialogEventArgs : CancelEventArgs {
        public string Filter { get; set; }
        public string Title { get; set; }
        public string InitialDirectory { get; set; }
        public object DocumentSourceToOpen { get; set; }
        public DiagramShowingOpenDialogEventArgs(string filter, string title, string initialDirectory, object documentSourceToOpen) {
            this.Filter = filter;
            this.Title = title;
            this.InitialDirectory = initialDirectory;
            this.DocumentSourceToOpen = documentSourceToOpen;
        }
    }
    /// <summary>
    /// Same shape as the document open-dialog arguments, but the untyped source object is named for
    /// an image rather than a document.
    /// </summary>
    public class DiagramShowingOpenImageDialogEventArgs : CancelEventArgs {
        public string Filter { get; set; }
        public string Title { get; set; }
        public string InitialDirectory { get; set; }
        public object ImageSourceToOpen { get; set; }
        public DiagramShowingOpenImageDialogEventArgs(string filter, string title, string initialDirectory, object imageSourceToOpen) {
            this.Filter = filter;
            this.Title = title;
            this.InitialDirectory = initialDirectory;
            this.ImageSourceToOpen = imageSourceToOpen;
        }
    }
    /// <summary>
    /// Save-dialog arguments; beyond the open-dialog settings it carries a default file name and an
    /// integer FilterIndex, all settable along with the untyped document source to save.
    /// </summary>
    public class DiagramShowingSaveDialogEventArgs : CancelEventArgs {
        public string Filter { get; set; }
        public string Title { get; set; }
        public string InitialDirectory { get; set; }
        public string DefaultFileName { get; set; }
        public object DocumentSourceToSave { get; set; }
        public int FilterIndex { get; set; }
        public DiagramShowingSaveDialogEventArgs(string filter, string title, string initialDirectory, string defaultFileName, object documentSourceToSave, int filterIndex) {
            this.Filter = filter;
            this.Title = title;
            this.InitialDirectory = initialDirectory;
            this.DefaultFileName = defaultFileName;
            this.DocumentSourceToSave = documentSourceToSave;
            this.FilterIndex = filterIndex;
        }
    }
    #endregion Show Open/Save Dialogs
    #region SaveLoadDocument
    /// <summary>
    /// Uses the System.ComponentModel HandleEventArgs base, so a handler reports through Handled
    /// that it saved the document itself; DocumentSource has a private setter and is fixed at
    /// construction.
    /// </summary>
    public class DiagramCustomSaveDocumentEventArgs : HandleEventArgs {
        public object DocumentSource { get; private set; }
        public DiagramCustomSaveDocumentEventArgs(object documentSource) {
            this.DocumentSource = documentSource;
        }
    }
    /// <summary>
    /// Load counterpart of the custom save arguments: same Handled flag from HandleEventArgs and
    /// the same read-only untyped DocumentSource.
    /// </summary>
    public class DiagramCustomLoadDocumentEventArgs : HandleEventArgs {
        public object DocumentSource { get; private set; }
        public DiagramCustomLoadDocumentEventArgs(object documentSource) {
            this.DocumentSource = documentSource;
        }
    }
    /// <summary>
    /// Arguments for loading an image into a diagram image item, usable through its public members
    /// or the core interface; Item and ImageData are read-only, ImageSource is writable so a
    /// handler can supply the loaded image, and Cancel comes from CancelEventArgs.
    /// </summary>
    public class DiagramCustomLoadImageEventArgs : CancelEventArgs, IDiagramCustomLoadImageEventArgs {
        public IDiagramImage Item { get; private set; }
        public object ImageData { get; private set; }
        public object ImageSource { get; set; }
        /// <summary>
        /// Internal, so outside code cannot read or replace the transaction; the core reaches it
        /// only through the read-only interface member below.
        /// </summary>
        internal DevExpress.Utils.ITransactionBase RootTransaction { get; set; }
        public DiagramCustomLoadImageEventArgs(IDiagramImage item, object imageData, object imageSource, DevExpress.Utils.ITransactionBase rootTransaction) {
            this.Item = item;
            this.ImageData = imageData;
            this.ImageSource = imageSource;
            this.RootTransaction = rootTransaction;
        }
        /// <summary>
        /// Explicit interface members forward to the public properties, so both views share one
        /// stored value.
        /// </summary>
        IDiagramImage IDiagramCustomLoadImageEventArgs.Item { get { return Item; } }
        object IDiagramCustomLoadImageEventArgs.ImageData { get { return ImageData; } }
        /// <summary>
        /// The interface setter writes the public property, so an image source set through either
        /// view is seen by the other.
        /// </summary>
        object IDiagramCustomLoadImageEventArgs.ImageSource { get { return ImageSource; } set { ImageSource = value; } }
        DevExpress.Utils.ITransactionBase IDiagramCustomLoadImageEventArgs.RootTransaction { get { return RootTransaction; } }
    }
    #endregion SaveLoadDocument
    /// <summary>
    /// Adapter from the control's typed .NET events to the core IDiagramEvents subscription API;
    /// each Subscribe method follows one pattern and differs only in the event and argument types.
    /// </summary>
    internal class DiagramEvents : IDiagramEvents {
        /// <summary>
        /// The control whose events are attached and detached; assigned once by the constructor and
        /// never replaced.
        /// </summary>
        readonly DiagramControl diagram;
        /// <summary>
        /// The wrapper is kept in a local, so the unsubscribe closure removes that exact delegate
        /// instance; a fresh lambda in the -= would not compare equal, and the handler would stay
        /// attached.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomLoadImage(Action<IDiagramCustomLoadImageEventArgs> handler) {
            // The sender is dropped, and the concrete arguments pass to the core handler as their
            // interface type, which this class implements.
            EventHandler<DiagramCustomLoadImageEventArgs> actualHandler = (o, e) => handler(e);
            diagram.CustomLoadImage += actualHandler;
            // The Subscription holds the detach action; subscribing the same Action twice makes
            // two separate wrappers, and each is removed only by its own Subscription.
            return new Subscription(() => diagram.CustomLoadImage -= actualHandler);
        }
        /// <summary>
        /// Same wrap-attach-return pattern for the document-loaded event; the core sees only the
        /// loaded Version.
        /// </summary>
        Subscription IDiagramEvents.SubscribeDocumentLoaded(Action<IDiagramDocumentLoadedEventArgs> handler) {
            EventHandler<DiagramDocumentLoadedEventArgs> actualHandler = (o, e) => handler(e);
            diagram.DocumentLoaded += actualHandler;
            return new Subscription(() => diagram.DocumentLoaded -= actualHandler);
        }
        /// <summary>
        /// Same pattern for the showing-editor event; a core handler can cancel the edit through
        /// the interface's Cancel.
        /// </summary>
        Subscription IDiagramEvents.SubscribeShowingEditor(Action<IDiagramShowingEditorEventArgs> handler) {
            EventHandler<DiagramShowingEditorEventArgs> actualHandler = (o, e) => handler(e);
            diagram.ShowingEditor += actualHandler;
            return new Subscription(() => diagram.ShowingEditor -= actualHandler);
        }
        /// <summary>
        /// Same pattern for item add/remove notifications, passing the item already converted to
        /// its core form.
        /// </summary>
        Subscription IDiagramEvents.SubscribeItemsChanged(Action<IDiagramItemsChangedEventArgs> handler) {
            EventHandler<DiagramItemsChangedEventArgs> actualHandler = (o, e) => handler(e);
            diagram.ItemsChanged += actualHandler;
            return new Subscription(() => diagram.ItemsChanged -= actualHandler);
        }
        #region Items custom draw
        /// <summary>
        /// Same pattern for the adorner customization event, whose interface lets the handler
        /// replace the adorner sequence.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomItemAdorners(Action<IDiagramCustomItemAdornersEventArgs> handler) {
            EventHandler<DiagramCustomItemAdornersEventArgs> actualHandler = (o, e) => handler(e);
            diagram.CustomItemAdorners += actualHandler;
            return new Subscription(() => diagram.CustomItemAdorners -= actualHandler);
        }
        #endregion Items custom draw
        #region CustomMouseMoveFeedback
        /// <summary>
        /// Same pattern for the mouse-move feedback event, which hands the core a nullable
        /// WPF-style point.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomMouseMoveFeedback(Action<IDiagramCustomMouseMoveFeedbackEventArgs> handler) {
            EventHandler<DiagramCustomMouseMoveFeedbackEventArgs> actualHandler = (o, e) => handler(e);
            diagram.CustomMouseMoveFeedback += actualHandler;
            return new Subscription(() => diagram.CustomMouseMoveFeedback -= actualHandler);
        }
        #endregion CustomMouseMoveFeedback
        /// <summary>
        /// Same pattern for the container header visibility change.
        /// </summary>
        Subscription IDiagramEvents.SubscribeContainerShowHeaderChanged(Action<IDiagramContainerShowHeaderChangedEventArgs> handler) {
            EventHandler<DiagramContainerShowHeaderChangedEventArgs> actualHandler = (o, e) => handler(e);
            diagram.ContainerShowHeaderChanged += actualHandler;
            return new Subscription(() => diagram.ContainerShowHeaderChanged -= actualHandler);
        }
        /// <summary>
        /// Same pattern for the internal has-changes notification, whose arguments carry no data.
        /// </summary>
        Subscription IDiagramEvents.SubscribeHasChangesChangedInternal(Action<IDiagramHasChangesChangedInternalEventArgs> handler) {
            EventHandler<DiagramHasChangesChangedInternalEventArgs> actualHandler = (o, e) => handler(e);
            diagram.HasChangesChangedInternal += actualHandler;
            return new Subscription(() => diagram.HasChangesChangedInternal -= actualHandler);
        }
        #region ItemPropertiesGetter
        /// <summary>
        /// Same pattern for the serializable item properties event.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomGetSerializableItemProperties(Action<IDiagramCustomGetSerializableItemPropertiesEventArgs> handler) {
            EventHandler<DiagramCustomGetSerializableItemPropertiesEventArgs> actualHandler = (o, e) => handler(e);
            diagram.CustomGetSerializableItemProperties += actualHandler;
            return new Subscription(() => diagram.CustomGetSerializableItemProperties -= actualHandler);
        }
        /// <summary>
        /// Same pattern for the editable-properties cache key event, whose interface lets a handler
        /// replace the key.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomGetEditableItemPropertiesCacheKey(Action<IDiagramCustomGetEditableItemPropertiesCacheKeyEventArgs> handler) {
            EventHandler<DiagramCustomGetEditableItemPropertiesCacheKeyEventArgs> actualHandler = (o, e) => handler(e);
            diagram.CustomGetEditableItemPropertiesCacheKey += actualHandler;
            return new Subscription(() => diagram.CustomGetEditableItemPropertiesCacheKey -= actualHandler);
        }
        /// <summary>
        /// Same pattern for the editable item properties event.
        /// </summary>
        Subscription IDiagramEvents.SubscribeCustomGetEditableItemProperties(Action<IDiagramCustomGetEditableItemPropertiesEventArgs> handler) {
            EventHandler<DiagramCustomGetEditableItemPropertiesEventArgs> actualHandler = (o, e) => handler(e);
            diagram.CustomGetEditableItemProperties += actualHandler;
            return new Subscription(() => diagram.CustomGetEditableItemProperties -= actualHandler);
        }
        #endregion ItemPropertiesGetter
        /// <summary>
        /// No null check here; with a null control, every Subscribe call would throw a
        /// NullReferenceException at the += step.
        /// </summary>
        public DiagramEvents(DiagramControl diagram) {
            this.diagram = diagram;
        }
    }
    /// <summary>
    /// Carries the Version reported for a loaded document, read-only and exposed unchanged through
    /// the core interface.
    /// </summary>
    public class DiagramDocumentLoadedEventArgs : EventArgs, IDiagramDocumentLoadedEventArgs {
        public Version Version { get; private set; }
        public DiagramDocumentLoadedEventArgs(Version version) {
            this.Version = version;
        }
        Version IDiagramDocumentLoadedEventArgs.Version { get { return this.Version; } }
    }
    /// <summary>
    /// Cancelable arguments raised before an item's editor opens; the core interface reads and
    /// writes the same Cancel flag inherited from CancelEventArgs.
    /// </summary>
    public class DiagramShowingEditorEventArgs : CancelEventArgs, IDiagramShowingEditorEventArgs {
        public DiagramItem Item { get; private set; }
        public DiagramShowingEditorEventArgs(DiagramItem item) {
            this.Item = item;
        }
        /// <summary>
        /// Converted with ToCoreItem on each read rather than cached, so every interface access
        /// performs the conversion again.
        /// </summary>
        IDiagramItem IDiagramShowingEditorEventArgs.Item { get { return Item.ToCoreItem(); } }
        bool IDiagramShowingEditorEventArgs.Cancel { get { return Cancel; } set { Cancel = value; } }
    }
    /// <summary>
    /// Arguments after an editor closes; only NewValue is settable, so a handler can substitute the
    /// committed text, while the item, the ValueChanged flag and OldValue stay as reported.
    /// </summary>
    public class DiagramClosedEditorEventArgs : EventArgs {
        public DiagramItem Item { get; private set; }
        public bool ValueChanged { get; private set; }
        public string OldValue { get; private set; }
        public string NewValue { get; set; }
        public DiagramClosedEditorEventArgs(DiagramItem item, bool valueChanged, string oldValue, string newValue) {
            this.Item = item;
            this.ValueChanged = valueChanged;
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }
    }
    /// <summary>
    /// Reports an item's content change as old and new strings plus the ActionType; every property
    /// has a private setter, so it is purely informational.
    /// </summary>
    public class DiagramItemContentChangedEventArgs : EventArgs {
        public DiagramItem Item { get; private set; }
        public string OldValue { get; private set; }
        public string NewValue { get; private set; }
        public ActionType ActionType { get; private set; }
        public DiagramItemContentChangedEventArgs(DiagramItem item, string oldValue, string newValue, ActionType actionType) {
            this.Item = item;
            this.OldValue = oldValue;
            this.NewValue = newValue;
            this.ActionType = actionType;
        }
    }
    /// <summary>
    /// Reports one item and an ItemsChangedAction; the core view converts the item via ToCoreItem
    /// and passes the action through unchanged.
    /// </summary>
    public class DiagramItemsChangedEventArgs : EventArgs, IDiagramItemsChangedEventArgs {
        public DiagramItem Item { get; private set; }
        public ItemsChangedAction Action { get; private set; }
        public DiagramItemsChangedEventArgs(DiagramItem item, ItemsChangedAction action) {
            this.Item = item;
            this.Action = action;
        }
        IDiagramItem IDiagramItemsChangedEventArgs.Item { get { return Item.ToCoreItem(); } }
        ItemsChangedAction IDiagramItemsChangedEventArgs.Action { get { return Action; } }
    }
    /// <summary>
    /// Carries the item being initialized together with the ItemUsage it was created for; both are
    /// fixed at construction.
    /// </summary>
    public class DiagramItemInitializingEventArgs : EventArgs {
        public DiagramItem Item { get; private set; }
        public ItemUsage ItemUsage { get; private set; }
        public DiagramItemInitializingEventArgs(DiagramItem item, ItemUsage itemUsage) {
            this.Item = item;
            this.ItemUsage = itemUsage;
        }
    }
    /// <summary>
    /// Cancelable arguments naming the new item and the parent it would be added to; setting Cancel
    /// is the only way a handler can influence the outcome.
    /// </summary>
    public class DiagramAddingNewItemEventArgs : CancelEventArgs {
        public DiagramItem Item { get; private set; }
        public DiagramItem Parent { get; private set; }
        public DiagramAddingNewItemEventArgs(DiagramItem item, DiagramItem parent) {
            this.Item = item;
            this.Parent = parent;
        }
    }
    /// <summary>
    /// Cancelable arguments for a pending delete; the list reference is stored exactly as passed
    /// in, not copied.
    /// </summary>
    public class DiagramDeletingItemsEventArgs : CancelEventArgs {
        public IList<DiagramItem> Items { get; private set; }
        public DiagramDeletingItemsEventArgs(IList<DiagramItem> items) {
            this.Items = items;
        }
    }
    /// <summary>
    /// Reports the items a relayout touched; LayoutKind is nullable, so a null value means no
    /// DiagramLayoutKind was given to the constructor.
    /// </summary>
    public class DiagramRelayoutItemsCompletedEventArgs : EventArgs {
        public ReadOnlyCollection<DiagramItem> AffectedItems { get; private set; }
        public DiagramLayoutKind? LayoutKind { get; private set; }
        public DiagramRelayoutItemsCompletedEventArgs(ReadOnlyCollection<DiagramItem> affectedItems, DiagramLayoutKind? layoutKind) {
            this.AffectedItems = affectedItems;
            this.LayoutKind = layoutKind;
        }
    }
    /// <summary>
    /// Carries the canvas rectangle before and after the change as System.Drawing RectangleF
    /// values, both read-only.
    /// </summary>
    public class DiagramCanvasBoundsChangedEventArgs : EventArgs {
        public RectangleF OldBounds { get; private set; }
        public RectangleF NewBounds { get; private set; }
        public DiagramCanvasBoundsChangedEventArgs(RectangleF oldBounds, RectangleF newBounds) {
            this.OldBounds = oldBounds;
            this.NewBounds = newBounds;
        }
    }
    #region Drag Drop
    /// <summary>
    /// Internal drag-start arguments; Data and AllowedEffects are settable, so a handler can
    /// replace the drag payload or narrow the permitted move effects before the drag proceeds.
    /// </summary>
    class DiagramItemDragStartEventArgs : DiagramItemDragEventArgs {
        internal DiagramItem SourceItem { get; private set; }
        internal DevExpress.Utils.PointFloat SourceItemPoint { get; private set; }
        internal ReadOnlyCollection<DiagramItem> DraggingItems { get; private set; }
        internal IDragDropData Data { get; set; }
        internal AllowedMoveEffects AllowedEffects { get; set; }
        public DiagramItemDragStartEventArgs(DiagramItem sourceItem, DevExpress.Utils.PointFloat sourceItemPoint, ReadOnlyCollection<DiagramItem> draggingItems, IDragDropData data, AllowedMoveEffects allowedEffects) {
            this.SourceItem = sourceItem;
            this.SourceItemPoint = sourceItemPoint;
            this.DraggingItems = draggingItems;
            this.Data = data;
            this.AllowedEffects = allowedEffects;
        }
    }
    /// <summary>
    /// Internal arguments raised when a drag ends, carrying only the drag payload.
    /// </summary>
    class DiagramItemDragFinishEventArgs : EventArgs {
        internal IDragDropData Data { get; private set; }
        public DiagramItemDragFinishEventArgs(IDragDropData data) {
            this.Data = data;
        }
    }
    /// <summary>
    /// Internal arguments for a drag entering a target item; AllowDrop starts at the value given
    /// and a handler may flip it.
    /// </summary>
    class DiagramItemDragEnteringEventArgs : DiagramItemDragHandleEventArgs {
        internal DiagramItem TargetItem { get; private set; }
        internal IDragDropData Data { get; private set; }
        internal bool AllowDrop { get; set; }
        public DiagramItemDragEnteringEventArgs(DiagramItem targetItem, IDragDropData data, bool allowDrop) {
            this.TargetItem = targetItem;
            this.Data = data;
            this.AllowDrop = allowDrop;
        }
    }
    /// <summary>
    /// Internal drag-entered arguments; Effect is nullable and read-only, while Cursor is settable
    /// so a handler can choose the feedback cursor.
    /// </summary>
    class DiagramItemDragEnteredEventArgs : DiagramItemDragEventArgs {
        internal DiagramItem TargetItem { get; private set; }
        internal MoveEffect? Effect { get; private set; }
        internal IDragDropData Data { get; private set; }
        internal DiagramCursor Cursor { get; set; }
        public DiagramItemDragEnteredEventArgs(DiagramItem targetItem, MoveEffect? effect, IDragDropData data, DiagramCursor cursor) {
            this.TargetItem = targetItem;
            this.Effect = effect;
            this.Data = data;
            this.Cursor = cursor;
        }
    }
    /// <summary>
    /// Same members as the drag-entered arguments, used while the drag moves over a target; Cursor
    /// remains the only writable feedback.
    /// </summary>
    class DiagramItemDragOverEventArgs : DiagramItemDragEventArgs {
        internal DiagramItem TargetItem { get; private set; }
        internal MoveEffect? Effect { get; private set; }
        internal IDragDropData Data { get; private set; }
        internal DiagramCursor Cursor { get; set; }
        public DiagramItemDragOverEventArgs(DiagramItem targetItem, MoveEffect? effect, IDragDropData data, DiagramCursor cursor) {
            this.TargetItem = targetItem;
            this.Effect = effect;
            this.Data = data;
            this.Cursor = cursor;
        }
    }
    /// <summary>
    /// Internal arguments for a drag leaving a target item, carrying the target and the payload
    /// only.
    /// </summary>
    class DiagramItemDragLeaveEventArgs : DiagramItemDragEventArgs {
        internal DiagramItem TargetItem { get; private set; }
        internal IDragDropData Data { get; private set; }
        public DiagramItemDragLeaveEventArgs(DiagramItem targetItem, IDragDropData data) {
            this.TargetItem = targetItem;
            this.Data = data;
        }
    }
    /// <summary>
    /// Internal drop arguments; DefaultDrop is an Action the handler may invoke to run the built-in
    /// drop.
    /// </summary>
    class DiagramItemDropEventArgs : DiagramItemDragHandleEventArgs {
        internal DiagramItem TargetItem { get; private set; }
        internal IDragDropData Data { get; private set; }
        internal Action DefaultDrop { get; private set; }
        public DiagramItemDropEventArgs(DiagramItem targetItem, IDragDropData data, Action defaultDrop) {
            this.TargetItem = targetItem;
            this.Data = data;
            this.DefaultDrop = defaultDrop;
        }
    }
    #endregion Drag Drop
    /// <summary>
    /// Lets a handler replace the adorners shown for an item; the internal property and the
    /// interface setter write the same value, so either path changes what the raiser reads back.
    /// </summary>
    class DiagramCustomItemAdornersEventArgs : EventArgs, IDiagramCustomItemAdornersEventArgs {
        internal DiagramItem Item { get; private set; }
        internal IEnumerable<IAdorner> Adorners { get; set; }
        public DiagramCustomItemAdornersEventArgs(DiagramItem item, IEnumerable<IAdorner> adorners) {
            this.Item = item;
            this.Adorners = adorners;
        }
        IDiagramItem IDiagramCustomItemAdornersEventArgs.Item { get { return Item.ToCoreItem(); } }
        IEnumerable<IAdorner> IDiagramCustomItemAdornersEventArgs.Adorners { get { return this.Adorners; } set { this.Adorners = value; } }
    }
    /// <summary>
    /// Carries the mouse position in document coordinates, nullable so a missing point can be
    /// reported.
    /// </summary>
    class DiagramCustomMouseMoveFeedbackEventArgs : EventArgs, IDiagramCustomMouseMoveFeedbackEventArgs {
        internal DevExpress.Utils.PointFloat? DocumentPoint { get; private set; }
        public DiagramCustomMouseMoveFeedbackEventArgs(DevExpress.Utils.PointFloat? documentPoint) {
            this.DocumentPoint = documentPoint;
        }
        /// <summary>
        /// Computed on each read: the nullable PointFloat is converted to a nullable
        /// System.Windows.Point through ToCoreNullablePoint.
        /// </summary>
        System.Windows.Point? IDiagramCustomMouseMoveFeedbackEventArgs.DocumentPoint => this.DocumentPoint.ToCoreNullablePoint();
    }
    /// <summary>
    /// Names the core container whose header visibility changed, exposed as-is through the
    /// interface.
    /// </summary>
    class DiagramContainerShowHeaderChangedEventArgs : EventArgs, IDiagramContainerShowHeaderChangedEventArgs {
        internal DevExpress.Diagram.Core.IDiagramContainer Item { get; private set; }
        public DiagramContainerShowHeaderChangedEventArgs(DevExpress.Diagram.Core.IDiagramContainer item) {
            this.Item = item;
        }
        DevExpress.Diagram.Core.IDiagramContainer IDiagramContainerShowHeaderChangedEventArgs.Item { get { return this.Item; } }
    }
    /// <summary>
    /// Carries no data; the event's firing is the whole message.
    /// </summary>
    class DiagramHasChangesChangedInternalEventArgs : EventArgs, IDiagramHasChangesChangedInternalEventArgs {
        public DiagramHasChangesChangedInternalEventArgs() {
        }
    }
    #region DiagramCustomGetSerializableItemPropertiesEventArgs
    /// <summary>
    /// Gives the item type and its serializable property descriptors; the collection reference is
    /// read-only, and the two helpers build proxy descriptors a handler can work with.
    /// </summary>
    public class DiagramCustomGetSerializableItemPropertiesEventArgs : EventArgs, IDiagramCustomGetSerializableItemPropertiesEventArgs, IDiagramCustomGetItemPropertiesEventArgs {
        public Type ItemType { get; private set; }
        public PropertyDescriptorCollection Properties { get; private set; }
        public DiagramCustomGetSerializableItemPropertiesEventArgs(Type itemType, PropertyDescriptorCollection properties) {
            ItemType = itemType;
            Properties = properties;
        }
        /// <summary>
        /// Delegates to CustomPropertiesHelper; getObject maps a core item to the object the
        /// wrapped descriptor reads, and additionalAttributes defaults to null.
        /// </summary>
        public PropertyDescriptor CreateProxyProperty(PropertyDescriptor property, Func<IDiagramItem, object> getObject, IEnumerable<Attribute> additionalAttributes = null) {
            return CustomPropertiesHelper.CreateProxyProperty(property, getObject, additionalAttributes);
        }
        /// <summary>
        /// Builds a typed property from a getter and setter over core items; the helper's final
        /// argument is always passed as null here.
        /// </summary>
        public PropertyDescriptor CreateProxyProperty<TProperty>(string name, Func<IDiagramItem, TProperty> getter, Action<IDiagramItem, TProperty> setter, IEnumerable<Attribute> attributes = null) {
            return CustomPropertiesHelper.CreateProxyProperty<TProperty>(name, getter, setter, attributes, null);
        }
        Type IDiagramCustomGetSerializableItemPropertiesEventArgs.ItemType { get { return ItemType; } }
        PropertyDescriptorCollection IDiagramCustomGetSerializableItemPropertiesEventArgs.Properties { get { return Properties; } }
    }
    /// <summary>
    /// Lets a handler replace the cache key for an item's editable properties; the public setter
    /// and the interface setter write the same CacheKey, and the item is converted via ToCoreItem
    /// on each interface read.
    /// </summary>
    public class DiagramCustomGetEditableItemPropertiesCacheKeyEventArgs : EventArgs, IDiagramCustomGetEditableItemPropertiesCacheKeyEventArgs {
        public DiagramItem Item { get; private set; }
        public object CacheKey { get; set; }
        public DiagramCustomGetEditableItemPropertiesCacheKeyEventArgs(DiagramItem item, object cacheKey) {
            Item = item;
            CacheKey = cacheKey;
        }
        IDiagramItem IDiagramCustomGetEditableItemPropertiesCacheKeyEventArgs.Item { get { return Item.ToCoreItem(); } }
        object IDiagramCustomGetEditableItemPropertiesCacheKeyEventArgs.CacheKey { get { return CacheKey; } set { CacheKey = value; } }
    }
    #endregion DiagramCustomGetSerializableItemPropertiesEventArgs
    #endregion Args
}
