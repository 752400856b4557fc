namespace DevExpress.XtraDiagram.Native {
    partial class PageSetupForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageSetupForm));
            this.controlButtonsPanelControl = new DevExpress.XtraEditors.Internal.StackPanelControl();
            this.okSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.pageSetupControl1 = new DevExpress.XtraDiagram.Native.PageSetupControl();
            ((System.ComponentModel.ISupportInitialize)(this.controlButtonsPanelControl)).BeginInit();
            this.controlButtonsPanelControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // controlButtonsPanelControl
            // 
            this.controlButtonsPanelControl.ContentAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.controlButtonsPanelControl.Controls.Add(this.okSimpleButton);
            this.controlButtonsPanelControl.Controls.Add(this.cancelSimpleButton);
            resources.ApplyResources(this.controlButtonsPanelControl, "controlButtonsPanelControl");
            this.controlButtonsPanelControl.ItemIndent = 7;
            this.controlButtonsPanelControl.Name = "controlButtonsPanelControl";
            // 
            // okSimpleButton
            // 
            this.okSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okSimpleButton, "okSimpleButton");
            this.okSimpleButton.Name = "okSimpleButton";
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelSimpleButton, "cancelSimpleButton");
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            // 
            // pageSetupControl1
            // 
            resources.ApplyResources(this.pageSetupControl1, "pageSetupControl1");
            this.pageSetupControl1.Name = "pageSetupControl1";
            this.pageSetupControl1.ViewModel = null;
            // 
            // PageSetupForm
            // 
            this.AcceptButton = this.okSimpleButton;
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("PageSetupForm.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelSimpleButton;
            this.Controls.Add(this.pageSetupControl1);
            this.Controls.Add(this.controlButtonsPanelControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PageSetupForm";
            ((System.ComponentModel.ISupportInitialize)(this.controlButtonsPanelControl)).EndInit();
            this.controlButtonsPanelControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.Internal.StackPanelControl controlButtonsPanelControl;
        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
        private DevExpress.XtraEditors.SimpleButton okSimpleButton;
        private PageSetupControl pageSetupControl1;
    }
}
