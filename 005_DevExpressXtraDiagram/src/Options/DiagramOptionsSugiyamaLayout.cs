/*
 * Holds the Sugiyama layout settings of a DiagramControl: column spacing, layer spacing and layout
 * direction. Every setter returns early on an unchanged value. Otherwise it raises a changing
 * notification, stores the value, and raises a changed notification with old and new values packed
 * in DiagramSugiyamaLayoutOptionChangedEventArgs. It then calls OnPropertiesChanged. Handlers find
 * out which setting changed through the name checks in the event args.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Layout;

namespace DevExpress.XtraDiagram.Options {
	public class DiagramOptionsSugiyamaLayout : DiagramOptionsBase {
		/// <summary>
		/// Both spacings start at 40 to match their DefaultValue attributes. The two must agree for
		/// the designer to treat untouched values as defaults.
		/// </summary>
		float _ColumnSpacing = 40.0f;
		float _LayerSpacing = 40.0f;
		LayoutDirection _Direction;
		public DiagramOptionsSugiyamaLayout(DiagramControl diagram) : base(diagram) {
		}
		[
		DefaultValue(40.0f),
		DevExpressXtraDiagramLocalizedDescription("DiagramOptionsSugiyamaLayoutColumnSpacing"),
		DiagramCategory(DiagramCategory.Appearance)
		]
		public virtual float ColumnSpacing {
			get { return _ColumnSpacing; }
			set {
				// An unchanged value returns before any notification, so repeated assignments are
				// silent.
				if(_ColumnSpacing == value) return;
				// Only the new value is passed here; the old value is still in the field at this
				// point.
				OnColumnSpacingChangingCore(value);
				float oldValue = _ColumnSpacing;
				_ColumnSpacing = value;
				// The changed args hold both floats boxed as object, so handlers must cast them
				// back to float.
				OnColumnSpacingChangedCore(oldValue, _ColumnSpacing);
				OnPropertiesChanged();
			}
		}
		private void OnColumnSpacingChangingCore(float value) {
			OnChanging("ColumnSpacing", value);
		}
		private void OnColumnSpacingChangedCore(float prevValue, float newValue) {
			OnChanged(new DiagramSugiyamaLayoutOptionChangedEventArgs("ColumnSpacing", prevValue, newValue));
		}
		[
		DefaultValue(40.0f),
		DevExpressXtraDiagramLocalizedDescription("DiagramOptionsSugiyamaLayoutLayerSpacing"),
		DiagramCategory(DiagramCategory.Appearance)
		]
		public virtual float LayerSpacing {
			get { return _LayerSpacing; }
			set {
				if(_LayerSpacing == value) return;
				OnLayerSpacingChangingCore(value);
				float oldValue = _LayerSpacing;
				_LayerSpacing = value;
				OnLayerSpacingChangedCore(oldValue, _LayerSpacing);
				OnPropertiesChanged();
			}
		}
		private void OnLayerSpacingChangingCore(float value) {
			OnChanging("LayerSpacing", value);
		}
		private void OnLayerSpacingChangedCore(float prevValue, float newValue) {
			OnChanged(new DiagramSugiyamaLayoutOptionChangedEventArgs("LayerSpacing", prevValue, newValue));
		}
		[
		DefaultValue(LayoutDirection.TopToBottom),
		DevExpressXtraDiagramLocalizedDescription("DiagramOptionsSugiyamaLayoutDirection"),
		DiagramCategory(DiagramCategory.Appearance)
		]
		public virtual LayoutDirection Direction {
			get { return _Direction; }
			set {
				// Enums are compared by their underlying value, so an undefined integer cast to
				// LayoutDirection is stored and notified like any other value.
				if(_Direction == value) return;
				OnDirectionChangingCore(value);
				LayoutDirection oldValue = _Direction;
				_Direction = value;
				OnDirectionChangedCore(oldValue, _Direction);
				OnPropertiesChanged();
			}
		}
		private void OnDirectionChangingCore(LayoutDirection value) {
			OnChanging("Direction", value);
		}
		private void OnDirectionChangedCore(LayoutDirection prevValue, LayoutDirection newValue) {
			OnChanged(new DiagramSugiyamaLayoutOptionChangedEventArgs("Direction", prevValue, newValue));
		}
	}
	public class DiagramSugiyamaLayoutOptionChangedEventArgs : DevExpress.Utils.Controls.BaseOptionChangedEventArgs {
		public DiagramSugiyamaLayoutOptionChangedEventArgs(string name, object oldValue, object newValue)
			: base(name, oldValue, newValue) {
		}
		/// <summary>
		/// The literals in these flags must stay identical to those passed by the changed helpers
		/// in the options class, or the flags never become true.
		/// </summary>
		public bool IsColumnSpacingChanged { get { return Name == "ColumnSpacing"; } }
		public bool IsLayerSpacingChanged { get { return Name == "LayerSpacing"; } }
		public bool IsDirectionChanged { get { return Name == "Direction"; } }
	}
}
