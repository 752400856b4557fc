/*
 * A dialog that adds or edits one row of Sys_Park_ThirdUpByPlate. Each row pairs a plate number
 * with a comma-separated list of codes 1 to 5, where checkBoxN stands for code N. The caller
 * passes id 0 to add a row, or passes the row id, plate and code list to edit one. Load fills the
 * form from those values. Save rebuilds the code list, refuses a duplicate, writes the row and
 * closes with DialogResult.OK.
 */
using CCWin;
using CCWin.SkinControl;
using Park_common.unit;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Park_middleWare
{
	public class Form_Set_2Add : Skin_DevExpress
	{
		public Form_Set_2Add(int id, string plateNumber,string third_upload)
		{
			InitializeComponent();
			this.third_upload = third_upload;
			this.plateNumber = plateNumber;
			this.id = id;
		}

		/// <summary>
		/// With id 0 only the title changes. Otherwise each comma-separated part of third_upload
		/// goes to checkByStr, so "2,5" ticks checkBox2 and checkBox5.
		/// </summary>
		private void Form_RoleSave_Load(object sender, EventArgs e)
		{
			if (id == 0)
			{
				Text = "新增";
			}
			else
			{
				Text = "修改";
				txt_Plate.Text = plateNumber;
				if (!string.IsNullOrEmpty(third_upload))
				{
					if (third_upload.Contains(","))
					{
						string[] s = third_upload.Split(new char[] { ',' });
						for (int i = 0; i < s.Length; i++)
						{
							checkByStr(s[i]);
						}
                    }
                    else
                    {
						checkByStr(third_upload);

					}
				}
            }


        }

        /// <summary>
        /// Any code other than "1" to "5" is ignored, and this method never unticks a box.
        /// </summary>
        private void checkByStr(string third_upload)
        {
            switch (third_upload)
            {
				case "1":
					this.checkBox1.Checked = true; break;
				case "2":
					this.checkBox2.Checked = true; break;
				case "3":
					this.checkBox3.Checked = true; break;
				case "4":
					this.checkBox4.Checked = true; break;
				case "5":
					this.checkBox5.Checked = true; break;
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// The boxes are read in the fixed order 2, 3, 1, 4, 5. Ticking checkBox1 and checkBox2
		/// gives "2,1,", which is then trimmed to "2,1". With no box ticked, an empty list is
		/// stored.
		/// </summary>
		private void btn_save_Click(object sender, EventArgs e)
        {
			third_upload = "";
            if (checkBox2.Checked)
            {
				third_upload += "2,";
            }
            if (checkBox3.Checked)
            {
				third_upload += "3,";
			}
			if (checkBox1.Checked)
			{
				third_upload += "1,";
			}
			if (checkBox4.Checked)
			{
				third_upload += "4,";
			}
			if (checkBox5.Checked)
			{
				third_upload += "5,";
			}
			if (!string.IsNullOrEmpty(third_upload))
			{
				third_upload = third_upload.Substring(0, third_upload.Length - 1);
			}
			// Doubles single quotes so that the plate fits inside the quoted SQL literals below.
			string plate = this.txt_Plate.Text.Replace("'", "''");
			if (id>0)
			{
				// A duplicate means the same plate and the exact same code string in a row other
				// than this one. The same plate with a different set of boxes is accepted.
				int rows = DBHelper.ExecuteScalar("select count(1) from Sys_Park_ThirdUpByPlate where plateNumber='" + plate + "' and third_upload='"+ third_upload + "' and id<>"+id);
				if (rows > 0)
				{
					MessageBox.Show("此车牌已存在!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				// The write counts as saved only if at least one row was affected. With zero, the
				// failure message shows and the dialog stays open.
				rows = DBHelper.ExecuteNonQuery("update Sys_Park_ThirdUpByPlate set plateNumber='" + plate + "',third_upload='"+ third_upload + "' where id=" + id);
				if (rows > 0)
				{
                    MessageBox.Show("保存成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
					MessageBox.Show("保存失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else
            {
				int rows = DBHelper.ExecuteScalar("select count(1) from Sys_Park_ThirdUpByPlate where plateNumber='" + plate + "' and third_upload='" + third_upload + "'");
				if (rows > 0)
                {
					MessageBox.Show("此车牌已存在!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}
				rows = DBHelper.ExecuteNonQuery("insert into Sys_Park_ThirdUpByPlate(plateNumber,third_upload) values('" + plate + "','" + third_upload + "')");
				if (rows > 0)
				{
                    MessageBox.Show("保存成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
					MessageBox.Show("保存失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_Set_2Add));
			label1 = new Label();
			this.btn_save = new SkinButton();
			this.btn_cancel = new SkinButton();
			txt_Plate = new TextBox();
			label4 = new Label();
			checkBox2 = new CheckBox();
			checkBox1 = new CheckBox();
			checkBox3 = new CheckBox();
			checkBox4 = new CheckBox();
			checkBox5 = new CheckBox();
			SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new Font("微软雅黑", 11F);
			label1.Location = new Point(31, 131);
			label1.Margin = new Padding(4, 0, 4, 0);
			label1.Name = "label1";
			label1.Size = new Size(126, 25);
			label1.TabIndex = 0;
			label1.Text = "不上传的系统";
			// 
			// btn_save
			// 
			this.btn_save.BackColor = Color.Transparent;
			this.btn_save.BackgroundImageLayout = ImageLayout.None;
			this.btn_save.BaseColor = Color.FromArgb(69, 142, 226);
			this.btn_save.BorderColor = Color.FromArgb(51, 143, 204);
			this.btn_save.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btn_save.Create = true;
			this.btn_save.Cursor = Cursors.Hand;
			this.btn_save.DownBack = null;
			this.btn_save.DownBaseColor = Color.FromArgb(87, 177, 237);
			this.btn_save.Font = new Font("微软雅黑", 11F);
			this.btn_save.ForeColor = Color.White;
			this.btn_save.IsDrawGlass = false;
			this.btn_save.Location = new Point(176, 273);
			this.btn_save.MouseBack = null;
			this.btn_save.MouseBaseColor = Color.FromArgb(87, 177, 237);
			this.btn_save.Name = "btn_save";
			this.btn_save.NormlBack = null;
			this.btn_save.Size = new Size(141, 43);
			this.btn_save.TabIndex = 6;
			this.btn_save.Text = "保存";
			this.btn_save.UseVisualStyleBackColor = true;
			this.btn_save.Click += new EventHandler(btn_save_Click);
			// 
			// btn_cancel
			// 
			this.btn_cancel.BackColor = Color.Transparent;
			this.btn_cancel.BackgroundImageLayout = ImageLayout.None;
			this.btn_cancel.BaseColor = Color.FromArgb(69, 142, 226);
			this.btn_cancel.BorderColor = Color.FromArgb(51, 143, 204);
			this.btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btn_cancel.Create = true;
			this.btn_cancel.Cursor = Cursors.Hand;
			this.btn_cancel.DownBack = null;
			this.btn_cancel.DownBaseColor = Color.FromArgb(87, 177, 237);
			this.btn_cancel.Font = new Font("微软雅黑", 11F);
			this.btn_cancel.ForeColor = Color.White;
			this.btn_cancel.IsDrawGlass = false;
			this.btn_cancel.Location = new Point(327, 273);
			this.btn_cancel.MouseBack = null;
			this.btn_cancel.MouseBaseColor = Color.FromArgb(87, 177, 237);
			this.btn_cancel.Name = "btn_cancel";
			this.btn_cancel.NormlBack = null;
			this.btn_cancel.Size = new Size(141, 43);
			this.btn_cancel.TabIndex = 7;
			this.btn_cancel.Text = "取消";
			this.btn_cancel.UseVisualStyleBackColor = true;
			this.btn_cancel.Click += new EventHandler(btn_cancel_Click);
			// 
			// txt_Plate
			// 
			txt_Plate.Font = new Font("微软雅黑", 11F);
			txt_Plate.Location = new Point(135, 63);
			txt_Plate.Margin = new Padding(4);
			txt_Plate.MaxLength = 20;
			txt_Plate.Name = "txt_Plate";
			txt_Plate.Size = new Size(182, 32);
			txt_Plate.TabIndex = 109;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Font = new Font("微软雅黑", 11F);
			label4.Location = new Point(31, 67);
			label4.Margin = new Padding(4, 0, 4, 0);
			label4.Name = "label4";
			label4.Size = new Size(88, 25);
			label4.TabIndex = 108;
			label4.Text = "车牌号码";
			// 
			// checkBox2
			// 
			checkBox2.AutoSize = true;
			checkBox2.Font = new Font("微软雅黑", 11F);
			checkBox2.Location = new Point(178, 130);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new Size(154, 29);
			checkBox2.TabIndex = 110;
			checkBox2.Text = "SD危险品系统";
			checkBox2.UseVisualStyleBackColor = true;
			// 
			// checkBox1
			// 
			checkBox1.AutoSize = true;
			checkBox1.Font = new Font("微软雅黑", 11F);
			checkBox1.Location = new Point(354, 130);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new Size(133, 29);
			checkBox1.TabIndex = 111;
			checkBox1.Text = "SX门禁系统";
			checkBox1.UseVisualStyleBackColor = true;
			// 
			// checkBox3
			// 
			checkBox3.AutoSize = true;
			checkBox3.Font = new Font("微软雅黑", 11F);
			checkBox3.Location = new Point(178, 174);
			checkBox3.Name = "checkBox3";
			checkBox3.Size = new Size(148, 29);
			checkBox3.TabIndex = 112;
			checkBox3.Text = "合肥智慧社区";
			checkBox3.UseVisualStyleBackColor = true;
			// 
			// checkBox4
			// 
			checkBox4.AutoSize = true;
			checkBox4.Font = new Font("微软雅黑", 11F);
			checkBox4.Location = new Point(354, 174);
			checkBox4.Name = "checkBox4";
			checkBox4.Size = new Size(129, 29);
			checkBox4.TabIndex = 113;
			checkBox4.Text = "凯达尔数据";
			checkBox4.UseVisualStyleBackColor = true;
			// 
			// checkBox5
			// 
			checkBox5.AutoSize = true;
			checkBox5.Font = new Font("微软雅黑", 11F);
			checkBox5.Location = new Point(178, 218);
			checkBox5.Name = "checkBox5";
			checkBox5.Size = new Size(120, 29);
			checkBox5.TabIndex = 114;
			checkBox5.Text = "港城E停车";
			checkBox5.UseVisualStyleBackColor = true;
			// 
			// Form_Set_2Add
			// 
			AutoScaleDimensions = new SizeF(8F, 15F);
			AutoScaleMode = AutoScaleMode.Font;
			CanResize = false;
			CaptionBackColorBottom = Color.FromArgb(69, 142, 226);
			CaptionBackColorTop = Color.FromArgb(69, 142, 226);
			CaptionFont = new Font("微软雅黑", 11F);
			ClientSize = new Size(511, 343);
			Controls.Add(checkBox5);
			Controls.Add(checkBox4);
			Controls.Add(checkBox3);
			Controls.Add(checkBox1);
			Controls.Add(checkBox2);
			Controls.Add(txt_Plate);
			Controls.Add(label4);
			Controls.Add(this.btn_cancel);
			Controls.Add(this.btn_save);
			Controls.Add(label1);
			Icon = ((Icon)(resources.GetObject("$this.Icon")));
			Margin = new Padding(4);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "Form_Set_2Add";
			ShowDrawIcon = false;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "新增";
			TitleColor = Color.White;
			Load += new EventHandler(Form_RoleSave_Load);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// 0 means a new record; a positive value is the id of the row being edited.
		/// </summary>
		private int id;

		private string plateNumber;

        /// <summary>
        /// Holds the code list given to Load; btn_save_Click then overwrites it with the list built
        /// from the boxes.
        /// </summary>
        private string third_upload;

        private Label label1;

		private SkinButton btn_save;

		private SkinButton btn_cancel;

		private TextBox txt_Plate;

		private Label label4;

		private CheckBox checkBox2;

		private CheckBox checkBox1;

		private CheckBox checkBox3;

		private CheckBox checkBox4;

		private CheckBox checkBox5;

		private IContainer components = null;
	}
}
