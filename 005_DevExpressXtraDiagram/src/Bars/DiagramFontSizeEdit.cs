/*
 * Provides a font size combo box bound to a diagram through its repository item, plus helpers that
 * validate typed sizes. Sizes are stored internally in half-point units, so every accepted value
 * is doubled before the range check.
 */
namespace DevExpress.XtraDiagram.Bars {
	using System.ComponentModel;
	using DevExpress.XtraEditors;
	[ToolboxItem(false)]
	public class DiagramFontSizeEdit : ComboBoxEdit {
		/// <summary>
		/// Runs once, before the first instance or static member is used, so the repository item
		/// type is registered before any editor is built.
		/// </summary>
		static DiagramFontSizeEdit() {
			RepositoryItemDiagramFontSizeEdit.RegisterDiagramFontSizeEdit();
		}
		[Browsable(false)]
		public override string EditorTypeName { get { return RepositoryItemDiagramFontSizeEdit.InternalEditorTypeName; } }
		[Category("Properties"),
DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new RepositoryItemDiagramFontSizeEdit Properties { get { return base.Properties as RepositoryItemDiagramFontSizeEdit; } }
		/// <summary>
		/// Forwards to the repository item's Diagram. When Properties is not a
		/// RepositoryItemDiagramFontSizeEdit, it reads null and ignores writes.
		/// </summary>
		public DiagramControl Control {
			get {
				if(Properties == null)
					return null;
				return Properties.Diagram;
			}
			set {
				if(Properties != null)
					Properties.Diagram = value;
			}
		}
	}
	static class FontSizeEditUtils {
		/// <summary>
		/// Takes half-point units, so 1 to 3000 covers 0.5 to 1500 points.
		/// </summary>
		public static bool IsValidFontSize(int fontSize) {
			return fontSize >= 1 && fontSize <= 3000;
		}
		public static bool IsFontSizeValid(object edtValue, out string text, out int value) {
			text = string.Empty;
			bool res = TryGetHalfSizeValue(edtValue, out value);
			if(res) {
				if(!IsValidFontSize(value)) {
					// The message quotes point values, 1 to 1500, which match the 1 to 3000
					// half-point range checked above.
					text = string.Format(DevExpress.Diagram.Core.Localization.DiagramControlLocalizer.GetString(DevExpress.Diagram.Core.Localization.DiagramControlStringId.RangeValidityErrorMessage), 1, 1500);
					return false;
				}
			} else {
				text = DevExpress.Diagram.Core.Localization.DiagramControlLocalizer.GetString(DevExpress.Diagram.Core.Localization.DiagramControlStringId.NumberValidityErrorMessage);
				return false;
			}
			return true;
		}
		public static bool IsFontSizeValid(object edtValue, out string text) {
			int value;
			return IsFontSizeValid(edtValue, out text, out value);
		}
		/// <summary>
		/// Returns the size doubled. The int 12 gives 24, and the string "10.5" gives 21. Null,
		/// empty or unparsable input returns false with value 0.
		/// </summary>
		public static bool TryGetHalfSizeValue(object editValue, out int value) {
			value = 0;
			if(editValue is int) {
				value = ((int)editValue) * 2;
				return true;
			} else {
				float floatVaue = 0;
				string stringValue = string.Empty;
				if(editValue is float) {
					floatVaue = (float)editValue;
				} else {
					stringValue = editValue as string;
				}
				// Because && binds tighter than ||, a parsed string (even a negative one) or a
				// positive float enters. A failed parse leaves floatVaue 0 and falls through to
				// false.
				if(!string.IsNullOrEmpty(stringValue) && float.TryParse(stringValue, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out floatVaue) || (floatVaue > 0)) {
					// Rejects sizes that are not multiples of 0.5. For 10.3, 103 % 5 is 3, so it
					// is rejected. For 10.5, 105 % 5 is 0, so it is accepted.
					if((floatVaue * 10) % 5 != 0) {
						return false;
					}
					value = (int)(floatVaue * 2);
					return true;
				}
				return false;
			}
		}
	}
}
