/*
 * Keeps a diagram's OptionsView visibility setting in step with an environment control, such as a
 * toolbox or a properties editor. That control may be a DockPanel, a plain Control, or neither.
 * UpdatePropertyState fetches the control through a getter, moves event handlers to it when the
 * instance has changed, and pushes the current option onto the control. Events from the control
 * flow the other way through UpdateOptions into the diagram's options and then invalidate the
 * diagram's commands. Both paths go through one DiagramLocker via DoLockedActionIfNotLocked.
 * Subclasses supply the option reads and writes and the mapping for each kind of control.
 */
using System;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraDiagram.Native;
using DevExpress.XtraToolbox;
using DevExpress.Data;

namespace DevExpress.XtraDiagram.EnvironmentControls {
	abstract class DiagramEnvironmentControlPropertyController<TProperty, TPropertyValue> where TPropertyValue : struct {
		/// <summary>
		/// Shared by UpdateOptions and UpdatePropertyState, so these two directions of
		/// synchronization run under the same lock.
		/// </summary>
		readonly DiagramLocker locker = new DiagramLocker();
		protected readonly DiagramControl diagram;
		readonly Func<DiagramControl, TProperty> propertyGetter;
		readonly Func<Control> propertyAsControlGetter;
		readonly Func<DockPanel> propertyAsDockPanelGetter;
		/// <summary>
		/// Given the subclass default value, which is Hide in both subclasses below; the dock panel
		/// converter is given DockVisibility.Hidden.
		/// </summary>
		readonly VisibilityToBooleanConverter<TPropertyValue> propertyValueToBooleanConverter;
		readonly VisibilityToBooleanConverter<DockVisibility> dockPanelVisibilityConverter;
		/// <summary>
		/// property, propertyAsControl and propertyAsDockPanel cache the last getter result and its
		/// two casts; UpdateProperties refreshes all three together.
		/// </summary>
		protected TProperty property;
		protected Control propertyAsControl;
		protected DockPanel propertyAsDockPanel;
		public DiagramEnvironmentControlPropertyController(DiagramControl diagram, Func<DiagramControl, TProperty> propertyGetter, TPropertyValue defaultValue) {
			this.diagram = diagram;
			this.propertyGetter = propertyGetter;
			// These lambdas call the getter again instead of casting the cached field;
			// UpdateProperties calls them right after storing the new property.
			propertyAsControlGetter = () => propertyGetter(diagram) as Control;
			propertyAsDockPanelGetter = () => propertyGetter(diagram) as DockPanel;
			propertyValueToBooleanConverter = new VisibilityToBooleanConverter<TPropertyValue>(defaultValue);
			dockPanelVisibilityConverter = new VisibilityToBooleanConverter<DockVisibility>(DockVisibility.Hidden);
		}
		/// <summary>
		/// Only detaches handlers from the cached instance, leaving the cached references in place.
		/// </summary>
		public void Destroy() {
			Do(property, p => {
				UnsubscribeEvents();
			}, p => p != null);
		}
		void UpdateProperties() {
			var newProperty = propertyGetter(diagram);
			// An unchanged instance returns early, so handlers are neither removed nor added
			// again.
			if(ReferenceEquals(newProperty, property))
				return;
			Do(property, p => {
				Destroy();
			}, p => p != null);
			property = newProperty;
			propertyAsControl = propertyAsControlGetter();
			propertyAsDockPanel = propertyAsDockPanelGetter();
			GetVisibility();
			Do(property, p => {
				SubscribeEvents();
			}, p => p != null);
		}
		protected virtual void SubscribeEvents() {
			// Dock panels are checked first because a DockPanel is also a Control, so
			// propertyAsControl is non-null for them as well.
			if(propertyAsDockPanel != null)
				DockPanelSubscribeEvents();
			else
				ControlSubscribeEvents();
		}
		protected virtual void ControlSubscribeEvents() {
			if(propertyAsControl == null)
				return;
			propertyAsControl.VisibleChanged += PropertyAsControl_VisibleChanged;
		}
		protected virtual void DockPanelSubscribeEvents() {
			propertyAsDockPanel.VisibilityChanged += PropertyAsDockPanel_VisibilityChanged;
		}
		protected virtual void UnsubscribeEvents() {
			if(propertyAsDockPanel != null)
				DockPanelUnsubscribeEvents();
			else
				ControlUnsubscribeEvents();
		}
		protected virtual void ControlUnsubscribeEvents() {
			if(propertyAsControl == null)
				return;
			propertyAsControl.VisibleChanged -= PropertyAsControl_VisibleChanged;
		}
		protected virtual void DockPanelUnsubscribeEvents() {
			propertyAsDockPanel.VisibilityChanged -= PropertyAsDockPanel_VisibilityChanged;
		}
		void PropertyAsControl_VisibleChanged(object sender, EventArgs e) {
			UpdateOptions(UpdateOptionsFromControl);
		}
		void PropertyAsDockPanel_VisibilityChanged(object sender, VisibilityChangedEventArgs e) {
			UpdateOptions(UpdateOptionsFromDockPanel);
		}
		public bool IsVisible {
			get { return GetVisibility(); }
			// Setting this changes the control's visibility and then invalidates the diagram's
			// commands so that their state is re-evaluated.
			set {
				SetVisibility(value);
				InvalidateCommands();
			}
		}
		void InvalidateCommands() {
			diagram.Commands.InvalidateCommands();
		}
		protected void UpdateOptions(Action action) {
			// Nothing is written when no control is currently cached.
			locker.DoLockedActionIfNotLocked(() => {
				Do(property, p => {
					action();
					InvalidateCommands();
				}, p => p != null);
			});
		}
		protected abstract void UpdateOptionsFromDockPanel();
		void UpdateOptionsFromControl() {
			// Reads the control's Visible flag, converts it to the option value and stores it in
			// the diagram's options.
			SetPropertyValue(propertyValueToBooleanConverter.ConvertBack(propertyAsControl.Visible));
		}
		public void UpdatePropertyState() {
			locker.DoLockedActionIfNotLocked(() => {
				// The cached control is refreshed first, so the state push below targets the
				// current instance.
				UpdateProperties();
				Do(property, p => {
					if(propertyAsDockPanel != null)
						UpdateStateIfDockPanelInternal();
					else if(propertyAsControl != null)
						UpdateStateIfControl();
					else UpdateStateIfProperty();
				}, p => p != null);
			});
		}
		protected abstract void UpdateStateIfDockPanel();
		protected abstract void UpdateStateIfControl();
		protected abstract void UpdateStateIfProperty();
		void UpdateStateIfDockPanelInternal() {
			Do(propertyAsDockPanel, panel => {
				UpdateStateIfDockPanel();
			}, panel => panel.DockManager != null);
		}
		/// <summary>
		/// Runs action on input only when condition holds; every call site here uses it as a null
		/// or DockManager guard.
		/// </summary>
		static void Do<TI>(TI input, Action<TI> action, Predicate<TI> condition) {
			if(condition(input))
				action(input);
		}
		bool GetVisibility() {
			// Order matters, as in SubscribeEvents: a DockPanel is judged by its dock visibility,
			// a plain control by the option value, and anything else counts as visible just when
			// it exists.
			if(propertyAsDockPanel != null)
				return dockPanelVisibilityConverter.Convert(propertyAsDockPanel.Visibility);
			if(propertyAsControl != null)
				return propertyValueToBooleanConverter.Convert(GetPropertyValue(diagram));
			return property != null;
		}
		void SetVisibility(bool visible) {
			// When the property is neither a dock panel nor a control, visibility is left as it
			// is.
			if(propertyAsDockPanel != null)
				ChangeDockPanelVisibility(visible);
			else if(propertyAsControl != null)
				ChangeControlVisibility(visible);
		}
		void ChangeDockPanelVisibility(bool visible) {
			propertyAsDockPanel.Visibility = dockPanelVisibilityConverter.ConvertBack(visible);
		}
		void ChangeControlVisibility(bool visible) {
			propertyAsControl.Visible = visible;
		}
		protected abstract TPropertyValue GetPropertyValue(DiagramControl diagram);
		protected abstract void SetPropertyValue(TPropertyValue value);
	}
	/// <summary>
	/// Maps between the toolbox's State and OptionsView.ToolboxVisibility: Animated corresponds to
	/// Auto and Closed corresponds to Dock, while Hide only hides the toolbox.
	/// </summary>
	class ToolboxStateController : DiagramEnvironmentControlPropertyController<IToolboxControl, ToolboxVisibility> {
		public ToolboxStateController(DiagramControl diagram, Func<DiagramControl, IToolboxControl> toolboxGetter)
			: base(diagram, toolboxGetter, ToolboxVisibility.Hide) {
		}
		protected override void SubscribeEvents() {
			base.SubscribeEvents();
			// property is non-null here, because the base class calls this hook only inside a p !=
			// null guard.
			property.StateChanged += Toolbox_StateChanged;
		}
		protected override void UnsubscribeEvents() {
			base.UnsubscribeEvents();
			property.StateChanged -= Toolbox_StateChanged;
		}
		void Toolbox_StateChanged(object sender, ToolboxStateChangedEventArgs e) {
			UpdateOptions(UpdateOptionsFromProperty);
		}
		void UpdateOptionsFromDockPanelInternal() {
			// A hidden panel forces Hide; otherwise the option is derived from the toolbox state.
			if(propertyAsDockPanel.Visibility != DockVisibility.Hidden)
				UpdateOptionsFromProperty();
			else
				diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Hide;
		}
		protected override void UpdateOptionsFromDockPanel() {
			UpdateOptionsFromDockPanelInternal();
		}
		void UpdateOptionsFromProperty() {
			// States other than Animated and Closed leave the option unchanged.
			switch(property.State) {
				case ToolboxState.Animated:
					diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Auto;
					break;
				case ToolboxState.Closed:
					diagram.OptionsView.ToolboxVisibility = ToolboxVisibility.Dock;
					break;
			}
		}
		protected override void UpdateStateIfDockPanel() {
			UpdateStateIfProperty();
		}
		protected override void UpdateStateIfControl() {
			UpdateStateIfProperty();
		}
		/// <summary>
		/// For example, Auto first sets IsVisible to true, which writes the option, and then sets
		/// the toolbox state to Animated.
		/// </summary>
		protected override void UpdateStateIfProperty() {
			switch(diagram.OptionsView.ToolboxVisibility) {
				case ToolboxVisibility.Dock:
					IsVisible = true;
					property.State = ToolboxState.Closed;
					break;
				case ToolboxVisibility.Auto:
					IsVisible = true;
					property.State = ToolboxState.Animated;
					break;
				case ToolboxVisibility.Hide:
					IsVisible = false;
					break;
			}
		}
		protected override ToolboxVisibility GetPropertyValue(DiagramControl diagram) {
			return diagram.OptionsView.ToolboxVisibility;
		}
		protected override void SetPropertyValue(ToolboxVisibility value) {
			diagram.OptionsView.ToolboxVisibility = value;
		}
	}
	/// <summary>
	/// Maps between OptionsView.PropertiesPanelVisibility and the properties editor: Auto, Visible
	/// and Hide correspond to AutoHide, Visible and Hidden on a dock panel, and a plain control is
	/// shown for any value other than Hide.
	/// </summary>
	class PropertyGridStateController : DiagramEnvironmentControlPropertyController<IPropertiesEditor, PropertiesPanelVisibility> {
		public PropertyGridStateController(DiagramControl diagram, Func<DiagramControl, IPropertiesEditor> propertiesEditorGetter)
			: base(diagram, propertiesEditorGetter, PropertiesPanelVisibility.Hide) { }
		/// <summary>
		/// Left empty, so an editor that is neither a dock panel nor a control receives no state.
		/// </summary>
		protected override void UpdateStateIfProperty() {
		}
		protected override void UpdateStateIfControl() {
			if(diagram.OptionsView.PropertiesPanelVisibility == PropertiesPanelVisibility.Hide)
				IsVisible = false;
			else
				IsVisible = true;
		}
		protected override void UpdateStateIfDockPanel() {
			switch(diagram.OptionsView.PropertiesPanelVisibility) {
				case PropertiesPanelVisibility.Auto:
					propertyAsDockPanel.Visibility = DockVisibility.AutoHide;
					break;
				case PropertiesPanelVisibility.Visible:
					propertyAsDockPanel.Visibility = DockVisibility.Visible;
					break;
				case PropertiesPanelVisibility.Hide:
					propertyAsDockPanel.Visibility = DockVisibility.Hidden;
					break;
			}
		}
		protected override void UpdateOptionsFromDockPanel() {
			switch(propertyAsDockPanel.Visibility) {
				case DockVisibility.AutoHide:
					diagram.OptionsView.PropertiesPanelVisibility = PropertiesPanelVisibility.Auto;
					break;
				case DockVisibility.Hidden:
					diagram.OptionsView.PropertiesPanelVisibility = PropertiesPanelVisibility.Hide;
					break;
				case DockVisibility.Visible:
					diagram.OptionsView.PropertiesPanelVisibility = PropertiesPanelVisibility.Visible;
					break;
			}
		}
		protected override PropertiesPanelVisibility GetPropertyValue(DiagramControl diagram) {
			return diagram.OptionsView.PropertiesPanelVisibility;
		}
		protected override void SetPropertyValue(PropertiesPanelVisibility value) {
			diagram.OptionsView.PropertiesPanelVisibility = value;
		}
	}
}
