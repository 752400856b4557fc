/*
 * Holds a diagram control's options for the jumps drawn where connector lines cross: the jump
 * shape, size and placement. Each setter follows the same steps. It ignores an unchanged value and
 * raises a changing notice before storing the new value. After storing, it raises a changed event
 * carrying a DiagramConnectorOptionChangedEventArgs that names the property with its old and new
 * values. It then tells the controller and finally calls OnPropertiesChanged. Listeners use the
 * Is...Changed flags on the event args to tell which option changed.
 */
extern alias Dev;
using System.ComponentModel;
using Dev::DevExpress.Utils.Controls;
using Dev::DevExpress.Diagram.Core;
using System.Drawing;

namespace DevExpress.XtraDiagram.Options {
	public class DiagramOptionsConnector : DiagramOptionsBase {
		#region Fields
		/// <summary>
		/// These initial values match the DefaultValue attributes on the properties, which
		/// designers use to decide whether a value is the default.
		/// </summary>
		LineJumpDescription _LineJumpStyle = LineJumpDescriptions.Bow;
		SizeF _LineJumpSize = new SizeF(10, 5);
		LineJumpPlacement _LineJumpPlacement = LineJumpPlacement.HorizontalLines;
		#endregion
		public DiagramOptionsConnector(DiagramControl diagram) : base(diagram) { }
		#region Properties
		[DiagramCategory(DiagramCategory.Layout), DefaultValue(typeof(LineJumpDescription), "Bow")]
		[DevExpressXtraDiagramLocalizedDescription("DiagramOptionsConnectorLineJumpStyle")]
		public virtual LineJumpDescription LineJumpStyle {
			get { return _LineJumpStyle; }
			set {
				LineJumpDescription oldValue = _LineJumpStyle;
				LineJumpDescription newValue = value;
				// The values are compared as object references. A distinct instance that describes
				// the same jump therefore still counts as a change and invalidates the connectors.
				if((object)oldValue == (object)newValue) return;
				OnLineJumpStyleChangingCore(newValue);
				_LineJumpStyle = value;
				OnLineJumpStyleChangedCore(oldValue, _LineJumpStyle);
				// Connectors are invalidated after the changed event, so they are redrawn with the
				// new shape.
				Controller.InvalidateConnectors();
				OnPropertiesChanged();
			}
		}
		[DiagramCategory(DiagramCategory.Layout), DefaultValue(typeof(SizeF), "10,5")]
		public virtual SizeF LineJumpSize {
			get { return _LineJumpSize; }
			set {
				SizeF oldValue = _LineJumpSize;
				SizeF newValue = value;
				// SizeF equality compares both width and height, so changing either one counts as
				// a change.
				if(oldValue == newValue) return;
				OnLineJumpSizeChangingCore(newValue);
				_LineJumpSize = value;
				OnLineJumpSizeChangedCore(oldValue, _LineJumpSize);
				Controller.InvalidateConnectors();
				OnPropertiesChanged();
			}
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramOptionsConnectorLineJumpPlacement")]
		[DiagramCategory(DiagramCategory.Layout), DefaultValue(typeof(LineJumpPlacement), "HorizontalLines")]
		public virtual LineJumpPlacement LineJumpPlacement {
			get { return _LineJumpPlacement; }
			set {
				LineJumpPlacement oldValue = _LineJumpPlacement;
				LineJumpPlacement newValue = value;
				if(oldValue == newValue) return;
				OnLineJumpPlacementChangingCore(newValue);
				_LineJumpPlacement = value;
				OnLineJumpPlacementChangedCore(oldValue, _LineJumpPlacement);
				// A placement change goes to its own controller hook rather than only invalidating
				// connectors.
				Controller.OnLineJumpPlacementChanged();
				OnPropertiesChanged();
			}
		}
		#endregion
		void OnLineJumpStyleChangingCore(LineJumpDescription value) {
			OnChanging("LineJumpStyle", value);
		}
		void OnLineJumpStyleChangedCore(LineJumpDescription prevValue, LineJumpDescription newValue) {
			OnChanged(new DiagramConnectorOptionChangedEventArgs("LineJumpStyle", prevValue, newValue));
		}
		void OnLineJumpSizeChangingCore(SizeF value) {
			OnChanging("LineJumpSize", value);
		}
		void OnLineJumpSizeChangedCore(SizeF prevValue, SizeF newValue) {
			OnChanged(new DiagramConnectorOptionChangedEventArgs("LineJumpSize", prevValue, newValue));
		}
		void OnLineJumpPlacementChangingCore(LineJumpPlacement value) {
			OnChanging("LineJumpPlacement", value);
		}
		void OnLineJumpPlacementChangedCore(LineJumpPlacement prevValue, LineJumpPlacement newValue) {
			OnChanged(new DiagramConnectorOptionChangedEventArgs("LineJumpPlacement", prevValue, newValue));
		}
	}
	/// <summary>
	/// The flags compare Name with the literal strings passed in OnChanged. Renaming one string
	/// without the other makes its flag stay false.
	/// </summary>
	public class DiagramConnectorOptionChangedEventArgs : BaseOptionChangedEventArgs {
		public DiagramConnectorOptionChangedEventArgs(string name, object oldValue, object newValue)
			: base(name, oldValue, newValue) {
		}
		public bool IsLineJumpStyleChanged { get { return Name == "LineJumpStyle"; } }
		public bool IsLineJumpSizeChanged { get { return Name == "LineJumpSize"; } }
		public bool IsLineJumpPlacementChanged { get { return Name == "LineJumpPlacement"; } }
	}
}
