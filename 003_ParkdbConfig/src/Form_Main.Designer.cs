namespace Park_dbConfig
{
    partial class Form_Main
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_DBHost = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_DBName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_DBType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_DBUserName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_DBPassWord = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox_SQLType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_DBOne = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBox_skinType = new System.Windows.Forms.ComboBox();
            this.btn_test = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.label_msg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.Text = "数据库地址：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_DBHost
            // 
            this.textBox_DBHost.Location = new System.Drawing.Point(130, 20);
            this.textBox_DBHost.Name = "textBox_DBHost";
            this.textBox_DBHost.Size = new System.Drawing.Size(240, 23);
            this.textBox_DBHost.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(20, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "数据库名称：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_DBName
            // 
            this.textBox_DBName.Location = new System.Drawing.Point(130, 56);
            this.textBox_DBName.Name = "textBox_DBName";
            this.textBox_DBName.Size = new System.Drawing.Size(240, 23);
            this.textBox_DBName.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.Text = "验证方式：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_DBType
            // 
            this.comboBox_DBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DBType.Items.AddRange(new object[] { "Windows身份验证", "SQL Server身份验证" });
            this.comboBox_DBType.Location = new System.Drawing.Point(130, 92);
            this.comboBox_DBType.Name = "comboBox_DBType";
            this.comboBox_DBType.Size = new System.Drawing.Size(240, 23);
            this.comboBox_DBType.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(20, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 20);
            this.label4.Text = "用户名：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_DBUserName
            // 
            this.textBox_DBUserName.Location = new System.Drawing.Point(130, 128);
            this.textBox_DBUserName.Name = "textBox_DBUserName";
            this.textBox_DBUserName.Size = new System.Drawing.Size(240, 23);
            this.textBox_DBUserName.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(20, 167);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 20);
            this.label5.Text = "密码：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_DBPassWord
            // 
            this.textBox_DBPassWord.PasswordChar = '*';
            this.textBox_DBPassWord.Location = new System.Drawing.Point(130, 164);
            this.textBox_DBPassWord.Name = "textBox_DBPassWord";
            this.textBox_DBPassWord.Size = new System.Drawing.Size(240, 23);
            this.textBox_DBPassWord.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(20, 203);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 20);
            this.label6.Text = "数据库类型：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_SQLType
            // 
            this.comboBox_SQLType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SQLType.Items.AddRange(new object[] { "SQL Server数据库", "免安装数据库" });
            this.comboBox_SQLType.Location = new System.Drawing.Point(130, 200);
            this.comboBox_SQLType.Name = "comboBox_SQLType";
            this.comboBox_SQLType.Size = new System.Drawing.Size(240, 23);
            this.comboBox_SQLType.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(20, 239);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 20);
            this.label7.Text = "DBOne：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_DBOne
            // 
            this.textBox_DBOne.Location = new System.Drawing.Point(130, 236);
            this.textBox_DBOne.Name = "textBox_DBOne";
            this.textBox_DBOne.Size = new System.Drawing.Size(240, 23);
            this.textBox_DBOne.TabIndex = 6;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(20, 275);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 20);
            this.label8.Text = "皮肤：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_skinType
            // 
            this.comboBox_skinType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_skinType.Items.AddRange(new object[] { "蓝色主题", "灰色主题" });
            this.comboBox_skinType.Location = new System.Drawing.Point(130, 272);
            this.comboBox_skinType.Name = "comboBox_skinType";
            this.comboBox_skinType.Size = new System.Drawing.Size(240, 23);
            this.comboBox_skinType.TabIndex = 7;
            // 
            // btn_test
            // 
            this.btn_test.Location = new System.Drawing.Point(130, 316);
            this.btn_test.Name = "btn_test";
            this.btn_test.Size = new System.Drawing.Size(100, 30);
            this.btn_test.TabIndex = 8;
            this.btn_test.Text = "测试连接";
            this.btn_test.Click += new System.EventHandler(this.btn_test_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(270, 316);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(100, 30);
            this.btn_save.TabIndex = 9;
            this.btn_save.Text = "保存";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // label_msg
            // 
            this.label_msg.Location = new System.Drawing.Point(20, 356);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(360, 40);
            // 
            // Form_Main
            // 
            this.ClientSize = new System.Drawing.Size(400, 406);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_DBHost);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_DBName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox_DBType);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_DBUserName);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox_DBPassWord);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBox_SQLType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox_DBOne);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.comboBox_skinType);
            this.Controls.Add(this.btn_test);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.label_msg);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据库管理";
            this.Load += new System.EventHandler(this.Form_Main_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_DBHost;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_DBName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_DBType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_DBUserName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_DBPassWord;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox_SQLType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_DBOne;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBox_skinType;
        private System.Windows.Forms.Button btn_test;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Label label_msg;
    }
}
