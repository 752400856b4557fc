/*
 * Handles the events of the park settings form: a nine-page navigator, grid-driven add, edit and
 * delete for park areas, plate-by-character rules and charge areas, file and folder pickers for
 * image and video paths, and password prompts that unlock encryption and hidden options.
 * SelectedPage writes the current page to currPage, and the previous and next buttons step from
 * that value. Each add or edit handler opens a modal editor and reloads its grid through
 * InitParkArea, InitPlateByChar or InitAreaByChargeId only when the editor returns OK. Each delete
 * handler builds one comma-separated id list and sends a single delete statement through DBHelper.
 * The cameraPwdAccepted and panelPwdAccepted flags keep the result of a password prompt between
 * CheckedChanged events.
 */
using System;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using System.Management;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Shows page i and highlights its button. Out-of-range values wrap: 0 becomes 9 and 10
        /// becomes 1, which lets the previous and next buttons cycle past either end.
        /// </summary>
        private void SelectedPage(int i)
        {
            if (i < 1)
            {
                i = 9;
            }
            if (i > 9)
            {
                i = 1;
            }
            if (i >= 1 && i <= 9)
            {
                // currPage is stored here so the previous and next buttons step from the page now
                // shown.
                currPage = i;
                //修改当前按钮颜色
                for (int j = 0; j < panelLeft.Controls.Count; j++)
                {
                    // Every SkinButton in panelLeft is reset to the unselected blue (69,142,226)
                    // before the switch gives the chosen page's button the lighter highlight, so
                    // only one button looks selected.
                    if (panelLeft.Controls[j] is CCWin.SkinControl.SkinButton)
                    {
                        if ((panelLeft.Controls[j] as CCWin.SkinControl.SkinButton).BaseColor != System.Drawing.Color.FromArgb(69, 142, 226))
                        {
                            (panelLeft.Controls[j] as CCWin.SkinControl.SkinButton).BaseColor = System.Drawing.Color.FromArgb(69, 142, 226);
                        }
                    }
                }
                //屏蔽内容

                panel1.Visible = false;
                panel2.Visible = false;
                panel3.Visible = false;
                panel4.Visible = false;
                panel5.Visible = false;
                panel6.Visible = false;
                panel7.Visible = false;
                panel8.Visible = false;
                // With all nine page panels hidden first, only the panel the switch turns on stays
                // visible.
                panel16.Visible = false;

                // Pages 1 to 8 map to the panel with the same number, but page 9 maps to panel16.
                switch (i)
                {
                    case 1:
                        Btn1.BaseColor = Color.FromArgb(87, 177, 237);
                        panel1.Visible = true;
                        break;
                    case 2:
                        Btn2.BaseColor = Color.FromArgb(87, 177, 237);
                        panel2.Visible = true;
                        break;
                    case 3:
                        Btn3.BaseColor = Color.FromArgb(87, 177, 237);
                        panel3.Visible = true;
                        break;
                    case 4:
                        Btn4.BaseColor = Color.FromArgb(87, 177, 237);
                        panel4.Visible = true;
                        break;
                    case 5:
                        Btn5.BaseColor = Color.FromArgb(87, 177, 237);
                        panel5.Visible = true;
                        break;
                    case 6:
                        Btn6.BaseColor = Color.FromArgb(87, 177, 237);
                        panel6.Visible = true;
                        break;
                    case 7:
                        Btn7.BaseColor = Color.FromArgb(87, 177, 237);
                        panel7.Visible = true;
                        break;
                    case 8:
                        Btn8.BaseColor = Color.FromArgb(87, 177, 237);
                        panel8.Visible = true;
                        break;
                    case 9:
                        Btn9.BaseColor = Color.FromArgb(87, 177, 237);
                        panel16.Visible = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 上一页
        /// </summary>
        private void Btn_prevPage_Click(object sender, EventArgs e)
        {
            // On page 1 this passes 0, which SelectedPage wraps to page 9.
            SelectedPage(currPage - 1);
        }
        /// <summary>
        /// 下一页
        /// </summary>
        private void Btn_nextPage_Click(object sender, EventArgs e)
        {
            // On page 9 this passes 10, which SelectedPage wraps to page 1.
            SelectedPage(currPage + 1);
        }
        /// <summary>
        /// Shared click handler for the page buttons. It reads the single character at index 3 of
        /// the button's Name, so "Btn4" gives "4" and opens page 4. A non-digit there leaves index
        /// at 0, which SelectedPage wraps to page 9.
        /// </summary>
        private void skinButton1_Click(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinButton obj = (CCWin.SkinControl.SkinButton)sender;
            string name = obj.Name.Substring(3, 1);
            int index = 0;
            int.TryParse(name, out index);
            SelectedPage(index);
        }

        private void Btn_ImgDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "请选择文件夹路径";
            // Only an OK result writes the chosen path, so cancelling leaves the text box as it
            // was.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBox_ParkImgUrl.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Opens the area editor with 0, where the edit handler passes a row id, and reloads the
        /// area grid only on OK. The form is disposed afterwards because ShowDialog does not
        /// dispose a modal form when it closes.
        /// </summary>
        private void Btn_AreaAdd_Click(object sender, EventArgs e)
        {
            Form_ParkAreaAdd Form5 = new Form_ParkAreaAdd(0);
            if (Form5.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                InitParkArea();
            }
            Form5.Dispose();
        }

        /// <summary>
        /// Acts only when exactly one row is selected. The id cell must be non-empty and parse to a
        /// positive number; otherwise nothing opens and no message is shown.
        /// </summary>
        private void Btn_AreaEdit_Click(object sender, EventArgs e)
        {
            int[] rows = gridView1.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (rows.Length > 1)
            {
                MessageBox.Show("每次只允许操作一条数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                if (gridView1.GetRowCellValue(rows[0], "id") != null && gridView1.GetRowCellValue(rows[0], "id").ToString() != "")
                {
                    int id = 0;
                    int.TryParse(gridView1.GetRowCellValue(rows[0], "id").ToString(), out id);
                    if (id > 0)
                    {
                        Form_ParkAreaAdd Form5 = new Form_ParkAreaAdd(id);
                        if (Form5.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            InitParkArea();
                        }
                        Form5.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// After confirmation, deletes every selected area in one statement, but only if none of
        /// them is referenced by V_Park_Control.
        /// </summary>
        private void Btn_AreaDel_Click(object sender, EventArgs e)
        {
            int[] rows = gridView1.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult dr = MessageBox.Show("是否确定要删除?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (!dr.Equals(DialogResult.Yes))
            {
                return;
            }
            string ids = "";
            bool allUnbound = true;
            for (int i = 0; i < rows.Length; i++)
            {
                int id = 0;
                int.TryParse(gridView1.GetRowCellValue(rows[i], "id").ToString(), out id);
                // A non-empty result means a row in V_Park_Control refers to this area id. The
                // returned cName is shown in the message.
                string usedArea = Park_common.unit.DBHelper.ExecuteValue("select Top 1 cName from V_Park_Control where cParkAreaId=" + id);
                if (!string.IsNullOrEmpty(usedArea))
                {
                    allUnbound = false;
                    MessageBox.Show("车场区域：" + gridView1.GetRowCellValue(rows[i], "parkName").ToString() + "已经绑定车道：" + usedArea + "，请先解绑才能删除", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // The first bound area stops the loop and clears allUnbound, so nothing is deleted,
                    // not even the areas checked before it.
                    break;
                }
                else
                {
                    // Ids build up with a trailing comma; areas 3 and 7 give "3,7,".
                    ids = ids + id + ",";
                }
            }
            if (allUnbound && ids != "")
            {
                // Dropping the last character turns "3,7," into "3,7" for the IN list.
                ids = ids.Substring(0, ids.Length - 1);
                int b = Park_common.unit.DBHelper.ExecuteNonQuery("delete from Sys_Park_Area where id in(" + ids + ")");
                // b is the number of affected rows, so 0 means no row matched the ids.
                if (b > 0)
                {
                    MessageBox.Show("删除成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    InitParkArea();
                }
                else
                {
                    MessageBox.Show("删除失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// A click on a cell replaces the whole selection with the focused row. Clicking therefore
        /// leaves one selected row, which the edit handler's one-row check expects.
        /// </summary>
        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (gridView1.FocusedColumn.AbsoluteIndex > -1)
            {
                gridView1.ClearSelection();
                gridView1.SelectRow(gridView1.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Loads the chosen file as the logo. The old image is disposed only after the new one is
        /// assigned, so the picture box never paints a disposed image. Image.FromFile keeps its
        /// file locked until the image is disposed, which is why the replaced image is released.
        /// Tag keeps the path of the file now shown.
        /// </summary>
        private void Btn_ImgUrl_Click(object sender, EventArgs e)
        {
            OpenFileDialog dig = new OpenFileDialog();
            DialogResult dr = dig.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                if (File.Exists(dig.FileName))
                {
                    Image oldLogo = pictureBox_ParkLogoImgUrl.Image;
                    pictureBox_ParkLogoImgUrl.Image = Image.FromFile(dig.FileName);
                    if (oldLogo != null)
                    {
                        oldLogo.Dispose();
                    }
                    pictureBox_ParkLogoImgUrl.Tag = dig.FileName;
                }
                else
                {
                    MessageBox.Show("文件不存在");
                }
            }
        }

        /// <summary>
        /// Loads the background picture with the same swap and dispose steps as the logo handler,
        /// and keeps the path in this picture box's Tag.
        /// </summary>
        private void skinButton5_Click(object sender, EventArgs e)
        {
            OpenFileDialog dig = new OpenFileDialog();
            DialogResult dr = dig.ShowDialog();
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                if (File.Exists(dig.FileName))
                {
                    Image oldBg = pictureBox_ParkBgImgUrl.Image;
                    pictureBox_ParkBgImgUrl.Image = Image.FromFile(dig.FileName);
                    if (oldBg != null)
                    {
                        oldBg.Dispose();
                    }
                    pictureBox_ParkBgImgUrl.Tag = dig.FileName;
                }
                else
                {
                    MessageBox.Show("文件不存在");
                }
            }
        }

        /// <summary>
        /// Opens the plate-by-character editor with 0 and reloads that grid through InitPlateByChar
        /// only when it returns OK.
        /// </summary>
        private void btn_CharStrAdd_Click(object sender, EventArgs e)
        {
            Form_CharStrAdd Form5 = new Form_CharStrAdd(0);
            if (Form5.ShowDialog() == DialogResult.OK)
            {
                InitPlateByChar();
            }
            Form5.Dispose();
        }
        /// <summary>
        /// Uses the same one-row and positive-id rules as the area edit handler, then reloads
        /// through InitPlateByChar.
        /// </summary>
        private void btn_CharStrEdit_Click(object sender, EventArgs e)
        {
            int[] rows = gridView2.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (rows.Length > 1)
            {
                MessageBox.Show("每次只允许操作一条数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                if (gridView2.GetRowCellValue(rows[0], "id") != null && gridView2.GetRowCellValue(rows[0], "id").ToString() != "")
                {
                    int id = 0;
                    int.TryParse(gridView2.GetRowCellValue(rows[0], "id").ToString(), out id);
                    if (id > 0)
                    {
                        Form_CharStrAdd Form5 = new Form_CharStrAdd(id);
                        if (Form5.ShowDialog() == DialogResult.OK)
                        {
                            InitPlateByChar();
                        }
                        Form5.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Unlike the area delete, no binding check runs, so every selected id goes into one delete
        /// statement. An id cell that does not parse adds 0 to the list.
        /// </summary>
        private void btn_CharStrDel_Click(object sender, EventArgs e)
        {
            int[] rows = gridView2.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            DialogResult dr = MessageBox.Show("是否确定要删除?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (!dr.Equals(DialogResult.Yes))
            {
                return;
            }
            string ids = "";
            for (int i = 0; i < rows.Length; i++)
            {
                int id = 0;
                int.TryParse(gridView2.GetRowCellValue(rows[i], "id").ToString(), out id);
                ids = ids + id + ",";
            }
            if (ids != "")
            {
                ids = ids.Substring(0, ids.Length - 1);
                int b = Park_common.unit.DBHelper.ExecuteNonQuery("delete from Sys_Park_PlateByChar where id in(" + ids + ")");
                if (b > 0)
                {
                    MessageBox.Show("删除成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    InitPlateByChar();
                }
                else
                {
                    MessageBox.Show("删除失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Keeps gridView2 at one selected row per click, as the area grid does, so the edit
        /// handler's one-row check passes.
        /// </summary>
        private void gridView2_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (gridView2.FocusedColumn.AbsoluteIndex > -1)
            {
                gridView2.ClearSelection();
                gridView2.SelectRow(gridView2.FocusedRowHandle);
            }
        }

        /// <summary>
        /// The full-car group box is enabled only while this radio button is checked.
        /// CheckedChanged also fires when the button is cleared, so choosing another option in its
        /// group disables the box again.
        /// </summary>
        private void radioButton_ParkSpaceFull_InLimit3_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_fullInCar.Enabled = radioButton_ParkSpaceFull_InLimit3.Checked;
        }

        /// <summary>
        /// Opens the authorization list as a modal dialog and disposes it after it closes.
        /// linkLabel2 and linkLabel3 do the same.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form_InAuthList Form5 = new Form_InAuthList();
            Form5.ShowDialog();
            Form5.Dispose();
        }
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form_InAuthList Form5 = new Form_InAuthList();
            Form5.ShowDialog();
            Form5.Dispose();
        }

        private void checkBox_ParkCameraEncryption_CheckedChanged(object sender, EventArgs e)
        {
            // cameraPwdAccepted records that the password has already been accepted, so the prompt appears only
            // the first time the box is checked.
            if (checkBox_ParkCameraEncryption.Checked && !cameraPwdAccepted)
            {
                // The box is cleared before the prompt so that it stays clear unless the password
                // matches. This assignment re-enters the handler, which does nothing because
                // Checked is now false.
                cameraPwdAccepted = false;
                checkBox_ParkCameraEncryption.Checked = cameraPwdAccepted;
                Form_Pwd frmPwd = new Form_Pwd();
                if (frmPwd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Both sides are upper-cased, so the comparison ignores case.
                    if (frmPwd.textBox1.Text.ToUpper() == Park_common.config.MyConst.ParkCameraEncryptionPwd.ToUpper())
                    {
                        cameraPwdAccepted = true;
                    }
                    else
                    {
                        cameraPwdAccepted = false;
                        MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                frmPwd.Close();
                frmPwd.Dispose();
                // Setting Checked to true fires this handler again, which skips the prompt because
                // cameraPwdAccepted is already true. Cancelling the prompt leaves cameraPwdAccepted false, so the box stays clear.
                checkBox_ParkCameraEncryption.Checked = cameraPwdAccepted;
            }
        }

        /// <summary>
        /// Gives gridView3 the same one-row selection on click that skinButton2_Click relies on.
        /// </summary>
        private void gridView3_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            if (gridView3.FocusedColumn.AbsoluteIndex > -1)
            {
                gridView3.ClearSelection();
                gridView3.SelectRow(gridView3.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Edits the one selected gridView3 row in the second area editor under the same
        /// positive-id rule, then reloads through InitAreaByChargeId on OK.
        /// </summary>
        private void skinButton2_Click(object sender, EventArgs e)
        {
            int[] rows = gridView3.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (rows.Length > 1)
            {
                MessageBox.Show("每次只允许操作一条数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                if (gridView3.GetRowCellValue(rows[0], "id") != null && gridView3.GetRowCellValue(rows[0], "id").ToString() != "")
                {
                    int id = 0;
                    int.TryParse(gridView3.GetRowCellValue(rows[0], "id").ToString(), out id);
                    if (id > 0)
                    {
                        Form_ParkAreaAdd2 Form5 = new Form_ParkAreaAdd2(id);
                        if (Form5.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            InitAreaByChargeId();
                        }
                        Form5.Dispose();
                    }
                }
            }
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form_InAuthList Form5 = new Form_InAuthList();
            Form5.ShowDialog();
            Form5.Dispose();
        }

        /// <summary>
        /// Opens the second settings form modally and disposes it after it closes.
        /// </summary>
        private void linkLabel1_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form_ParkSetting2 Form5 = new Form_ParkSetting2();
            Form5.ShowDialog();
            Form5.Dispose();
        }

        /// <summary>
        /// Writes the chosen folder to the camera video path box only on OK.
        /// </summary>
        private void skinButton1_Click_1(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "请选择文件夹路径";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBox_ParkCameraVideoDir.Text = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Writes the chosen folder to the server image path box only on OK.
        /// </summary>
        private void skinButton3_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "请选择文件夹路径";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                textBox_ServerParkImgUrl.Text = dlg.SelectedPath;
            }
        }

        private void checkBox_AutoCopyToServer_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Changes only the display text of plateType cells; the value in the grid stays the code.
        /// A non-null value outside 0 to 3, such as "5", shows 未知, and a null value keeps the
        /// grid's default text.
        /// </summary>
        private void gridView2_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "plateType" && e.Value != null)
            {
                string label = "未知";
                //0 军警车牌  1 新能源确定收费标准  2 免费车免费出场   3 禁止通行
                if ("0".Equals(e.Value.ToString()))
                {
                    label = "军警车牌";
                }
                else if ("1".Equals(e.Value.ToString()))
                {
                    label = "新能源确定收费标准";
                }
                else if ("2".Equals(e.Value.ToString()))
                {
                    label = "免费车免费出场";
                }
                else if ("3".Equals(e.Value.ToString()))
                {
                    label = "禁止通行";
                }
                e.DisplayText = label;
            }
        }

        private void checkBox_ParkFix_AutoSave_WCarInfo_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox_ParkFix_InPark_WCarInfo_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox_ParkFix_OutPark_WCarInfo_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same guarded unlock as the camera option, with panelPwdAccepted as the flag. It checks the same
        /// ParkCameraEncryptionPwd constant.
        /// </summary>
        private void checkBox_ParkPanelEncryption_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ParkPanelEncryption.Checked && !panelPwdAccepted)
            {
                panelPwdAccepted = false;
                checkBox_ParkPanelEncryption.Checked = panelPwdAccepted;
                Form_Pwd frmPwd = new Form_Pwd();
                if (frmPwd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (frmPwd.textBox1.Text.ToUpper() == Park_common.config.MyConst.ParkCameraEncryptionPwd.ToUpper())
                    {
                        panelPwdAccepted = true;
                    }
                    else
                    {
                        panelPwdAccepted = false;
                        MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                frmPwd.Close();
                frmPwd.Dispose();
                // panelPwdAccepted is never set back to false once the password matches, so
                // checking the box again later skips the prompt.
                checkBox_ParkPanelEncryption.Checked = panelPwdAccepted;
            }
        }

        /// <summary>
        /// Switches to page 6 first so that its panel is visible, then selects tabPage31 inside
        /// tabControl4.
        /// </summary>
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectedPage(6);
            tabControl4.SelectedTab = tabPage31;
        }

        /// <summary>
        /// Checking either box of this pair clears the other. The cleared box raises its own
        /// handler, which does nothing because it is now unchecked, so the two handlers do not keep
        /// calling each other.
        /// </summary>
        private void checkBox_ParkNoAuth_NoAuthAreasByMoneyTime_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ParkNoAuth_NoAuthAreasByMoneyTime.Checked)
            {
                checkBox_ParkNoAuth_InSmallParkCarByMoneyTime.Checked = false;
            }
        }

        private void checkBox_ParkNoAuth_InSmallParkCarByMoneyTime_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ParkNoAuth_InSmallParkCarByMoneyTime.Checked)
            {
                checkBox_ParkNoAuth_NoAuthAreasByMoneyTime.Checked = false;
            }
        }

        /// <summary>
        /// Asks for a password and returns true only when the dialog returns OK and the lower-cased
        /// entry equals the fixed string, so the match ignores case. The prompt is disposed on
        /// every path, and a cancel or a mismatch returns false.
        /// </summary>
        public bool CheckMore()
        {
            Form_Pwd frmPwd = new Form_Pwd();
            if (frmPwd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (frmPwd.textBox1.Text.ToLower() == "your_password_here")
                {
                    frmPwd.Dispose();
                    return true;
                }
                else
                {
                    MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            frmPwd.Close();
            frmPwd.Dispose();
            return false;
        }

        /// <summary>
        /// The four IOOpenTypeByAuth controls are shown only after CheckMore succeeds. A failed or
        /// cancelled prompt hides them, even if they were visible before.
        /// </summary>
        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            bool blt = false;
            if (CheckMore())
            {
                blt = true;
            }
            else
            {
                blt = false;
            }
            checkBox_ParkCamera_IOOpenTypeByAuth1.Visible = blt;
            comboBox_authType1.Visible = blt;
            checkBox_ParkCamera_IOOpenTypeByAuth2.Visible = blt;
            comboBox_authType2.Visible = blt;
        }

        /// <summary>
        /// Disposes the designer's component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
