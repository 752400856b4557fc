/*
 * A modal dialog that adds a row to Sys_Park_FreeList or updates an existing one, depending on the
 * id passed to the constructor. On Load, InIt fills the type list from V_Park_FreeType and, when
 * editing, copies the stored row from V_Park_FreeList into the controls. The selected type drives
 * SelectFreeType, which shows one of three value inputs placed on top of each other: time, money
 * or discount. Saving requires a title that no other row already uses and builds the insert or
 * update statement as text. On success it sets DialogResult.OK and closes, so the caller can tell
 * a save from a cancel.
 */
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Park_manage.park.free
{
    public class Form_FreeAdd : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Zero means a new row; above zero it is the key of the row to edit. A negative id gets
        /// the edit caption but loads nothing and saves through the insert path.
        /// </summary>
        private int id;
        private Label label1;
        private TextBox txt_freeTitle;
        private Label label_freeTime;
        private CCWin.SkinControl.SkinButton btn_save;
        private CCWin.SkinControl.SkinButton btn_cancel;
        private Label label3;
        private ComboBox comboBox_freeType;
        private NumericUpDown numeric_freeTime;
        private NumericUpDown numeric_freeMoney;
        private Label label_freeMoney;
        private Dictionary<string, string> controlList = new Dictionary<string, string>();
        private NumericUpDown numeric_freeDiscount;
        private Label label_freeDiscount;
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first so the buttons exist before they are recoloured. Only
        /// direct children of the form are visited, which covers both buttons here.
        /// </summary>
        public Form_FreeAdd(int id)
        {
            this.InitializeComponent();
            this.id = id;
            base.CaptionBackColorBottom = Park_common.skin.SkinConfig.titleBgColor;
            base.CaptionBackColorTop = Park_common.skin.SkinConfig.titleBgColor;
            base.TitleColor = Park_common.skin.SkinConfig.titleFontColor;
            foreach (Control control in base.Controls)
            {
                if (control is CCWin.SkinControl.SkinButton)
                {
                    CCWin.SkinControl.SkinButton button = (CCWin.SkinControl.SkinButton) control;
                    button.BaseColor = Park_common.skin.SkinConfig.btnColor;
                    button.BorderColor = Park_common.skin.SkinConfig.btnColor;
                    button.DownBaseColor = Park_common.skin.SkinConfig.btnColor2;
                    button.MouseBaseColor = Park_common.skin.SkinConfig.btnColor2;
                    button.ForeColor = Park_common.skin.SkinConfig.btnFontColor;
                }
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txt_freeTitle.Text))
            {
                MessageBox.Show("请先输入优惠名称!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Doubling each single quote keeps a quote typed in the title from ending the
                // quoted SQL literal, so "A'B" becomes "A''B".
                string title = this.txt_freeTitle.Text.Replace("'", "''");
                int result = 0;
                if (this.comboBox_freeType.SelectedValue == null)
                {
                    MessageBox.Show("请先选择优惠类型!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // A value that fails to parse leaves result at 0, which matches no case below; an
                // insert would then store 0 as the type.
                int.TryParse(this.comboBox_freeType.SelectedValue.ToString(), out result);
                if (this.id > 0)
                {
                    // Excluding this row's own id lets a record keep its current title, while
                    // still rejecting a title used by any other row.
                    int sameTitleCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from V_Park_FreeList where freeTitle='" + title + "' and id<>" + this.id);
                    if (sameTitleCount > 0)
                    {
                        MessageBox.Show("此名称已存在!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // Example for id 7, type 2, title "A'B" and money 12.50: update
                        // Sys_Park_FreeList set freeType=2,freeTitle='A''B',freeMoney=12.50 where
                        // id=7.
                        string sql = "update Sys_Park_FreeList set freeType=" + result + ",freeTitle='" + title + "'";
                        // Only types 1 to 4 add a value column; any other type updates just type
                        // and title.
                        switch (result)
                        {
                            case 1:
                            case 4:
                                sql = sql + ",freeTime=" + this.numeric_freeTime.Value;
                                break;

                            case 2:
                                sql = sql + ",freeMoney=" + this.numeric_freeMoney.Value;
                                break;

                            case 3:
                                sql = sql + ",freeDiscount=" + this.numeric_freeDiscount.Value;
                                break;
                        }
                        sql = sql + " where id=" + this.id;
                        int rows = Park_common.unit.DBHelper.ExecuteNonQuery(sql);
                        // Only an affected row counts as success; when nothing changed, the dialog
                        // stays open so the user can retry or cancel.
                        if (rows > 0)
                        {
                            MessageBox.Show("保存成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            base.DialogResult = DialogResult.OK;
                            base.Close();
                        }
                        else
                        {
                            MessageBox.Show("保存失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                else
                {
                    // No id exists yet for a new row, so any row with the same title blocks the
                    // insert.
                    int sameTitleCount = Park_common.unit.DBHelper.ExecuteScalar("select count(1) from V_Park_FreeList where freeTitle='" + title + "'");
                    if (sameTitleCount > 0)
                    {
                        MessageBox.Show("此名称已存在!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        string sql = "insert into Sys_Park_FreeList(freeType,freeTime,freeMoney,freeDiscount,freeTitle) values(";
                        // All three values are written whatever the type, including those in
                        // hidden inputs, so unused columns get whatever their boxes hold (0 unless
                        // changed).
                        sql = sql + result + "," + this.numeric_freeTime.Value + "," + this.numeric_freeMoney.Value + "," + this.numeric_freeDiscount.Value + ",";
                        sql = sql + "'" + title + "')";
                        int rows = Park_common.unit.DBHelper.ExecuteNonQuery(sql);
                        if (rows > 0)
                        {
                            MessageBox.Show("保存成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            base.DialogResult = DialogResult.OK;
                            base.Close();
                        }
                        else
                        {
                            MessageBox.Show("保存失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
        }

        private void comboBox_freeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue can be null while the list has no data source or no selection, so the
            // layout is changed only once a type is actually chosen.
            if (this.comboBox_freeType.SelectedValue != null)
            {
                int result = 0;
                int.TryParse(this.comboBox_freeType.SelectedValue.ToString(), out result);
                this.SelectFreeType(result);
            }
        }

        private void Form_RoleSave_Load(object sender, EventArgs e)
        {
            if (this.id == 0)
            {
                base.Text = "新增";
                // The designer list has no value member at this point, so the change handler does
                // not switch the layout; SelectFreeType(1) sets the time layout directly until
                // InIt binds the real list.
                this.comboBox_freeType.SelectedIndex = 0;
                this.SelectFreeType(1);
            }
            else
            {
                base.Text = "修改";
            }
            // InIt runs after the caption is set and reads the id field's value as its argument.
            this.InIt(this.id);
        }

        private void InIt(int id)
        {
            DataTable table = null;
            try
            {
                // Only types with id below 5 are offered. A failed query is reported, and the
                // list is then left empty.
                table = Park_common.unit.DBHelper.ExecuteDataTable("select * from V_Park_FreeType where id < 5");
            }
            catch (Exception)
            {
                MessageBox.Show("优惠类型加载失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Removes the designer's fixed items before the table is bound as the data source.
            this.comboBox_freeType.Items.Clear();
            if ((table != null) && (table.Rows.Count > 0))
            {
                this.comboBox_freeType.DataSource = table;
                this.comboBox_freeType.DisplayMember = "cName";
                this.comboBox_freeType.ValueMember = "id";
                // Selecting the first row raises SelectedIndexChanged, which applies that type's
                // layout before any stored record is loaded.
                this.comboBox_freeType.SelectedIndex = 0;
            }
            if (id > 0)
            {
                table = null;
                try
                {
                    table = Park_common.unit.DBHelper.ExecuteDataTable("select * from V_Park_FreeList where id =" + id);
                }
                catch (Exception)
                {
                    MessageBox.Show("优惠信息加载失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Without the record the form has nothing valid to save, so saving is switched
                    // off while Cancel still works.
                    this.btn_save.Enabled = false;
                }
                if ((table != null) && (table.Rows.Count > 0))
                {
                    this.txt_freeTitle.Text = table.Rows[0]["freeTitle"].ToString();
                    int result = 0;
                    // A DBNull column gives an empty string, so a missing value fails to parse and
                    // is read as 0.
                    int.TryParse(table.Rows[0]["freeType"].ToString(), out result);
                    int freeTime = 0;
                    int.TryParse(table.Rows[0]["freeTime"].ToString(), out freeTime);
                    int freeDiscount = 0;
                    int.TryParse(table.Rows[0]["freeDiscount"].ToString(), out freeDiscount);
                    decimal freeMoney = 0M;
                    decimal.TryParse(table.Rows[0]["freeMoney"].ToString(), out freeMoney);
                    // Selects the list row whose id equals the stored type; SelectFreeType is
                    // still called below so the layout matches even when the value was already
                    // selected.
                    this.comboBox_freeType.SelectedValue = result;
                    // NumericUpDown throws when given a value outside its Minimum (0) to Maximum
                    // range, for example a stored time above 100000.
                    this.numeric_freeTime.Value = freeTime;
                    this.numeric_freeMoney.Value = freeMoney;
                    this.numeric_freeDiscount.Value = freeDiscount;
                    this.SelectFreeType(result);
                }
            }
        }

        /// <summary>
        /// The time, money and discount inputs and their labels all share the same position, so
        /// SelectFreeType's visibility switches decide which one the user sees.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_FreeAdd));
            this.label1 = new System.Windows.Forms.Label();
            this.txt_freeTitle = new System.Windows.Forms.TextBox();
            this.label_freeTime = new System.Windows.Forms.Label();
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_freeType = new System.Windows.Forms.ComboBox();
            this.numeric_freeTime = new System.Windows.Forms.NumericUpDown();
            this.numeric_freeMoney = new System.Windows.Forms.NumericUpDown();
            this.label_freeMoney = new System.Windows.Forms.Label();
            this.numeric_freeDiscount = new System.Windows.Forms.NumericUpDown();
            this.label_freeDiscount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_freeTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_freeMoney)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_freeDiscount)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label1.Location = new System.Drawing.Point(31, 66);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "优惠名称";
            // 
            // txt_freeTitle
            // 
            this.txt_freeTitle.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.txt_freeTitle.Location = new System.Drawing.Point(135, 62);
            this.txt_freeTitle.Margin = new System.Windows.Forms.Padding(4);
            this.txt_freeTitle.MaxLength = 20;
            this.txt_freeTitle.Name = "txt_freeTitle";
            this.txt_freeTitle.Size = new System.Drawing.Size(305, 32);
            this.txt_freeTitle.TabIndex = 1;
            // 
            // label_freeTime
            // 
            this.label_freeTime.AutoSize = true;
            this.label_freeTime.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_freeTime.Location = new System.Drawing.Point(31, 171);
            this.label_freeTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_freeTime.Name = "label_freeTime";
            this.label_freeTime.Size = new System.Drawing.Size(119, 25);
            this.label_freeTime.TabIndex = 2;
            this.label_freeTime.Text = "优惠时长(分)";
            // 
            // btn_save
            // 
            this.btn_save.BackColor = System.Drawing.Color.Transparent;
            this.btn_save.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_save.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.btn_save.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(143)))), ((int)(((byte)(204)))));
            this.btn_save.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_save.Create = true;
            this.btn_save.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_save.DownBack = null;
            this.btn_save.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_save.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.IsDrawGlass = false;
            this.btn_save.Location = new System.Drawing.Point(148, 223);
            this.btn_save.MouseBack = null;
            this.btn_save.MouseBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(177)))), ((int)(((byte)(237)))));
            this.btn_save.Name = "btn_save";
            this.btn_save.NormlBack = null;
            this.btn_save.Size = new System.Drawing.Size(141, 43);
            this.btn_save.TabIndex = 6;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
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
            this.btn_cancel.Location = new System.Drawing.Point(299, 223);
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
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label3.Location = new System.Drawing.Point(31, 120);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 25);
            this.label3.TabIndex = 8;
            this.label3.Text = "优惠类型";
            // 
            // comboBox_freeType
            // 
            this.comboBox_freeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_freeType.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.comboBox_freeType.FormattingEnabled = true;
            this.comboBox_freeType.Items.AddRange(new object[] {
            "月租车",
            "储值车",
            "免费车",
            "错峰车"});
            this.comboBox_freeType.Location = new System.Drawing.Point(135, 115);
            this.comboBox_freeType.Name = "comboBox_freeType";
            this.comboBox_freeType.Size = new System.Drawing.Size(305, 35);
            this.comboBox_freeType.TabIndex = 106;
            this.comboBox_freeType.SelectedIndexChanged += new System.EventHandler(this.comboBox_freeType_SelectedIndexChanged);
            // 
            // numeric_freeTime
            // 
            this.numeric_freeTime.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.numeric_freeTime.Location = new System.Drawing.Point(171, 167);
            this.numeric_freeTime.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.numeric_freeTime.Name = "numeric_freeTime";
            this.numeric_freeTime.Size = new System.Drawing.Size(269, 34);
            this.numeric_freeTime.TabIndex = 107;
            // 
            // numeric_freeMoney
            // 
            this.numeric_freeMoney.DecimalPlaces = 2;
            this.numeric_freeMoney.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.numeric_freeMoney.Location = new System.Drawing.Point(171, 167);
            this.numeric_freeMoney.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numeric_freeMoney.Name = "numeric_freeMoney";
            this.numeric_freeMoney.Size = new System.Drawing.Size(269, 34);
            this.numeric_freeMoney.TabIndex = 109;
            // 
            // label_freeMoney
            // 
            this.label_freeMoney.AutoSize = true;
            this.label_freeMoney.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_freeMoney.Location = new System.Drawing.Point(31, 171);
            this.label_freeMoney.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_freeMoney.Name = "label_freeMoney";
            this.label_freeMoney.Size = new System.Drawing.Size(119, 25);
            this.label_freeMoney.TabIndex = 108;
            this.label_freeMoney.Text = "优惠金额(元)";
            // 
            // numeric_freeDiscount
            // 
            this.numeric_freeDiscount.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.numeric_freeDiscount.Location = new System.Drawing.Point(171, 167);
            this.numeric_freeDiscount.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.numeric_freeDiscount.Name = "numeric_freeDiscount";
            this.numeric_freeDiscount.Size = new System.Drawing.Size(269, 34);
            this.numeric_freeDiscount.TabIndex = 111;
            // 
            // label_freeDiscount
            // 
            this.label_freeDiscount.AutoSize = true;
            this.label_freeDiscount.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_freeDiscount.Location = new System.Drawing.Point(31, 171);
            this.label_freeDiscount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_freeDiscount.Name = "label_freeDiscount";
            this.label_freeDiscount.Size = new System.Drawing.Size(117, 25);
            this.label_freeDiscount.TabIndex = 110;
            this.label_freeDiscount.Text = "优惠折扣(%)";
            // 
            // Form_FreeAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionBackColorBottom = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.CaptionBackColorTop = System.Drawing.Color.FromArgb(((int)(((byte)(69)))), ((int)(((byte)(142)))), ((int)(((byte)(226)))));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 11F);
            this.ClientSize = new System.Drawing.Size(469, 290);
            this.Controls.Add(this.numeric_freeDiscount);
            this.Controls.Add(this.label_freeDiscount);
            this.Controls.Add(this.numeric_freeMoney);
            this.Controls.Add(this.label_freeMoney);
            this.Controls.Add(this.numeric_freeTime);
            this.Controls.Add(this.comboBox_freeType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.label_freeTime);
            this.Controls.Add(this.txt_freeTitle);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_FreeAdd";
            this.ShowDrawIcon = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增";
            this.TitleColor = System.Drawing.Color.White;
            this.Load += new System.EventHandler(this.Form_RoleSave_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numeric_freeTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_freeMoney)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numeric_freeDiscount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Types 1 and 4 share the time input under different label text, while 2 uses money and 3
        /// uses discount; any other value leaves the current visibility unchanged. These cases
        /// match the columns the update in btn_save_Click writes.
        /// </summary>
        private void SelectFreeType(int freeType)
        {
            switch (freeType)
            {
                case 1:
                    this.label_freeTime.Text = "按时优惠(分钟)";
                    this.label_freeTime.Visible = true;
                    this.numeric_freeTime.Visible = true;
                    this.label_freeMoney.Visible = false;
                    this.numeric_freeMoney.Visible = false;
                    this.label_freeDiscount.Visible = false;
                    this.numeric_freeDiscount.Visible = false;
                    return;

                case 2:
                    this.label_freeTime.Visible = false;
                    this.numeric_freeTime.Visible = false;
                    this.label_freeMoney.Visible = true;
                    this.numeric_freeMoney.Visible = true;
                    this.label_freeDiscount.Visible = false;
                    this.numeric_freeDiscount.Visible = false;
                    return;

                case 3:
                    this.label_freeTime.Visible = false;
                    this.numeric_freeTime.Visible = false;
                    this.label_freeMoney.Visible = false;
                    this.numeric_freeMoney.Visible = false;
                    this.label_freeDiscount.Visible = true;
                    this.numeric_freeDiscount.Visible = true;
                    return;

                case 4:
                    this.label_freeTime.Text = "按天优惠(小时)";
                    this.label_freeTime.Visible = true;
                    this.numeric_freeTime.Visible = true;
                    this.label_freeMoney.Visible = false;
                    this.numeric_freeMoney.Visible = false;
                    this.label_freeDiscount.Visible = false;
                    this.numeric_freeDiscount.Visible = false;
                    return;
            }
        }

        /// <summary>
        /// Releases the designer's component container before the base form frees its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
