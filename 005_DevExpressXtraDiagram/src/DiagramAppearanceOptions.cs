/*
 * Extends appearance options with nine per-aspect flags: border size, border dash pattern, content
 * background and six font parts. The inherited UseFont acts as a summary of the six font flags.
 * Setting it writes all six at once, while each public flag setter recomputes it as their logical
 * AND. Public setters raise change notifications only when a value really changes; reset,
 * assignment and the internal setters write fields directly, with no notification. GetOptionValue
 * and IsEqual expose the same nine flags, by name and by comparison.
 */
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.Utils;
using DevExpress.Utils.Design;
using DevExpress.Utils.Controls;
using DevExpress.Diagram.Core.Native;
namespace DevExpress.XtraDiagram {
	public class DiagramAppearanceOptions : AppearanceOptions {
		/// <summary>
		/// Option names passed to OnChanged and matched in GetOptionValue; each string identifies
		/// exactly one flag.
		/// </summary>
		internal const string OptUseBorderSize = "UseBorderSize";
		internal const string OptUseBorderDashPattern = "UseBorderDashPattern";
		internal const string OptUseContentBackground = "UseContentBackground";
		internal const string OptUseFontSize = "UseFontSize";
		internal const string OptUseFontFamily = "UseFontFamily";
		internal const string OptUseFontBold = "UseFontBold";
		internal const string OptUseFontItalic = "UseFontItalic";
		internal const string OptUseFontUnderline = "UseFontUnderline";
		internal const string OptUseFontStrikeout = "UseFontStrikeout";
		bool useBorderSize;
		bool useBorderDashPattern;
		bool useContentBackground;
		bool useFontSize;
		bool useFontFamily;
		bool useFontBold;
		bool useFontItalic;
		bool useFontUnderline;
		bool useFontStrikeout;
		/// <summary>
		/// While it is locked, assignments to UseFont are ignored, so neither the summary nor the
		/// six font flags change.
		/// </summary>
		internal readonly DiagramLocker useFontLocker;
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override bool UseFont {
			get { return base.UseFont; }
			set {
				if (useFontLocker.IsLocked)
					return;
				bool oldValue = UseFont;
				base.UseFont = useFontSize = useFontFamily = useFontBold = useFontItalic = useFontUnderline = useFontStrikeout = value;
				base.OnChanged(OptUseFont, oldValue, UseFont);
			}
		}
		/// <summary>
		/// Writes base.UseFont directly and skips the override, so no UseFont notification is
		/// raised and the six flags stay as they are. For example, five font flags true with
		/// UseFontStrikeout false gives false; turning strikeout on then gives true.
		/// </summary>
		void UpdateUseFont() {
			base.UseFont = UseFontSize && UseFontFamily && UseFontBold && UseFontItalic && UseFontUnderline && UseFontStrikeout;
		}
		public DiagramAppearanceOptions()
			: base() {
			this.useFontLocker = new DiagramLocker();
		}
		[DefaultValue(false), TypeConverter(typeof(BooleanTypeConverter))]
		public bool UseBorderSize {
			get { return useBorderSize; }
			set {
				// Assigning the current value does nothing. Otherwise the change is reported and
				// the UseFont summary is recomputed, even though border size is not one of the
				// font flags.
				if(useBorderSize != value) {
					bool oldValue = useBorderSize;
					useBorderSize = value;
					OnChanged(OptUseBorderSize, oldValue, useBorderSize);
					UpdateUseFont();
				}
			}
		}
		[DefaultValue(false),TypeConverter(typeof(BooleanTypeConverter))]
		public bool UseBorderDashPattern {
			get { return useBorderDashPattern; }
			set {
				if(useBorderDashPattern != value) {
					bool oldValue = useBorderDashPattern;
					useBorderDashPattern = value;
					OnChanged(OptUseBorderDashPattern, oldValue, useBorderDashPattern);
					UpdateUseFont();
				}
			}
		}
		[DefaultValue(false), TypeConverter(typeof(BooleanTypeConverter))]
		public bool UseContentBackground {
			get { return useContentBackground; }
			set {
				if(useContentBackground != value) {
					bool oldValue = useContentBackground;
					useContentBackground = value;
					OnChanged(OptUseContentBackground, oldValue, useContentBackground);
					UpdateUseFont();
				}
			}
		}
		[DefaultValue(false), TypeConverter(typeof(BooleanTypeConverter))]
		public bool UseFontSize {
			get { return useFontSize; }
			set {
				if(useFontSize != value) {
					bool oldValue = useFontSize;
					useFontSize = value;
					OnChanged(OptUseFontSize, oldValue, useFontSize);
					UpdateUseFont();
				}
			}
		}
		[DefaultValue(false), TypeConverter(typeof(BooleanTypeConverter))]
		public bool UseFontFamily {
			get { return useFontFamily; }
			set {
				if(useFontFamily != value) {
					bool oldValue = useFontFamily;
					useFontFamily = value;
					OnChanged(OptUseFontFamily, oldValue, useFontFamily);
					UpdateUseFont();
				}
			}
		}
		[DefaultValue(false), TypeConverter(typeof(BooleanTypeConverter))]
		public bool UseFontBold {
			get { return useFontBold; }
			set {
				if(useFontBold != value) {
					bool oldValue = useFontBold;
					useFontBold = value;
					OnChanged(OptUseFontBold, oldValue, useFontBold);
					UpdateUseFont();
				}
			}
		}
		[DefaultValue(false), TypeConverter(typeof(BooleanTypeConverter))]
		public bool UseFontItalic {
			get { return useFontItalic; }
			set {
				if(useFontItalic != value) {
					bool oldValue = useFontItalic;
					useFontItalic = value;
					OnChanged(OptUseFontItalic, oldValue, useFontItalic);
					UpdateUseFont();
				}
			}
		}
		[DefaultValue(false), TypeConverter(typeof(BooleanTypeConverter))]
		public bool UseFontUnderline {
			get { return useFontUnderline; }
			set {
				if(useFontUnderline != value) {
					bool oldValue = useFontUnderline;
					useFontUnderline = value;
					OnChanged(OptUseFontUnderline, oldValue, useFontUnderline);
					UpdateUseFont();
				}
			}
		}
		[DefaultValue(false), TypeConverter(typeof(BooleanTypeConverter))]
		public bool UseFontStrikeout {
			get { return useFontStrikeout; }
			set {
				if(useFontStrikeout != value) {
					bool oldValue = useFontStrikeout;
					useFontStrikeout = value;
					OnChanged(OptUseFontStrikeout, oldValue, useFontStrikeout);
					UpdateUseFont();
				}
			}
		}
		/// <summary>
		/// The nine flags are cleared by field assignment after the base reset, so no per-flag
		/// change events and no UseFont recomputation happen here.
		/// </summary>
		protected override void ResetOptions() {
			base.ResetOptions();
			useBorderSize = false;
			useBorderDashPattern = false;
			useContentBackground = false;
			useFontSize = false;
			useFontFamily =
			useFontBold =
			useFontItalic =
			useFontUnderline =
			useFontStrikeout = false;
		}
		/// <summary>
		/// Returns false for null or for any options object that is not a DiagramAppearanceOptions,
		/// even when the base values match. Otherwise all base options and all nine flags must
		/// agree.
		/// </summary>
		public override bool IsEqual(AppearanceOptions options) {
			DiagramAppearanceOptions val = options as DiagramAppearanceOptions;
			return val != null
				&& base.IsEqual(options)
				&& useBorderSize == val.useBorderSize
				&& useBorderDashPattern == val.useBorderDashPattern
				&& useContentBackground == val.useContentBackground
				&& useFontSize == val.useFontSize
				&& useFontFamily == val.useFontFamily
				&& useFontBold == val.useFontBold
				&& useFontItalic == val.useFontItalic
				&& useFontUnderline == val.useFontUnderline
				&& useFontStrikeout == val.useFontStrikeout;
		}
		/// <summary>
		/// Compares the name against each option constant in turn; any name that matches none of
		/// them falls through to the base implementation.
		/// </summary>
		protected override bool GetOptionValue(string name) {
			if(OptUseBorderSize == name) return UseBorderSize;
			if(OptUseBorderDashPattern == name) return UseBorderDashPattern;
			if(OptUseContentBackground == name) return UseContentBackground;
			if(OptUseFontSize == name) return UseFontSize;
			if(OptUseFontFamily == name) return UseFontFamily;
			if(OptUseFontBold == name) return UseFontBold;
			if(OptUseFontItalic == name) return UseFontItalic;
			if(OptUseFontUnderline == name) return UseFontUnderline;
			if(OptUseFontStrikeout == name) return UseFontStrikeout;
			return base.GetOptionValue(name);
		}
		public override void Assign(BaseOptions options) {
			// BeginUpdate and EndUpdate bracket the whole copy, and the finally block makes
			// EndUpdate run even on the early return or if base.Assign throws.
			this.BeginUpdate();
			try {
				base.Assign(options);
				DiagramAppearanceOptions val = options as DiagramAppearanceOptions;
				// A source of another options type contributes only its base values; the nine
				// diagram flags keep their current values.
				if (val == null) return;
				// Fields are copied rather than set through properties, so UseFont is not
				// recomputed from the copied font flags here.
				this.useBorderSize = val.useBorderSize;
				this.useBorderDashPattern = val.useBorderDashPattern;
				this.useContentBackground = val.useContentBackground;
				this.useFontSize = val.useFontSize;
				this.useFontFamily = val.useFontFamily;
				this.useFontBold = val.useFontBold;
				this.useFontItalic = val.useFontItalic;
				this.useFontUnderline = val.useFontUnderline;
				this.useFontStrikeout = val.useFontStrikeout;
			}
			finally {
				this.EndUpdate();
			}
		}
		/// <summary>
		/// Each internal setter writes one flag with no change notification and no UseFont
		/// recomputation. The summary can therefore disagree with the font flags until a public
		/// flag setter runs.
		/// </summary>
		internal void SetUseBorderSizeInternal(bool value) {
			this.useBorderSize = value;
		}
		internal void SetUseBorderDashPatternInternal(bool value) {
			this.useBorderDashPattern = value;
		}
		internal void SetUseContentBackgroundInternal(bool value) {
			this.useContentBackground = value;
		}
		internal void SetUseFontSizeInternal(bool value) {
			this.useFontSize = value;
		}
		internal void SetUseFontFamilyInternal(bool value) {
			this.useFontFamily = value;
		}
		internal void SetUseFontBoldInternal(bool value) {
			this.useFontBold = value;
		}
		internal void SetUseFontItalicInternal(bool value) {
			this.useFontItalic = value;
		}
		internal void SetUseFontUnderlineInternal(bool value) {
			this.useFontUnderline = value;
		}
		internal void SetUseFontStrikeoutInternal(bool value) {
			this.useFontStrikeout = value;
		}
	}
}
