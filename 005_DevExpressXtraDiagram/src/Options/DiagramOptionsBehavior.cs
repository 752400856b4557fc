/*
 * Holds the behavior settings of a diagram control: snapping and glue distances, the drag
 * threshold, resizing mode, the drawing tools, selection rules, stencils and tab navigation. Most
 * setters follow one path: return early when the value is unchanged, raise OnChanging with the
 * property name and new value, store the field, raise OnChanged with a
 * DiagramBehaviorOptionChangedEventArgs carrying the old and new values, then call
 * OnPropertiesChanged. Some setters also call into the Controller or Diagram. Tool setters coerce
 * the value through Controller.CoerceTool before comparing, AllowEmptySelection revalidates the
 * selection, and the stencil and quick-shape settings rebuild the toolbox. Assign copies fields
 * directly inside a BeginUpdate/EndUpdate pair instead of going through the setters.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Layout;
using DevExpress.Utils.Controls;
using DevExpress.Utils;
namespace DevExpress.XtraDiagram.Options {
	public class DiagramOptionsBehavior : DiagramOptionsBase {
		/// <summary>
		/// Field initializers mirror the DefaultValue attributes on the matching properties, so the
		/// designer treats a freshly built instance as unchanged.
		/// </summary>
		bool _EnableProportionalResizing = true;
		/// <summary>
		/// There is no DefaultValue attribute for this field. ShouldSerializeFileDialogFilter
		/// compares against this same DiagramController.FileDialogFilter value, so a filter equal
		/// to it is not serialized.
		/// </summary>
		string _FileDialogFilter = DiagramController.FileDialogFilter;
		/// <summary>
		/// Starts at 3, matching DefaultValue(3f) on MinDragDistance.
		/// </summary>
		float _MinDragDistance = 3;
		/// <summary>
		/// Tool fields start from the DiagramController statics without passing through
		/// Controller.CoerceTool; coercion only happens when a setter runs.
		/// </summary>
		DiagramTool _ActiveTool = DiagramController.DefaultTool;
		DiagramTool _ConnectorTool = DiagramController.ConnectorTool;
		DiagramTool _RectangleTool = DiagramController.RectangleTool;
		DiagramTool _EllipseTool = DiagramController.EllipseTool;
		DiagramTool _RightTriangleTool = DiagramController.RightTriangleTool;
		DiagramTool _HexagonTool = DiagramController.HexagonTool;
		/// <summary>
		/// Has no initializer, so it starts at the enum's zero value. The property's DefaultValue
		/// attribute names ResizingMode.Live.
		/// </summary>
		ResizingMode _ResizingMode;
		bool _SnapToGrid = true;
		bool _SnapToItems = true;
		float _SnapToItemsDistance = 10;
		float _GlueToConnectionPointDistance = 10;
		float _GlueToItemDistance = 7;
		bool _AllowEmptySelection = true;
		bool _ShowQuickShapes = true;
		bool _ShowSelectionRectangle = true;
		/// <summary>
		/// Stays unset until the constructor assigns DefaultBoolean.Default. AllowTabNavigation
		/// treats that value as enabled.
		/// </summary>
		DefaultBoolean useTabNavigation;
		bool _AllowPropertiesPanel = false;
		/// <summary>
		/// Replaced in the constructor by an empty collection. ShouldSerializeSelectedStencils
		/// returns true for any non-null value, so even an empty collection is written out.
		/// </summary>
		StencilCollection _SelectedStencils;
		/// <summary>
		/// Starts null, matching DefaultValue(null) on Stencils. The toolbox is rebuilt only when
		/// the setter runs.
		/// </summary>
		DiagramStencilCollection _Stencils;
		bool _SelectPartiallyCoveredItems = false;
		/// <summary>
		/// Backs the obsolete SkinGallery property and starts at the enum's zero value.
		/// </summary>
		DocumentCapability skinGallery;
		/// <summary>
		/// The diagram is handed to the base class. The Diagram and Controller members used by the
		/// setters and forwarders are reached through it.
		/// </summary>
		public DiagramOptionsBehavior(DiagramControl diagram)
			: base(diagram) {
			useTabNavigation = DefaultBoolean.Default;
			_SelectedStencils = new StencilCollection();
		}
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Obsolete("Use the DiagramOptionsView.BringIntoViewMargin property instead"), Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public float BringIntoViewMargin {
			// Keeps no local state and raises no events here; reads and writes go straight to
			// Diagram.OptionsView, so any change notification comes from that object.
			get { return Diagram.OptionsView.BringIntoViewMargin; }
			set { Diagram.OptionsView.BringIntoViewMargin = value; }
		}
		[DefaultValue(DefaultBoolean.Default)]
		public DefaultBoolean UseTabNavigation {
			get { return useTabNavigation; }
			set {
				// The comparison and the captured previous value both use the getter, which
				// returns the field unchanged.
				if(UseTabNavigation == value) return;
				var prevValue = UseTabNavigation;
				// OnChanging is raised before the field is written, so handlers still read the old
				// value from the property. This setter and SkinGallery's raise OnChanged but do
				// not call OnPropertiesChanged, unlike the other behavior setters.
				OnChanging("UseTabNavigation", UseTabNavigation);
				useTabNavigation = value;
				OnChanged(new DiagramBehaviorOptionChangedEventArgs("UseTabNavigation", prevValue, UseTabNavigation));
			}
		}
		/// <summary>
		/// Only an explicit False disables tab navigation; both Default and True return true.
		/// </summary>
		internal bool AllowTabNavigation() {
			return UseTabNavigation != DefaultBoolean.False;
		}
		[DefaultValue(DocumentCapability.Default), EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Obsolete("This property is to be removed in future.")]
		public DocumentCapability SkinGallery {
			get { return skinGallery; }
			set {
				if(SkinGallery == value) return;
				var prevValue = SkinGallery;
				OnChanging("SkinGallery", SkinGallery);
				skinGallery = value;
				OnChanged(new DiagramBehaviorOptionChangedEventArgs("SkinGallery", prevValue, SkinGallery));
			}
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Obsolete("Use the AllowPropertiesPanel property instead.")]
		public bool AllowDiagramProperties {
			// A pure alias: both get and set go through AllowPropertiesPanel, so its events and
			// OnPropertiesChanged fire on writes here too.
			get { return AllowPropertiesPanel; }
			set { AllowPropertiesPanel = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
		Obsolete("Use the OptionsView.ToolboxVisibility property instead.")]
		public ToolboxVisibility ToolboxVisibility {
			// Forwards to Diagram.OptionsView and keeps nothing of its own. It is hidden from
			// serialization so the value is persisted only by OptionsView.
			get { return Diagram.OptionsView.ToolboxVisibility; }
			set { Diagram.OptionsView.ToolboxVisibility = value; }
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), EditorBrowsable(EditorBrowsableState.Never),
		Obsolete("Use the OptionsView.PropertiesPanelVisibility property instead.")]
		public PropertiesPanelVisibility PropertiesPanelVisibility {
			// Same forwarding pattern as ToolboxVisibility, targeting
			// OptionsView.PropertiesPanelVisibility.
			get { return Diagram.OptionsView.PropertiesPanelVisibility; }
			set { Diagram.OptionsView.PropertiesPanelVisibility = value; }
		}
		[DefaultValue(true), DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorEnableProportionalResizing")]
		public virtual bool EnableProportionalResizing {
			get { return _EnableProportionalResizing; }
			set {
				if(_EnableProportionalResizing == value)
					return;
				bool prevValue = _EnableProportionalResizing;
				// Order here is Changing event, field write, Changed event, controller
				// notification, and finally OnPropertiesChanged. Handlers of the Changed event run
				// before the controller has reacted to the new value.
				OnEnableProportionalResizingChangingCore(value);
				_EnableProportionalResizing = value;
				OnEnableProportionalResizingChangedCore(prevValue, _EnableProportionalResizing);
				// Apart from ActiveTool, this is the only setter that notifies the Controller
				// directly. It passes the previous value, and the controller can read the new one
				// from this object because the field is already updated.
				Controller.OnEnableProportionalResizingChanged(prevValue);
				OnPropertiesChanged();
			}
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorFileDialogFilter")]
		public virtual string FileDialogFilter {
			get { return _FileDialogFilter; }
			set {
				// String == compares by value, so assigning an equal but separate string instance
				// raises no events.
				if(_FileDialogFilter == value)
					return;
				string prevValue = _FileDialogFilter;
				OnFileDialogFilterChangingCore(value);
				_FileDialogFilter = value;
				OnFileDialogFilterChangedCore(prevValue, _FileDialogFilter);
				OnPropertiesChanged();
			}
		}
		/// <summary>
		/// System.ComponentModel finds ShouldSerialize and Reset methods by naming convention. With
		/// no DefaultValue attribute on FileDialogFilter, these two methods decide persistence and
		/// the designer's Reset command.
		/// </summary>
		protected virtual bool ShouldSerializeFileDialogFilter() {
			return FileDialogFilter != DiagramController.FileDialogFilter;
		}
		protected virtual void ResetFileDialogFilter() {
			// Resetting goes through the setter, so the Changing and Changed events fire when the
			// filter actually differs.
			FileDialogFilter = DiagramController.FileDialogFilter;
		}
		[DefaultValue(3f), DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorMinDragDistance")]
		public virtual float MinDragDistance {
			get { return _MinDragDistance; }
			set {
				// Float equality is exact: assigning 3 when the value is already 3 is a no-op, but
				// 3.0001 raises the full event sequence. No range check is made, so zero or
				// negative distances are stored as given.
				if(_MinDragDistance == value)
					return;
				float prevValue = _MinDragDistance;
				OnMinDragDistanceChangingCore(value);
				_MinDragDistance = value;
				OnMinDragDistanceChangedCore(prevValue, _MinDragDistance);
				OnPropertiesChanged();
			}
		}
		[Browsable(false)]
		public virtual DiagramTool ActiveTool {
			get { return _ActiveTool; }
			set {
				// The value is coerced first and then compared. A value that the controller maps
				// to the current tool is therefore a no-op, and the stored tool may differ from
				// the one the caller assigned.
				DiagramTool toolCore = Controller.CoerceTool(value);
				if(_ActiveTool == toolCore)
					return;
				// Unlike the scalar setters, OnChanging runs before prevValue is captured. The
				// field is still untouched at that point, so the captured value is the same either
				// way.
				OnActiveToolChangingCore(toolCore);
				DiagramTool prevValue = _ActiveTool;
				_ActiveTool = toolCore;
				OnActiveToolChangedCore(prevValue, _ActiveTool);
				// The controller is told after the Changed event, so it sees the new tool in
				// _ActiveTool. OnPropertiesChanged comes last.
				Controller.OnActiveToolChanged();
				OnPropertiesChanged();
			}
		}
		/// <summary>
		/// The designer persists the tool only when it differs from DiagramController.DefaultTool,
		/// the same value used to initialise the field.
		/// </summary>
		protected virtual bool ShouldSerializeActiveTool() {
			return ActiveTool != DiagramController.DefaultTool;
		}
		protected virtual void ResetActiveTool() {
			// Reset assigns through the setter, so the default tool is also passed through
			// Controller.CoerceTool and the events fire.
			ActiveTool = DiagramController.DefaultTool;
		}
		[Browsable(false)]
		public virtual DiagramTool ConnectorTool {
			get { return _ConnectorTool; }
			set {
				// Same coercion-then-compare rule as ActiveTool, but no controller notification
				// follows the change. The same holds for the rectangle, ellipse, right-triangle
				// and hexagon tools below.
				DiagramTool toolCore = Controller.CoerceTool(value);
				if(_ConnectorTool == toolCore)
					return;
				OnConnectorToolChangingCore(toolCore);
				DiagramTool prevValue = _ConnectorTool;
				_ConnectorTool = toolCore;
				OnConnectorToolChangedCore(prevValue, _ConnectorTool);
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeConnectorTool() {
			// As with the other tool properties, this is persisted only when it differs from the
			// matching DiagramController static.
			return ConnectorTool != DiagramController.ConnectorTool;
		}
		protected virtual void ResetConnectorTool() {
			ConnectorTool = DiagramController.ConnectorTool;
		}
		[Browsable(false)]
		public virtual DiagramTool RectangleTool {
			get { return _RectangleTool; }
			set {
				// Coerced like every other tool property before comparison, so the stored value is
				// the controller's result.
				DiagramTool toolCore = Controller.CoerceTool(value);
				if(_RectangleTool == toolCore)
					return;
				OnRectangleToolChangingCore(toolCore);
				DiagramTool prevValue = _RectangleTool;
				_RectangleTool = toolCore;
				OnRectangleToolChangedCore(prevValue, _RectangleTool);
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeRectangleTool() {
			return RectangleTool != DiagramController.RectangleTool;
		}
		protected virtual void ResetRectangleTool() {
			RectangleTool = DiagramController.RectangleTool;
		}
		[Browsable(false)]
		public virtual DiagramTool EllipseTool {
			get { return _EllipseTool; }
			set {
				// Coerced before comparison, and no controller callback follows; only the events
				// and OnPropertiesChanged fire.
				DiagramTool toolCore = Controller.CoerceTool(value);
				if(_EllipseTool == toolCore)
					return;
				OnEllipseToolChangingCore(toolCore);
				DiagramTool prevValue = _EllipseTool;
				_EllipseTool = toolCore;
				OnEllipseToolChangedCore(prevValue, _EllipseTool);
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeEllipseTool() {
			return EllipseTool != DiagramController.EllipseTool;
		}
		protected virtual void ResetEllipseTool() {
			EllipseTool = DiagramController.EllipseTool;
		}
		[Browsable(false)]
		public virtual DiagramTool RightTriangleTool {
			get { return _RightTriangleTool; }
			set {
				// Coerced before comparison, so assigning a tool the controller maps to the
				// current one raises nothing.
				DiagramTool toolCore = Controller.CoerceTool(value);
				if(_RightTriangleTool == toolCore)
					return;
				OnRightTriangleToolChangingCore(toolCore);
				DiagramTool prevValue = _RightTriangleTool;
				_RightTriangleTool = toolCore;
				OnRightTriangleToolChangedCore(prevValue, _RightTriangleTool);
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeRightTriangleTool() {
			return RightTriangleTool != DiagramController.RightTriangleTool;
		}
		protected virtual void ResetRightTriangleTool() {
			RightTriangleTool = DiagramController.RightTriangleTool;
		}
		[Browsable(false)]
		public virtual DiagramTool HexagonTool {
			get { return _HexagonTool; }
			set {
				// Coerced before comparison, following the same order as the other shape tools.
				DiagramTool toolCore = Controller.CoerceTool(value);
				if(_HexagonTool == toolCore)
					return;
				OnHexagonToolChangingCore(toolCore);
				DiagramTool prevValue = _HexagonTool;
				_HexagonTool = toolCore;
				OnHexagonToolChangedCore(prevValue, _HexagonTool);
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeHexagonTool() {
			return HexagonTool != DiagramController.HexagonTool;
		}
		protected virtual void ResetHexagonTool() {
			HexagonTool = DiagramController.HexagonTool;
		}
		[DefaultValue(ResizingMode.Live), DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorResizingMode")]
		public virtual ResizingMode ResizingMode {
			get { return _ResizingMode; }
			set {
				// Enum values are compared directly. An undefined numeric value is not rejected
				// here and would be stored as given.
				if(_ResizingMode == value)
					return;
				ResizingMode prevValue = _ResizingMode;
				OnResizingModeChangingCore(value);
				_ResizingMode = value;
				OnResizingModeChangedCore(prevValue, _ResizingMode);
				OnPropertiesChanged();
			}
		}
		[DefaultValue(true), DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorSnapToGrid")]
		public virtual bool SnapToGrid {
			get { return _SnapToGrid; }
			set {
				// Plain boolean option: it only raises the events and OnPropertiesChanged, and
				// nothing else is refreshed here.
				if(_SnapToGrid == value)
					return;
				bool prevValue = _SnapToGrid;
				OnSnapToGridChangingCore(value);
				_SnapToGrid = value;
				OnSnapToGridChangedCore(prevValue, _SnapToGrid);
				OnPropertiesChanged();
			}
		}
		[DefaultValue(true), DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorSnapToItems")]
		public virtual bool SnapToItems {
			get { return _SnapToItems; }
			set {
				if(_SnapToItems == value)
					return;
				bool prevValue = _SnapToItems;
				OnSnapToItemsChangingCore(value);
				_SnapToItems = value;
				OnSnapToItemsChangedCore(prevValue, _SnapToItems);
				OnPropertiesChanged();
			}
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorSnapToItemsDistance"), DefaultValue(10f)]
		public virtual float SnapToItemsDistance {
			get { return _SnapToItemsDistance; }
			set {
				// No range check is made, so zero or negative distances are stored as given. As
				// with MinDragDistance, float equality is exact.
				if(_SnapToItemsDistance == value)
					return;
				float prevValue = _SnapToItemsDistance;
				OnSnapToItemsDistanceChangingCore(value);
				_SnapToItemsDistance = value;
				OnSnapToItemsDistanceChangedCore(prevValue, _SnapToItemsDistance);
				OnPropertiesChanged();
			}
		}
		[DefaultValue(10f)]
		public virtual float GlueToConnectionPointDistance {
			get { return _GlueToConnectionPointDistance; }
			set {
				// Has a DefaultValue of 10, matching the field initializer, but no localized
				// description attribute.
				if(_GlueToConnectionPointDistance == value)
					return;
				float prevValue = _GlueToConnectionPointDistance;
				OnGlueToConnectionPointDistanceChangingCore(value);
				_GlueToConnectionPointDistance = value;
				OnGlueToConnectionPointDistanceChangedCore(prevValue, _GlueToConnectionPointDistance);
				OnPropertiesChanged();
			}
		}
		[DefaultValue(7f)]
		public virtual float GlueToItemDistance {
			get { return _GlueToItemDistance; }
			set {
				// Defaults to 7, smaller than the connection-point glue distance of 10. Neither
				// value is checked against the other.
				if(_GlueToItemDistance == value)
					return;
				float prevValue = _GlueToItemDistance;
				OnGlueToItemDistanceChangingCore(value);
				_GlueToItemDistance = value;
				OnGlueToItemDistanceChangedCore(prevValue, _GlueToItemDistance);
				OnPropertiesChanged();
			}
		}
		[DefaultValue(true), DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorAllowEmptySelection")]
		public virtual bool AllowEmptySelection {
			get { return _AllowEmptySelection; }
			set {
				if(_AllowEmptySelection == value)
					return;
				bool prevValue = _AllowEmptySelection;
				OnAllowEmptySelectionChangingCore(value);
				_AllowEmptySelection = value;
				OnAllowEmptySelectionChangedCore(prevValue, _AllowEmptySelection);
				// Runs after the Changed event so that the selection is rechecked under the new
				// rule. For example, switching from true to false while nothing is selected lets
				// ValidateSelection adjust the selection at once, before OnPropertiesChanged.
				Selection().ValidateSelection();
				OnPropertiesChanged();
			}
		}
		[DefaultValue(false), DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorAllowPropertiesPanel")]
		public virtual bool AllowPropertiesPanel {
			get { return _AllowPropertiesPanel; }
			set {
				if(_AllowPropertiesPanel == value)
					return;
				bool prevValue = _AllowPropertiesPanel;
				OnAllowPropertiesPanelChangingCore(value);
				_AllowPropertiesPanel = value;
				OnAllowPropertiesPanelChangedCore(prevValue, _AllowPropertiesPanel);
				OnPropertiesChanged();
			}
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorSelectedStencils")]
		public virtual StencilCollection SelectedStencils {
			get { return _SelectedStencils; }
			set {
				// Coerced through the controller before the comparison, so assigning null may
				// store whatever collection the controller returns for it. The comparison uses ==,
				// so assigning the same collection instance again is a no-op even if its contents
				// changed.
				StencilCollection selectedStencilsCore = Controller.CoerceSelectedStencils(value);
				if(_SelectedStencils == selectedStencilsCore)
					return;
				OnSelectedStencilsChangingCore(selectedStencilsCore);
				StencilCollection prevValue = _SelectedStencils;
				_SelectedStencils = selectedStencilsCore;
				OnSelectedStencilsChangedCore(prevValue, _SelectedStencils);
				// The toolbox is rebuilt after the Changed event and before OnPropertiesChanged,
				// so it reflects the newly stored stencils.
				UpdateToolbox();
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeSelectedStencils() {
			// Returns true for any non-null collection, including the empty one created by the
			// constructor.
			return SelectedStencils != null;
		}
		protected virtual void ResetSelectedStencils() {
			// Assigning null goes through CoerceSelectedStencils, so what ends up stored after a
			// reset is the controller's result for null.
			SelectedStencils = null;
		}
		[DefaultValue(null), DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorStencils"), Browsable(false)]
		public virtual DiagramStencilCollection Stencils {
			get { return _Stencils; }
			set {
				// Unlike SelectedStencils, the value is not coerced: null and any instance are
				// stored as given.
				if(_Stencils == value)
					return;
				OnStencilsChangingCore(value);
				DiagramStencilCollection prevValue = _Stencils;
				_Stencils = value;
				OnStencilsChangedCore(prevValue, _Stencils);
				// Rebuilds the toolbox so the new stencil set appears there before
				// OnPropertiesChanged fires.
				UpdateToolbox();
				OnPropertiesChanged();
			}
		}
		[DefaultValue(true), DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorShowQuickShapes")]
		public virtual bool ShowQuickShapes {
			get { return _ShowQuickShapes; }
			set {
				if(_ShowQuickShapes == value)
					return;
				bool prevValue = _ShowQuickShapes;
				OnShowQuickShapesChangingCore(value);
				_ShowQuickShapes = value;
				OnShowQuickShapesChangedCore(prevValue, _ShowQuickShapes);
				// Quick shapes appear in the toolbox, so this also triggers a toolbox rebuild
				// after the Changed event.
				UpdateToolbox();
				OnPropertiesChanged();
			}
		}
		[DefaultValue(true), DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorShowSelectionRectangle")]
		public virtual bool ShowSelectionRectangle {
			get { return _ShowSelectionRectangle; }
			set {
				// Plain boolean option: only the events and OnPropertiesChanged fire.
				if(_ShowSelectionRectangle == value)
					return;
				bool prevValue = _ShowSelectionRectangle;
				OnShowSelectionRectangleChangingCore(value);
				_ShowSelectionRectangle = value;
				OnShowSelectionRectangleChangedCore(prevValue, _ShowSelectionRectangle);
				OnPropertiesChanged();
			}
		}
		[DefaultValue(false), DevExpressXtraDiagramLocalizedDescription("DiagramOptionsBehaviorSelectPartiallyCoveredItems")]
		public virtual bool SelectPartiallyCoveredItems {
			get { return _SelectPartiallyCoveredItems; }
			set {
				// Plain boolean option with a false default: only the events and
				// OnPropertiesChanged fire.
				if(_SelectPartiallyCoveredItems == value)
					return;
				bool prevValue = _SelectPartiallyCoveredItems;
				OnSelectPartiallyCoveredItemsChangingCore(value);
				_SelectPartiallyCoveredItems = value;
				OnSelectPartiallyCoveredItemsChangedCore(prevValue, _SelectPartiallyCoveredItems);
				OnPropertiesChanged();
			}
		}
		public override void Assign(BaseOptions other) {
			// The cast throws InvalidCastException when the source is a different options type.
			// Only DiagramOptionsBehavior instances or subclasses can be assigned.
			DiagramOptionsBehavior option = (DiagramOptionsBehavior)other;
			// Fields are written directly, so no per-property Changing or Changed events fire.
			// Tools are not coerced, and the controller, selection and toolbox callbacks of the
			// setters do not run. BeginUpdate and EndUpdate group the whole copy into one update.
			BeginUpdate();
			try {
				base.Assign(option);
				// Values are read through the source's getters, so overrides of these virtual
				// properties on the source decide what is copied.
				_AllowEmptySelection = option.AllowEmptySelection;
				_GlueToConnectionPointDistance = option.GlueToConnectionPointDistance;
				_GlueToItemDistance = option.GlueToItemDistance;
				_SnapToGrid = option.SnapToGrid;
				_SnapToItems = option.SnapToItems;
				_SnapToItemsDistance = option.SnapToItemsDistance;
				_ResizingMode = option.ResizingMode;
				_MinDragDistance = option.MinDragDistance;
				// Tools are copied as the source holds them, already coerced by the source's
				// controller rather than this one.
				_ActiveTool = option.ActiveTool;
				useTabNavigation = option.UseTabNavigation;
				skinGallery = option.SkinGallery;
				_EnableProportionalResizing = option.EnableProportionalResizing;
				_FileDialogFilter = option.FileDialogFilter;
				_AllowPropertiesPanel = option.AllowPropertiesPanel;
				_ShowQuickShapes = option.ShowQuickShapes;
				_ConnectorTool = option.ConnectorTool;
				_RectangleTool = option.RectangleTool;
				_EllipseTool = option.EllipseTool;
				_RightTriangleTool = option.RightTriangleTool;
				_HexagonTool = option.HexagonTool;
				_ShowSelectionRectangle = option.ShowSelectionRectangle;
				// Stencils and SelectedStencils are not in this list and keep their current
				// values. The obsolete forwarders are not copied either, because their state lives
				// in OptionsView.
				_SelectPartiallyCoveredItems = option.SelectPartiallyCoveredItems;
			} finally {
				// Running in finally keeps BeginUpdate and EndUpdate paired even if a getter on
				// the source or base.Assign throws midway.
				EndUpdate();
			}
		}
		#region Events
#region #EnableProportionalResizingChanging
		/// <summary>
		/// Each property has a pair of helpers. The Changing one passes only the incoming value,
		/// and the Changed one wraps both old and new values in
		/// DiagramBehaviorOptionChangedEventArgs. The name string must match the property name for
		/// listeners that filter on it.
		/// </summary>
		void OnEnableProportionalResizingChangingCore(bool value) {
			OnChanging("EnableProportionalResizing", value);
		}
		void OnEnableProportionalResizingChangedCore(bool prevValue, bool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("EnableProportionalResizing", prevValue, newValue));
		}
#endregion #EnableProportionalResizingChanging
#region #FileDialogFilterChanging
		/// <summary>
		/// Passes the new filter to OnChanging before the field is written.
		/// </summary>
		void OnFileDialogFilterChangingCore(string value) {
			OnChanging("FileDialogFilter", value);
		}
		void OnFileDialogFilterChangedCore(string prevValue, string newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("FileDialogFilter", prevValue, newValue));
		}
#endregion #FileDialogFilterChanging
#region #MinDragDistanceChanging
		void OnMinDragDistanceChangingCore(float value) {
			OnChanging("MinDragDistance", value);
		}
		void OnMinDragDistanceChangedCore(float prevValue, float newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("MinDragDistance", prevValue, newValue));
		}
#endregion #MinDragDistanceChanging
#region #ActiveToolChanging
		/// <summary>
		/// Receives the already coerced tool, so listeners see what will actually be stored.
		/// </summary>
		void OnActiveToolChangingCore(DiagramTool value) {
			OnChanging("ActiveTool", value);
		}
		void OnActiveToolChangedCore(DiagramTool prevValue, DiagramTool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("ActiveTool", prevValue, newValue));
		}
#endregion #ActiveToolChanging
		#region #ConnectorToolChanging
		void OnConnectorToolChangingCore(DiagramTool value) {
			OnChanging("ConnectorTool", value);
		}
		void OnConnectorToolChangedCore(DiagramTool prevValue, DiagramTool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("ConnectorTool", prevValue, newValue));
		}
		#endregion #ConnectorToolChanging
		#region #RectangleToolChanging
		void OnRectangleToolChangingCore(DiagramTool value) {
			OnChanging("RectangleTool", value);
		}
		void OnRectangleToolChangedCore(DiagramTool prevValue, DiagramTool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("RectangleTool", prevValue, newValue));
		}
		#endregion #RectangleToolChanging
		#region #EllipseToolChanging
		void OnEllipseToolChangingCore(DiagramTool value) {
			OnChanging("EllipseTool", value);
		}
		void OnEllipseToolChangedCore(DiagramTool prevValue, DiagramTool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("EllipseTool", prevValue, newValue));
		}
		#endregion #EllipseToolChanging
		#region #RightTriangleToolChanging
		void OnRightTriangleToolChangingCore(DiagramTool value) {
			OnChanging("RightTriangleTool", value);
		}
		void OnRightTriangleToolChangedCore(DiagramTool prevValue, DiagramTool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("RightTriangleTool", prevValue, newValue));
		}
		#endregion #RightTriangleToolChanging
		#region #HexagonToolChanging
		void OnHexagonToolChangingCore(DiagramTool value) {
			OnChanging("HexagonTool", value);
		}
		void OnHexagonToolChangedCore(DiagramTool prevValue, DiagramTool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("HexagonTool", prevValue, newValue));
		}
		#endregion #HexagonToolChanging
#region #ResizingModeChanging
		/// <summary>
		/// Follows the same name-plus-value pattern as the other helpers.
		/// </summary>
		void OnResizingModeChangingCore(ResizingMode value) {
			OnChanging("ResizingMode", value);
		}
		void OnResizingModeChangedCore(ResizingMode prevValue, ResizingMode newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("ResizingMode", prevValue, newValue));
		}
#endregion #ResizingModeChanging
#region #SnapToGridChanging
		void OnSnapToGridChangingCore(bool value) {
			OnChanging("SnapToGrid", value);
		}
		void OnSnapToGridChangedCore(bool prevValue, bool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("SnapToGrid", prevValue, newValue));
		}
#endregion #SnapToGridChanging
#region #SnapToItemsChanging
		void OnSnapToItemsChangingCore(bool value) {
			OnChanging("SnapToItems", value);
		}
		void OnSnapToItemsChangedCore(bool prevValue, bool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("SnapToItems", prevValue, newValue));
		}
#endregion #SnapToItemsChanging
#region #SnapToItemsDistanceChanging
		void OnSnapToItemsDistanceChangingCore(float value) {
			OnChanging("SnapToItemsDistance", value);
		}
		void OnSnapToItemsDistanceChangedCore(float prevValue, float newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("SnapToItemsDistance", prevValue, newValue));
		}
#endregion #SnapToItemsDistanceChanging
		#region #GlueToConnectionPointDistanceChanging
		void OnGlueToConnectionPointDistanceChangingCore(float value) {
			OnChanging("GlueToConnectionPointDistance", value);
		}
		void OnGlueToConnectionPointDistanceChangedCore(float prevValue, float newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("GlueToConnectionPointDistance", prevValue, newValue));
		}
		#endregion #GlueToConnectionPointDistanceChanging
		#region #GlueToItemDistanceChanging
		void OnGlueToItemDistanceChangingCore(float value) {
			OnChanging("GlueToItemDistance", value);
		}
		void OnGlueToItemDistanceChangedCore(float prevValue, float newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("GlueToItemDistance", prevValue, newValue));
		}
		#endregion #GlueToItemDistanceChanging
#region #AllowEmptySelectionChanging
		/// <summary>
		/// Only raises the events; the selection revalidation happens back in the setter.
		/// </summary>
		void OnAllowEmptySelectionChangingCore(bool value) {
			OnChanging("AllowEmptySelection", value);
		}
		void OnAllowEmptySelectionChangedCore(bool prevValue, bool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("AllowEmptySelection", prevValue, newValue));
		}
#endregion #AllowEmptySelectionChanging
#region #AllowPropertiesPanelChanging
		void OnAllowPropertiesPanelChangingCore(bool value) {
			OnChanging("AllowPropertiesPanel", value);
		}
		void OnAllowPropertiesPanelChangedCore(bool prevValue, bool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("AllowPropertiesPanel", prevValue, newValue));
		}
#endregion #AllowPropertiesPanelChanging
#region #SelectedStencilsChanging
		/// <summary>
		/// Receives the coerced collection from the setter, not the value the caller assigned.
		/// </summary>
		void OnSelectedStencilsChangingCore(StencilCollection value) {
			OnChanging("SelectedStencils", value);
		}
		void OnSelectedStencilsChangedCore(StencilCollection prevValue, StencilCollection newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("SelectedStencils", prevValue, newValue));
		}
#endregion #SelectedStencilsChanging
#region #StencilsChanging
		/// <summary>
		/// Receives the uncoerced value, which may be null.
		/// </summary>
		void OnStencilsChangingCore(DiagramStencilCollection value) {
			OnChanging("Stencils", value);
		}
		void OnStencilsChangedCore(DiagramStencilCollection prevValue, DiagramStencilCollection newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("Stencils", prevValue, newValue));
		}
#endregion #StencilsChanging
#region #ShowQuickShapesChanging
		void OnShowQuickShapesChangingCore(bool value) {
			OnChanging("ShowQuickShapes", value);
		}
		void OnShowQuickShapesChangedCore(bool prevValue, bool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("ShowQuickShapes", prevValue, newValue));
		}
#endregion #ShowQuickShapesChanging
#region #ShowSelectionRectangleChanging
		void OnShowSelectionRectangleChangingCore(bool value) {
			OnChanging("ShowSelectionRectangle", value);
		}
		void OnShowSelectionRectangleChangedCore(bool prevValue, bool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("ShowSelectionRectangle", prevValue, newValue));
		}
#endregion #ShowSelectionRectangleChanging
#region #SelectPartiallyCoveredItemsChanging
		void OnSelectPartiallyCoveredItemsChangingCore(bool value) {
			OnChanging("SelectPartiallyCoveredItems", value);
		}
		void OnSelectPartiallyCoveredItemsChangedCore(bool prevValue, bool newValue) {
			OnChanged(new DiagramBehaviorOptionChangedEventArgs("SelectPartiallyCoveredItems", prevValue, newValue));
		}
#endregion #SelectPartiallyCoveredItemsChanging
		#endregion Events
		/// <summary>
		/// Shared by the Stencils, SelectedStencils and ShowQuickShapes setters. Assign does not
		/// call it.
		/// </summary>
		void UpdateToolbox() {
			Diagram.UpdateToolboxController();
		}
	}
}
