/*
 * Holds a diagram control's tree-layout settings: direction, horizontal and vertical spacing,
 * alignment, compact mode and how the graph is split into connected components. Each setter
 * returns early when the value is unchanged. Otherwise it raises a changing notice with the
 * property name, stores the value and raises a changed event with a
 * DiagramTreeLayoutOptionChangedEventArgs. It then calls OnPropertiesChanged. Unlike the connector
 * options, no controller is called here, so a new value takes effect only where the layout reads
 * these settings or where listeners react to the events.
 */
extern alias Dev;
using System.ComponentModel;
using Dev::DevExpress.Utils.Controls;
using Dev::DevExpress.Diagram.Core;
using Dev::DevExpress.Diagram.Core.Layout;

namespace DevExpress.XtraDiagram.Options {
	public class DiagramOptionsTreeLayout : DiagramOptionsBase {
		#region Fields
		/// <summary>
		/// These initial values mirror the DefaultValue attributes below. Changing one without the
		/// other makes designers treat the default as a modified value.
		/// </summary>
		LayoutDirection _Direction = LayoutDirection.TopToBottom;
		/// <summary>
		/// Spacing starts at 40 in both directions.
		/// </summary>
		float _HorizontalSpacing = 40;
		float _VerticalSpacing = 40;
		Alignment _Alignment = Alignment.Center;
		bool _IsCompact = true;
		/// <summary>
		/// By default only non-trivial components are split out.
		/// </summary>
		SplitToConnectedComponentsMode _SplitMode = SplitToConnectedComponentsMode.NonTrivialComponentsOnly;
		#endregion
		public DiagramOptionsTreeLayout(DiagramControl diagram) : base(diagram) {
		}
		#region Properties
		[DevExpressXtraDiagramLocalizedDescription("DiagramOptionsTreeLayoutHorizontalSpacing")]
		[DiagramCategory(DiagramCategory.Layout), DefaultValue(typeof(float), "40")]
		public virtual float HorizontalSpacing {
			get { return _HorizontalSpacing; }
			set {
				float oldValue = _HorizontalSpacing;
				float newValue = value;
				// Float values are compared exactly. NaN never equals itself, so assigning NaN
				// raises the events on every assignment.
				if(oldValue == newValue) return;
				OnHorizontalSpacingChangingCore(newValue);
				_HorizontalSpacing = value;
				OnHorizontalSpacingChangedCore(oldValue, _HorizontalSpacing);
				// Only the generic properties-changed notice follows the changed event. No layout
				// is run here.
				OnPropertiesChanged();
			}
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramOptionsTreeLayoutVerticalSpacing")]
		[DiagramCategory(DiagramCategory.Layout), DefaultValue(typeof(float), "40")]
		public virtual float VerticalSpacing {
			get { return _VerticalSpacing; }
			set {
				float oldValue = _VerticalSpacing;
				float newValue = value;
				// Same rule as for the horizontal spacing: an exact float comparison and no
				// clamping, so zero or negative spacing is stored as given.
				if(oldValue == newValue) return;
				OnVerticalSpacingChangingCore(newValue);
				_VerticalSpacing = value;
				OnVerticalSpacingChangedCore(oldValue, _VerticalSpacing);
				OnPropertiesChanged();
			}
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramOptionsTreeLayoutDirection")]
		[DiagramCategory(DiagramCategory.Layout), DefaultValue(typeof(LayoutDirection), "TopToBottom")]
		public virtual LayoutDirection Direction {
			get { return _Direction; }
			set {
				LayoutDirection oldValue = _Direction;
				LayoutDirection newValue = value;
				// Enum values compare by their numeric value, so assigning the current direction
				// again raises no events.
				if(oldValue == newValue) return;
				OnDirectionChangingCore(newValue);
				_Direction = value;
				OnDirectionChangedCore(oldValue, _Direction);
				OnPropertiesChanged();
			}
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramOptionsTreeLayoutAlignment")]
		[DiagramCategory(DiagramCategory.Layout), DefaultValue(typeof(Alignment), "Center")]
		public virtual Alignment Alignment {
			get { return _Alignment; }
			set {
				Alignment oldValue = _Alignment;
				Alignment newValue = value;
				if(oldValue == newValue) return;
				OnAlignmentChangingCore(newValue);
				_Alignment = value;
				OnAlignmentChangedCore(oldValue, _Alignment);
				OnPropertiesChanged();
			}
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramOptionsTreeLayoutIsCompact")]
		[DiagramCategory(DiagramCategory.Layout), DefaultValue(typeof(bool), "True")]
		public virtual bool IsCompact {
			get { return _IsCompact; }
			set {
				bool oldValue = _IsCompact;
				bool newValue = value;
				// Only a real flip between true and false passes this check.
				if(oldValue == newValue) return;
				OnIsCompactChangingCore(newValue);
				_IsCompact = value;
				OnIsCompactChangedCore(oldValue, _IsCompact);
				OnPropertiesChanged();
			}
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramOptionsTreeLayoutSplitMode")]
		[DiagramCategory(DiagramCategory.Layout), DefaultValue(typeof(SplitToConnectedComponentsMode), "NonTrivialComponentsOnly")]
		public virtual SplitToConnectedComponentsMode SplitMode {
			get { return _SplitMode; }
			set {
				SplitToConnectedComponentsMode oldValue = _SplitMode;
				SplitToConnectedComponentsMode newValue = value;
				// The changing notice comes before the store, so handlers of it still read the old
				// SplitMode.
				if(oldValue == newValue) return;
				OnSplitModeChangingCore(newValue);
				_SplitMode = value;
				OnSplitModeChangedCore(oldValue, _SplitMode);
				OnPropertiesChanged();
			}
		}
		#endregion
		/// <summary>
		/// Each changing hook passes the same property-name string that the matching changed hook
		/// and the event-args flags use.
		/// </summary>
		void OnHorizontalSpacingChangingCore(float value) {
			OnChanging("HorizontalSpacing", value);
		}
		void OnHorizontalSpacingChangedCore(float prevValue, float newValue) {
			// The old and new values are passed boxed as objects to the base event args.
			OnChanged(new DiagramTreeLayoutOptionChangedEventArgs("HorizontalSpacing", prevValue, newValue));
		}
		void OnVerticalSpacingChangingCore(float value) {
			OnChanging("VerticalSpacing", value);
		}
		void OnVerticalSpacingChangedCore(float prevValue, float newValue) {
			OnChanged(new DiagramTreeLayoutOptionChangedEventArgs("VerticalSpacing", prevValue, newValue));
		}
		void OnDirectionChangingCore(LayoutDirection value) {
			OnChanging("Direction", value);
		}
		void OnDirectionChangedCore(LayoutDirection prevValue, LayoutDirection newValue) {
			OnChanged(new DiagramTreeLayoutOptionChangedEventArgs("Direction", prevValue, newValue));
		}
		void OnAlignmentChangingCore(Alignment value) {
			OnChanging("Alignment", value);
		}
		void OnAlignmentChangedCore(Alignment prevValue, Alignment newValue) {
			OnChanged(new DiagramTreeLayoutOptionChangedEventArgs("Alignment", prevValue, newValue));
		}
		void OnIsCompactChangingCore(bool value) {
			OnChanging("IsCompact", value);
		}
		void OnIsCompactChangedCore(bool prevValue, bool newValue) {
			OnChanged(new DiagramTreeLayoutOptionChangedEventArgs("IsCompact", prevValue, newValue));
		}
		void OnSplitModeChangingCore(SplitToConnectedComponentsMode value) {
			OnChanging("SplitMode", value);
		}
		void OnSplitModeChangedCore(SplitToConnectedComponentsMode prevValue, SplitToConnectedComponentsMode newValue) {
			OnChanged(new DiagramTreeLayoutOptionChangedEventArgs("SplitMode", prevValue, newValue));
		}
	}
	/// <summary>
	/// Each flag is true when Name equals the string that the options class passed for that
	/// property. An event for any other name leaves all six flags false.
	/// </summary>
	public class DiagramTreeLayoutOptionChangedEventArgs : BaseOptionChangedEventArgs {
		public DiagramTreeLayoutOptionChangedEventArgs(string name, object oldValue, object newValue)
			: base(name, oldValue, newValue) {
		}
		public bool IsHorizontalSpacingChanged { get { return Name == "HorizontalSpacing"; } }
		public bool IsVerticalSpacingChanged { get { return Name == "VerticalSpacing"; } }
		public bool IsDirectionChanged { get { return Name == "Direction"; } }
		public bool IsAlignmentChanged { get { return Name == "Alignment"; } }
		/// <summary>
		/// This flag is true when Name equals "IsCompact".
		/// </summary>
		public bool IsIsCompactChanged { get { return Name == "IsCompact"; } }
		public bool IsSplitModeChanged { get { return Name == "SplitMode"; } }
	}
}
