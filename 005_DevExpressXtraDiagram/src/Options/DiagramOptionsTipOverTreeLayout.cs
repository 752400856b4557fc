/*
 * Holds tip-over tree layout settings for a DiagramControl: direction, offset mode, offset,
 * vertical spacing, and the mode for splitting into connected components. All five setters share
 * one sequence: return early on an equal value, raise a changing notification, save the old value,
 * assign, raise a changed notification built from DiagramTipOverTreeLayoutOptionChangedEventArgs,
 * then call OnPropertiesChanged. The event-args class has one flag per setting. Each flag compares
 * the stored name with the literal used when the args were built.
 */
using System.ComponentModel;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Layout;

namespace DevExpress.XtraDiagram.Options {
	public class DiagramOptionsTipOverTreeLayout : DiagramOptionsBase {
		TipOverDirection _Direction;
		TipOverOffsetMode _OffsetMode;
		/// <summary>
		/// Offset and VerticalSpacing both start at 20 to match their DefaultValue attributes.
		/// </summary>
		float _Offset = 20.0f;
		float _VerticalSpacing = 20.0f;
		/// <summary>
		/// Set to NonTrivialComponentsOnly at construction so the field matches its DefaultValue
		/// attribute.
		/// </summary>
		SplitToConnectedComponentsMode _SplitMode = SplitToConnectedComponentsMode.NonTrivialComponentsOnly;
		public DiagramOptionsTipOverTreeLayout(DiagramControl diagram) : base(diagram) {
		}
		[
		DevExpressXtraDiagramLocalizedDescription("DiagramOptionsTipOverTreeLayoutDirection"),
		DefaultValue(TipOverDirection.LeftToRight),
		DiagramCategory(DiagramCategory.Appearance)
		]
		public virtual TipOverDirection Direction {
			get { return _Direction; }
			set {
				// An equal value returns here, so no changing or changed notification fires and
				// OnPropertiesChanged is not called.
				if(_Direction == value) return;
				OnDirectionChangingCore(value);
				TipOverDirection oldValue = _Direction;
				_Direction = value;
				OnDirectionChangedCore(oldValue, _Direction);
				OnPropertiesChanged();
			}
		}
		[
		DefaultValue(TipOverOffsetMode.Center),
		DiagramCategory(DiagramCategory.Appearance)
		]
		public virtual TipOverOffsetMode OffsetMode {
			get { return _OffsetMode; }
			set {
				// Follows the same guarded sequence as Direction: no notifications at all when the
				// value is unchanged.
				if(_OffsetMode == value) return;
				OnOffsetModeChangingCore(value);
				TipOverOffsetMode oldValue = _OffsetMode;
				_OffsetMode = value;
				OnOffsetModeChangedCore(oldValue, _OffsetMode);
				OnPropertiesChanged();
			}
		}
		[
		DefaultValue(20.0f),
		DiagramCategory(DiagramCategory.Appearance)
		]
		public virtual float Offset {
			get { return _Offset; }
			set {
				// Uses exact float equality. Values that differ only in the last bit still count
				// as a change and run a full round of notifications.
				if(_Offset == value) return;
				OnOffsetChangingCore(value);
				// Captured right before the assignment, so the changed args pair it with the value
				// about to be stored.
				float oldValue = _Offset;
				_Offset = value;
				OnOffsetChangedCore(oldValue, _Offset);
				OnPropertiesChanged();
			}
		}
		[
		DefaultValue(20.0f),
		DevExpressXtraDiagramLocalizedDescription("DiagramOptionsTipOverTreeLayoutVerticalSpacing"),
		DiagramCategory(DiagramCategory.Appearance)
		]
		public virtual float VerticalSpacing {
			get { return _VerticalSpacing; }
			set {
				if(_VerticalSpacing == value) return;
				OnVerticalSpacingChangingCore(value);
				float oldValue = _VerticalSpacing;
				_VerticalSpacing = value;
				OnVerticalSpacingChangedCore(oldValue, _VerticalSpacing);
				OnPropertiesChanged();
			}
		}
		[
		DevExpressXtraDiagramLocalizedDescription("DiagramOptionsTipOverTreeLayoutSplitMode"),
		DefaultValue(SplitToConnectedComponentsMode.NonTrivialComponentsOnly),
		DiagramCategory(DiagramCategory.Appearance)
		]
		public virtual SplitToConnectedComponentsMode SplitMode {
			get { return _SplitMode; }
			set {
				if(_SplitMode == value) return;
				OnSplitModeChangingCore(value);
				SplitToConnectedComponentsMode oldValue = _SplitMode;
				_SplitMode = value;
				// The changed args receive the field just stored, so a handler reading SplitMode
				// sees the same value as the new value in the args.
				OnSplitModeChangedCore(oldValue, _SplitMode);
				// Called last, after the changed handlers have run.
				OnPropertiesChanged();
			}
		}
		private void OnDirectionChangingCore(TipOverDirection value) {
			OnChanging("Direction", value);
		}
		private void OnDirectionChangedCore(TipOverDirection prevValue, TipOverDirection newValue) {
			OnChanged(new DiagramTipOverTreeLayoutOptionChangedEventArgs("Direction", prevValue, newValue));
		}
		private void OnOffsetModeChangingCore(TipOverOffsetMode value) {
			OnChanging("OffsetMode", value);
		}
		private void OnOffsetModeChangedCore(TipOverOffsetMode prevValue, TipOverOffsetMode newValue) {
			OnChanged(new DiagramTipOverTreeLayoutOptionChangedEventArgs("OffsetMode", prevValue, newValue));
		}
		private void OnOffsetChangingCore(float value) {
			OnChanging("Offset", value);
		}
		private void OnOffsetChangedCore(float prevValue, float newValue) {
			OnChanged(new DiagramTipOverTreeLayoutOptionChangedEventArgs("Offset", prevValue, newValue));
		}
		private void OnVerticalSpacingChangingCore(float value) {
			OnChanging("VerticalSpacing", value);
		}
		private void OnVerticalSpacingChangedCore(float prevValue, float newValue) {
			OnChanged(new DiagramTipOverTreeLayoutOptionChangedEventArgs("VerticalSpacing", prevValue, newValue));
		}
		private void OnSplitModeChangingCore(SplitToConnectedComponentsMode value) {
			OnChanging("SplitMode", value);
		}
		private void OnSplitModeChangedCore(SplitToConnectedComponentsMode prevValue, SplitToConnectedComponentsMode newValue) {
			OnChanged(new DiagramTipOverTreeLayoutOptionChangedEventArgs("SplitMode", prevValue, newValue));
		}
	}
	public class DiagramTipOverTreeLayoutOptionChangedEventArgs : DevExpress.Utils.Controls.BaseOptionChangedEventArgs {
		public DiagramTipOverTreeLayoutOptionChangedEventArgs(string name, object oldValue, object newValue)
			: base(name, oldValue, newValue) {
		}
		/// <summary>
		/// If args are built with a name other than these five literals, all five flags return
		/// false.
		/// </summary>
		public bool IsDirectionChanged { get { return Name == "Direction"; } }
		public bool IsOffsetModeChanged { get { return Name == "OffsetMode"; } }
		public bool IsOffsetChanged { get { return Name == "Offset"; } }
		public bool IsVerticalSpacingChanged { get { return Name == "VerticalSpacing"; } }
		public bool IsSplitModeChanged { get { return Name == "SplitMode"; } }
	}
}
