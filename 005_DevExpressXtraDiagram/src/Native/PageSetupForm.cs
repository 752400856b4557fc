/*
 * Dialog that hosts a PageSetupControl and passes its ViewModel straight through. The caption
 * comes from the localizer. The OK button is disabled whenever the control reports a validation
 * error. The designer file wires OK and Cancel as the dialog's accept and cancel buttons.
 */
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.XtraDiagram.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.Diagram.Core.Localization;

namespace DevExpress.XtraDiagram.Native {
	[System.ComponentModel.ToolboxItem(false)]
	partial class PageSetupForm : XtraForm {
		public PageSetupForm() {
			InitializeComponent();
			Initialize();
			// Subscribing after initialization means the handler only sees changes that happen
			// once the form exists.
			this.pageSetupControl1.HasValidationError += PageSetupControl1_HasValidationError;
		}
		void PageSetupControl1_HasValidationError(object sender, System.EventArgs e) {
			okSimpleButton.Enabled = !ViewModel.HasValidationError;
		}
		public PageSetupViewModel ViewModel {
			get { return pageSetupControl1.ViewModel; }
			set { pageSetupControl1.ViewModel = value; }
		}
		protected virtual void Initialize() {
			InitializeLocalization();
		}
		protected virtual void InitializeLocalization() {
			this.Text = DiagramControlLocalizer.GetString(DiagramControlStringId.PageSetup_WindowCaption);
		}
		void SetProperty<T>(ref T coreValue, T newValue, System.Action propertyChanged = null) {
			// The assignment and callback are skipped when both values are the same reference.
			if (object.ReferenceEquals(coreValue, newValue)) return;
			coreValue = newValue;
			if (propertyChanged == null) return;
			propertyChanged();
		}
	}
}
