/*
 * A modal dialog that gives a set of persons, passed in as a comma-separated id string, one or
 * more permission groups in bulk. On Load, the checked combo is filled from Sys_Park_AuthGroup
 * using one of three queries, chosen by config and per-user limit settings. On save, the checked
 * group ids and the person ids must both pass IsIdList. Then the persons' existing group links are
 * deleted, one link row is inserted for each person-group pair, and upload_yun/upload_yun2 are
 * reset on the persons and their plates. The dialog returns DialogResult.OK only after a
 * successful save.
 */
using CCWin;
using DevExpress.XtraEditors;
using Park_common.config;
using Park_common.dao;
using Park_common.skin;
using Park_common.unit;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Park_manage
{
    public class Form_AuthGroups : Skin_DevExpress
    {
        public Form_AuthGroups(string keys)
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the SkinConfig colors replace the designer colors
            // set on the caption and on every SkinButton.
            base.CaptionBackColorBottom = SkinConfig.titleBgColor;
            base.CaptionBackColorTop = SkinConfig.titleBgColor;
            base.TitleColor = SkinConfig.titleFontColor;
            foreach (Control control in this.Controls)
            {
                if (control is CCWin.SkinControl.SkinButton)
                {
                    CCWin.SkinControl.SkinButton skinButton = (CCWin.SkinControl.SkinButton)control;
                    skinButton.BaseColor = SkinConfig.btnColor;
                    skinButton.BorderColor = SkinConfig.btnColor;
                    skinButton.DownBaseColor = SkinConfig.btnColor2;
                    skinButton.MouseBaseColor = SkinConfig.btnColor2;
                    skinButton.ForeColor = SkinConfig.btnFontColor;
                }
            }
            this.keys = keys;
        }

        /// <summary>
        /// Returns true only when every comma-separated part, once trimmed, parses as a long. Null
        /// or empty input fails, and so does an empty part. For example, "3, 7" passes, while
        /// "3,,7" and "3;7" fail.
        /// </summary>
        private static bool IsIdList(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            foreach (string part in value.Split(','))
            {
                long id;
                if (!long.TryParse(part.Trim(), out id))
                {
                    return false;
                }
            }
            return true;
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // An empty Text means no group is checked, so the dialog warns and stays open without
            // writing anything.
            if (string.IsNullOrEmpty(this.cbo_authGroupKeys.Text))
            {
                MessageBox.Show("请选择权限组!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The checked items' values, which are the id column set on Load, come back here as
            // one comma-joined string. A string with no comma becomes a single-element array.
            string ids = this.cbo_authGroupKeys.EditValue.ToString();
            StringBuilder stringBuilder = new StringBuilder();
            string[] groupIds;
            if (ids.Contains(","))
            {
                groupIds = ids.Split(new char[]
                {
                    ','
                });
            }
            else
            {
                groupIds = new string[]
                {
                    ids
                };
            }
            string[] personIds;
            if (this.keys.Contains(","))
            {
                personIds = this.keys.Split(new char[]
                {
                    ','
                });
            }
            else
            {
                personIds = new string[]
                {
                    this.keys
                };
            }
            // Both raw strings are pasted into the IN lists below, so they must pass IsIdList
            // first. If either fails, nothing is written, and the dialog reports failure and stays
            // open.
            if (groupIds != null && groupIds.Length != 0 && personIds != null && personIds.Length != 0 && IsIdList(ids) && IsIdList(this.keys))
            {
                // The delete runs before the inserts, so each person ends up with exactly the
                // checked groups rather than the old ones plus the new.
                DBHelper.ExecuteNonQuery("delete from Sys_Park_PersonAndAuthGroup where personId in(" + this.keys + ")");
                // Every pair is inserted as its own statement. For example, 2 persons and 3 groups
                // give 6 inserts. Nothing here catches a DBHelper exception, so it leaves the
                // click handler.
                for (int i = 0; i < personIds.Length; i++)
                {
                    for (int j = 0; j < groupIds.Length; j++)
                    {
                        stringBuilder.Clear();
                        stringBuilder.Append("insert into Sys_Park_PersonAndAuthGroup(personId,authGroupId) values(" + personIds[i] + "," + groupIds[j] + ")");
                        DBHelper.ExecuteNonQuery(stringBuilder.ToString());
                    }
                }
                // Sets both upload flags to 0 on the plates found by personId and on the person
                // rows found by id.
                DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=0,upload_yun2=0 where personId in(" + this.keys + ")");
                DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=0,upload_yun2=0 where id in(" + this.keys + ")");
            }
            else
            {
                MessageBox.Show("操作失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            MessageBox.Show("操作成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            base.DialogResult = DialogResult.OK;
            base.Close();
        }

        private void Form_AuthGroups_Load(object sender, EventArgs e)
        {
            DataTable dataTable = null;
            try
            {
                // Both settings are read with key 51000 for the current user's id. They are used
                // only when the customization branch below does not apply.
                string commonValue = CommonDao.getCommonValue("limitCarAuthsOpen", 51000, Form_Main.user.id.ToString());
                string commonValue2 = CommonDao.getCommonValue("limitCarAuths", 51000, Form_Main.user.id.ToString());
                if (ParkConfig.Dingzhi01_Open == 1 && Form_Main.user != null && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName))
                {
                    // Customization branch: when Dingzhi01_Open is 1 and the logged-in user name
                    // matches, only groups whose aName equals the configured department name are
                    // listed, with single quotes doubled.
                    dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_AuthGroup where aName='" + (ParkConfig.Dingzhi01_deptName ?? "").Replace("'", "''") + "'  and (isDel =0 or isDel is null) ORDER BY aOrder");
                }
                else if ("1".Equals(commonValue) && !string.IsNullOrEmpty(commonValue2))
                {
                    // Limit branch: taken when limitCarAuthsOpen is "1" and limitCarAuths is
                    // non-empty. If that list fails IsIdList, dataTable stays null and the combo
                    // ends up empty.
                    if (IsIdList(commonValue2))
                    {
                        dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_AuthGroup where 1=1  and (isDel =0 or isDel is null) and id in(" + commonValue2 + ") ORDER BY aOrder");
                    }
                }
                else
                {
                    dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_AuthGroup where 1=1  and (isDel =0 or isDel is null) ORDER BY aOrder");
                }
            }
            catch (Exception)
            {
            }
            // Any exception from the queries above is swallowed and leaves dataTable null. The
            // combo is still cleared, so the user sees no groups.
            this.cbo_authGroupKeys.Properties.Items.Clear();
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                DevExpress.XtraEditors.Controls.CheckedListBoxItem[] array = new DevExpress.XtraEditors.Controls.CheckedListBoxItem[dataTable.Rows.Count];
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Each item's value is the row id and its caption is aName. These values are
                    // what btn_save_Click reads back from EditValue.
                    array[i] = new DevExpress.XtraEditors.Controls.CheckedListBoxItem(dataTable.Rows[i]["id"], dataTable.Rows[i]["aName"].ToString());
                }
                this.cbo_authGroupKeys.Properties.Items.AddRange(array);
                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in this.cbo_authGroupKeys.Properties.Items)
                {
                    // Only an item whose caption is exactly "全部权限组" starts checked, and every
                    // other item starts unchecked.
                    if (item.Description.ToString() == "全部权限组")
                    {
                        item.CheckState = CheckState.Checked;
                    }
                    else
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The caption and button colors set here are overwritten by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(Form_AuthGroups));
            this.btn_save = new CCWin.SkinControl.SkinButton();
            this.btn_cancel = new CCWin.SkinControl.SkinButton();
            this.label1 = new Label();
            this.cbo_authGroupKeys = new CheckedComboBoxEdit();
            this.cbo_authGroupKeys.Properties.BeginInit();
            base.SuspendLayout();
            this.btn_save.BackColor = System.Drawing.Color.Transparent;
            this.btn_save.BackgroundImageLayout = ImageLayout.None;
            this.btn_save.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_save.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.btn_save.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_save.Create = true;
            this.btn_save.Cursor = Cursors.Hand;
            this.btn_save.DownBack = null;
            this.btn_save.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_save.Font = new System.Drawing.Font("微软雅黑", 11f);
            this.btn_save.ForeColor = System.Drawing.Color.White;
            this.btn_save.IsDrawGlass = false;
            this.btn_save.Location = new System.Drawing.Point(156, 120);
            this.btn_save.MouseBack = null;
            this.btn_save.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_save.Name = "btn_save";
            this.btn_save.NormlBack = null;
            this.btn_save.Size = new System.Drawing.Size(141, 43);
            this.btn_save.TabIndex = 6;
            this.btn_save.Text = "保存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.btn_cancel.BackColor = System.Drawing.Color.Transparent;
            this.btn_cancel.BackgroundImageLayout = ImageLayout.None;
            this.btn_cancel.BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
            this.btn_cancel.BorderColor = System.Drawing.Color.FromArgb(51, 143, 204);
            this.btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btn_cancel.Create = true;
            this.btn_cancel.Cursor = Cursors.Hand;
            this.btn_cancel.DownBack = null;
            this.btn_cancel.DownBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 11f);
            this.btn_cancel.ForeColor = System.Drawing.Color.White;
            this.btn_cancel.IsDrawGlass = false;
            this.btn_cancel.Location = new System.Drawing.Point(307, 120);
            this.btn_cancel.MouseBack = null;
            this.btn_cancel.MouseBaseColor = System.Drawing.Color.FromArgb(87, 177, 237);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.NormlBack = null;
            this.btn_cancel.Size = new System.Drawing.Size(141, 43);
            this.btn_cancel.TabIndex = 7;
            this.btn_cancel.Text = "取消";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11f);
            this.label1.Location = new System.Drawing.Point(30, 55);
            this.label1.Margin = new Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 67);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择权限组\r\n   (可多选)";
            this.cbo_authGroupKeys.Location = new System.Drawing.Point(156, 61);
            this.cbo_authGroupKeys.Name = "cbo_authGroupKeys";
            this.cbo_authGroupKeys.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cbo_authGroupKeys.Properties.Appearance.Options.UseFont = true;
            this.cbo_authGroupKeys.Properties.AppearanceDropDown.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cbo_authGroupKeys.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbo_authGroupKeys.Properties.AppearanceFocused.Font = new System.Drawing.Font("微软雅黑", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cbo_authGroupKeys.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbo_authGroupKeys.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.cbo_authGroupKeys.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
            {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)
            });
            this.cbo_authGroupKeys.Properties.SelectAllItemCaption = "全选/取消全选";
            this.cbo_authGroupKeys.Properties.ShowButtons = false;
            this.cbo_authGroupKeys.Properties.ShowPopupCloseButton = false;
            this.cbo_authGroupKeys.Size = new System.Drawing.Size(360, 34);
            this.cbo_authGroupKeys.TabIndex = 140;
            base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CaptionBackColorBottom = System.Drawing.Color.FromArgb(69, 142, 226);
            base.CaptionBackColorTop = System.Drawing.Color.FromArgb(69, 142, 226);
            base.CaptionFont = new System.Drawing.Font("微软雅黑", 11f);
            base.ClientSize = new System.Drawing.Size(569, 185);
            base.Controls.Add(this.cbo_authGroupKeys);
            base.Controls.Add(this.btn_cancel);
            base.Controls.Add(this.btn_save);
            base.Controls.Add(this.label1);
            base.Icon = (System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
            base.Margin = new Padding(4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Form_AuthGroups";
            base.ShowDrawIcon = false;
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "批量设置权限组";
            base.TitleColor = System.Drawing.Color.White;
            base.Load += new EventHandler(this.Form_AuthGroups_Load);
            this.cbo_authGroupKeys.Properties.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Comma-separated person ids from the constructor. btn_save_Click checks them with
        /// IsIdList before placing them into its SQL.
        /// </summary>
        private string keys;

        private CCWin.SkinControl.SkinButton btn_save;

        private CCWin.SkinControl.SkinButton btn_cancel;

        private Label label1;

        private CheckedComboBoxEdit cbo_authGroupKeys;

        private System.ComponentModel.IContainer components = null;
    }
}
