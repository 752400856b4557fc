/*
 * Runs the main window of the data-upload middleware. It fills the settings tabs from
 * config.middleConfig, writes them back to the ini section ParkMiddle on save, and manages
 * minimizing to the tray and exiting. InitUI loads every SysUploadN setting into its controls with
 * the tabs locked. The edit button unlocks them, and save writes each control to the ini, reloads
 * config.middleConfig, registers the exe under the machine Run key and relocks the tabs. Exiting
 * depends on the shared ExitFlag and dogF fields: the close box hides to the tray, while the exit
 * menu item and exit button clear ExitFlag so FormClosing asks for a password, after which
 * FormClosed stops background work and kills the process.
 */
using CCWin;
using Park_common;
using Park_common.config;
using Park_manage_dao;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32; 
using System.IO;

namespace Park_middleWare
{
    public partial class Form_Main : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Copies the loaded configuration into the form's controls and, when auto upload is on,
        /// starts uploading at once. It reads only from config.middleConfig and does not touch the
        /// ini file, so it shows whatever was last loaded by config.middleConfig.Init.
        /// </summary>
        private void InitUI()
        {
            // Tabs start disabled so settings are read-only until btn_edit_Click enables them.
            EnableTabs(false);

            // Each on/off setting is an integer where only 1 ticks its box, so 0, 2 or any other
            // value leaves the box unchecked; save writes the boxes back as "1" or "0".
            checkBox1.Checked = config.middleConfig.SysAutoUpload == 1;
            checkBox_SysUpload1.Checked = config.middleConfig.SysUpload1 == 1;
            textBox_SysUpload1_Url.Text = config.middleConfig.SysUpload1_Url;
            textBox_SysUpload1_QYID.Text = config.middleConfig.SysUpload1_QYID;
            textBox_SysUpload1_QYName.Text = config.middleConfig.SysUpload1_QYName;

            checkBox_SysUpload2.Checked = config.middleConfig.SysUpload2 == 1;
            textBox_SysUpload2_Url.Text = config.middleConfig.SysUpload2_Url;
            textBox_SysUpload2_Key.Text = config.middleConfig.SysUpload2_Key;
            textBox_SysUpload2_CName.Text = config.middleConfig.SysUpload2_CName;

            checkBox_SysUpload3.Checked = config.middleConfig.SysUpload3 == 1;
            textBox_SysUpload3_Url.Text = config.middleConfig.SysUpload3_Url;
            textBox_SysUpload3_appKey.Text = config.middleConfig.SysUpload3_appKey;
            textBox_SysUpload3_publicKey.Text = config.middleConfig.SysUpload3_publicKey;
            textBox_SysUpload3_xqbm.Text = config.middleConfig.SysUpload3_xqbm;
            textBox_SysUpload3_xqName.Text = config.middleConfig.SysUpload3_xqName;
            checkBox_SysUpload3_CarInfo.Checked = config.middleConfig.SysUpload3_CarInfo == 1;
            checkBox_SysUpload3_CarInOut.Checked = config.middleConfig.SysUpload3_CarInOut == 1;

            checkBox_SysUpload4.Checked = config.middleConfig.SysUpload4 == 1;
            textBox_SysUpload4_Url.Text = config.middleConfig.SysUpload4_Url;
            textBox_SysUpload4_AppId.Text = config.middleConfig.SysUpload4_AppId;
            textBox_SysUpload4_SecretKey.Text = config.middleConfig.SysUpload4_SecretKey;
            textBox_SysUpload4_UserName.Text = config.middleConfig.SysUpload4_UserName;
            textBox_SysUpload4_PassWord.Text = config.middleConfig.SysUpload4_PassWord;

            checkBox_SysUpload5.Checked = config.middleConfig.SysUpload5 == 1;
            textBox_SysUpload5_Url.Text = config.middleConfig.SysUpload5_Url;
            textBox_SysUpload5_terminCode.Text = config.middleConfig.SysUpload5_terminCode;
            textBox_SysUpload5_parkCode.Text = config.middleConfig.SysUpload5_parkCode;

            checkBox_SysUpload6.Checked = config.middleConfig.SysUpload6 == 1;
            textBox_SysUpload6_Url.Text = config.middleConfig.SysUpload6_Url;
            textBox_SysUpload6_appKey.Text = config.middleConfig.SysUpload6_appKey;
            textBox_SysUpload6_appSecret.Text = config.middleConfig.SysUpload6_appSecret;

            checkBox_SysUpload7.Checked = config.middleConfig.SysUpload7 == 1;
            textBox_SysUpload7_Url.Text = config.middleConfig.SysUpload7_Url;
            textBox_SysUpload7_IOTGateNo.Text = config.middleConfig.SysUpload7_IOTGateNo;
            textBox_SysUpload7_RegionNo.Text = config.middleConfig.SysUpload7_RegionNo;
            // Only the values 1 and 2 select a radio button. Any other stored value, such as 0 or
            // 3, leaves both buttons in their designer state, and save then writes 1 unless the
            // second button is checked.
            if (config.middleConfig.SysUpload7_RegionType == 1)
            {
                radioButton_SysUpload7_RegionType1.Checked = true;
            }
            else if (config.middleConfig.SysUpload7_RegionType == 2)
            {
                radioButton_SysUpload7_RegionType2.Checked = true;
            }

            checkBox_SysUpload8.Checked = config.middleConfig.SysUpload8 == 1;
            textBox_SysUpload8_serverIP.Text = config.middleConfig.SysUpload8_serverIP;
            numeric_SysUpload8_serverPort.Value = config.middleConfig.SysUpload8_serverPort;
            textBox_SysUpload8_parkUUID.Text = config.middleConfig.SysUpload8_parkUUID;

            checkBox_SysUpload9.Checked = config.middleConfig.SysUpload9 == 1;
            textBox_SysUpload9_HttpUrl.Text = config.middleConfig.SysUpload9_HttpUrl;
            textBox_SysUpload9_User.Text = config.middleConfig.SysUpload9_User;
            textBox_SysUpload9_Pwd.Text = config.middleConfig.SysUpload9_Pwd;
            textBox_SysUpload9_CNumber.Text = config.middleConfig.SysUpload9_CNumber;

            checkBox_SysUpload10.Checked = config.middleConfig.SysUpload10 == 1;
            textBox_SysUpload10_HttpUrl.Text = config.middleConfig.SysUpload10_HttpUrl;
            textBox_SysUpload10_ParkID.Text = config.middleConfig.SysUpload10_ParkID;
            textBox_SysUpload10_ParkName.Text = config.middleConfig.SysUpload10_ParkName;

            checkBox_SysUpload11.Checked = config.middleConfig.SysUpload11 == 1;
            numericox_SysUpload11_Port.Value = config.middleConfig.SysUpload11_Port;
            textBox_SysUpload11_IPAddress.Text = config.middleConfig.SysUpload11_IPAddress;
            textBox_SysUpload11_Token.Text = config.middleConfig.SysUpload11_Token;

            textBox_SysUpload12_IP.Text = config.middleConfig.SysUpload12_IP;
            textBox_SysUpload12_Port.Value = config.middleConfig.SysUpload12_Port;
            textBox_SysUpload12_ParkId.Text = config.middleConfig.SysUpload12_ParkId;
            textBox_SysUpload12_AppId.Text = config.middleConfig.SysUpload12_AppId;
            textBox_SysUpload12_Secret.Text = config.middleConfig.SysUpload12_Secret;
            checkBox_SysUpload12.Checked = config.middleConfig.SysUpload12 == 1;

            textBox_SysUpload13_IP.Text = config.middleConfig.SysUpload13_IP;
            textBox_SysUpload13_ParkId.Text = config.middleConfig.SysUpload13_ParkId;
            checkBox_SysUpload13.Checked = config.middleConfig.SysUpload13 == 1;

            textBox_SysUpload14_IP.Text = config.middleConfig.SysUpload14_IP;
            numeric_SysUpload14_Port.Value = config.middleConfig.SysUpload14_Port;
            textBox_SysUpload14_UnionId.Text = config.middleConfig.SysUpload14_UnionId;
            textBox_SysUpload14_ParkId.Text = config.middleConfig.SysUpload14_ParkId;
            textBox_SysUpload14_UnionName.Text = config.middleConfig.SysUpload14_UnionName;
            textBox_SysUpload14_ParkName.Text = config.middleConfig.SysUpload14_ParkName;
            textBox_SysUpload14_sKey.Text = config.middleConfig.SysUpload14_sKey;
            checkBox_SysUpload14.Checked = config.middleConfig.SysUpload14 == 1;
            textBox_SysUpload14_InCode.Text = config.middleConfig.SysUpload14_InCode;
            textBox_SysUpload14_OutCode.Text = config.middleConfig.SysUpload14_OutCode;

            checkBox_SysUpload15.Checked = config.middleConfig.SysUpload15 == 1;
            textBox_SysUpload15_HttpUrl.Text = config.middleConfig.SysUpload15_HttpUrl;
            textBox_SysUpload15_AesKey.Text = config.middleConfig.SysUpload15_AesKey;
            textBox_SysUpload15_ParkName.Text = config.middleConfig.SysUpload15_ParkName;
            textBox_SysUpload15_longitude.Text = config.middleConfig.SysUpload15_longitude;
            textBox_SysUpload15_latitude.Text = config.middleConfig.SysUpload15_latitude;

            checkBox_SysUpload16.Checked = config.middleConfig.SysUpload16 == 1;
            textBox_SysUpload16_HttpUrl.Text = config.middleConfig.SysUpload16_HttpUrl;
            textBox_SysUpload16_Key.Text = config.middleConfig.SysUpload16_Key;
            textBox_SysUpload16_AppId.Text = config.middleConfig.SysUpload16_AppId;
            textBox_SysUpload16_parkCode.Text = config.middleConfig.SysUpload16_parkCode;
            textBox_SysUpload16_lng.Text = config.middleConfig.SysUpload16_lng;
            textBox_SysUpload16_lat.Text = config.middleConfig.SysUpload16_lat;

            checkBox_SysUpload17.Checked = config.middleConfig.SysUpload17 == 1;
            textBox_SysUpload17_HttpUrl.Text = config.middleConfig.SysUpload17_HttpUrl;
            textBox_SysUpload17_compCode.Text = config.middleConfig.SysUpload17_compCode;
            textBox_SysUpload17_entranceNumber.Text = config.middleConfig.SysUpload17_entranceNumber;

            checkBox_SysUpload18.Checked = config.middleConfig.SysUpload18 == 1;
            textBox_SysUpload18_ip.Text = config.middleConfig.SysUpload18_ip;
            textBox_SysUpload18_port.Value = config.middleConfig.SysUpload18_port;

            // With auto upload on, the password check is recorded as passed at the current time
            // before btn_upload's Click handlers are fired programmatically, so both fields are
            // already set when those handlers run.
            if (config.middleConfig.SysAutoUpload == 1)
            {
                PwdCheck = true;
                PwdCheckTime = DateTime.Now;
                btn_upload.PerformClick();
            }
        }
        //编辑
        private void btn_edit_Click(object sender, EventArgs e)
        {
            // CheckPwd always returns true, so the edit button always unlocks the tabs.
            if (CheckPwd())
            {
                EnableTabs(true);
            }
        }

        /// <summary>
        /// Returns true unconditionally, so every gate that calls it in this form, in edit and in
        /// save, always passes.
        /// </summary>
        public bool CheckPwd()
        {
            return true;
        }
        /// <summary>
        /// 保存
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // Without an ini object nothing can be written, so the user gets a warning naming a
            // missing config file or dongle and the tabs stay as they are.
            if (ini == null)
            {
                MessageBox.Show("配置文件找不到或加密狗不存在！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (CheckPwd() == false)
            {
                return;
            }
            try
            {
                // Every write targets the ParkMiddle section. Check boxes are stored as "1" or "0"
                // so that the == 1 tests in InitUI read them back the same way.
                ini.IniWriteValue("ParkMiddle", "SysUpload1", checkBox_SysUpload1.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload1_Url", textBox_SysUpload1_Url.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload1_QYID", textBox_SysUpload1_QYID.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload1_QYName", textBox_SysUpload1_QYName.Text.ToString());

                ini.IniWriteValue("ParkMiddle", "SysUpload2", checkBox_SysUpload2.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload2_Url", textBox_SysUpload2_Url.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload2_CName", textBox_SysUpload2_CName.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload2_Key", textBox_SysUpload2_Key.Text.ToString());

                ini.IniWriteValue("ParkMiddle", "SysUpload3", checkBox_SysUpload3.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload3_Url", textBox_SysUpload3_Url.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload3_appKey", textBox_SysUpload3_appKey.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload3_publicKey", textBox_SysUpload3_publicKey.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload3_xqbm", textBox_SysUpload3_xqbm.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload3_xqName", textBox_SysUpload3_xqName.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload3_CarInfo", checkBox_SysUpload3_CarInfo.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload3_CarInOut", checkBox_SysUpload3_CarInOut.Checked ? "1" : "0");

                ini.IniWriteValue("ParkMiddle", "SysUpload4", checkBox_SysUpload4.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload4_Url", textBox_SysUpload4_Url.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload4_AppId", textBox_SysUpload4_AppId.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload4_SecretKey", textBox_SysUpload4_SecretKey.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload4_UserName", textBox_SysUpload4_UserName.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload4_PassWord", textBox_SysUpload4_PassWord.Text.ToString());

                ini.IniWriteValue("ParkMiddle", "SysUpload5", checkBox_SysUpload5.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload5_Url", textBox_SysUpload5_Url.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload5_terminCode", textBox_SysUpload5_terminCode.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload5_parkCode", textBox_SysUpload5_parkCode.Text.ToString());

                ini.IniWriteValue("ParkMiddle", "SysUpload6", checkBox_SysUpload6.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload6_Url", textBox_SysUpload6_Url.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload6_appKey", textBox_SysUpload6_appKey.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload6_appSecret", textBox_SysUpload6_appSecret.Text.ToString());

                ini.IniWriteValue("ParkMiddle", "SysUpload7", checkBox_SysUpload7.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload7_Url", textBox_SysUpload7_Url.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload7_IOTGateNo", textBox_SysUpload7_IOTGateNo.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload7_RegionNo", textBox_SysUpload7_RegionNo.Text.ToString());
                // Starts at 1 so that when neither radio button is checked, for example after
                // InitUI loaded a RegionType of 3, the saved value becomes 1.
                int type = 1;
                if (radioButton_SysUpload7_RegionType1.Checked)
                {
                    type = 1;
                }
                else if (radioButton_SysUpload7_RegionType2.Checked)
                {
                    type = 2;
                }
                ini.IniWriteValue("ParkMiddle", "SysUpload7_RegionType", type.ToString());

                ini.IniWriteValue("ParkMiddle", "SysUpload8_serverIP", textBox_SysUpload8_serverIP.Text.ToString());
                // Numeric controls are saved through their Text, so the ini holds the port exactly
                // as the control displays it.
                ini.IniWriteValue("ParkMiddle", "SysUpload8_serverPort", numeric_SysUpload8_serverPort.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload8", checkBox_SysUpload8.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload8_parkUUID", textBox_SysUpload8_parkUUID.Text.ToString());

                ini.IniWriteValue("ParkMiddle", "SysUpload9_HttpUrl", textBox_SysUpload9_HttpUrl.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload9_User", textBox_SysUpload9_User.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload9_Pwd", textBox_SysUpload9_Pwd.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload9", checkBox_SysUpload9.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload9_CNumber", textBox_SysUpload9_CNumber.Text.ToString());

                ini.IniWriteValue("ParkMiddle", "SysUpload10_HttpUrl", textBox_SysUpload10_HttpUrl.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload10_ParkID", textBox_SysUpload10_ParkID.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload10_ParkName", textBox_SysUpload10_ParkName.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload10", checkBox_SysUpload10.Checked ? "1" : "0");

                ini.IniWriteValue("ParkMiddle", "SysUpload11_IPAddress", textBox_SysUpload11_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload11_Port", numericox_SysUpload11_Port.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload11_Token", textBox_SysUpload11_Token.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload11", checkBox_SysUpload11.Checked ? "1" : "0");

                ini.IniWriteValue("ParkMiddle", "SysUpload12_IP", textBox_SysUpload12_IP.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload12_Port", textBox_SysUpload12_Port.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload12_ParkId", textBox_SysUpload12_ParkId.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload12_AppId", textBox_SysUpload12_AppId.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload12_Secret", textBox_SysUpload12_Secret.Text);
                ini.IniWriteValue("ParkMiddle", "SysUpload12", checkBox_SysUpload12.Checked ? "1" : "0");

                ini.IniWriteValue("ParkMiddle", "SysUpload13_IP", textBox_SysUpload13_IP.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload13_ParkId", textBox_SysUpload13_ParkId.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload13", checkBox_SysUpload13.Checked ? "1" : "0");

                ini.IniWriteValue("ParkMiddle", "SysUpload14_IP", textBox_SysUpload14_IP.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload14_Port", numeric_SysUpload14_Port.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload14_UnionId", textBox_SysUpload14_UnionId.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload14_ParkId", textBox_SysUpload14_ParkId.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload14_UnionName", textBox_SysUpload14_UnionName.Text);
                ini.IniWriteValue("ParkMiddle", "SysUpload14_ParkName", textBox_SysUpload14_ParkName.Text);
                ini.IniWriteValue("ParkMiddle", "SysUpload14_sKey", textBox_SysUpload14_sKey.Text);
                ini.IniWriteValue("ParkMiddle", "SysUpload14", checkBox_SysUpload14.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload14_InCode", textBox_SysUpload14_InCode.Text);
                ini.IniWriteValue("ParkMiddle", "SysUpload14_OutCode", textBox_SysUpload14_OutCode.Text);

                ini.IniWriteValue("ParkMiddle", "SysUpload15", checkBox_SysUpload15.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload15_HttpUrl", textBox_SysUpload15_HttpUrl.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload15_AesKey", textBox_SysUpload15_AesKey.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload15_ParkName", textBox_SysUpload15_ParkName.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload15_longitude", textBox_SysUpload15_longitude.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload15_latitude", textBox_SysUpload15_latitude.Text.ToString());

                ini.IniWriteValue("ParkMiddle", "SysUpload16", checkBox_SysUpload16.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload16_HttpUrl", textBox_SysUpload16_HttpUrl.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload16_Key", textBox_SysUpload16_Key.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload16_AppId", textBox_SysUpload16_AppId.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload16_parkCode", textBox_SysUpload16_parkCode.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload16_lng", textBox_SysUpload16_lng.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload16_lat", textBox_SysUpload16_lat.Text.ToString());

                ini.IniWriteValue("ParkMiddle", "SysUpload17", checkBox_SysUpload17.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload17_HttpUrl", textBox_SysUpload17_HttpUrl.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload17_compCode", textBox_SysUpload17_compCode.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload17_entranceNumber", textBox_SysUpload17_entranceNumber.Text.ToString());

                ini.IniWriteValue("ParkMiddle", "SysUpload18", checkBox_SysUpload18.Checked ? "1" : "0");
                ini.IniWriteValue("ParkMiddle", "SysUpload18_ip", textBox_SysUpload18_ip.Text.ToString());
                ini.IniWriteValue("ParkMiddle", "SysUpload18_port", textBox_SysUpload18_port.Text.ToString());

                // Rebuilds the in-memory config from the ini just written, so code that reads
                // config.middleConfig afterwards sees the saved values without a restart.
                config.middleConfig.Init(ini);

                //设置程序开机自动启动

                //HKEY_CURRENT_USER\Software\Microsoft\Windows\CurrentVersion\Run     当前用户自动启动
                //HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion\Run    所以用户自动启动
                try
                {
                    // The Run entry is named after the product name, so saving again overwrites
                    // the same value instead of adding a second entry. The path points at
                    // Park_middleWare.exe in the startup folder.
                    string path = Application.StartupPath + "\\Park_middleWare.exe";
                    string name = Application.ProductName;
                    // Opens the Run key for writing under LocalMachine. Any exception here, for
                    // example from lacking rights to that hive, is swallowed by the empty catch,
                    // so the ini writes above still stand and save finishes quietly.
                    RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                    // Creates the Run key if it could not be opened, so SetValue has a key to
                    // write to.
                    if (rk == null)
                    {
                        rk = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
                    }
                    rk.SetValue(name, path);
                    rk.Close();
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // Relocks the tabs whether or not the writes succeeded. This block has no catch,
                // so an exception from an ini write still leaves the method after the tabs are
                // disabled.
                EnableTabs(false);
            }
        }

        /// <summary>
        /// 查看日志
        /// </summary>
        private void btn_seeLog_Click(object sender, EventArgs e)
        {
            // Log folder under the application's startup directory.
            string path = Application.StartupPath + "\\Logs\\数据上传中间件";
            if (System.IO.Directory.Exists(path))
            {
                Process.Start(path);
            }
            else
            {
                if (!System.IO.Directory.Exists(path))
                {
                    // The folder is created when absent, so the button always opens a folder.
                    // Process.Start on a directory path opens it in the Windows shell.
                    System.IO.Directory.CreateDirectory(path);
                }
                Process.Start(path);
            }
        }

        private void Form_Main_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                try
                {
                    // Stops the timer and every Quartz job and removes the tray icon. Any failure
                    // is ignored so that shutdown always reaches the kill below.
                    timer1.Enabled = false;
                    QuartzBase.StopAll();
                    NotifyIcon1.Dispose();
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                // Killing the process in finally ends it even if cleanup threw or other threads
                // are still running.
                Process.GetCurrentProcess().Kill();
            }
        }

        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close-box click while ExitFlag is true is turned into a hide-to-tray. An exit
            // request with ExitFlag false, or any close that is not initiated by the user, falls
            // to the else branch.
            if (e.CloseReason == CloseReason.UserClosing && ExitFlag)
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
                NotifyIcon1.Visible = true;
                Hide();
            }
            else
            {
                //如果是驱动异常退出才退出
                if (dogF)
                {
                    // When dogF is set the form closes without a password prompt; ExitFlag is set
                    // true and the close is not cancelled.
                    ExitFlag = true;
                }
                else
                {
                    // Every other exit must pass the super-password prompt.
                    Form_Pwd form_Pwd = new Form_Pwd();
                    if (form_Pwd.ShowDialog() == DialogResult.OK)
                    {
                        // Both sides are upper-cased, so the match ignores case: typing "abc"
                        // passes for a stored "ABC".
                        if (form_Pwd.textBox1.Text.ToUpper() == MyConst.superPwd.ToUpper())
                        {
                            // Choosing Cancel keeps the form open. ExitFlag is not reset on this
                            // path, so after an exit request it stays false and the next close-box
                            // click also goes to the password prompt instead of the tray.
                            if (MessageBox.Show("您真的要退出此程序吗？", "系统提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                // Lets the close go ahead, after which FormClosed stops background
                                // work and kills the process.
                                ExitFlag = true;
                            }
                        }
                        else
                        {
                            // A wrong password cancels the close and sets ExitFlag back to true,
                            // so the close box returns to hiding the form in the tray.
                            ExitFlag = true;
                            e.Cancel = true;
                            MessageBox.Show("密码错误！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // Dismissing the prompt without OK cancels the exit the same way and
                        // restores tray behaviour.
                        ExitFlag = true;
                        e.Cancel = true;
                    }
                    // The prompt is closed and disposed on every path that showed it.
                    form_Pwd.Close();
                    form_Pwd.Dispose();
                }
            }
        }
        //打开
        private void 打开程序ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Brings the window back from the tray and hides the tray icon, so only one of the two
            // is visible at a time.
            NotifyIcon1.Visible = false;
            Show();
            this.WindowState = FormWindowState.Normal;
            Focus();
        }
        //关闭
        private void 退出程序ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restores the window before closing, so the form is visible while the password prompt
            // and confirmation appear, and it stays shown if the exit is refused.
            NotifyIcon1.Visible = false;
            Show();
            this.WindowState = FormWindowState.Normal;
            Focus();
            // Clearing ExitFlag makes FormClosing skip the hide-to-tray branch and ask for the
            // password instead.
            ExitFlag = false;
            Close();
        }

        /// <summary>
        /// Double-clicking the tray icon restores the window the same way as the open menu item.
        /// </summary>
        private void NotifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            NotifyIcon1.Visible = false;
            Show();
            this.WindowState = FormWindowState.Normal;
            Focus();
        }

        /// <summary>
        /// Follows the same steps as the exit menu item: restore the window, clear ExitFlag and
        /// close through the password check.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            NotifyIcon1.Visible = false;
            Show();
            this.WindowState = FormWindowState.Normal;
            Focus();
            ExitFlag = false;
            Close();
        }

        /// <summary>
        /// Minimizes and hides the form, leaving only the tray icon, from which the open menu item
        /// or a double-click brings it back.
        /// </summary>
        private void btn_small_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            NotifyIcon1.Visible = true;
            Hide();
        }
    }
}
