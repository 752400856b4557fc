/*
 * Shows a modal dialog for editing the binding expression of one property, with every control
 * state driven by a BindingEditorViewModel through an MVVMContext. The constructor stores the view
 * model, builds the controls, then binds them, so view-model changes update the form and edits
 * flow back. While the view model reports a validation error, OK is disabled and an error button
 * shows the message as its tooltip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using System.Drawing.Design;
using DevExpress.Diagram.Core;
using DevExpress.XtraEditors.Internal;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.MVVM;
using DevExpress.XtraPrinting.Preview;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraDiagram.Native {
	[ToolboxItem(false)]
	internal class BindingEditorDialogForm : XtraForm {
		System.ComponentModel.IContainer components;
		SimpleButton clearBindingSimpleButton;
		StackPanelControl buttonsLeftStackPanel;
		StackPanelControl buttonsRightStackPanel;
		StackPanelControl buttonsBottomStackPanel;
		TextEdit expressionEdit;
		SimpleButton okSimpleButton;
		SimpleButton cancelSimpleButton;
		LabelControl expressionEditLabel;
		CheckEdit bindingModeCheckEdit;
		private SimpleButton helpButton;
		private SimpleButton errorButton;
		/// <summary>
		/// Bind must run after InitializeComponent, because it binds to the controls created there
		/// and to DataContext set just before.
		/// </summary>
		public BindingEditorDialogForm(BindingEditorViewModel dataContext) {
			Context = new MVVMContext();
			DataContext = dataContext;
			InitializeComponent();
			Bind();
		}
		MVVMContext Context { get; set; }
		public BindingEditorViewModel DataContext { get; set; }
		protected virtual void Bind() {
			Context.SetViewModel(typeof(BindingEditorViewModel), DataContext);
			var fluentAPI = Context.OfType<BindingEditorViewModel>();
			// The label renders the bold tag because AllowHtmlString is set in
			// InitializeComponent; for ContentPropertyName "Width" it reads "Bind <b>Width</b>
			// property to:".
			fluentAPI.SetBinding(expressionEditLabel, x => x.Text, x => x.ContentPropertyName, x => string.Format("Bind <b>{0}</b> property to:", x));
			fluentAPI.SetBinding(expressionEdit, x => x.EditValue, x => x.BindingExpression);
			fluentAPI.SetBinding(bindingModeCheckEdit, x => x.Enabled, x => x.CanEnableTwoWayBinding);
			fluentAPI.SetBinding(bindingModeCheckEdit, x => x.Checked, x => x.EnableTwoWayBinding);
			Context.BindCommand(helpButton, x => x.Help());
			Context.BindCommand(clearBindingSimpleButton, x => x.ClearBinding());
			// Both null and empty expressions disable the clear button.
			fluentAPI.SetBinding(clearBindingSimpleButton, x => x.Enabled, x => x.BindingExpression, x => !string.IsNullOrEmpty(x));
			fluentAPI.SetBinding(okSimpleButton, x => x.Enabled, x => x.HasValidationError, x => !x);
			fluentAPI.SetBinding(errorButton, x => x.Visible, x => x.HasValidationError);
			fluentAPI.SetBinding(errorButton, x => x.ToolTip, x => x.ValidationErrorMessage);
		}
		/// <summary>
		/// Context is not part of components, so it is disposed separately.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null))
				components.Dispose();
			if (disposing && Context != null)
				Context.Dispose();
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevExpress.XtraDiagram.Native.BindingEditorDialogForm));
			buttonsBottomStackPanel = new DevExpress.XtraEditors.Internal.StackPanelControl();
			buttonsRightStackPanel = new DevExpress.XtraEditors.Internal.StackPanelControl();
			cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			okSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			buttonsLeftStackPanel = new DevExpress.XtraEditors.Internal.StackPanelControl();
			clearBindingSimpleButton = new DevExpress.XtraEditors.SimpleButton();
			expressionEdit = new DevExpress.XtraEditors.TextEdit();
			expressionEditLabel = new DevExpress.XtraEditors.LabelControl();
			bindingModeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.helpButton = new DevExpress.XtraEditors.SimpleButton();
			this.errorButton = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(buttonsBottomStackPanel)).BeginInit();
			buttonsBottomStackPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(buttonsRightStackPanel)).BeginInit();
			buttonsRightStackPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(buttonsLeftStackPanel)).BeginInit();
			buttonsLeftStackPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(expressionEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(bindingModeCheckEdit.Properties)).BeginInit();
			this.SuspendLayout();
			buttonsBottomStackPanel.ContentAlignment = DevExpress.Utils.HorzAlignment.Far;
			buttonsBottomStackPanel.Controls.Add(buttonsRightStackPanel);
			buttonsBottomStackPanel.Controls.Add(buttonsLeftStackPanel);
			resources.ApplyResources(buttonsBottomStackPanel, "buttonsBottomStackPanel");
			buttonsBottomStackPanel.ItemIndent = 7;
			buttonsBottomStackPanel.Name = "buttonsBottomStackPanel";
			buttonsRightStackPanel.ContentAlignment = DevExpress.Utils.HorzAlignment.Far;
			buttonsRightStackPanel.Controls.Add(cancelSimpleButton);
			buttonsRightStackPanel.Controls.Add(okSimpleButton);
			resources.ApplyResources(buttonsRightStackPanel, "buttonsRightStackPanel");
			buttonsRightStackPanel.ItemIndent = 7;
			buttonsRightStackPanel.Name = "buttonsRightStackPanel";
			cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(cancelSimpleButton, "cancelSimpleButton");
			cancelSimpleButton.Name = "cancelSimpleButton";
			okSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(okSimpleButton, "okSimpleButton");
			okSimpleButton.Name = "okSimpleButton";
			buttonsLeftStackPanel.ContentAlignment = DevExpress.Utils.HorzAlignment.Far;
			buttonsLeftStackPanel.Controls.Add(clearBindingSimpleButton);
			resources.ApplyResources(buttonsLeftStackPanel, "buttonsLeftStackPanel");
			buttonsLeftStackPanel.ItemIndent = 7;
			buttonsLeftStackPanel.Name = "buttonsLeftStackPanel";
			clearBindingSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(clearBindingSimpleButton, "clearBindingSimpleButton");
			clearBindingSimpleButton.Name = "clearBindingSimpleButton";
			resources.ApplyResources(expressionEdit, "expressionEdit");
			expressionEdit.Name = "expressionEdit";
			expressionEdit.Properties.NullText = resources.GetString("expressionEdit.Properties.NullText");
			expressionEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("expressionEdit.Properties.NullValuePromptShowForEmptyValue")));
			expressionEditLabel.AllowHtmlString = true;
			resources.ApplyResources(expressionEditLabel, "expressionEditLabel");
			expressionEditLabel.Name = "expressionEditLabel";
			resources.ApplyResources(bindingModeCheckEdit, "bindingModeCheckEdit");
			bindingModeCheckEdit.Name = "bindingModeCheckEdit";
			bindingModeCheckEdit.Properties.Caption = resources.GetString("bindingModeCheckEdit.Properties.Caption");
			this.helpButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.helpButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.helpButton.ImageUri.ResourceType = typeof(DevExpress.Diagram.Core.IDiagramControl);
			this.helpButton.ImageUri.Uri = "resource://Images/Svg/BindingEditorHelpIcon.svg";
			resources.ApplyResources(this.helpButton, "helpButton");
			this.helpButton.Name = "helpButton";
			this.helpButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this.helpButton.TabStop = false;
			this.errorButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.errorButton.Image = ((System.Drawing.Image)(resources.GetObject("errorButton.Image")));
			this.errorButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources(this.errorButton, "errorButton");
			this.errorButton.Name = "errorButton";
			this.errorButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			this.errorButton.TabStop = false;
			this.AcceptButton = this.okSimpleButton;
			this.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelSimpleButton;
			this.Controls.Add(this.errorButton);
			this.Controls.Add(bindingModeCheckEdit);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(buttonsBottomStackPanel);
			this.Controls.Add(expressionEdit);
			this.Controls.Add(expressionEditLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BindingEditorDialogForm";
			((System.ComponentModel.ISupportInitialize)(buttonsBottomStackPanel)).EndInit();
			buttonsBottomStackPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(buttonsRightStackPanel)).EndInit();
			buttonsRightStackPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(buttonsLeftStackPanel)).EndInit();
			buttonsLeftStackPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(expressionEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(bindingModeCheckEdit.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
