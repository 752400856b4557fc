namespace DevExpress.XtraDiagram.Designer {
	partial class DiagramDesignerControl {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.diagramControl = new DevExpress.XtraDiagram.DiagramControl();
			((System.ComponentModel.ISupportInitialize)(this.diagramControl)).BeginInit();
			this.SuspendLayout();
			// 
			// diagramControl
			// 
			this.diagramControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.diagramControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.diagramControl.Location = new System.Drawing.Point(300, 0);
			this.diagramControl.Name = "diagramControl";
			this.diagramControl.OptionsBehavior.SelectedStencils = new DevExpress.Diagram.Core.StencilCollection(new string[] {
            "BasicShapes",
            "BasicFlowchartShapes"});
			this.diagramControl.OptionsView.PageSize = new System.Drawing.SizeF(800F, 600F);
			this.diagramControl.Size = new System.Drawing.Size(863, 779);
			this.diagramControl.TabIndex = 8;
			this.diagramControl.Text = "diagramControl1";
			// 
			// DiagramDesignerControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.diagramControl);
			this.Name = "DiagramDesignerControl";
			this.Size = new System.Drawing.Size(1463, 779);
			((System.ComponentModel.ISupportInitialize)(this.diagramControl)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private DevExpress.XtraDiagram.DiagramControl diagramControl;
	}
}
