/*
 * Handles the park-upload links and buttons on the parking settings form for several external
 * platform integrations. Most handlers check that the required ParkConfig values are non-empty,
 * open a modal upload dialog and dispose it. Several then copy ParkConfig values back into the
 * matching text boxes so the form reflects the current settings. The interface 124 button does the
 * upload itself: it builds a signed parameter map, posts it as JSON and reports the reply code.
 * The interface 119 checkbox handler uses the shared pwdAccepted field to decide whether enabling
 * needs a password prompt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common;
using Park_common.config;
using Park_common.logs;
using Park_common.enums;
using Park_common.unit;
using Park_manage.定制项目._2023.接口84_成都鼎信简车场对接.upload;
using Park_manage.定制项目._2023.接口90_服务端协议.upload;
using Park_manage.定制项目._2023.接口92_烟台元泰;
using Park_manage.定制项目._2023.接口92_烟台元泰.upload;
using Park_manage.定制项目._2024.接口104_福州华星停车平台对接;
using Park_manage.定制项目._2024.接口116_徐州悦班停车平台对接;
using Park_manage.定制项目._2024.接口116_徐州悦班停车平台对接.upload;
using Park_manage.定制项目._2024.接口120_魔方智诚停车平台接口;
using Park_manage.定制项目._2025.接口124_海康孝感智慧停车云平台对接;
using Park_manage.定制项目._2025.接口129_盐城丰田智慧物联网平台.upload;

namespace Park_manage.park.parkSetting {
    public partial class Form_ParkSetting2 : CCWin.Skin_DevExpress {

        //创建天空车场ID
        private void linkLabel25_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // No precheck here: the dialog opens whatever the saved settings are.
            Form_UploadParkInfo_83 form = new Form_UploadParkInfo_83();
            form.ShowDialog();
            form.Dispose();
        }

        //创建达内车场ID
        private void linkLabel26_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The check reads the saved ParkConfig value, not the text box, so unsaved edits on
            // the form do not count.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou84_adminId)) {
                MessageBox.Show("请先保存参数信息再进行车场上传");
                return;
            }
            Form_UploadParkInfo_84 form = new Form_UploadParkInfo_84();
            // The uid text box is refreshed from ParkConfig only when the dialog returns OK; on
            // cancel it keeps its current text.
            if (form.ShowDialog() == DialogResult.OK) {
                textBox_ParkServer_DingZhi_JieKou84_uid.Text = ParkConfig.ParkServer_DingZhi_JieKou84_uid;
            }
            form.Dispose();
        }

        private void label457_Click(object sender, EventArgs e) {

        }


        //车场上传
        private void linkLabel27_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Same pattern as the link above: the saved serverId must exist before the dialog
            // opens, and parkId is read back only on an OK result.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou90_serverId)) {
                MessageBox.Show("请先保存参数信息再进行车场上传");
                return;
            }
            Form_UploadParkInfo_90 form = new Form_UploadParkInfo_90();
            if (form.ShowDialog() == DialogResult.OK) {
                textBox_ParkServer_DingZhi_JieKou90_parkId.Text = ParkConfig.ParkServer_DingZhi_JieKou90_parkId;
            }
            form.Dispose();
        }

        private void linkLabel28_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {

        }

        //车场上传
        private void linkLabel28_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e) {
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou92_parkId)) {
                MessageBox.Show("请先保存参数信息再进行车场上传");
                return;
            }
            // Unlike the uploads above, nothing is read back into the form after this dialog
            // closes.
            Form_UploadParkInfo_92 form = new Form_UploadParkInfo_92();
            form.ShowDialog();
            form.Dispose();
        }

        //接口104：车场上传
        private void linkLabel29_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // No dialog result is checked, so the three text boxes below are refreshed from
            // ParkConfig after every close, including a cancel.
            Form_UploadParkInfo_104 form = new Form_UploadParkInfo_104();
            form.ShowDialog();
            form.Dispose();
            
            //secretKey、appId、企业编码
            textBox_ParkServer_DingZhi_JieKou104_secretKey.Text = ParkConfig.ParkServer_DingZhi_JieKou104_secretKey;
            textBox_ParkServer_DingZhi_JieKou104_appId.Text = ParkConfig.ParkServer_DingZhi_JieKou104_appId;
            textBox_ParkServer_DingZhi_JieKou104_enterpriseCode.Text = ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode;
        }

        //接口108：车场上传
        private void linkLabel30_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // As with interface 104, the parkid2 box is refreshed after the dialog regardless of
            // how it was closed.
            Form_UploadParkInfo_108 form = new Form_UploadParkInfo_108();
            form.ShowDialog();
            form.Dispose();

            //平台给的停车场ID
            textBox_ParkServer_DingZhi_JieKou108_parkid2.Text = ParkConfig.ParkServer_DingZhi_JieKou108_parkId2;
        }

        //接口116：车场上传
        private void linkLabel31_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The test uses the on-screen checkbox rather than saved config, yet the message asks
            // the user to both enable and save.
            if (checkBox_ParkServer_DingZhi_JieKou116_Open.Checked == true) {
                Form_UploadParkInfo_116 form = new Form_UploadParkInfo_116();
                form.ShowDialog();
                form.Dispose();
            } else {
                MessageBox.Show("请先开启设置，并点击保存按钮");
            }

            //AESKey、集团CID、管理人ID
            textBox_ParkServer_DingZhi_JieKou116_secretKey.Text = ParkConfig.ParkServer_DingZhi_JieKou116_secretKey;
            // These refreshes run even when the dialog was not opened because the checkbox was
            // off.
            textBox_ParkServer_DingZhi_JieKou116_appId.Text = ParkConfig.ParkServer_DingZhi_JieKou116_appId;
            textBox_ParkServer_DingZhi_JieKou116_enterpriseCode.Text = ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode;
        }

        private void checkBox_ParkServer_DingZhi_JieKou119_Open_CheckedChanged(object sender, EventArgs e) {
            // Setting Checked below raises this handler again. The reset to false fails the
            // Checked test, and the final assignment of true happens with pwdAccepted already true, so
            // neither nested call reopens the password dialog.
            if (checkBox_ParkServer_DingZhi_JieKou119_Open.Checked && !pwdAccepted) {
                pwdAccepted = false;
                // Unchecking before the prompt keeps the box off while the password is being
                // entered.
                checkBox_ParkServer_DingZhi_JieKou119_Open.Checked = pwdAccepted;
                Form_Pwd form_Pwd = new Form_Pwd();
                if (form_Pwd.ShowDialog() == DialogResult.OK) {
                    // Upper-casing the entry makes the comparison ignore letter case.
                    if (form_Pwd.textBox1.Text.ToUpper() == "AYDZ20231223") {
                        pwdAccepted = true;
                    } else {
                        pwdAccepted = false;
                        MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                // The form is closed and then disposed, since ShowDialog does not release it.
                form_Pwd.Close();
                form_Pwd.Dispose();
                // Only a confirmed, matching entry leaves pwdAccepted true here; every other path writes
                // false back to the checkbox.
                checkBox_ParkServer_DingZhi_JieKou119_Open.Checked = pwdAccepted;
            }
        }

        private void tabPage52_Click(object sender, EventArgs e) {

        }

        private void label600_Click(object sender, EventArgs e) {

        }

        //接口124：车场上传
        private void btn_ParkServer_DingZhi_JieKou124_Click(object sender, EventArgs e) {
            // All four saved settings must be non-empty; a single missing one stops the upload
            // before any request is built.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou124_accessId) ||
                String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou124_parkCode) ||
                String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou124_secret) ||
                String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou124_httpUrl)
                ) {
                MessageBox.Show("请先保存参数信息再进行车场上传");
                return;
            }
            // Every field except the sign goes into the map first, because the signature is
            // computed over these entries.
            Dictionary<string, Object> map = new Dictionary<string, Object>();
            map.Add("accessId", ParkConfig.ParkServer_DingZhi_JieKou124_accessId);
            // The value from DateUtil.GetTimeSpan is multiplied by 1000 before it is sent.
            long timestamp = DateUtil.GetTimeSpan(DateTime.Now) * 1000;
            string nonce = RandomUtil.GenerateRandomNumber(10);
            map.Add("timestamp", timestamp);
            map.Add("nonce", nonce);
            map.Add("version", "1.0");
            map.Add("signType", "SHA256");
            map.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou124_parkCode);
            //生成签名
            string sign = DingZhi_JieKou124_Sign.CreateSign(map, ParkConfig.ParkServer_DingZhi_JieKou124_secret);
            // The sign is added only after CreateSign, so it is not part of its own input.
            map.Add("sign", sign);
            string bodyLowerCaseUnderline = JsonConvert.SerializeObject(map);
            //打印数据
            string type = " [2.1.1. 停车场信息上传] ";
            // The path is appended directly to the saved base URL with no separator handling.
            string url = ParkConfig.ParkServer_DingZhi_JieKou124_httpUrl + "/access/v2/api/parkInfo";
            Log.Debug("发送平台数据：" + type + "|地址：" + url + "|数据：" + bodyLowerCaseUnderline);
            // PostByJson's reply is treated as plain text; a null or empty string falls to the
            // no-response message below.
            String s = PostByJson(url, bodyLowerCaseUnderline);
            //打印数据
            Log.Debug("收到平台数据：" + type + s);
            if (!String.IsNullOrEmpty(s)) {
                JObject o = null;
                try {
                    // A reply that parses to a JSON array fails the JObject cast, is caught here,
                    // and leaves o null.
                    o = (JObject)JsonConvert.DeserializeObject(s);
                } catch (Exception ex) {
                    Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + s);
                }
                // If parsing failed or the reply has no code key, no message box is shown and only
                // the debug log records the reply.
                if (o != null && o.ContainsKey("code")) {
                    String code = o.GetValue("code").ToString();
                    // The code is compared as text, so both a numeric 200 and the string "200"
                    // count as success.
                    if ("200".Equals(code)) {
                        MessageBox.Show("车场上传成功！");
                    } else {
                        // A reply without msg gives a null here, and the concatenation then shows
                        // the failure text with an empty reason.
                        string msg = o.GetValue("msg")?.ToString();
                        MessageBox.Show("车场上传失败！失败原因：" + msg);
                    }
                }
            } else {
                MessageBox.Show("接口无响应！");
            }
        }

        //接口120：魔方智诚车场上传
        private void linkLabel32_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            Form_UploadParkInfo_120 form = new Form_UploadParkInfo_120();
            form.ShowDialog();
            form.Dispose();
        }

        //接口129：盐城丰田物联网平台
        private void skinButton6_Click(object sender, EventArgs e) {
            // Four saved interface 129 settings must be non-empty before the upload dialog opens.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou129_appid) ||
                String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou129_parknumber) ||
                String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou129_key) ||
                String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou129_httpUrl)) {
                MessageBox.Show("请先保存参数信息再进行车场上传");
                return;
            }
            Form_UploadParkInfo_129 form = new Form_UploadParkInfo_129();
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Releases the designer-created components before the base form disposes its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
