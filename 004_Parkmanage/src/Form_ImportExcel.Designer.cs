using System.ComponentModel;
using System.Windows.Forms;
namespace Park_manage
{
    partial class Form_ImportExcel
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ImportExcel));
            this.btn_import = new CCWin.SkinControl.SkinButton();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.txt_remark = new System.Windows.Forms.TextBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txt_fileName = new DevExpress.XtraEditors.TextEdit();
            this.btn_importFile = new DevExpress.XtraEditors.SimpleButton();
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txt_fileName2 = new DevExpress.XtraEditors.TextEdit();
            this.btn_importFile2 = new DevExpress.XtraEditors.SimpleButton();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txt_fileName3 = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txt_fileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_fileName2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_fileName3.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_import
            // 
            this.btn_import.BackColor = System.Drawing.Color.Transparent;
            this.btn_import.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_import.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.btn_import.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.btn_import.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_import.Create = true;
            this.btn_import.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_import.DownBack = null;
            this.btn_import.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_import.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_import.ForeColor = System.Drawing.Color.White;
            this.btn_import.IsDrawGlass = false;
            this.btn_import.Location = new System.Drawing.Point(895, 626);
            this.btn_import.MouseBack = null;
            this.btn_import.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_import.Name = "btn_import";
            this.btn_import.NormlBack = null;
            this.btn_import.Size = new System.Drawing.Size(141, 43);
            this.btn_import.TabIndex = 6;
            this.btn_import.Text = "导入";
            this.btn_import.UseVisualStyleBackColor = true;
            this.btn_import.Click += new System.EventHandler(this.btn_import_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_cancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.btn_cancel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_cancel.Create = true;
            this.btn_cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DownBack = null;
            this.btn_cancel.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.IsDrawGlass = false;
            this.btn_cancel.Location = new System.Drawing.Point(1042, 626);
            this.btn_cancel.MouseBack = null;
            this.btn_cancel.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.NormlBack = null;
            this.btn_cancel.Size = new System.Drawing.Size(141, 43);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // txt_remark
            // 
            this.txt_remark.BackColor = System.Drawing.Color.White;
            this.txt_remark.Font = new System.Drawing.Font("宋体", 11F);
            this.txt_remark.Location = new System.Drawing.Point(7, 205);
            this.txt_remark.MaxLength = 327670000;
            this.txt_remark.Multiline = true;
            this.txt_remark.Name = "txt_remark";
            this.txt_remark.ReadOnly = true;
            this.txt_remark.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_remark.Size = new System.Drawing.Size(1176, 415);
            this.txt_remark.TabIndex = 8;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Location = new System.Drawing.Point(12, 88);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(40, 27);
            this.labelControl2.TabIndex = 40;
            this.labelControl2.Text = "文件";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(12, 52);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 27);
            this.labelControl1.TabIndex = 39;
            this.labelControl1.Text = "进度";
            // 
            // txt_fileName
            // 
            this.txt_fileName.Location = new System.Drawing.Point(58, 85);
            this.txt_fileName.Name = "txt_fileName";
            this.txt_fileName.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_fileName.Properties.Appearance.Options.UseFont = true;
            this.txt_fileName.Size = new System.Drawing.Size(964, 34);
            this.txt_fileName.TabIndex = 38;
            // 
            // btn_importFile
            // 
            this.btn_importFile.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_importFile.Appearance.Options.UseFont = true;
            this.btn_importFile.Image = ((System.Drawing.Image)(resources.GetObject("btn_importFile.Image")));
            this.btn_importFile.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_importFile.Location = new System.Drawing.Point(1028, 84);
            this.btn_importFile.Name = "btn_importFile";
            this.btn_importFile.Size = new System.Drawing.Size(155, 35);
            this.btn_importFile.TabIndex = 37;
            this.btn_importFile.Text = "导入车辆";
            this.btn_importFile.Click += new System.EventHandler(this.btn_importFile_Click);
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(58, 50);
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.progressBar.Size = new System.Drawing.Size(1125, 28);
            this.progressBar.TabIndex = 36;
            // 
            // bw
            // 
            this.bw.WorkerReportsProgress = true;
            this.bw.WorkerSupportsCancellation = true;
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_ProgressChanged);
            this.bw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bw_RunWorkerCompleted);
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Location = new System.Drawing.Point(12, 128);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(40, 27);
            this.labelControl3.TabIndex = 43;
            this.labelControl3.Text = "文件";
            // 
            // txt_fileName2
            // 
            this.txt_fileName2.Location = new System.Drawing.Point(58, 125);
            this.txt_fileName2.Name = "txt_fileName2";
            this.txt_fileName2.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_fileName2.Properties.Appearance.Options.UseFont = true;
            this.txt_fileName2.Size = new System.Drawing.Size(964, 34);
            this.txt_fileName2.TabIndex = 42;
            // 
            // btn_importFile2
            // 
            this.btn_importFile2.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_importFile2.Appearance.Options.UseFont = true;
            this.btn_importFile2.Image = ((System.Drawing.Image)(resources.GetObject("btn_importFile2.Image")));
            this.btn_importFile2.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.btn_importFile2.Location = new System.Drawing.Point(1028, 124);
            this.btn_importFile2.Name = "btn_importFile2";
            this.btn_importFile2.Size = new System.Drawing.Size(155, 35);
            this.btn_importFile2.TabIndex = 41;
            this.btn_importFile2.Text = "导入台账";
            this.btn_importFile2.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox1.Location = new System.Drawing.Point(730, 634);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(148, 29);
            this.checkBox1.TabIndex = 44;
            this.checkBox1.Text = "允许人名重复";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Location = new System.Drawing.Point(12, 168);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(40, 27);
            this.labelControl4.TabIndex = 47;
            this.labelControl4.Text = "文件";
            // 
            // txt_fileName3
            // 
            this.txt_fileName3.Location = new System.Drawing.Point(58, 165);
            this.txt_fileName3.Name = "txt_fileName3";
            this.txt_fileName3.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_fileName3.Properties.Appearance.Options.UseFont = true;
            this.txt_fileName3.Size = new System.Drawing.Size(964, 34);
            this.txt_fileName3.TabIndex = 46;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton1.Image")));
            this.simpleButton1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this.simpleButton1.Location = new System.Drawing.Point(1028, 164);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(155, 35);
            this.simpleButton1.TabIndex = 45;
            this.simpleButton1.Text = "导入车位";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click_1);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.checkBox2.Location = new System.Drawing.Point(491, 634);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(205, 29);
            this.checkBox2.TabIndex = 48;
            this.checkBox2.Text = "人员编号列是否启用";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // Form_ImportExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.ClientSize = new System.Drawing.Size(1195, 676);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txt_fileName3);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txt_fileName2);
            this.Controls.Add(this.btn_importFile2);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txt_fileName);
            this.Controls.Add(this.btn_importFile);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.txt_remark);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_import);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ImportExcel";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导入报表";
            this.TitleColor = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.Form_ImportExcel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txt_fileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_fileName2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txt_fileName3.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private CCWin.SkinControl.SkinButton btn_import;
        private CCWin.SkinControl.SkinButton btn_cancel;
        private TextBox txt_remark;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txt_fileName;
        private DevExpress.XtraEditors.SimpleButton btn_importFile;
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        private BackgroundWorker bw;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txt_fileName2;
        private DevExpress.XtraEditors.SimpleButton btn_importFile2;
        private CheckBox checkBox1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txt_fileName3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private CheckBox checkBox2;

        #endregion
    }
}
