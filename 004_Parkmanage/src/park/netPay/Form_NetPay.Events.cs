/*
 * Handles the events of the network-payment settings form, keeping related controls in step as the
 * user checks boxes, clicks links and presses buttons. Nine platform "IsOpen" check boxes form one
 * mutually exclusive group, and seven ETC check boxes form a second. In each group, checking a box
 * clears all the others, and setting Checked to a different value raises that box's own
 * CheckedChanged handler. Some fields are unlocked only after a password dialog. Child dialogs
 * that return OK lead to a refresh of a grid or of controls from the static info classes. The
 * JaldeVia links and the server-type combo box derive a numeric server type from the combo index,
 * the IP text and the second JaldeVia box.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using CCWin;
using Park_common.config;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.bolian;
using Park_common.entity.otherPay.jtcyun;

namespace Park_manage.park.netPay
{
    public partial class Form_NetPay : Skin_DevExpress
    {
        /// <summary>
        /// 永久月卡事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            //显示永久月卡事件配置信息
            if (radioButton1.Checked)
            {
                // Setting Parent to the tab control puts tabPage1 back as a tab, and setting it to
                // null below takes the page off the control; this is how the form shows and hides
                // tabs. The result depends on which of the three buttons is checked, not on which
                // one raised the event, so modes 1 and 2 both end with the same visible tabPage1.
                tabPage1.Parent = this.tabControl1;
                this.tabControl1.SelectedTab = tabPage1; ;
            }//显示过期月卡续费事件配置信息
            else if (radioButton2.Checked)
            {
                tabPage1.Parent = this.tabControl1;
                this.tabControl1.SelectedTab = tabPage1; ;
            }
            //不启用月卡续费
            else
            {
                // Once tabPage1 is off the control it cannot be selected, so the selection moves
                // to tabPage19 instead.
                tabPage1.Parent = null;
                this.tabControl1.SelectedTab = tabPage19;
            }
        }

        /// <summary>
        /// 关闭窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checking this box clears the other eight platform boxes. Each cleared box's own handler
        /// then sees it unchecked and skips its clearing block.
        /// </summary>
        private void checkBox_IsOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_IsOpen.Checked)
            {
                checkBox_PPYun_IsOpen.Checked = false;
                checkBox_BLYun_IsOpen.Checked = false;
                checkBox_ZongYun_IsOpen.Checked = false;
                checkBox_prireLin_IsOpen.Checked = false;
                checkBox_JTCYun_IsOpen.Checked = false;
                checkBox_BSYun_IsOpen.Checked = false;
                checkBox_TZHYun_IsOpen.Checked = false;
                checkBox_rrybYun_IsOpen.Checked = false;
            }
            // The QR-code box follows the main box both ways: checking turns it on and unchecking
            // turns it off, so a platform's QR code is never left on while the platform itself is
            // off.
            checkBox_IsOpenQrCode.Checked = checkBox_IsOpen.Checked;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Only Enabled changes here, never Checked, so disabling the radio buttons keeps the
            // chosen mode and the tab visibility it set.
            radioButton1.Enabled = checkBox1.Checked;
            radioButton2.Enabled = checkBox1.Checked;
            radioButton3.Enabled = checkBox1.Checked;
        }

        /// <summary>
        /// 开启KeYun
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_DravaLorImg_CheckedChanged(object sender, EventArgs e)
        {
            //开启KeYun图片
            DravaLor_ImgUrl.Enabled = checkBox_DravaLorImg.Checked;
            // The key and token are enabled and disabled with the URL, so the three image settings
            // are never partly editable.
            ImgUrlKey.Enabled = checkBox_DravaLorImg.Checked;
            ImgUrlToken.Enabled = checkBox_DravaLorImg.Checked;
        }

        /// <summary>
        /// Same exclusion as checkBox_IsOpen. For example, checking this box while BLYun is checked
        /// sets BLYun to false; BLYun's handler then sets BLYun's QR-code box to false, and this
        /// box's QR-code box is set to true.
        /// </summary>
        private void checkBox_PPYun_IsOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_PPYun_IsOpen.Checked)
            {
                checkBox_IsOpen.Checked = false;
                checkBox_BLYun_IsOpen.Checked = false;
                checkBox_ZongYun_IsOpen.Checked = false;
                checkBox_BSYun_IsOpen.Checked = false;
                checkBox_prireLin_IsOpen.Checked = false;
                checkBox_TZHYun_IsOpen.Checked = false;
                checkBox_JTCYun_IsOpen.Checked = false;
                checkBox_rrybYun_IsOpen.Checked = false;
            }
            // This runs on both check and uncheck, so unchecking PPYun by hand, or by another
            // platform's handler, also turns its QR code off.
            checkBox_PPYun_IsOpenQrCode.Checked = checkBox_PPYun_IsOpen.Checked;
        }

        /// <summary>
        /// Checking this box clears the other eight platform boxes, and its QR-code box mirrors it.
        /// </summary>
        private void checkBox_BLYun_IsOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_BLYun_IsOpen.Checked)
            {
                checkBox_IsOpen.Checked = false;
                checkBox_PPYun_IsOpen.Checked = false;
                checkBox_ZongYun_IsOpen.Checked = false;
                checkBox_prireLin_IsOpen.Checked = false;
                checkBox_TZHYun_IsOpen.Checked = false;
                checkBox_BSYun_IsOpen.Checked = false;
                checkBox_JTCYun_IsOpen.Checked = false;
                checkBox_rrybYun_IsOpen.Checked = false;
            }
            checkBox_BLYun_IsOpenQrCode.Checked = checkBox_BLYun_IsOpen.Checked;
        }

        /// <summary>
        /// Checking this box clears the other eight platform boxes, and its QR-code box mirrors it.
        /// </summary>
        private void checkBox_ZongYun_IsOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ZongYun_IsOpen.Checked)
            {
                checkBox_BLYun_IsOpen.Checked = false;
                checkBox_IsOpen.Checked = false;
                checkBox_prireLin_IsOpen.Checked = false;
                checkBox_PPYun_IsOpen.Checked = false;
                checkBox_TZHYun_IsOpen.Checked = false;
                checkBox_JTCYun_IsOpen.Checked = false;
                checkBox_BSYun_IsOpen.Checked = false;
                checkBox_rrybYun_IsOpen.Checked = false;
            }
            checkBox_ZongYun_IsOpenQrCode.Checked = checkBox_ZongYun_IsOpen.Checked;
        }

        /// <summary>
        /// Checking this box clears the other eight platform boxes, and its QR-code box mirrors it.
        /// </summary>
        private void checkBox_prireLin_IsOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_prireLin_IsOpen.Checked)
            {
                checkBox_BLYun_IsOpen.Checked = false;
                checkBox_IsOpen.Checked = false;
                checkBox_PPYun_IsOpen.Checked = false;
                checkBox_ZongYun_IsOpen.Checked = false;
                checkBox_TZHYun_IsOpen.Checked = false;
                checkBox_JTCYun_IsOpen.Checked = false;
                checkBox_BSYun_IsOpen.Checked = false;
                checkBox_rrybYun_IsOpen.Checked = false;
            }
            checkBox_prireLin_IsOpenQrCode.Checked = checkBox_prireLin_IsOpen.Checked;
        }

        /// <summary>
        /// Checking this box clears the other eight platform boxes, and its QR-code box mirrors it.
        /// </summary>
        private void checkBox_TZHYun_IsOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_TZHYun_IsOpen.Checked)
            {
                checkBox_prireLin_IsOpen.Checked = false;
                checkBox_BLYun_IsOpen.Checked = false;
                checkBox_IsOpen.Checked = false;
                checkBox_PPYun_IsOpen.Checked = false;
                checkBox_ZongYun_IsOpen.Checked = false;
                checkBox_BSYun_IsOpen.Checked = false;
                checkBox_JTCYun_IsOpen.Checked = false;
                checkBox_rrybYun_IsOpen.Checked = false;
            }
            checkBox_TZHYun_IsOpenQrCode.Checked = checkBox_TZHYun_IsOpen.Checked;
        }

        /// <summary>
        /// Checking this box clears the other eight platform boxes, and its QR-code box mirrors it.
        /// </summary>
        private void checkBox_JTCYun_IsOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_JTCYun_IsOpen.Checked)
            {
                checkBox_prireLin_IsOpen.Checked = false;
                checkBox_BLYun_IsOpen.Checked = false;
                checkBox_IsOpen.Checked = false;
                checkBox_PPYun_IsOpen.Checked = false;
                checkBox_ZongYun_IsOpen.Checked = false;
                checkBox_TZHYun_IsOpen.Checked = false;
                checkBox_BSYun_IsOpen.Checked = false;
                checkBox_rrybYun_IsOpen.Checked = false;
            }
            checkBox_JTCYun_IsOpenQrCode.Checked = checkBox_JTCYun_IsOpen.Checked;
        }

        /// <summary>
        /// Checking this box clears the other eight platform boxes, and its QR-code box mirrors it.
        /// </summary>
        private void checkBox_BSYun_IsOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_BSYun_IsOpen.Checked)
            {
                checkBox_prireLin_IsOpen.Checked = false;
                checkBox_BLYun_IsOpen.Checked = false;
                checkBox_IsOpen.Checked = false;
                checkBox_PPYun_IsOpen.Checked = false;
                checkBox_ZongYun_IsOpen.Checked = false;
                checkBox_TZHYun_IsOpen.Checked = false;
                checkBox_JTCYun_IsOpen.Checked = false;
                checkBox_rrybYun_IsOpen.Checked = false;
            }
            checkBox_BSYun_IsOpenQrCode.Checked = checkBox_BSYun_IsOpen.Checked;
        }

        /// <summary>
        /// This handler clears the other eight platform boxes like the rest, but it has no QR-code
        /// box to mirror, so nothing else changes when it is checked or unchecked.
        /// </summary>
        private void checkBox_rrybYun_IsOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_rrybYun_IsOpen.Checked)
            {
                checkBox_BSYun_IsOpen.Checked = false;
                checkBox_prireLin_IsOpen.Checked = false;
                checkBox_BLYun_IsOpen.Checked = false;
                checkBox_IsOpen.Checked = false;
                checkBox_PPYun_IsOpen.Checked = false;
                checkBox_ZongYun_IsOpen.Checked = false;
                checkBox_TZHYun_IsOpen.Checked = false;
                checkBox_JTCYun_IsOpen.Checked = false;
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The two fields become editable only when CheckPwd returns true; a wrong password or
            // a cancel leaves them read-only, and nothing in this handler makes them read-only
            // again.
            if (CheckPwd())
            {
                textBox_BLYun_UnionID.ReadOnly = false;
                textBox_BLYun_UnionSecret.ReadOnly = false;
            }
        }

        /// <summary>
        /// 校验密码
        /// </summary>
        /// <returns></returns>
        public bool CheckPwd()
        {
            // Both sides are upper-cased before comparing, so the check ignores case: typing "abc"
            // matches a stored value of "ABC". A true result needs both an OK result and a match.
            // A cancel returns false with no message, and a wrong entry shows a warning first. The
            // dialog is disposed on every path before the method returns.
            Form_Pwd pwdForm = new Form_Pwd();
            if (pwdForm.ShowDialog() == DialogResult.OK)
            {
                if (pwdForm.textBox1.Text.ToUpper() == MyConst.superPwd.ToUpper())
                {
                    pwdForm.Dispose();
                    return true;
                }
                else
                {
                    MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            pwdForm.Dispose();
            return false;
        }

        /// <summary>
        /// Only the typed text is upper-cased here, not the fixed literal it is compared with, so
        /// an entry matches only when its upper-cased form equals the literal exactly. Otherwise
        /// this works like CheckPwd, including disposal on every path.
        /// </summary>
        public bool CheckMore()
        {
            Form_Pwd pwdForm = new Form_Pwd();
            if (pwdForm.ShowDialog() == DialogResult.OK)
            {
                if (pwdForm.textBox1.Text.ToUpper() == "MORE_SETTINGS_PASSWORD_PLACEHOLDER")
                {
                    pwdForm.Dispose();
                    return true;
                }
                else
                {
                    MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            pwdForm.Dispose();
            return false;
        }

        /// <summary>
        /// 增加ETC通行费业务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBox_ETC1_Open_CheckedChanged(object sender, EventArgs e)
        {
            // Checking ETC1 shows its two labels, the upload-image box and its ID and key fields,
            // then clears the other six ETC boxes. Unchecking ETC1 does not hide these controls;
            // only checking NXOpen hides them.
            if (checkBox_ETC1_Open.Checked)
            {
                this.label39.Visible = true;
                this.label43.Visible = true;
                this.checkBox_ETC1_UpImage.Visible = true;
                this.ETC1_integratorId.Visible = true;
                this.ETC1_Key.Visible = true;

                checkBox_ETC1_NXOpen.Checked = false;
                checkBox_ETC2_Open.Checked = false;
                checkBox_ETC3_Open.Checked = false;
                checkBox_ETC4_Open.Checked = false;
                checkBox_ETC5_Open.Checked = false;
                checkBox_ETC6_Open.Checked = false;
            }
        }
        /// <summary>
        /// Checking ETC2 clears the other six ETC boxes (NXOpen and ETC1, 3, 4, 5 and 6).
        /// </summary>
        private void checkBox_ETC2_Open_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ETC2_Open.Checked)
            {
                checkBox_ETC1_NXOpen.Checked = false;
                checkBox_ETC1_Open.Checked = false;
                checkBox_ETC4_Open.Checked = false;
                checkBox_ETC3_Open.Checked = false;
                checkBox_ETC5_Open.Checked = false;
                checkBox_ETC6_Open.Checked = false;
            }
        }

        /// <summary>
        /// Checking ETC3 clears the other six ETC boxes.
        /// </summary>
        private void checkBox_ETC3_Open_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ETC3_Open.Checked)
            {
                checkBox_ETC1_NXOpen.Checked = false;
                checkBox_ETC1_Open.Checked = false;
                checkBox_ETC2_Open.Checked = false;
                checkBox_ETC4_Open.Checked = false;
                checkBox_ETC5_Open.Checked = false;
                checkBox_ETC6_Open.Checked = false;
            }
        }
        
        private void skinButton1_Click(object sender, EventArgs e)
        {
            // Exactly one selected row is required; zero rows or several rows each give a warning
            // and return before the id is read.
            int[] selectIndexs = gridView2.GetSelectedRows();
            if (selectIndexs.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (selectIndexs.Length > 1)
            {
                MessageBox.Show("每次只允许操作一条数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The id cell must be non-null and non-empty. TryParse leaves userid at 0 for text
            // such as "abc", and the userid > 0 test then skips the dialog without a message.
            if (gridView2.GetRowCellValue(selectIndexs[0], "id") != null
                  && gridView2.GetRowCellValue(selectIndexs[0], "id").ToString() != "")
            {
                int userid = 0;
                int.TryParse(gridView2.GetRowCellValue(selectIndexs[0], "id").ToString(), out userid);
                if (userid > 0)
                {
                    Form_ETCAdd2 f = new Form_ETCAdd2(userid);
                    // The grid is reloaded only when the edit dialog returns OK, but the dialog is
                    // disposed whatever it returns.
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        InitTable2();
                    }
                    f.Dispose();
                }
            }
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same password gate as linkLabel1, here unlocking the JTCYun union ID and secret
            // fields.
            if (CheckPwd())
            {
                JTCYun_UnionId.ReadOnly = false;
                JTCYun_Secret.ReadOnly = false;
            }
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The shared JTCYunInfo values are overwritten first, not just the text boxes, and the
            // boxes are then filled from those values, so both hold the same defaults afterwards.
            JTCYunInfo.IPAddress = "sytsp-emq.jparking.cn";
            JTCYunInfo.Port = 1883;
            JTCYunInfo.userName = "JTC_USERNAME_PLACEHOLDER";
            JTCYunInfo.password = "JTC_PASSWORD_PLACEHOLDER";
            JTCYunInfo.UnionId = "JTC_UNION_ID_PLACEHOLDER";
            JTCYunInfo.Secret = "JTC_SECRET_PLACEHOLDER";

            JTCYun_IPAddress.Text = JTCYunInfo.IPAddress;
            JTCYun_Port.Value = JTCYunInfo.Port;
            JTCYun_UserName.Text = JTCYunInfo.userName;
            JTCYun_Pwd.Text = JTCYunInfo.password;
            JTCYun_UnionId.Text = JTCYunInfo.UnionId;
            JTCYun_Secret.Text = JTCYunInfo.Secret;
        }

        private void skinButton2_Click(object sender, EventArgs e)
        {
            // Same one-row selection rule and id parsing as skinButton1, here on gridView3 with
            // Form_ETCAdd3 and InitTable3.
            int[] selectIndexs = gridView3.GetSelectedRows();
            if (selectIndexs.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (selectIndexs.Length > 1)
            {
                MessageBox.Show("每次只允许操作一条数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (gridView3.GetRowCellValue(selectIndexs[0], "id") != null
                  && gridView3.GetRowCellValue(selectIndexs[0], "id").ToString() != "")
            {
                int userid = 0;
                int.TryParse(gridView3.GetRowCellValue(selectIndexs[0], "id").ToString(), out userid);
                if (userid > 0)
                {
                    Form_ETCAdd3 f = new Form_ETCAdd3(userid);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        InitTable3();
                    }
                    f.Dispose();
                }
            }
        }

        /// <summary>
        /// Checking ETC5 clears the other six ETC boxes.
        /// </summary>
        private void checkBox_ETC5_Open_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ETC5_Open.Checked)
            {
                checkBox_ETC1_NXOpen.Checked = false;
                checkBox_ETC1_Open.Checked = false;
                checkBox_ETC2_Open.Checked = false;
                checkBox_ETC3_Open.Checked = false;
                checkBox_ETC4_Open.Checked = false;
                checkBox_ETC6_Open.Checked = false;
            }
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Like linkLabel3, this writes the fixed values into the shared BoLianYunInfo before
            // copying them into the two text boxes.
            BoLianYunInfo.UnionID = "BOLIAN_UNION_ID_PLACEHOLDER";
            BoLianYunInfo.UnionSecret = "BOLIAN_UNION_SECRET_PLACEHOLDER";
            textBox_BLYun_UnionID.Text = BoLianYunInfo.UnionID;
            textBox_BLYun_UnionSecret.Text = BoLianYunInfo.UnionSecret;
        }

        private void tabPage4_Click(object sender, EventArgs e)
        {

        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // InitUI runs whatever the dialog returns, and before the dialog is disposed.
            Form_BSYunAdd f = new Form_BSYunAdd();
            f.ShowDialog();
            InitUI();
            f.Dispose();
        }

        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
           
        }

        private void linkLabel7_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The stored QR-code value is passed to Process.Start only when it is non-empty; a
            // null or empty value shows a prompt to create the car park first.
            if (!string.IsNullOrEmpty(Park_common.entity.otherPay.bayshuncyun.BSYunInfo.qrCode))
                System.Diagnostics.Process.Start(Park_common.entity.otherPay.bayshuncyun.BSYunInfo.qrCode);
            else
                System.Windows.Forms.MessageBox.Show("请先新建车场");
        }

        /// <summary>
        /// NXOpen clears all six numbered ETC boxes and hides the ETC1-only fields that checking
        /// ETC1 shows.
        /// </summary>
        private void checkBox_ETC1_NXOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ETC1_NXOpen.Checked)
            {
                checkBox_ETC1_Open.Checked = false;
                checkBox_ETC2_Open.Checked = false;
                checkBox_ETC3_Open.Checked = false;
                checkBox_ETC4_Open.Checked = false;
                checkBox_ETC5_Open.Checked = false;
                checkBox_ETC6_Open.Checked = false;
                this.label39.Visible = false;
                this.label43.Visible = false;
                this.checkBox_ETC1_UpImage.Visible = false;
                this.ETC1_integratorId.Visible = false;
                this.ETC1_Key.Visible = false;
            }
        }

        private void skinButton3_Click(object sender, EventArgs e)
        {
            // Same selection and id rules as skinButton1, on gridView4. It opens the same
            // Form_ETCAdd3 dialog as skinButton2, but refreshes with InitTable4.
            int[] selectIndexs = gridView4.GetSelectedRows();
            if (selectIndexs.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (selectIndexs.Length > 1)
            {
                MessageBox.Show("每次只允许操作一条数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (gridView4.GetRowCellValue(selectIndexs[0], "id") != null
                  && gridView4.GetRowCellValue(selectIndexs[0], "id").ToString() != "")
            {
                int userid = 0;
                int.TryParse(gridView4.GetRowCellValue(selectIndexs[0], "id").ToString(), out userid);
                if (userid > 0)
                {
                    Form_ETCAdd3 f = new Form_ETCAdd3(userid);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        InitTable4();
                    }
                    f.Dispose();
                }
            }
        }

        /// <summary>
        /// Checking ETC6 clears the other six ETC boxes.
        /// </summary>
        private void checkBox_ETC6_Open_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ETC6_Open.Checked)
            {
                checkBox_ETC1_NXOpen.Checked = false;
                checkBox_ETC1_Open.Checked = false;
                checkBox_ETC2_Open.Checked = false;
                checkBox_ETC3_Open.Checked = false;
                checkBox_ETC4_Open.Checked = false;
                checkBox_ETC5_Open.Checked = false;
            }
        }

        /// <summary>
        /// Checking ETC4 clears the other six ETC boxes.
        /// </summary>
        private void checkBox_ETC4_Open_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_ETC4_Open.Checked)
            {
                checkBox_ETC1_NXOpen.Checked = false;
                checkBox_ETC1_Open.Checked = false;
                checkBox_ETC2_Open.Checked = false;
                checkBox_ETC3_Open.Checked = false;
                checkBox_ETC5_Open.Checked = false;
                checkBox_ETC6_Open.Checked = false;
            }
        }

        private void linkLabel8_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each listed page is attached to the tab control. Adding a control appends it, so
            // pages put back here may sit in a different order than before. tabPage1 is not in
            // this list, so it stays as the radio buttons left it.
            tabPage10.Parent = this.tabControl1;
            tabPage11.Parent = this.tabControl1;
            tabPage4.Parent = this.tabControl1;
            tabPage3.Parent = this.tabControl1;
            tabPage2.Parent = this.tabControl1;
            tabPage5.Parent = this.tabControl1;
            tabPage6.Parent = this.tabControl1;
            tabPage12.Parent = this.tabControl1;
            tabPage19.Parent = this.tabControl1;
            tabPage18.Parent = this.tabControl1;
        }

        private void linkLabel10_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // serverType starts at 0 and becomes 1 if the IP text equals either fixed value. The
            // combo switch below then overrides it for indexes 0, 1 and 2 (giving 0, 1 and 3), so
            // the IP test decides the result only when no item is selected. For example, a
            // matching IP with index 0 still gives 0.
            int serverType = 0;
            if ("mingtingche.com.cn".Equals(textBox_JaldeVia_IP.Text) || "47.99.139.80".Equals(textBox_JaldeVia_IP.Text))
            {
                serverType = 1;
            }
            switch (comboBoxServerType.SelectedIndex)
            {
                case 0:serverType = 0; break;
                case 1: serverType = 1; break;
                case 2: serverType = 3; break;
            }
            Form_JaldeViaAdd f = new Form_JaldeViaAdd(serverType);
            // On OK the form is refilled from the shared JaldeViaInfo that the dialog leaves
            // behind. A cancel leaves every control unchanged.
            if (f.ShowDialog() == DialogResult.OK)
            {
                checkBox_JaldeVia_IsOpen.Checked = ParkConfig.ParkYunPayType_PAS == 1;
                textBox_JaldeVia_IP.Text = JaldeViaInfo.IPAddress;
                numeric_JaldeVia_Port.Value = JaldeViaInfo.Port;
                textBox_JaldeVia_UserName.Text = JaldeViaInfo.userName;
                textBox_JaldeVia_Password.Text = JaldeViaInfo.password;
                textBox_JaldeVia_ParkId.Text = JaldeViaInfo.parkId;
                textBox_JaldeVia_HttpUrl.Text = JaldeViaInfo.HttpUrl;
                checkBox_JaldeViaImg.Checked = JaldeViaInfo.ImgUrlChecked == 1;
                checkBox_JaldeViaImgByThird.Checked = JaldeViaInfo.ImgUrlByThird == 1;

                checkBox_JaldeVia_checkOpenGate.Checked = JaldeViaInfo.checkOpenGate == 1;
                textBox_JaldeVia_HttpUrl_checkOpenGate.Text = JaldeViaInfo.HttpUrl_checkOpenGate;

                checkBox_PASUpOtherData.Checked = JaldeViaInfo.ParkNetPay_PASUpOtherData == 1;
                checkBox_PASUpMonthData.Checked = JaldeViaInfo.ParkNetPay_PASUpMonthData == 1;

                checkBox_JaldeVia_IsOpenQrCode.Checked = JaldeViaInfo.IsOpenQrCode == 1;
                checkBox_JaldeVia_IsOpenBarCode.Checked = JaldeViaInfo.IsOpenBarCode == 1;
                checkBox_JaldeVia_IsOpenAutoPay.Checked = JaldeViaInfo.IsOpenAutoPay == 1;
                checkBox_JaldeVia_IsOpenDongQrCode.Checked = JaldeViaInfo.IsOpenDongQrCode == 1;
                // Maps the saved yunServerType back to the label and the combo index: 1 gives
                // index 1, 3 gives index 2, and 2 or any other value gives index 0. If the index
                // changes, SelectedIndexChanged is raised, and
                // comboBoxServerType_SelectedIndexChanged rewrites the IP and URL boxes filled
                // just above.
                switch (JaldeViaInfo.yunServerType)
                {
                    case 1: label88.Text = "服务器类型：铭停车";
                        comboBoxServerType.SelectedIndex = 1;
                        break;
                    case 2: label88.Text = "服务器类型：微泊云";
                        comboBoxServerType.SelectedIndex = 0;
                        break;
                    case 3: label88.Text = "服务器类型：海星停车";
                        comboBoxServerType.SelectedIndex = 2;
                        break;
                    default: label88.Text = "服务器类型：标准";
                        comboBoxServerType.SelectedIndex = 0;
                        break;
                }
            }
            f.Dispose();
        }
        

        private void linkLabel9_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // This dialog always uses server type 2, which the combo box cannot select. It is
            // reached only through this link or through checkBox_JaldeVia_IsOpen2.
            Form_JaldeViaAdd f = new Form_JaldeViaAdd(2);
            // On OK this runs the same refresh as linkLabel10. A saved yunServerType of 2 sets the
            // combo to index 0 with its own label text.
            if (f.ShowDialog() == DialogResult.OK)
            {
                checkBox_JaldeVia_IsOpen.Checked = ParkConfig.ParkYunPayType_PAS == 1;
                textBox_JaldeVia_IP.Text = JaldeViaInfo.IPAddress;
                numeric_JaldeVia_Port.Value = JaldeViaInfo.Port;
                textBox_JaldeVia_UserName.Text = JaldeViaInfo.userName;
                textBox_JaldeVia_Password.Text = JaldeViaInfo.password;
                textBox_JaldeVia_ParkId.Text = JaldeViaInfo.parkId;
                textBox_JaldeVia_HttpUrl.Text = JaldeViaInfo.HttpUrl;
                checkBox_JaldeViaImg.Checked = JaldeViaInfo.ImgUrlChecked == 1;
                checkBox_JaldeViaImgByThird.Checked = JaldeViaInfo.ImgUrlByThird == 1;

                checkBox_JaldeVia_checkOpenGate.Checked = JaldeViaInfo.checkOpenGate == 1;
                textBox_JaldeVia_HttpUrl_checkOpenGate.Text = JaldeViaInfo.HttpUrl_checkOpenGate;

                checkBox_PASUpOtherData.Checked = JaldeViaInfo.ParkNetPay_PASUpOtherData == 1;
                checkBox_PASUpMonthData.Checked = JaldeViaInfo.ParkNetPay_PASUpMonthData == 1;

                checkBox_JaldeVia_IsOpenQrCode.Checked = JaldeViaInfo.IsOpenQrCode == 1;
                checkBox_JaldeVia_IsOpenBarCode.Checked = JaldeViaInfo.IsOpenBarCode == 1;
                checkBox_JaldeVia_IsOpenAutoPay.Checked = JaldeViaInfo.IsOpenAutoPay == 1;
                checkBox_JaldeVia_IsOpenDongQrCode.Checked = JaldeViaInfo.IsOpenDongQrCode == 1;
                switch (JaldeViaInfo.yunServerType)
                {
                    case 1: label88.Text = "服务器类型：铭停车";
                        comboBoxServerType.SelectedIndex = 1;
                        break;
                    case 2: label88.Text = "服务器类型：微泊云";
                        comboBoxServerType.SelectedIndex = 0;
                        break;
                    case 3: label88.Text = "服务器类型：海星停车";
                        comboBoxServerType.SelectedIndex = 2;
                        break;
                    default: label88.Text = "服务器类型：标准";
                        comboBoxServerType.SelectedIndex = 0;
                        break;
                }
            }
            f.Dispose();
        }

        /// <summary>
        /// checkBox_JaldeVia_IsOpen and checkBox_JaldeVia_IsOpen2 exclude each other. Each one clears
        /// the other only when it is checked.
        /// </summary>
        private void checkBox_JaldeVia_IsOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_JaldeVia_IsOpen.Checked)
            {
                // Clearing the other box raises its handler, which does nothing because that box
                // is now unchecked, so the pair cannot bounce back and forth.
                checkBox_JaldeVia_IsOpen2.Checked = false;
            }
        }

        private void checkBox_JaldeVia_IsOpen2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_JaldeVia_IsOpen2.Checked)
            {
                checkBox_JaldeVia_IsOpen.Checked = false;
            }
        }

        private void linkLabel12_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The extra image option is shown only after CheckMore succeeds. A wrong entry or a
            // cancel hides it again even if it was visible before.
            if (CheckMore())
            {
                checkBox_JaldeViaImgByThird.Visible = true;
            }
            else
            {
                checkBox_JaldeViaImgByThird.Visible = false;
            }
           
        }

        private void comboBoxServerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same derivation as linkLabel10: the IP test counts only when no item is selected,
            // and indexes 0, 1 and 2 map to 0, 1 and 3.
            int serverType = 0;
            if ("mingtingche.com.cn".Equals(textBox_JaldeVia_IP.Text) || "47.99.139.80".Equals(textBox_JaldeVia_IP.Text))
            {
                serverType = 1;
            }
            switch (comboBoxServerType.SelectedIndex)
            {
                case 0: serverType = 0; break;
                case 1: serverType = 1; break;
                case 2: serverType = 3; break;
            }
            // This runs after the combo mapping, so a checked IsOpen2 forces type 2 whatever the
            // index is. Both switches below have no case for 2, so the IP, URL, label and tab are
            // all left unchanged.
            if (checkBox_JaldeVia_IsOpen2.Checked)
            {
                serverType = 2;
            }
            // Writes the fixed IP and URL for the chosen type. The IP written here is what the
            // next run of this handler or of linkLabel10 tests against.
            switch (serverType)
            {
                case 0:
                    textBox_JaldeVia_IP.Text = "47.97.103.88";
                    textBox_JaldeVia_HttpUrl.Text = "https://parking.prirelin.com.cn";
                    break;
                case 1:
                    textBox_JaldeVia_IP.Text = "47.99.139.80";
                    textBox_JaldeVia_HttpUrl.Text = "https://mingtingche.com.cn";
                    break;
                case 3:
                    textBox_JaldeVia_IP.Text = "47.121.128.189";
                    textBox_JaldeVia_HttpUrl.Text = "https://parkyun.com";
                    break;
            }
            // Cases 0, 1 and 3 differ only in the label text. Each selects tabPage12 and sets
            // checkBox_JaldeVia_IsOpen from ParkYunPayType_PAS; setting it to true also clears
            // IsOpen2 through its handler.
            switch (serverType)
            {
                case 1:
                    tabControl1.SelectedTab = tabPage12;
                    label88.Text = "服务器类型：铭停车";
                    checkBox_JaldeVia_IsOpen.Checked = ParkConfig.ParkYunPayType_PAS == 1;
                    break;
                case 3:
                    tabControl1.SelectedTab = tabPage12;
                    label88.Text = "服务器类型：海星停车";
                    checkBox_JaldeVia_IsOpen.Checked = ParkConfig.ParkYunPayType_PAS == 1;
                    break;
                case 0:
                    tabControl1.SelectedTab = tabPage12;
                    label88.Text = "服务器类型：标准";
                    checkBox_JaldeVia_IsOpen.Checked = ParkConfig.ParkYunPayType_PAS == 1;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the form's designer-created components; it is disposed only on an
            // explicit dispose, and base.Dispose always runs afterwards to release the form
            // itself.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
