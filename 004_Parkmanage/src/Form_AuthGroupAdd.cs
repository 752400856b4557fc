/*
 * Edits a permission group: a name plus the set of lanes checked for it. The caller sets the
 * public id before showing the form: 0 creates a group, and a positive value edits that group. On
 * load, InItControls fills the checked list from V_Park_Control. It also fills controlList, which
 * maps each shown lane name to its id, because the list holds only names. Saving validates the
 * input, writes the group row, then replaces all of the group's lane links with the checked items.
 * On success it closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Park_common.unit;
using Park_common.skin;
using CCWin.SkinControl;
using CCWin;

namespace Park_manage
{
    public class Form_AuthGroupAdd : Skin_DevExpress
    {
        /// <summary>
        /// 0 means create and a positive value means edit that group. After a successful insert it
        /// holds the new group's identity.
        /// </summary>
        public int id = 0;
        private Label label1;
        private TextBox txt_groupName;
        private Label label2;
        private CCWin.SkinControl.SkinButton btn_save;
        private CCWin.SkinControl.SkinButton btn_cancel;
        private CheckedListBox checkedListBox1;
        /// <summary>
        /// Maps lane name (cName) to lane id text. Names are used as keys, so each cName must be
        /// distinct, or Add throws while the list is being filled.
        /// </summary>
        private Dictionary<string, string> controlList = new Dictionary<string, string>();
        private IContainer components = null;
        public Form_AuthGroupAdd()
        {
            InitializeComponent();
            this.CaptionBackColorBottom = SkinConfig.titleBgColor;
            this.CaptionBackColorTop = SkinConfig.titleBgColor;
            this.TitleColor = SkinConfig.titleFontColor;
            // Only controls placed directly on the form are visited. Their designer colours are
            // replaced by the SkinConfig theme.
            foreach (Control item in this.Controls)
            {
                if (item is SkinButton)
                {
                    SkinButton skinButton = (SkinButton)item;
                    skinButton.BaseColor = SkinConfig.btnColor;
                    skinButton.BorderColor = SkinConfig.btnColor;
                    skinButton.DownBaseColor = SkinConfig.btnColor2;
                    skinButton.MouseBaseColor = SkinConfig.btnColor2;
                    skinButton.ForeColor = SkinConfig.btnFontColor;
                }
            }
        }

        private void Form_RoleSave_Load(object sender, EventArgs e)
        {
            if (id == 0)
            {
                this.Text = "新增";
            }
            else
            {
                this.Text = "修改";
                txt_groupName.Text = DBHelper.ExecuteValue("select aName from Sys_Park_AuthGroup where id=" + id);
            }
            // Runs after the title and name are set. The same id decides which lanes start
            // checked.
            InItControls(id);
        }

        private void InItControls(int id)
        {
            DataTable dt = null;
            // Clearing first means a repeated call rebuilds the list and does not append to it.
            checkedListBox1.Items.Clear();
            List<string> list = new List<string>();
            // For an existing group, collects the ids of its linked lanes as strings so they can
            // be compared with the id column text below.
            if (id > 0)
            {
                dt = null;
                // If the query throws, dt stays null and no lane starts checked.
                try
                {
                    dt = DBHelper.ExecuteDataTable("select agc.controlId from Sys_Park_AuthGroup ag INNER JOIN  Sys_Park_AuthGroup_Control agc on ag.id=agc.groupId where ag.id=" + id);
                }
                catch (Exception)
                {
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        list.Add(dt.Rows[i]["controlId"].ToString());
                    }
                }
            }

            dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select id,cName from V_Park_Control ORDER BY cNumber");
            }
            catch (Exception)
            {
            }
            // If the lane query fails or returns no rows, the list stays empty. Saving then always
            // stops at the lane-selection check.
            if (dt != null && dt.Rows.Count > 0)
            {
                controlList.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    controlList.Add(dt.Rows[i]["cName"].ToString(), dt.Rows[i]["id"].ToString());
                    if (id > 0)
                    {
                        // A lane starts checked when its id text is among the group's linked ids.
                        // For example, links {"3","7"} check the rows with id 3 and 7.
                        checkedListBox1.Items.Add(dt.Rows[i]["cName"].ToString(), list.Contains(dt.Rows[i]["id"].ToString()));
                    }
                    else
                    {
                        checkedListBox1.Items.Add(dt.Rows[i]["cName"].ToString(), false);
                    }
                }
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Set when at least one lane is checked. The loop stops at the first checked item.
            bool ischeck = false;
            for (int i = 0; i < checkedListBox1.Items.Count; i++)
            {
                if (checkedListBox1.GetItemChecked(i))
                {
                    ischeck = true;
                    break;
                }
            }
            // Checks run in order (name, duplicate, lane selection), and only the first failure is
            // shown. This test uses the trimmed text, as does the stored name.
            if (txt_groupName.Text.Trim() == "")
            {
                MessageBox.Show("请先输入权限组名!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (id <= 0 && DBHelper.ExecuteScalar("select count(1) from Sys_Park_AuthGroup where (isDel=0 or isDel is null) and aName='" + txt_groupName.Text.Trim().Replace("'", "''") + "'") > 0)
            {
                MessageBox.Show("此权限组名已存在!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!ischeck)
            {
                MessageBox.Show("请选择车道!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                string sql = "";
                bool isEdit = false;
                if (id <= 0)
                {
                    // The batch returns SCOPE_IDENTITY() as a one-row, one-column table. That
                    // value is read below as the new group id.
                    sql = "insert into Sys_Park_AuthGroup(aName) values('" + txt_groupName.Text.Trim().Replace("'", "''") + "');select SCOPE_IDENTITY()";
                }
                else
                {
                    isEdit = true;
                    // upload_yun is reset to 0 on every edit.
                    sql = "update Sys_Park_AuthGroup set aName='" + txt_groupName.Text.Trim().Replace("'", "''") + "',upload_yun=0 where id=" + id;
                }
                // Any result above 0 counts as success. For an insert, the value is the new
                // group's identity (the batch runs once), used as the group id below.
                int rowCount = 0;
                if (isEdit)
                {
                    // Affected row count. It is 0 when no row has this id, which leads to the
                    // failure message.
                    rowCount = DBHelper.ExecuteNonQuery(sql);
                }
                else
                {
                    DataTable idDt = DBHelper.ExecuteDataTable(sql);
                    // If the table is empty or the value does not parse, rowCount stays 0 and the
                    // failure branch runs.
                    if (idDt != null && idDt.Rows.Count > 0) int.TryParse(idDt.Rows[0][0].ToString(), out rowCount);
                }
                if (rowCount > 0)
                {
                    // After this step rowCount holds the group id on both paths. In edit mode it
                    // was the affected row count, such as 1, and becomes id. On insert, id takes
                    // the new identity.
                    if (id > 0)
                    {
                        rowCount = id;
                    }
                    else
                    {
                        id = rowCount;
                    }
                    // Deleting every existing link before the inserts makes the saved set exactly
                    // the checked items. Unchecked lanes lose their links.
                    DBHelper.ExecuteNonQuery("delete from Sys_Park_AuthGroup_Control where groupId=" + rowCount);
                    for (int i = 0; i < checkedListBox1.Items.Count; i++)
                    {
                        if (checkedListBox1.GetItemChecked(i))
                        {
                            string controlName = checkedListBox1.GetItemText(checkedListBox1.Items[i]);
                            // The shown name is turned back into the lane id through controlList.
                            DBHelper.ExecuteNonQuery("insert into Sys_Park_AuthGroup_Control(groupId,controlId) values(" + rowCount + "," + controlList[controlName] + ")");
                        }
                    }
                    if (isEdit)
                    {
                        MessageBox.Show("修改成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("新增成功!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // DialogResult.OK tells the caller that something was saved. Cancel and failed
                    // saves close without it.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    if (id > 0)
                    {
                        MessageBox.Show("修改失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("新增失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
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
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::Park_manage.Form_AuthGroupAdd));
            this.label1 = new global::System.Windows.Forms.Label();
            this.txt_groupName = new global::System.Windows.Forms.TextBox();
            this.label2 = new global::System.Windows.Forms.Label();
            this.btn_save = new global::CCWin.SkinControl.SkinButton();
            this.btn_cancel = new global::CCWin.SkinControl.SkinButton();
            this.checkedListBox1 = new global::System.Windows.Forms.CheckedListBox();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.label1.Location = new global::System.Drawing.Point(31, 66);
            this.label1.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(88, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "权限组名";
            this.txt_groupName.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.txt_groupName.Location = new global::System.Drawing.Point(135, 62);
            this.txt_groupName.Margin = new global::System.Windows.Forms.Padding(4);
            this.txt_groupName.Name = "txt_groupName";
            this.txt_groupName.Size = new global::System.Drawing.Size(244, 32);
            this.txt_groupName.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.label2.Location = new global::System.Drawing.Point(31, 114);
            this.label2.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(88, 25);
            this.label2.TabIndex = 2;
            this.label2.Text = "选择车道";
            this.btn_save.BackColor = global::System.Drawing.Color.Transparent;
            this.btn_save.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.btn_save.BaseColor = global::System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_save.BorderColor = global::System.Drawing.Color.FromArgb(51, 143, 204);
            this.btn_save.ControlState = global::CCWin.SkinClass.ControlState.Normal;
            this.btn_save.Create = true;
            this.btn_save.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btn_save.DownBack = null;
            this.btn_save.DownBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_save.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.btn_save.ForeColor = global::System.Drawing.Color.White;
            this.btn_save.IsDrawGlass = false;
            this.btn_save.Location = new global::System.Drawing.Point(87, 476);
            this.btn_save.MouseBack = null;
            this.btn_save.MouseBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_save.Name = "btn_save";
            this.btn_save.NormlBack = null;
            this.btn_save.Size = new global::System.Drawing.Size(141, 43);
            this.btn_save.TabIndex = 6;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new global::System.EventHandler(this.btn_save_Click);
            this.btn_cancel.BackColor = global::System.Drawing.Color.Transparent;
            this.btn_cancel.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.btn_cancel.BaseColor = global::System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_cancel.BorderColor = global::System.Drawing.Color.FromArgb(51, 143, 204);
            this.btn_cancel.ControlState = global::CCWin.SkinClass.ControlState.Normal;
            this.btn_cancel.Create = true;
            this.btn_cancel.Cursor = global::System.Windows.Forms.Cursors.Hand;
            this.btn_cancel.DownBack = null;
            this.btn_cancel.DownBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_cancel.Font = new global::System.Drawing.Font("微软雅黑", 11f);
            this.btn_cancel.ForeColor = global::System.Drawing.Color.White;
            this.btn_cancel.IsDrawGlass = false;
            this.btn_cancel.Location = new global::System.Drawing.Point(238, 476);
            this.btn_cancel.MouseBack = null;
            this.btn_cancel.MouseBaseColor = global::System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.NormlBack = null;
            this.btn_cancel.Size = new global::System.Drawing.Size(141, 43);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new global::System.EventHandler(this.btn_cancel_Click);
            this.checkedListBox1.Font = new global::System.Drawing.Font("微软雅黑", 10f);
            this.checkedListBox1.FormattingEnabled = true;
            this.checkedListBox1.Location = new global::System.Drawing.Point(135, 114);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new global::System.Drawing.Size(244, 340);
            this.checkedListBox1.TabIndex = 8;
            base.AutoScaleDimensions = new global::System.Drawing.SizeF(8f, 15f);
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.CaptionBackColorBottom = global::System.Drawing.Color.FromArgb(69, 142, 226);
            base.CaptionBackColorTop = global::System.Drawing.Color.FromArgb(69, 142, 226);
            base.CaptionFont = new global::System.Drawing.Font("微软雅黑", 11f);
            base.ClientSize = new global::System.Drawing.Size(399, 535);
            base.Controls.Add(this.checkedListBox1);
            base.Controls.Add(this.btn_cancel);
            base.Controls.Add(this.btn_save);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.txt_groupName);
            base.Controls.Add(this.label1);
            base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.Margin = new global::System.Windows.Forms.Padding(4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form_AuthGroupAdd";
            this.ShowDrawIcon = false;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增";
            this.TitleColor = global::System.Drawing.Color.White;
            base.Load += new global::System.EventHandler(this.Form_RoleSave_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
