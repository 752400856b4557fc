/*
 * Base for the diagram data-binding components. It owns a hidden template diagram, the pm
 * controller that the subclass supplies through CreateController, and the link to a target
 * DiagramControl. Property setters store their value and then call Refresh, which asks pm to
 * repopulate, or tell pm that the item source changed. The explicit IDataBindingBehaviorBase
 * members are how pm reads this state back and raises the generate, update and layout events.
 * Those events are stored in the component's Events list, and items and connectors are converted
 * between core and platform types on the way in and out.
 */
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraDiagram.Base;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Design;
using DevExpress.Utils.Design.DataAccess;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
namespace DevExpress.XtraDiagram {
	[DataAccessMetadataAttribute("All",
		SupportedProcessingModes = "Simple")]
	[DXToolboxItem(false)]
	public abstract class DiagramDataBindingControllerBase : Component, IDataBindingBehaviorBase, ISupportInitialize {
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DiagramControl TemplateDiagram { get; private set; }
		/// <summary>
		/// Assigned once, at the end of the constructor, from CreateController. Subclasses cast it
		/// to their own controller type.
		/// </summary>
		protected readonly DataBindingControllerBase pm;
		DiagramControl diagram;
		string _KeyMember;
		IEnumerable _DataSource;
		ConnectorsZOrder _ConnectorsZOrder;
		bool _CanRefresh;
		/// <summary>
		/// Starts as true, which is why ShouldSerializeClearExistingItems writes the value only
		/// when it is false.
		/// </summary>
		bool _ClearExistingItems = true;
		internal abstract DataBindingControllerBase CreateController();
		/// <summary>
		/// The order is template diagram, its defaults, container registration, then
		/// CreateController. CreateController is a virtual call made here, so the subclass override
		/// runs before the subclass constructor body.
		/// </summary>
		public DiagramDataBindingControllerBase(System.ComponentModel.IContainer container)
		{
			TemplateDiagram = new DiagramControl();
			TemplateDiagramDesigner.SetDefaultSerializableDiagramProperties(TemplateDiagram);
			if(container != null) {
				container.Add(this);
			}
			pm = CreateController();
		}
		[DXCategory("Data")]
		public DiagramControl Diagram {
			get { return diagram; }
			set {
				if(this.diagram == value)
					return;
				if(diagram != null) {
					if(diagram != null && !diagram.IsDisposed) {
						// pm is told to detach only while the old diagram is not disposed. The
						// diagram itself is told of the detach either way.
						pm.OnDetaching();
					}
					if(diagram != null) 
						diagram.DataBindingControllerDetached(this);
				}
				// Any diagram already attached runs the detach steps before the new one is set,
				// whether the new value is another diagram or null.
				this.diagram = value;
				if(this.diagram != null) {
					// The diagram registers the controller first, and pm.OnAttached runs second.
					diagram.DataBindingControllerAttached(this);
					pm.OnAttached();
				}
			}
		}
		void OnPropertiesChanged() {
		}
		public void BeginInit() {
			this.pm.BeginInit();
		}
		public void EndInit() {
			this.pm.EndInit();
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				// Assigning null runs the detach path against the current diagram before pm and
				// the template are disposed.
				Diagram = null;
				pm.Dispose();
				if(TemplateDiagram != null) {
					TemplateDiagram.Dispose();
					TemplateDiagram = null;
				}
			}
			base.Dispose(disposing);
		}
		#region IDataBindingBehaviorBase implementation
		IDiagramControl IDataBindingBehaviorBase.Diagram {
			get { return Diagram; }
		}
		IDiagramControl IDataBindingBehaviorBase.TemplateDiagram {
			get { return TemplateDiagram; }
		}
		/// <summary>
		/// Hands the core a new DiagramControl on each call, separate from TemplateDiagram.
		/// </summary>
		IDiagramControl IDataBindingBehaviorBase.CreateDiagram() {
			return new DiagramControl();
		}
		IEnumerable IDataBindingBehaviorBase.ItemsSource {
			get { return DataSource; }
		}
		/// <summary>
		/// When applied, the style writes the data item's ToString into the shape's Content, and
		/// removing it does nothing. The cast requires the item to be an IDiagramShape, and
		/// dataItem must be non-null.
		/// </summary>
		IDiagramItemStyle IDataBindingBehaviorBase.GetSimpleItemStyle(object dataItem) {
			return new DiagramCallBackItemStyle((item) => ((IDiagramShape)item).Content = dataItem.ToString(), (item) => { });
		}
		IDiagramItemStyle IDataBindingBehaviorBase.CreateDataContextStyle(object dataItem) {
			// Applying the style sets the item's DataContext to the data object, and removing it
			// sets DataContext back to null.
			return new DiagramCallBackItemStyle((item) => item.DataContext = dataItem, (item) => item.DataContext = null);
		}
		ItemStylePair<IDiagramConnector> IDataBindingBehaviorBase.CreateConnector(object fromDataItem, object toDataItem) {
			return null;
		}
		ItemStylePair<IDiagramItem> IDataBindingBehaviorBase.CreateItem(object dataItem) {
			return null;
		}
		Action<IDiagramControl, IEnumerable<IDiagramItem>> IDataBindingBehaviorBase.GetApplyLayoutMethod() {
			return null;
		}
		bool IDataBindingBehaviorBase.ReadyToPopulateItems(IDiagramControl diagram) {
			return true;
		}
		#endregion
		/// <summary>
		/// Most property setters call this, so each of those changes repopulates the whole diagram
		/// through pm.
		/// </summary>
		public void Refresh() {
			pm.PopulateDiagram(true);
		}
		/// <summary>
		/// pm pushes the value in through this method, since CanRefresh has a private setter.
		/// </summary>
		void IDataBindingBehaviorBase.SetCanRefresh(bool canRefresh) {
			CanRefresh = canRefresh;
		}
		[TypeConverter(typeof(DevExpress.Diagram.Core.Native.OrgChartBehaviorDataMemberConverter))]
		[DiagramCategoryAttribute(DiagramCategory.Misc)]
		[DevExpressXtraDiagramLocalizedDescription("DiagramDataBindingControllerBaseKeyMember")]
		public virtual string KeyMember {
			get { return _KeyMember; }
			set {
				if(_KeyMember == value)
					return;
				_KeyMember = value;
				Refresh();
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeKeyMember() {
			return KeyMember != null;
		}
		protected virtual void ResetKeyMember() {
			KeyMember = null;
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramDataBindingControllerBaseDataSource")]
		[AttributeProvider(typeof(System.ComponentModel.IListSource))]
		[DiagramCategoryAttribute(DiagramCategory.Misc)]
		public virtual IEnumerable DataSource {
			get { return _DataSource; }
			set {
				if(_DataSource == value)
					return;
				this._DataSource = value;
				// The equality check above is by reference, so assigning the same collection after
				// changing its contents does not reach pm.OnItemsSourceChanged.
				this.pm.OnItemsSourceChanged();
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeDataSource() {
			return DataSource != null;
		}
		protected virtual void ResetDataSource() {
			DataSource = null;
		}
		[DiagramCategoryAttribute(DiagramCategory.Behavior)]
		public virtual bool ClearExistingItems {
			get { return _ClearExistingItems; }
			set {
				if(_ClearExistingItems == value)
					return;
				_ClearExistingItems = value;
				Refresh();
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeClearExistingItems() {
			// Written only when false, because true is the field's initial value.
			return !ClearExistingItems;
		}
		protected virtual void ResetClearExistingItems() {
			ClearExistingItems = true;
		}
		[DiagramCategoryAttribute(DiagramCategory.Behavior)]
		[DevExpressXtraDiagramLocalizedDescription("DiagramDataBindingControllerBaseConnectorsZOrder")]
		public virtual ConnectorsZOrder ConnectorsZOrder {
			get { return _ConnectorsZOrder; }
			set {
				if(_ConnectorsZOrder == value)
					return;
				_ConnectorsZOrder = value;
				Refresh();
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeConnectorsZOrder() {
			// Only a value other than ConnectorsZOrder.Default is written out. Resetting goes
			// through the setter and so triggers Refresh when the value changes.
			return ConnectorsZOrder != ConnectorsZOrder.Default;
		}
		protected virtual void ResetConnectorsZOrder() {
			ConnectorsZOrder = ConnectorsZOrder.Default;
		}
		[Browsable(false)]
		public bool CanRefresh {
			get { return _CanRefresh; }
			private set {
				if(_CanRefresh == value)
					return;
				// Because of the early return, prev is always the opposite of value here.
				bool prev = _CanRefresh;
				_CanRefresh = value;
				RaiseCanRefreshChanged(prev, _CanRefresh);
			}
		}
		protected virtual void RaiseCanRefreshChanged(bool prevValue, bool newValue) {
			// Handlers are kept in the Component's Events list under a static key object, so the
			// class needs no per-event delegate field.
			EventHandler h = (EventHandler)Events[CanRefreshChangedEvent];
			if(h != null)
				h(this, EventArgs.Empty);
		}
		static readonly object CanRefreshChangedEvent = new object();
		[DiagramCategoryAttribute(DiagramCategory.Notifications)]
		public event EventHandler CanRefreshChanged {
			add { Events.AddHandler(CanRefreshChangedEvent, value); }
			remove { Events.RemoveHandler(CanRefreshChangedEvent, value); }
		}
		static readonly object GenerateItemEvent = new object();
		public event EventHandler<DiagramGenerateItemEventArgs> GenerateItem {
			add { Events.AddHandler(GenerateItemEvent, value); }
			remove { Events.RemoveHandler(GenerateItemEvent, value); }
		}
		protected virtual void OnGenerateItem(DiagramGenerateItemEventArgs e) {
			EventHandler<DiagramGenerateItemEventArgs> h = (EventHandler<DiagramGenerateItemEventArgs>)Events[GenerateItemEvent];
			if(h != null) h(this, e);
		}
		/// <summary>
		/// item is passed by ref. It is converted to a platform item and handed to GenerateItem
		/// handlers, and whatever e.Item holds afterwards is converted back into item. A handler
		/// can therefore replace the generated item.
		/// </summary>
		void IDataBindingBehaviorBase.RaiseGenerateItem(ref IDiagramItem item, object dataObject, DataBindingControllerBase controller) {
			DiagramGenerateItemEventArgs e = new DiagramGenerateItemEventArgs(item.ToPlatformItem(), dataObject, controller);
			OnGenerateItem(e);
			item = e.Item.ToCoreItem();
		}
		static readonly object UpdateItemEvent = new object();
		public event EventHandler<DiagramUpdateItemEventArgs> UpdateItem {
			add { Events.AddHandler(UpdateItemEvent, value); }
			remove { Events.RemoveHandler(UpdateItemEvent, value); }
		}
		protected virtual void OnUpdateItem(DiagramUpdateItemEventArgs e) {
			EventHandler<DiagramUpdateItemEventArgs> h = (EventHandler<DiagramUpdateItemEventArgs>)Events[UpdateItemEvent];
			if(h != null) h(this, e);
		}
		/// <summary>
		/// Unlike the generate path, there is no ref here, so handlers cannot substitute a
		/// different item.
		/// </summary>
		void IDataBindingBehaviorBase.RaiseUpdateItem(IDiagramItem item, object dataObject) {
			DiagramUpdateItemEventArgs e = new DiagramUpdateItemEventArgs(item.ToPlatformItem(), dataObject);
			OnUpdateItem(e);
		}
		static readonly object GenerateConnectorEvent = new object();
		public event EventHandler<DiagramGenerateConnectorEventArgs> GenerateConnector {
			add { Events.AddHandler(GenerateConnectorEvent, value); }
			remove { Events.RemoveHandler(GenerateConnectorEvent, value); }
		}
		protected virtual void OnGenerateConnector(DiagramGenerateConnectorEventArgs e) {
			EventHandler<DiagramGenerateConnectorEventArgs> h = (EventHandler<DiagramGenerateConnectorEventArgs>)Events[GenerateConnectorEvent];
			if(h != null) h(this, e);
		}
		/// <summary>
		/// Works the same way as RaiseGenerateItem: whatever e.Connector holds after the handlers
		/// run is converted back into the caller's connector.
		/// </summary>
		void IDataBindingBehaviorBase.RaiseGenerateConnector(ref IDiagramConnector connector, object dataObject, object from, object to, DataBindingControllerBase controller) {
			DiagramGenerateConnectorEventArgs e = new DiagramGenerateConnectorEventArgs(connector.ToPlatformConnector(), dataObject, from, to, controller);
			OnGenerateConnector(e);
			connector = e.Connector.ToCoreConnector();
		}
		static readonly object UpdateConnectorEvent = new object();
		public event EventHandler<DiagramUpdateConnectorEventArgs> UpdateConnector {
			add { Events.AddHandler(UpdateConnectorEvent, value); }
			remove { Events.RemoveHandler(UpdateConnectorEvent, value); }
		}
		protected virtual void OnUpdateConnector(DiagramUpdateConnectorEventArgs e) {
			EventHandler<DiagramUpdateConnectorEventArgs> h = (EventHandler<DiagramUpdateConnectorEventArgs>)Events[UpdateConnectorEvent];
			if(h != null) h(this, e);
		}
		void IDataBindingBehaviorBase.RaiseUpdateConnector(IDiagramConnector connector, object dataObject, object from, object to) {
			DiagramUpdateConnectorEventArgs e = new DiagramUpdateConnectorEventArgs(connector.ToPlatformConnector(), dataObject, from, to);
			OnUpdateConnector(e);
		}		
		static readonly object CustomLayoutItemsEvent = new object();
		public event EventHandler<DiagramCustomLayoutItemsEventArgs> CustomLayoutItems {
			add { Events.AddHandler(CustomLayoutItemsEvent, value); }
			remove { Events.RemoveHandler(CustomLayoutItemsEvent, value); }
		}
		protected virtual void OnCustomLayoutItems(DiagramCustomLayoutItemsEventArgs e) {
			EventHandler<DiagramCustomLayoutItemsEventArgs> h = (EventHandler<DiagramCustomLayoutItemsEventArgs>)Events[CustomLayoutItemsEvent];
			if(h != null) h(this, e);
		}
		/// <summary>
		/// Items are converted to platform items, while connectors are passed as given.
		/// defaultLayoutAction travels in e for handlers. The result is Handled only when a handler
		/// set e.Handled.
		/// </summary>
		HandledEventResult IDataBindingBehaviorBase.RaiseCustomLayoutItems(IEnumerable<IDiagramItem> items, IEnumerable<IDiagramConnector> connectors, Action defaultLayoutAction) {
			var e = new DiagramCustomLayoutItemsEventArgs(items.ToPlatformItems(), connectors, defaultLayoutAction);
			OnCustomLayoutItems(e);
			if(!e.Handled)
				return HandledEventResult.Unhandled;
			return HandledEventResult.Handled;
		}
		static readonly object ItemsGeneratedEvent = new object();
		public event EventHandler<DiagramItemsGeneratedEventArgs> ItemsGenerated {
			add { Events.AddHandler(ItemsGeneratedEvent, value); }
			remove { Events.RemoveHandler(ItemsGeneratedEvent, value); }
		}
		protected virtual void OnItemsGenerated(DiagramItemsGeneratedEventArgs e) {
			EventHandler<DiagramItemsGeneratedEventArgs> h = (EventHandler<DiagramItemsGeneratedEventArgs>)Events[ItemsGeneratedEvent];
			if(h != null) h(this, e);
		}
		/// <summary>
		/// As in RaiseCustomLayoutItems, only the items are converted; the connectors reach
		/// handlers unchanged.
		/// </summary>
		void IDataBindingBehaviorBase.RaiseItemsGenerated(IEnumerable<IDiagramItem> generatedItems, IEnumerable<IDiagramConnector> generatedConnectors) {
			var e = new DiagramItemsGeneratedEventArgs(generatedItems.ToPlatformItems(), generatedConnectors);
			OnItemsGenerated(e);
		}
	}
}
