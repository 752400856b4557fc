/*
 * Saves the network-payment settings form into Config.ini under the ParkConfig section, and in
 * some cases resets upload flags in the parking database. The save is one click handler that runs
 * in a fixed order. It checks the two cloud IP boxes, works out the payment-mode and
 * cloud-provider codes, and adjusts the database upload flags. It then writes every provider's
 * fields, computes the server type, and writes one of the two JaldeVia field sets plus the OSS and
 * ETC keys. Finally it hands the same ini object to ParkConfig.Init, reloads the form through
 * InitUI and offers to close the window.
 */
using DevExpress.XtraEditors;
using Park_common.config;
using Park_common.entity.otherPay;
using Park_common.unit;
using System;
using System.Windows.Forms;
using System.ServiceModel;

namespace Park_manage.park.netPay
{
    public partial class Form_NetPay : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Runs the whole save on the UI thread. Every value is read from the form's controls as it
        /// stands when the click happens.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // The file path is built from the application's startup directory, so it always
            // targets the Config.ini that sits next to the executable.
            IniFiles ini = new IniFiles(Application.StartupPath + "\\Config.ini");
            // When the file does not exist, nothing is written to the file or the database and
            // only the warning in the else branch is shown.
            if (ini != null && ini.ExistINIFile())
            {
                // The JaldeVia addresses are checked before anything is written.
                if (checkBox_JaldeVia_IsOpen2.Checked && !"203.0.113.20".Equals(textBox_JaldeVia_IP2.Text.ToString()))
                {
                    // The second JaldeVia address box accepts only one fixed server address.
                    // Returning here leaves the file and the database untouched.
                    MessageBox.Show("这里只能填微泊云服务器IP！您所填的IP有误");
                    return;
                }
                // This is the mirror rule: with the second box unchecked, the first address box
                // must not hold that fixed address.
                if (!checkBox_JaldeVia_IsOpen2.Checked && "203.0.113.20".Equals(textBox_JaldeVia_IP.Text.ToString()))
                {
                    MessageBox.Show("您填写的是微泊云服务器IP！您所填的IP有误");
                    return;
                }
                // prepayFreeTime is stored exactly as typed. No numeric check is made here.
                ini.IniWriteValue("ParkConfig", "prepayFreeTime", prepayFreeTime.Text.ToString());
                // checkBox1 gates the payment-mode code. Checked gives 0, 1 or 2 from the radio
                // buttons, and unchecked always gives 99.
                if (checkBox1.Checked)
                {
                    // If neither radioButton1 nor radioButton2 is selected, the final else writes
                    // "2". A third option therefore needs no test of its own.
                    if (radioButton1.Checked)
                    {
                        ini.IniWriteValue("ParkConfig", "ParkNetPay_Type", "0");
                    }
                    else if (radioButton2.Checked)
                    {
                        ini.IniWriteValue("ParkConfig", "ParkNetPay_Type", "1");
                    }
                    else
                    {
                        ini.IniWriteValue("ParkConfig", "ParkNetPay_Type", "2");
                    }
                }
                else
                {
                    // Code 99 is written only when checkBox1 is off, so readers of ParkNetPay_Type
                    // can tell that state apart from codes 0 to 2.
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_Type", "99");
                }

                // ParkYunPayType stays 0 when none of the nine provider boxes is checked.
                int ParkYunPayType = 0;
                // The chain is a priority order, and only the first checked box counts. For
                // example, with PPYun and BLYun both checked the code is 2, and the BLYun box has
                // no effect on this key.
                if (checkBox_IsOpen.Checked)
                {
                    ParkYunPayType = 1;
                }
                else if (checkBox_PPYun_IsOpen.Checked)
                {
                    ParkYunPayType = 2;
                }
                else if (checkBox_BLYun_IsOpen.Checked)
                {
                    ParkYunPayType = 3;
                }
                else if (checkBox_ZongYun_IsOpen.Checked)
                {
                    ParkYunPayType = 4;
                }
                else if (checkBox_prireLin_IsOpen.Checked)
                {
                    ParkYunPayType = 5;
                }
                else if (checkBox_TZHYun_IsOpen.Checked)
                {
                    ParkYunPayType = 6;
                }
                else if (checkBox_JTCYun_IsOpen.Checked)
                {
                    ParkYunPayType = 7;
                }
                else if (checkBox_BSYun_IsOpen.Checked)
                {
                    ParkYunPayType = 8;
                }
                else if (checkBox_rrybYun_IsOpen.Checked)
                {
                    ParkYunPayType = 9;
                }
                // This test is not tied to checkBox1. A selected radioButton2 forces the cloud
                // code to 0 even when checkBox1 is off and 99 was written above.
                if (radioButton2.Checked)
                {
                    ParkYunPayType = 0;
                    // Clearing these boxes changes what the rest of the save reads. The first
                    // JaldeVia box no longer triggers the database block below and
                    // ParkYunPayType_PAS becomes "0" unless the second box is checked. All six ETC
                    // open flags are then written as "0". The boxes on screen are unchecked as
                    // well.
                    checkBox_JaldeVia_IsOpen.Checked = false;
                    checkBox_ETC1_Open.Checked = false;
                    checkBox_ETC2_Open.Checked = false;
                    checkBox_ETC4_Open.Checked = false;
                    checkBox_ETC3_Open.Checked = false;
                    checkBox_ETC5_Open.Checked = false;
                    checkBox_ETC6_Open.Checked = false;
                }
                // This is written after the radioButton2 override, so the file always holds the
                // value after that override.
                ini.IniWriteValue("ParkConfig", "ParkYunPayType", ParkYunPayType.ToString());

                // This runs before any JaldeVia setting is written. The IP checks have already
                // passed at the top of the save.
                if (checkBox_JaldeVia_IsOpen.Checked|| checkBox_JaldeVia_IsOpen2.Checked)
                {
                    // The six updates in this group turn every upload flag that is 1 back to 0 in
                    // their tables. Sys_Park_Common is limited to rows with cType=1.
                    DBHelper.ExecuteNonQuery("update Sys_Park_Common  set upload_yun2=0 where cType=1 and upload_yun2=1");
                    DBHelper.ExecuteNonQuery("update Sys_Park_Control set upload_yun2=0 where upload_yun2=1");
                    // Sys_Park_AuthGroup uses the column upload_yun, not upload_yun2 like its
                    // neighbours.
                    DBHelper.ExecuteNonQuery("update Sys_Park_AuthGroup set upload_yun=0 where upload_yun=1");
                    DBHelper.ExecuteNonQuery("update Sys_Park_PlateStandard set upload_yun2=0 where upload_yun2=1");
                    DBHelper.ExecuteNonQuery("update Sys_Park_ChargeStandard set upload_yun2=0 where upload_yun2=1");
                    DBHelper.ExecuteNonQuery("update Sys_Park_BlackPlate set upload_yun2=0 where upload_yun2=1");
                    // Either of the two "old data" boxes, one per JaldeVia variant, turns on the
                    // bulk marking below. Both boxes work the same way here.
                    if (checkBox_upOldData.Checked || checkBox_upOldData2.Checked)
                    {
                        // Each update in this group sets the flag to 1 on every record whose flag
                        // is NULL or 0. A later save with the box still ticked finds no such rows
                        // left unless new ones have arrived.
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_FreeDetails set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_PayDetails set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_PlateOperationRecords set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_PlateCharge set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        // Sys_Park_OutPayRecords is marked through upload_yun. All the other
                        // record tables here use upload_yun2.
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutPayRecords set upload_yun=1 WHERE upload_yun is NULL or upload_yun=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_BrakeOpLog set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecord_OpLog set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                    }
                }

                // Flags are stored as "1"/"0" strings throughout. Reading code has to compare
                // text, not parse booleans.
                ini.IniWriteValue("ParkConfig", "P_AutoGetQrCode", checkBox_P_AutoGetQrCode.Checked ? "1" : "0");
                //平安付
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ServerIP", ParkNetPay_ServerIP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ServerPort", ParkNetPay_ServerPort.Text.ToString());
                //科云
                ini.IniWriteValue("ParkConfig", "ParkNetPay_DravaLor_IPAddress", DravaLor_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_DravaLor_Port", DravaLor_Port.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_DravaLor_ParkID", DravaLor_ParkID.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_DravaLor_SecretKey", DravaLor_SecretKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_DravaLor_ImgUrl", DravaLor_ImgUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_DravaLor_ImgUrlChecked", checkBox_DravaLorImg.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_DravaLor_ImgUrlKey", ImgUrlKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_DravaLor_ImgUrlToken", ImgUrlToken.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_DravaLor_IsOpenQrCode", checkBox_IsOpenQrCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_DravaLor_IsOpenBarCode", checkBox_IsOpenBarCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_DravaLor_IsOpenAutoPay", checkBox_IsOpenAutoPay.Checked ? "1" : "0");
                //拍拍
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_IPAddress", textBox_PPYun_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_Port", textBox_PPYun_Port.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_ParkID", textBox_PPYun_ParkID.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_AppSecret", textBox_PPYun_AppSecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_ImgUrlChecked", checkBox_PPYunImg.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_IsOpenQrCode", checkBox_PPYun_IsOpenQrCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_IsOpenDongQrCode", checkBox_PPYun_IsOpenDongQrCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_IsOpenBarCode", checkBox_PPYun_IsOpenBarCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_IsOpenAutoPay", checkBox_PPYun_IsOpenAutoPay.Checked ? "1" : "0");
                // The VIP auto-pay key is always written as "0", and no control on this form feeds
                // it.
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_IsOpenVIPAutoPay", "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_QrCodeSecret", textBox_PPYun_QrCodeSecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_QrCodeUrl", textBox_PPYun_QrCodeUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_PPYun_IsOpenMonthCar", checkBox_PPYun_IsOpenMonthCar.Checked ? "1" : "0");
                //bolink
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_cloud_addr", textBox_BLYun_cloud_addr.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_cport", textBox_BLYun_cport.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_bolink_addr", textBox_BLYun_bolink_addr.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_bport", textBox_BLYun_bport.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_UnionID", textBox_BLYun_UnionID.Text.ToString());
                // The BLYun union secret goes through SoftKey.StrEnc with a fixed key string
                // before it is stored. The park secret two lines below is stored as typed.
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_UnionSecret", EncryDogUtil.SoftKey.StrEnc(textBox_BLYun_UnionSecret.Text,"SOFTKEY_ENCRYPTION_KEY_PLACEHOLDER"));
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_ParkID", textBox_BLYun_ParkID.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_ParkSecret", textBox_BLYun_ParkSecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_IsOpenQrCode", checkBox_BLYun_IsOpenQrCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_IsOpenDongQrCode", checkBox_BLYun_IsOpenDongQrCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_IsOpenBarCode", checkBox_BLYun_IsOpenBarCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_IsOpenAutoPay", checkBox_BLYun_IsOpenAutoPay.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_ImgUrlChecked", checkBox_BLYunImg.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_IsOpenMonthCar", checkBox_BLYun_IsOpenMonthCar.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_IsOpenETC", checkBox_BLYun_IsOpenETC.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_YuMing2", checkBox_BLYun_YuMing2.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BLYun_SyncFalse", checkBox_BLYun_SyncFalse.Checked ? "1" : "0");
                //总云智慧
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ZongYun_isv_id", textBox_ZongYun_isv_id.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ZongYun_parkID", textBox_ZongYun_parkID.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ZongYun_isv_key", textBox_ZongYun_isv_key.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ZongYun_IsOpenQrCode", checkBox_ZongYun_IsOpenQrCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ZongYun_IsOpenBarCode", checkBox_ZongYun_IsOpenBarCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ZongYun_IsOpenAutoPay", checkBox_ZongYun_IsOpenAutoPay.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ZongYun_ImgUrlChecked", checkBox_ZongYunImg.Checked ? "1" : "0");
                //youbo
                ini.IniWriteValue("ParkConfig", "ParkNetPay_prireLin_IP", textBox_prireLin_IP.Text.ToString());
                // The key name ends in _Port but its value comes from the textBox_prireLin_cport
                // control.
                ini.IniWriteValue("ParkConfig", "ParkNetPay_prireLin_Port", textBox_prireLin_cport.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_prireLin_AppID", textBox_prireLin_APPID.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_prireLin_userName", textBox_prireLin_userName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_prireLin_password", textBox_prireLin_password.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_prireLin_parkNumber", textBox_prireLin_parkNumber.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_prireLin_IsOpenQrCode", checkBox_prireLin_IsOpenQrCode.Checked ? "1" : "0");
                //同正惠
                ini.IniWriteValue("ParkConfig", "ParkNetPay_TZHYun_IPAddress", TZHYun_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_TZHYun_ParkNumber", TZHYun_ParkNumber.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_TZHYun_Port", TZHYun_Port.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_TZHYun_SecretKey", TZHYun_SecretKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_TZHYun_IsOpenQrCode", checkBox_TZHYun_IsOpenQrCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_TZHYun_IsOpenBarCode", checkBox_TZHYun_IsOpenBarCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_TZHYun_IsOpenAutoPay", checkBox_TZHYun_IsOpenAutoPay.Checked ? "1" : "0");
                //嘉通畅
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_IPAddress", JTCYun_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_Port", JTCYun_Port.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_UserName", JTCYun_UserName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_Pwd", JTCYun_Pwd.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_UnionId", JTCYun_UnionId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_ParkId", JTCYun_ParkId.Text.ToString());
                // The JTCYun Secret is encoded with the same StrEnc call and key as the BLYun
                // union secret. LoginSecret next to it is stored as typed.
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_Secret", EncryDogUtil.SoftKey.StrEnc(JTCYun_Secret.Text, "SOFTKEY_ENCRYPTION_KEY_PLACEHOLDER"));
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_LoginSecret", JTCYun_LoginSecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_IsOpenQrCode", checkBox_JTCYun_IsOpenQrCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_IsOpenDongQrCode", checkBox_JTCYun_IsOpenDongQrCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_IsOpenBarCode", checkBox_JTCYun_IsOpenBarCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_IsOpenAutoPay", checkBox_JTCYun_IsOpenAutoPay.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_IsOpenMonthCar", checkBox_JTCYun_IsOpenMonthCar.Checked ? "1" : "0");
                //北山
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_IPAddress", BSYun_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_Port", BSYun_Port.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_UserName", BSYun_UserName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_Pwd", BSYun_Pwd.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_Secret", BSYun_Secret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_ParkId", BSYun_ParkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_AppId", BSYun_AppId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_Topic", BSYun_Topic.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_HttpUrl", BSYun_HttpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_IsOpenQrCode", checkBox_BSYun_IsOpenQrCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_IsOpenBarCode", checkBox_BSYun_IsOpenBarCode.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_IsOpenAutoPay", checkBox_BSYun_IsOpenAutoPay.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_BSYun_IsOpenDongQrCode", checkBox_BSYun_IsOpenDongQrCode.Checked ? "1" : "0");
                //人人约泊
                ini.IniWriteValue("ParkConfig", "ParkNetPay_rrybYun_IP", textBox_rrybYun_IP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_rrybYun_Port", textBox_rrybYun_port.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_rrybYun_userName", textBox_rrybYun_userName.Text.ToString());
                // The stored key is _password, while its control is textBox_rrybYun_pwd.
                ini.IniWriteValue("ParkConfig", "ParkNetPay_rrybYun_password", textBox_rrybYun_pwd.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_rrybYun_parkId", textBox_rrybYun_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_rrybYun_parkName", textBox_rrybYun_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_rrybYun_serverOnlineUrl", textBox_rrybYun_serverOnlineUrl.Text.ToString());

                // The server type is found in three passes, each able to overwrite the one before:
                // an address match, then the combo box, then the second JaldeVia box.
                int yunServerType = 0;
                // The match is an exact, case-sensitive string comparison on the first address
                // box. Surrounding spaces or a trailing slash give no match and leave the value at
                // 0.
                if("cloud-server.example".Equals(textBox_JaldeVia_IP.Text)|| "203.0.113.10".Equals(textBox_JaldeVia_IP.Text)){
                    yunServerType = 1;
                }
                // Index 0 gives 0, index 1 gives 1 and index 2 gives 3. Any other index, including
                // -1 when nothing is selected, keeps the value from the address match. For
                // example, an address match with no selection gives 1.
                switch (comboBoxServerType.SelectedIndex)
                {
                    case 0:
                        yunServerType = 0;
                        break;
                    case 1:
                        yunServerType = 1;
                        break;
                    case 2:
                        yunServerType = 3;
                        break;
                    default:
                        break;
                }
                // A checked second JaldeVia box always wins and gives 2, whatever the combo box or
                // address says. Code 2 is reachable only this way.
                if (checkBox_JaldeVia_IsOpen2.Checked)
                {
                    yunServerType = 2;
                }
                // The static field is updated here as well as in the file. The IP checks have
                // already passed at this point.
                JaldeViaInfo.yunServerType = yunServerType;
                // The same number goes to the file and to the static field. Code that reads
                // JaldeViaInfo.yunServerType sees the new value at once, before ParkConfig.Init
                // runs.
                ini.IniWriteValue("ParkConfig", "yunServerType", yunServerType.ToString());
                //微拍空中停车
                if (checkBox_JaldeVia_IsOpen2.Checked)
                {
                    // Inside this branch the condition is always true, so the value written is
                    // always "1".
                    ini.IniWriteValue("ParkConfig", "ParkYunPayType_PAS", checkBox_JaldeVia_IsOpen2.Checked ? "1" : "0");
                    if (!"203.0.113.20".Equals(textBox_JaldeVia_IP2.Text.ToString()))
                    {
                        // The same check at the top of the save has already refused such an
                        // address before anything was written, so this return is not reached.
                        MessageBox.Show("这里只能填微泊云服务器IP！您所填的IP有误");
                        return;
                    }
                    // Both branches write the same JaldeVia key names, so the file holds settings
                    // for only one of the two clouds at a time.
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_IPAddress", textBox_JaldeVia_IP2.Text.ToString());
                    // The port comes from the numeric control's Text, so it is stored in that
                    // control's display format.
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_Port", numeric_JaldeVia_Port2.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_UserName", textBox_JaldeVia_UserName2.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_Pwd", textBox_JaldeVia_Password2.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_ParkId", textBox_JaldeVia_ParkId2.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_HttpUrl", textBox_JaldeVia_HttpUrl2.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_ImgUrlChecked", checkBox_JaldeViaImg2.Checked ? "1" : "0");
                    // The two PASUp keys are shared by both branches. The checked state of the
                    // second box decides which pair of checkboxes is stored.
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_PASUpOtherData", checkBox_PASUpOtherData2.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_PASUpMonthData", checkBox_PASUpMonthData2.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_IsOpenQrCode", checkBox_JaldeVia_IsOpenQrCode2.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_IsOpenBarCode", checkBox_JaldeVia_IsOpenBarCode2.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_IsOpenAutoPay", checkBox_JaldeVia_IsOpenAutoPay2.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_IsOpenDongQrCode", checkBox_JaldeVia_IsOpenDongQrCode2.Checked ? "1" : "0");
                }
                else
                {
                    // In this branch the PAS flag follows the first JaldeVia box. After the
                    // radioButton2 override above, that box is unchecked and "0" is written.
                    ini.IniWriteValue("ParkConfig", "ParkYunPayType_PAS", checkBox_JaldeVia_IsOpen.Checked ? "1" : "0");
                    if ("203.0.113.20".Equals(textBox_JaldeVia_IP.Text.ToString()))
                    {
                        MessageBox.Show("您填写的是微泊云服务器IP！您所填的IP有误");
                        return;
                    }
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_IPAddress", textBox_JaldeVia_IP.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_Port", numeric_JaldeVia_Port.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_UserName", textBox_JaldeVia_UserName.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_Pwd", textBox_JaldeVia_Password.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_ParkId", textBox_JaldeVia_ParkId.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_HttpUrl", textBox_JaldeVia_HttpUrl.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_ImgUrlChecked", checkBox_JaldeViaImg.Checked ? "1" : "0");
                    // Only this branch writes ImgUrlByThird. When the second box is checked, the
                    // key keeps whatever value it already had in the file.
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_ImgUrlByThird", checkBox_JaldeViaImgByThird.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_PASUpOtherData", checkBox_PASUpOtherData.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_PASUpMonthData", checkBox_PASUpMonthData.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_IsOpenQrCode", checkBox_JaldeVia_IsOpenQrCode.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_IsOpenBarCode", checkBox_JaldeVia_IsOpenBarCode.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_IsOpenAutoPay", checkBox_JaldeVia_IsOpenAutoPay.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_IsOpenDongQrCode", checkBox_JaldeVia_IsOpenDongQrCode.Checked ? "1" : "0");
                }
                // The gate-check keys and the OSS keys below are written outside both branches, on
                // every save.
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_checkOpenGate", checkBox_JaldeVia_checkOpenGate.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_HttpUrl_checkOpenGate", textBox_JaldeVia_HttpUrl_checkOpenGate.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_OssOpen", checkBox_JaldeVia_OssOpen.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_Oss_endpoint", textBox_JaldeVia_Oss_endpoint.Text.ToString().Replace("https://","").Replace("http://",""));
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_Oss_bucketName", textBox_JaldeVia_Oss_bucketName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_Oss_accessKeyId", textBox_JaldeVia_Oss_accessKeyId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_Oss_accessKeySecret", textBox_JaldeVia_Oss_accessKeySecret.Text.ToString());
                // isDecrypt is set to the constant "2" on every save, whatever the form shows.
                ini.IniWriteValue("ParkConfig", "isDecrypt", "2");

                // The ETC open flags read the checkboxes after the radioButton2 override, so that
                // mode stores "0" for all six. The other ETC fields are still saved.
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC1_Open", checkBox_ETC1_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC1_NXOpen", checkBox_ETC1_NXOpen.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC1_UpImage", checkBox_ETC1_UpImage.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC1_IPAddress", ETC1_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC1_ParkNumber", ETC1_ParkNumber.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC1_Key", ETC1_Key.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC1_integratorId", ETC1_integratorId.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC2_Open", checkBox_ETC2_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC2_HttpUrl", ETC2_HttpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC2_AppId", ETC2_AppId.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC3_Open", checkBox_ETC3_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC3_AppId", textBox_ETC3_AppId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC3_sub_merchant_no", textBox_ETC3_sub_merchant_no.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC3_HttpUrl", textBox_ETC3_HttpUrl.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC4_Open", checkBox_ETC4_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC4_AppId", textBox_ETC4_AppId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC4_PrivateKey", textBox_ETC4_PrivateKey.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC5_Open", checkBox_ETC5_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC5_httpUrl", textBox_ETC5_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC5_sub_merchant_no", textBox_ETC5_sub_merchant_no.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC5_appId", textBox_ETC5_appId.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC6_Open", checkBox_ETC6_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC6_httpUrl", textBox_ETC6_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC6_userName", textBox_ETC6_userName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC6_passWord", textBox_ETC6_passWord.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkNetPay_ETC6_appId", textBox_ETC6_appId.Text.ToString());

                // ParkConfig.Init runs only after every write, using the same ini object. It
                // therefore sees this save's values and none from earlier.
                ParkConfig.Init(ini);

                // InitUI runs before the close prompt, so the form shows the state as saved even
                // when the user chooses to stay.
                InitUI();
                if (MessageBox.Show("保存成功,是否退出此窗口？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Answering No leaves the window open with the saved state loaded, and
                    // clicking save again repeats the whole sequence, including the database
                    // updates.
                    this.Close();
                }
            }
            else
            {
                // The message gives the full path that was looked up, which helps when the program
                // is started from an unexpected directory.
                MessageBox.Show("配置文件未找到：" + Application.StartupPath + "\\Config.ini", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
