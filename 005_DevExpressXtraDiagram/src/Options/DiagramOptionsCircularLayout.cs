/*
 * Holds the circular-layout settings for a DiagramControl: node spacing, ordering and start angle.
 * Each setter follows one sequence: skip an unchanged value, raise a changing notification with
 * the new value, store it, raise a changed notification with the old and new values, then call
 * OnPropertiesChanged. The companion event-args class lets handlers tell which setting changed by
 * its name.
 */
using System.ComponentModel;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Layout;

namespace DevExpress.XtraDiagram.Options {
	public class DiagramOptionsCircularLayout : DiagramOptionsBase {
		/// <summary>
		/// Starts at 20 to match the DefaultValue(20.0f) on NodesSpacing, so the designer treats
		/// the initial value as the default.
		/// </summary>
		float _NodesSpacing = 20.0f;
		CircularLayoutOrder _Order;
		float _StartAngle;
		public DiagramOptionsCircularLayout(DiagramControl diagram) : base(diagram) {
		}
		[
		DevExpressXtraDiagramLocalizedDescription("DiagramOptionsCircularLayoutNodesSpacing"),
		DefaultValue(20.0f),
		DiagramCategory(DiagramCategory.Appearance)
		]
		public virtual float NodesSpacing {
			get { return _NodesSpacing; }
			set {
				// Uses exact float comparison, so assigning the same value raises no
				// notifications. NaN never equals itself, so every NaN assignment runs the full
				// sequence.
				if(_NodesSpacing == value) return;
				// Raised before the field changes, so a handler reading NodesSpacing still sees
				// the old value.
				OnNodesSpacingChangingCore(value);
				float oldValue = _NodesSpacing;
				_NodesSpacing = value;
				OnNodesSpacingChangedCore(oldValue, _NodesSpacing);
				// Runs after the changed notification, once per effective change.
				OnPropertiesChanged();
			}
		}
		[
		DefaultValue(CircularLayoutOrder.Optimal),
		DevExpressXtraDiagramLocalizedDescription("DiagramOptionsCircularLayoutOrder"),
		DiagramCategory(DiagramCategory.Appearance)
		]
		public virtual CircularLayoutOrder Order {
			get { return _Order; }
			set {
				if(_Order == value) return;
				OnOrderChangingCore(value);
				CircularLayoutOrder oldValue = _Order;
				_Order = value;
				OnOrderChangedCore(oldValue, _Order);
				OnPropertiesChanged();
			}
		}
		[
		DevExpressXtraDiagramLocalizedDescription("DiagramOptionsCircularLayoutStartAngle"),
		DefaultValue(0.0f),
		DiagramCategory(DiagramCategory.Appearance)
		]
		public virtual float StartAngle {
			get { return _StartAngle; }
			set {
				if(_StartAngle == value) return;
				OnStartAngleChangingCore(value);
				float oldValue = _StartAngle;
				_StartAngle = value;
				OnStartAngleChangedCore(oldValue, _StartAngle);
				OnPropertiesChanged();
			}
		}
		private void OnNodesSpacingChangingCore(float value) {
			OnChanging("NodesSpacing", value);
		}
		private void OnNodesSpacingChangedCore(float prevValue, float newValue) {
			OnChanged(new DiagramCircularLayoutOptionChangedEventArgs("NodesSpacing", prevValue, newValue));
		}
		private void OnOrderChangingCore(CircularLayoutOrder value) {
			OnChanging("Order", value);
		}
		private void OnOrderChangedCore(CircularLayoutOrder prevValue, CircularLayoutOrder newValue) {
			OnChanged(new DiagramCircularLayoutOptionChangedEventArgs("Order", prevValue, newValue));
		}
		private void OnStartAngleChangingCore(float value) {
			OnChanging("StartAngle", value);
		}
		private void OnStartAngleChangedCore(float prevValue, float newValue) {
			OnChanged(new DiagramCircularLayoutOptionChangedEventArgs("StartAngle", prevValue, newValue));
		}
	}
	public class DiagramCircularLayoutOptionChangedEventArgs : DevExpress.Utils.Controls.BaseOptionChangedEventArgs {
		public DiagramCircularLayoutOptionChangedEventArgs(string name, object oldValue, object newValue)
			: base(name, oldValue, newValue) {
		}
		/// <summary>
		/// Each flag compares Name with the exact literal passed by the matching changed helper
		/// above. Renaming one side without the other makes the flag always false.
		/// </summary>
		public bool IsNodesSpacingChanged { get { return Name == "NodesSpacing"; } }
		public bool IsOrderChanged { get { return Name == "Order"; } }
		public bool IsStartAngleChanged { get { return Name == "StartAngle"; } }
	}
}
