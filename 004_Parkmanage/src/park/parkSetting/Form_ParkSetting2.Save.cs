/*
 * Each settings control is turned into a key/value string, one IniFiles call per key, grouped by
 * interface number. Checkboxes become "1" or "0", text boxes go in as typed, and numeric, date and
 * combo controls are converted in several different ways, noted beside them. DBHelper runs the
 * only database statements, for the JieKou51 venue. ParkConfig is the shared state: its static
 * values are reloaded from the file only after every write, and the upload handlers of this same
 * form test those values, which is why they ask the operator to save first. The order is write
 * every key, reload ParkConfig, then close the window or rebuild the controls through InitUI.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Park_common.unit;
using Park_common.config;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting2 : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Copies every option on the form into the [ParkConfig] section of Config.ini beside the
        /// executable. It also writes the venue rows for JieKou51 to Sys_Park_Common. Then it
        /// reloads ParkConfig from the file, so the rest of the program picks up the new values
        /// without a restart.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // The path is the startup folder joined with a backslash and Config.ini, so a startup
            // folder of C:\Park gives C:\Park\Config.ini. No other location is tried, and the
            // existence check below looks at this one path only.
            IniFiles ini = new IniFiles(System.Windows.Forms.Application.StartupPath + @"\Config.ini");
            // Nothing is written unless Config.ini already exists. A missing file shows a warning
            // with the full path and changes nothing, because the writer is never asked to create
            // it.
            if (ini != null && ini.ExistINIFile()) 
            {
                // The blocks below all follow one pattern. There is one call per key, a ticked
                // checkbox becomes "1" and an unticked one "0", and every key is rewritten on each
                // save whether or not the operator touched it. None of the calls is inside a try
                // block, so an exception partway leaves the earlier keys written and the later
                // ones not, and ParkConfig.Init is never reached.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JiaZhangChe_Open", checkBox_ParkServer_DingZhi_JiaZhangChe_Open.Checked ? "1" : "0");
                // The value is cast to int, which drops any fraction, so 2.7 is stored as "2".
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JiaZhangChe_Time1", ((int)ParkServer_DingZhi_JiaZhangChe_Time1.Value).ToString());
                // This middle JiaZhangChe setting comes from a text control rather than a numeric
                // one. It is saved exactly as typed, with no int cast, no trimming and no check
                // that it holds a number.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JiaZhangChe_Time2_Text", ParkServer_DingZhi_JiaZhangChe_Time2_Text.Text);
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JiaZhangChe_Time3", ((int)ParkServer_DingZhi_JiaZhangChe_Time3.Value).ToString());
                // The four car entries each take two text boxes, Text1 and Text2, stored under
                // matching key names from Car1 to Car4. An empty box writes an empty value instead
                // of skipping the key, so clearing a box on screen also clears it in the file.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JiaZhangChe_Car1_Text1", ParkServer_DingZhi_JiaZhangChe_Car1_Text1.Text);
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JiaZhangChe_Car1_Text2", ParkServer_DingZhi_JiaZhangChe_Car1_Text2.Text);
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JiaZhangChe_Car2_Text1", ParkServer_DingZhi_JiaZhangChe_Car2_Text1.Text);
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JiaZhangChe_Car2_Text2", ParkServer_DingZhi_JiaZhangChe_Car2_Text2.Text);
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JiaZhangChe_Car3_Text1", ParkServer_DingZhi_JiaZhangChe_Car3_Text1.Text);
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JiaZhangChe_Car3_Text2", ParkServer_DingZhi_JiaZhangChe_Car3_Text2.Text);
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JiaZhangChe_Car4_Text1", ParkServer_DingZhi_JiaZhangChe_Car4_Text1.Text);
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JiaZhangChe_Car4_Text2", ParkServer_DingZhi_JiaZhangChe_Car4_Text2.Text);

                // QinQingChe has only a time and an on/off flag. The time goes through the same
                // int cast as the JiaZhangChe times, so only whole units reach the file.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_QinQingChe_Time", ((int)ParkServer_DingZhi_QinQingChe_Time.Value).ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_QinQingChe_Open", checkBox_ParkServer_DingZhi_QinQingChe_Open.Checked ? "1" : "0");

                // The charge-standard flag and its id are stored independently. The id below is
                // written even while the flag is off, so the chosen standard stays in the file
                // while the option is switched off.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_ChargeStand_Open", checkBox_ParkServer_DingZhi_ChargeStand_Open.Checked ? "1" : "0");
                // With no charge standard selected, "0" is stored.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_ChargeStandId", comboBox_DZ2_ChargeStandard.SelectedValue == null ? "0" : comboBox_DZ2_ChargeStandard.SelectedValue.ToString());


                // These two are stand-alone flags with no companion values. The second control is
                // named without the checkBox_ prefix but is read through Checked in the same way,
                // giving "1" or "0".
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_InParkAddInfo", checkBox_ParkServer_DingZhi_InParkAddInfo.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_XingJiangOpen", ParkServer_DingZhi_XingJiangOpen.Checked ? "1" : "0");

                // WeekAuth stores its master switch and its authTypeLimit switch as separate keys.
                // The limit flag therefore keeps whatever state it is given even while the master
                // switch is off.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_WeekAuth_Open", checkBox_ParkServer_DingZhi_WeekAuth_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_WeekAuth_authTypeLimit", checkBox_ParkServer_DingZhi_WeekAuth_authTypeLimit.Checked ? "1" : "0");

                // The parkHour group writes three flags and then three numeric settings. Each
                // numeric setting is turned into text in its own way, as noted beside it, so the
                // three keys do not share a single format.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_parkHour_Open", checkBox_ParkServer_DingZhi_parkHour_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_parkHour_isAdd", checkBox_ParkServer_DingZhi_parkHour_isAdd.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_parkHour_authTypeLimit", checkBox_ParkServer_DingZhi_parkHour_authTypeLimit.Checked ? "1" : "0");
                // The value is rounded to two decimal places before storing, so 3.456 is stored as
                // "3.46". The culture of the running machine sets the decimal separator.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_parkHour_maxValue", Math.Round(numeric_ParkServer_DingZhi_parkHour_maxValue.Value, 2).ToString());
                // This key does not use the "1"/"0" convention of the other options. It holds "1"
                // when the first out-way option is checked and "2" in every other case.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_parkHour_outWay", ParkServer_DingZhi_parkHour_outWay1.Checked ? "1" : "2");
                // The decimal value is written as it is, so any decimal places the control shows
                // are kept, for example "5.00".
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_parkHour_MaxCount", numeric_ParkServer_DingZhi_parkHour_MaxCount.Value.ToString());

                // parkAddHour has three independent flags, Open, MonthEndTo0 and AddBlack, each
                // saved as "1" or "0" no matter what the others are set to.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_parkAddHour_Open", checkBox_ParkServer_DingZhi_parkAddHour_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_parkAddHour_MonthEndTo0", checkBox_ParkServer_DingZhi_parkAddHour_MonthEndTo0.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_parkAddHour_AddBlack", checkBox_ParkServer_DingZhi_parkAddHour_AddBlack.Checked ? "1" : "0");
                // Unlike parkHour_maxValue, this maximum is not rounded. The decimal's own
                // ToString result goes to the file, formatted by the current culture, so 12.5
                // appears as "12.5" with a dot separator and as "12,5" where a comma is the
                // decimal mark.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_parkAddHour_maxValue", numeric_ParkServer_DingZhi_parkAddHour_maxValue.Value.ToString());


                // JieKou1 and most blocks after it use one layout: the Open flag first, then
                // connection and identity values. Calling ToString on Text changes nothing, so the
                // string is stored as typed, including any leading or trailing spaces. The values
                // are written even while Open is unticked.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou1_Open", checkBox_ParkServer_DingZhi_JieKou1_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou1_Url", textBox_ParkServer_DingZhi_JieKou1_Url.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou1_parkCode", textBox_ParkServer_DingZhi_JieKou1_parkCode.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou1_parkKey", textBox_ParkServer_DingZhi_JieKou1_parkKey.Text.ToString());

                // JieKou2 stores its IP and port as two separate text values. Neither is parsed
                // here, so whatever the boxes hold, including a blank or non-numeric port, is what
                // the file receives.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou2_Open", checkBox_ParkServer_DingZhi_JieKou2_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou2_IP", textBox_ParkServer_DingZhi_JieKou2_IP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou2_Port", textBox_ParkServer_DingZhi_JieKou2_Port.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou2_UserName", textBox_ParkServer_DingZhi_JieKou2_UserName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou2_PassWord", textBox_ParkServer_DingZhi_JieKou2_PassWord.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou2_ParkID", textBox_ParkServer_DingZhi_JieKou2_ParkID.Text.ToString());

                // JieKou3 has the same IP, port and ParkID keys as JieKou2, each under its own
                // JieKou3 name, but no user name or password keys.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou3_Open", checkBox_ParkServer_DingZhi_JieKou3_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou3_IP", textBox_ParkServer_DingZhi_JieKou3_IP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou3_Port", textBox_ParkServer_DingZhi_JieKou3_Port.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou3_ParkID", textBox_ParkServer_DingZhi_JieKou3_ParkID.Text.ToString());

                // JieKou4 is one of the larger groups, with two URLs, hotel group identifiers,
                // application and user credentials and a timeout. All of them are text boxes
                // written in turn.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou4_Open", checkBox_ParkServer_DingZhi_JieKou4_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou4_httpUrl1", textBox_ParkServer_DingZhi_JieKou4_httpUrl1.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou4_httpUrl2", textBox_ParkServer_DingZhi_JieKou4_httpUrl2.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou4_hotelGroupCode", textBox_ParkServer_DingZhi_JieKou4_hotelGroupCode.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou4_appSecret", textBox_ParkServer_DingZhi_JieKou4_appSecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou4_userName", textBox_ParkServer_DingZhi_JieKou4_userName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou4_password", textBox_ParkServer_DingZhi_JieKou4_password.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou4_appKey", textBox_ParkServer_DingZhi_JieKou4_appKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou4_hotelGroupId", textBox_ParkServer_DingZhi_JieKou4_hotelGroupId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou4_hotelId", textBox_ParkServer_DingZhi_JieKou4_hotelId.Text.ToString());
                // The timeout is a text box rather than a numeric control, so it is stored as
                // typed, with no range limit and no conversion to a number.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou4_timeOut", textBox_ParkServer_DingZhi_JieKou4_timeOut.Text.ToString());

                // JieKou5 writes a URL, an appId and secretKey pair, and a user name and password
                // pair. Each value goes under its own key, so clearing one box does not affect the
                // others.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou5_Open", checkBox_ParkServer_DingZhi_JieKou5_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou5_httpUrl", textBox_ParkServer_DingZhi_JieKou5_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou5_appId", textBox_ParkServer_DingZhi_JieKou5_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou5_secretKey", textBox_ParkServer_DingZhi_JieKou5_secretKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou5_userName", textBox_ParkServer_DingZhi_JieKou5_userName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou5_passWord", textBox_ParkServer_DingZhi_JieKou5_passWord.Text.ToString());

                // JieKou6 holds two URLs, httpUrl and httpUrl2, as independent keys. Filling only
                // the second box still writes httpUrl, as an empty string.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou6_Open", checkBox_ParkServer_DingZhi_JieKou6_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou6_httpUrl", textBox_ParkServer_DingZhi_JieKou6_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou6_httpUrl2", textBox_ParkServer_DingZhi_JieKou6_httpUrl2.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou7_Open", checkBox_ParkServer_DingZhi_JieKou7_Open.Checked ? "1" : "0");
                // The HttpUrl key takes its value from the control named
                // textBox_ParkServer_DingZhi_JieKou7_IP.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou7_HttpUrl", textBox_ParkServer_DingZhi_JieKou7_IP.Text.ToString());
                // The remaining JieKou7 values come from controls whose names match their keys,
                // unlike the HttpUrl key above.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou7_enterpriseCode", textBox_ParkServer_DingZhi_JieKou7_enterpriseCode.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou7_AppID", textBox_ParkServer_DingZhi_JieKou7_AppID.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou7_ToKen", textBox_ParkServer_DingZhi_JieKou7_ToKen.Text.ToString());

                // The camera video folder is saved as typed. Nothing here checks that the folder
                // exists, and nothing creates it.
                ini.IniWriteValue("ParkConfig", "ParkCameraVideoDir", textBox_ParkCameraVideoDir.Text);
                // The recording time is the numeric control's decimal Value passed through
                // ToString. There is no int cast like the JiaZhangChe times, so any fraction the
                // control allows is kept.
                ini.IniWriteValue("ParkConfig", "ParkCameraVideoTime", numeric_ParkCameraVideoTime.Value.ToString());


                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou8_Open", checkBox_ParkServer_DingZhi_JieKou8_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou8_IP", textBox_ParkServer_DingZhi_JieKou8_IP.Text.ToString());
                // The text of the numeric control is stored, not its Value, so it is saved exactly
                // as displayed.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou8_Port", numeric_ParkServer_DingZhi_JieKou8_Port.Text.ToString());
                // The credentials, device code and provider of JieKou8 are written verbatim, and
                // like every interface here they are saved even while JieKou8_Open is "0".
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou8_userName", textBox_ParkServer_DingZhi_JieKou8_userName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou8_passWord", textBox_ParkServer_DingZhi_JieKou8_passWord.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou8_deviceCode", textBox_ParkServer_DingZhi_JieKou8_deviceCode.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou8_deviceProvider", textBox_ParkServer_DingZhi_JieKou8_deviceProvider.Text.ToString());

                // JieKou9 has two separate flags, Open at the start of the block and YunOpen at
                // its end. They are independent keys, so YunOpen can be stored as "1" while Open
                // is "0".
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou9_Open", checkBox_ParkServer_DingZhi_JieKou9_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou9_httpUrl1", textBox_ParkServer_DingZhi_JieKou9_httpUrl1.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou9_httpUrl2", textBox_ParkServer_DingZhi_JieKou9_httpUrl2.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou9_appId", textBox_ParkServer_DingZhi_JieKou9_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou9_IP", textBox_ParkServer_DingZhi_JieKou9_IP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou9_Port", textBox_ParkServer_DingZhi_JieKou9_Port.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou9_YunOpen", checkBox_ParkServer_DingZhi_JieKou9_YunOpen.Checked ? "1" : "0");

                // The key strings use the lowercase names appid and appsecret. The key string in
                // each call, not the control name, decides the name that appears in the file.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou10_Open", checkBox_ParkServer_DingZhi_JieKou10_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou10_httpUrl1", textBox_ParkServer_DingZhi_JieKou10_httpUrl1.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou10_appid", textBox_ParkServer_DingZhi_JieKou10_appid.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou10_appsecret", textBox_ParkServer_DingZhi_JieKou10_appsecret.Text.ToString());

                // JieKou11 stores six text values beside its flag. A blank parkID writes an empty
                // value rather than keeping the old one, because every key is rewritten on each
                // save.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou11_Open", checkBox_ParkServer_DingZhi_JieKou11_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou11_httpUrl", textBox_ParkServer_DingZhi_JieKou11_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou11_cno", textBox_ParkServer_DingZhi_JieKou11_cno.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou11_user", textBox_ParkServer_DingZhi_JieKou11_user.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou11_pwd", textBox_ParkServer_DingZhi_JieKou11_pwd.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou11_Key", textBox_ParkServer_DingZhi_JieKou11_Key.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou11_parkID", textBox_ParkServer_DingZhi_JieKou11_parkID.Text.ToString());

                // JieKou12 and JieKou13 each store a URL and a Key under keys that differ only in
                // the interface number, so each interface keeps its own copy even when the
                // operator types the same values in both.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou12_Open", checkBox_ParkServer_DingZhi_JieKou12_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou12_httpUrl", textBox_ParkServer_DingZhi_JieKou12_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou12_user", textBox_ParkServer_DingZhi_JieKou12_user.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou12_Key", textBox_ParkServer_DingZhi_JieKou12_Key.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou13_Open", checkBox_ParkServer_DingZhi_JieKou13_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou13_httpUrl", textBox_ParkServer_DingZhi_JieKou13_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou13_Key", textBox_ParkServer_DingZhi_JieKou13_Key.Text.ToString());

                // JieKou14 is the smallest kind of block, a flag and one URL. The same two-key
                // shape recurs for interfaces 19, 30, 73, 79, 88, 99, 104, 106, 115, 116, 128 and
                // 134.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou14_Open", checkBox_ParkServer_DingZhi_JieKou14_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou14_httpUrl", textBox_ParkServer_DingZhi_JieKou14_httpUrl.Text.ToString());

                // JieKou15 keeps two URLs, an image URL, a park id, a key and a unit. The unit is
                // a text box, so it is stored as free text and not as a number.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou15_Open", checkBox_ParkServer_DingZhi_JieKou15_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou15_httpUrl", textBox_ParkServer_DingZhi_JieKou15_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou15_parkId", textBox_ParkServer_DingZhi_JieKou15_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou15_httpUrl2", textBox_ParkServer_DingZhi_JieKou15_httpUrl2.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou15_imgUrl", textBox_ParkServer_DingZhi_JieKou15_imgUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou15_key", textBox_ParkServer_DingZhi_JieKou15_key.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou15_unit", textBox_ParkServer_DingZhi_JieKou15_unit.Text.ToString());

                // JieKou16 writes URL, parkId, key and tenantId in turn. All four are written on
                // every save, even when some are left blank.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou16_Open", checkBox_ParkServer_DingZhi_JieKou16_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou16_httpUrl", textBox_ParkServer_DingZhi_JieKou16_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou16_parkId", textBox_ParkServer_DingZhi_JieKou16_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou16_key", textBox_ParkServer_DingZhi_JieKou16_key.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou16_tenantId", textBox_ParkServer_DingZhi_JieKou16_tenantId.Text.ToString());

                // JieKou17 stores a park id and a park name as separate keys. Unlike the JieKou51
                // venue rows further down, a blank name here does not stop the id from being
                // written.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou17_Open", checkBox_ParkServer_DingZhi_JieKou17_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou17_httpUrl", textBox_ParkServer_DingZhi_JieKou17_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou17_parkId", textBox_ParkServer_DingZhi_JieKou17_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou17_parkName", textBox_ParkServer_DingZhi_JieKou17_parkName.Text.ToString());

                // JieKou18 keeps two HTTP URLs and a separate serverIP/serverPort pair. Each is
                // its own key, so one can be changed without touching the others.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou18_Open", checkBox_ParkServer_DingZhi_JieKou18_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou18_httpUrl", textBox_ParkServer_DingZhi_JieKou18_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou18_httpUrl2", textBox_ParkServer_DingZhi_JieKou18_httpUrl2.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou18_serverIP", textBox_ParkServer_DingZhi_JieKou18_serverIP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou18_serverPort", textBox_ParkServer_DingZhi_JieKou18_serverPort.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou19_Open", checkBox_ParkServer_DingZhi_JieKou19_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou19_httpUrl", textBox_ParkServer_DingZhi_JieKou19_httpUrl.Text.ToString());

                // JieKou20 writes its URL, parkId, appId and appKey as typed, in the order shown,
                // each under a JieKou20 key.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou20_Open", checkBox_ParkServer_DingZhi_JieKou20_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou20_httpUrl", textBox_ParkServer_DingZhi_JieKou20_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou20_parkId", textBox_ParkServer_DingZhi_JieKou20_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou20_appId", textBox_ParkServer_DingZhi_JieKou20_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou20_appKey", textBox_ParkServer_DingZhi_JieKou20_appKey.Text.ToString());

                // JieKou21 writes four URLs (httpUrl, httpUrl2, httpUrl3, httpUrl4) and three keys
                // (appKey, appKey4, appKey5). No appKey2 or appKey3 key is written by this save.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou21_Open", checkBox_ParkServer_DingZhi_JieKou21_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou21_httpUrl", textBox_ParkServer_DingZhi_JieKou21_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou21_appKey", textBox_ParkServer_DingZhi_JieKou21_appKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou21_httpUrl2", textBox_ParkServer_DingZhi_JieKou21_httpUrl2.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou21_httpUrl3", textBox_ParkServer_DingZhi_JieKou21_httpUrl3.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou21_httpUrl4", textBox_ParkServer_DingZhi_JieKou21_httpUrl4.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou21_appKey4", textBox_ParkServer_DingZhi_JieKou21_appKey4.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou21_appKey5", textBox_ParkServer_DingZhi_JieKou21_appKey5.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou22_Open", checkBox_ParkServer_DingZhi_JieKou22_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou22_httpUrl", textBox_ParkServer_DingZhi_JieKou22_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou22_parkId", textBox_ParkServer_DingZhi_JieKou22_parkId.Text.ToString());

                // JieKou23 writes URL, parkId and key. These names recur under other prefixes such
                // as JieKou52, but each prefix is a separate key in the file.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou23_Open", checkBox_ParkServer_DingZhi_JieKou23_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou23_httpUrl", textBox_ParkServer_DingZhi_JieKou23_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou23_parkId", textBox_ParkServer_DingZhi_JieKou23_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou23_key", textBox_ParkServer_DingZhi_JieKou23_key.Text.ToString());

                // Of JieKou24's values, the URL, appId and secret are written untrimmed, so a
                // space pasted before the secret reaches the file.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou24_Open", checkBox_ParkServer_DingZhi_JieKou24_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou24_httpUrl", textBox_ParkServer_DingZhi_JieKou24_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou24_appId", textBox_ParkServer_DingZhi_JieKou24_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou24_secret", textBox_ParkServer_DingZhi_JieKou24_secret.Text.ToString());
                // Only this park id is trimmed before storing, so stray spaces around it never
                // reach the file.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou24_parkId", textBox_ParkServer_DingZhi_JieKou24_parkId.Text.Trim().ToString());

                // JieKou25 has two independent flags, Open and PayOpen, then nine text values. The
                // coordinates are text boxes, so an entry such as 104.06 is stored as those
                // characters, with no parsing and no culture conversion.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou25_Open", checkBox_ParkServer_DingZhi_JieKou25_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou25_PayOpen", checkBox_ParkServer_DingZhi_JieKou25_PayOpen.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou25_httpUrl", textBox_ParkServer_DingZhi_JieKou25_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou25_signKey", textBox_ParkServer_DingZhi_JieKou25_signKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou25_dataKey", textBox_ParkServer_DingZhi_JieKou25_dataKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou25_userName", textBox_ParkServer_DingZhi_JieKou25_userName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou25_parkId", textBox_ParkServer_DingZhi_JieKou25_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou25_parkName", textBox_ParkServer_DingZhi_JieKou25_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou25_parkAddr", textBox_ParkServer_DingZhi_JieKou25_parkAddr.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou25_parklng", textBox_ParkServer_DingZhi_JieKou25_parklng.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou25_parklat", textBox_ParkServer_DingZhi_JieKou25_parklat.Text.ToString());

                // JieKou26 and JieKou27 have the same shape, a URL and a park id, under separate
                // key names, so their values never overwrite each other.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou26_Open", checkBox_ParkServer_DingZhi_JieKou26_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou26_httpUrl", textBox_ParkServer_DingZhi_JieKou26_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou26_parkId", textBox_ParkServer_DingZhi_JieKou26_parkId.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou27_Open", checkBox_ParkServer_DingZhi_JieKou27_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou27_httpUrl", textBox_ParkServer_DingZhi_JieKou27_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou27_parkId", textBox_ParkServer_DingZhi_JieKou27_parkId.Text.ToString());

                // JieKou28 has no httpUrl key. It stores an MQTT broker address and port, a client
                // id, a user name and the park id and name, all as text, so a port of 1883 is
                // saved as the string "1883".
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou28_Open", checkBox_ParkServer_DingZhi_JieKou28_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou28_userName", textBox_ParkServer_DingZhi_JieKou28_userName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou28_clientId", textBox_ParkServer_DingZhi_JieKou28_clientId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou28_mqttIP", textBox_ParkServer_DingZhi_JieKou28_mqttIP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou28_mqttPort", textBox_ParkServer_DingZhi_JieKou28_mqttPort.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou28_parkId", textBox_ParkServer_DingZhi_JieKou28_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou28_parkName", textBox_ParkServer_DingZhi_JieKou28_parkName.Text.ToString());

                // The pubKey and priKey boxes are written as pasted, one value each. Nothing here
                // strips whitespace, line breaks or header lines from the key text.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou29_Open", checkBox_ParkServer_DingZhi_JieKou29_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou29_httpUrl", textBox_ParkServer_DingZhi_JieKou29_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou29_pubKey", textBox_ParkServer_DingZhi_JieKou29_pubKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou29_priKey", textBox_ParkServer_DingZhi_JieKou29_priKey.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou30_Open", checkBox_ParkServer_DingZhi_JieKou30_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou30_httpUrl", textBox_ParkServer_DingZhi_JieKou30_httpUrl.Text.ToString());

                // JieKou31 writes URL, organ, userName, pwd, qybh, qymc and companySecretCode.
                // JieKou82 further down uses the same field names under its own prefix, so the two
                // interfaces hold separate copies.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou31_Open", checkBox_ParkServer_DingZhi_JieKou31_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou31_httpUrl", textBox_ParkServer_DingZhi_JieKou31_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou31_organ", textBox_ParkServer_DingZhi_JieKou31_organ.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou31_userName", textBox_ParkServer_DingZhi_JieKou31_userName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou31_pwd", textBox_ParkServer_DingZhi_JieKou31_pwd.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou31_qybh", textBox_ParkServer_DingZhi_JieKou31_qybh.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou31_qymc", textBox_ParkServer_DingZhi_JieKou31_qymc.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou31_companySecretCode", textBox_ParkServer_DingZhi_JieKou31_companySecretCode.Text.ToString());

                // JieKou32 stores two independent flags, Open and OpenFree, so OpenFree can be
                // saved as "1" while the interface is off. The seven text values after them are
                // written as typed.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou32_Open", checkBox_ParkServer_DingZhi_JieKou32_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou32_OpenFree", checkBox_ParkServer_DingZhi_JieKou32_OpenFree.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou32_httpUrl", textBox_ParkServer_DingZhi_JieKou32_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou32_parkName", textBox_ParkServer_DingZhi_JieKou32_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou32_parkNumber", textBox_ParkServer_DingZhi_JieKou32_parkNumber.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou32_dmainId", textBox_ParkServer_DingZhi_JieKou32_dmainId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou32_dmainKey", textBox_ParkServer_DingZhi_JieKou32_dmainKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou32_servUrl", textBox_ParkServer_DingZhi_JieKou32_servUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou32_thirdOrderNo", textBox_ParkServer_DingZhi_JieKou32_thirdOrderNo.Text.ToString());

                // JieKou33 and JieKou34 both store a parkNumber, each under its own key, so
                // filling in one does not fill in the other.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou33_Open", checkBox_ParkServer_DingZhi_JieKou33_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou33_httpUrl", textBox_ParkServer_DingZhi_JieKou33_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou33_parkName", textBox_ParkServer_DingZhi_JieKou33_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou33_parkNumber", textBox_ParkServer_DingZhi_JieKou33_parkNumber.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou34_Open", checkBox_ParkServer_DingZhi_JieKou34_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou34_httpUrl", textBox_ParkServer_DingZhi_JieKou34_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou34_key", textBox_ParkServer_DingZhi_JieKou34_key.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou34_parkNumber", textBox_ParkServer_DingZhi_JieKou34_parkNumber.Text.ToString());

                // JieKou35 stores a URL and a user name and password pair, written as typed even
                // when the box is left blank.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou35_Open", checkBox_ParkServer_DingZhi_JieKou35_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou35_httpUrl", textBox_ParkServer_DingZhi_JieKou35_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou35_userName", textBox_ParkServer_DingZhi_JieKou35_userName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou35_passWord", textBox_ParkServer_DingZhi_JieKou35_passWord.Text.ToString());

                // JieKou36 stores an access id, a parking code, a park name and a public/private
                // key pair. As with JieKou29, each key text goes in whole as one value.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou36_Open", checkBox_ParkServer_DingZhi_JieKou36_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou36_httpUrl", textBox_ParkServer_DingZhi_JieKou36_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou36_parkingCode", textBox_ParkServer_DingZhi_JieKou36_parkingCode.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou36_accessID", textBox_ParkServer_DingZhi_JieKou36_accessID.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou36_pubKey", textBox_ParkServer_DingZhi_JieKou36_pubKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou36_priKey", textBox_ParkServer_DingZhi_JieKou36_priKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou36_parkName", textBox_ParkServer_DingZhi_JieKou36_parkName.Text.ToString());

                // JieKou37 keeps a private key but no public key key, so only the priKey box of
                // this block holds key material.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou37_Open", checkBox_ParkServer_DingZhi_JieKou37_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou37_httpUrl", textBox_ParkServer_DingZhi_JieKou37_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou37_parkId", textBox_ParkServer_DingZhi_JieKou37_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou37_appId", textBox_ParkServer_DingZhi_JieKou37_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou37_priKey", textBox_ParkServer_DingZhi_JieKou37_priKey.Text.ToString());

                // JieKou38 writes a partner value and a key. Like the other blocks, an empty box
                // produces an empty value, not a missing key.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou38_Open", checkBox_ParkServer_DingZhi_JieKou38_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou38_httpUrl", textBox_ParkServer_DingZhi_JieKou38_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou38_partner", textBox_ParkServer_DingZhi_JieKou38_partner.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou38_key", textBox_ParkServer_DingZhi_JieKou38_key.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou39_Open", checkBox_ParkServer_DingZhi_JieKou39_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou39_httpUrl", textBox_ParkServer_DingZhi_JieKou39_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou39_appId", textBox_ParkServer_DingZhi_JieKou39_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou39_key", textBox_ParkServer_DingZhi_JieKou39_key.Text.ToString());

                // JieKou40 stores comid, key and parkinglotid. JieKou101 later writes comid and
                // key under its own keys, so the two are configured separately.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou40_Open", checkBox_ParkServer_DingZhi_JieKou40_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou40_httpUrl", textBox_ParkServer_DingZhi_JieKou40_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou40_comid", textBox_ParkServer_DingZhi_JieKou40_comid.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou40_key", textBox_ParkServer_DingZhi_JieKou40_key.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou40_parkinglotid", textBox_ParkServer_DingZhi_JieKou40_parkinglotid.Text.ToString());

                // JieKou41 writes projectId, appKey and appSecret after its URL, each taken from a
                // box of matching name.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou41_Open", checkBox_ParkServer_DingZhi_JieKou41_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou41_httpUrl", textBox_ParkServer_DingZhi_JieKou41_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou41_projectId", textBox_ParkServer_DingZhi_JieKou41_projectId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou41_appKey", textBox_ParkServer_DingZhi_JieKou41_appKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou41_appSecret", textBox_ParkServer_DingZhi_JieKou41_appSecret.Text.ToString());

                // JieKou42 stores a signKey and an appKey, two separate values under separate
                // keys.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou42_Open", checkBox_ParkServer_DingZhi_JieKou42_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou42_httpUrl", textBox_ParkServer_DingZhi_JieKou42_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou42_signKey", textBox_ParkServer_DingZhi_JieKou42_signKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou42_appKey", textBox_ParkServer_DingZhi_JieKou42_appKey.Text.ToString());

                // JieKou43 has two flags, Open and HasDevice, then ten text values: URL, appId,
                // park name and id, an IP and port, and four codes. The port here is a text box,
                // so it is stored as typed, while JieKou8 and JieKou131 take theirs from numeric
                // controls.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou43_Open", checkBox_ParkServer_DingZhi_JieKou43_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou43_HasDevice", checkBox_ParkServer_DingZhi_JieKou43_HasDevice.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou43_httpUrl", textBox_ParkServer_DingZhi_JieKou43_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou43_appId", textBox_ParkServer_DingZhi_JieKou43_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou43_parkName", textBox_ParkServer_DingZhi_JieKou43_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou43_parkId", textBox_ParkServer_DingZhi_JieKou43_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou43_IPAddress", textBox_ParkServer_DingZhi_JieKou43_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou43_Port", textBox_ParkServer_DingZhi_JieKou43_Port.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou43_wlsbbm", textBox_ParkServer_DingZhi_JieKou43_wlsbbm.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou43_ljdm", textBox_ParkServer_DingZhi_JieKou43_ljdm.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou43_hyzddm", textBox_ParkServer_DingZhi_JieKou43_hyzddm.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou43_cztmism", textBox_ParkServer_DingZhi_JieKou43_cztmism.Text.ToString());

                // JieKou44 holds two address/port pairs, IPAddress/Port and IPAddress2/Port2, each
                // as separate keys. Clearing the second pair writes empty values and leaves the
                // first pair as it is.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou44_Open", checkBox_ParkServer_DingZhi_JieKou44_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou44_IPAddress", textBox_ParkServer_DingZhi_JieKou44_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou44_Port", textBox_ParkServer_DingZhi_JieKou44_Port.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou44_IPAddress2", textBox_ParkServer_DingZhi_JieKou44_IPAddress2.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou44_Port2", textBox_ParkServer_DingZhi_JieKou44_Port2.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou44_parkId", textBox_ParkServer_DingZhi_JieKou44_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou44_key", textBox_ParkServer_DingZhi_JieKou44_key.Text.ToString());

                // JieKou45 stores only an IP and a port beside its flag, both as text.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou45_Open", checkBox_ParkServer_DingZhi_JieKou45_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou45_IPAddress", textBox_ParkServer_DingZhi_JieKou45_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou45_Port", textBox_ParkServer_DingZhi_JieKou45_Port.Text.ToString());

                // JieKou46 and JieKou47 both store a URL and a park id. JieKou47 also adds a park
                // name, under its own key.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou46_Open", checkBox_ParkServer_DingZhi_JieKou46_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou46_httpUrl", textBox_ParkServer_DingZhi_JieKou46_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou46_parkId", textBox_ParkServer_DingZhi_JieKou46_parkId.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou47_Open", checkBox_ParkServer_DingZhi_JieKou47_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou47_httpUrl", textBox_ParkServer_DingZhi_JieKou47_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou47_parkId", textBox_ParkServer_DingZhi_JieKou47_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou47_parkName", textBox_ParkServer_DingZhi_JieKou47_parkName.Text.ToString());

                // JieKou48 uses the same nine text keys as JieKou25, that is URL, signKey,
                // dataKey, userName, park id, name, address, longitude and latitude, but has no
                // PayOpen flag.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou48_Open", checkBox_ParkServer_DingZhi_JieKou48_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou48_httpUrl", textBox_ParkServer_DingZhi_JieKou48_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou48_signKey", textBox_ParkServer_DingZhi_JieKou48_signKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou48_dataKey", textBox_ParkServer_DingZhi_JieKou48_dataKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou48_userName", textBox_ParkServer_DingZhi_JieKou48_userName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou48_parkId", textBox_ParkServer_DingZhi_JieKou48_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou48_parkName", textBox_ParkServer_DingZhi_JieKou48_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou48_parkAddr", textBox_ParkServer_DingZhi_JieKou48_parkAddr.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou48_parklng", textBox_ParkServer_DingZhi_JieKou48_parklng.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou48_parklat", textBox_ParkServer_DingZhi_JieKou48_parklat.Text.ToString());

                // JieKou49 has two flags, Open and OpenPark. Most of the remaining keys of the
                // block are time and date values read from pickers.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou49_Open", checkBox_ParkServer_DingZhi_JieKou49_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou49_OpenPark", checkBox_ParkServer_DingZhi_JieKou49_OpenPark.Checked ? "1" : "0");
                // Date and time pickers store the text they show (long time, short date) from their
                // Value, which a picker on a page never shown keeps too, where Mono gives no Text.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou49_beginTime", dtp_ParkServer_DingZhi_JieKou49_beginTime.Value.ToLongTimeString());
                // The end time is formatted by ToLongTimeString just like the begin time, so both
                // keys share the same time pattern.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou49_endTime", dtp_ParkServer_DingZhi_JieKou49_endTime.Value.ToLongTimeString());
                // The parking minutes come from the numeric control's Text, so they are stored as
                // displayed. The JiaZhangChe times, by contrast, are cast to int.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou49_parkMins", numeric_ParkServer_DingZhi_JieKou49_parkMins.Text.ToString());
                // Dates use the short date pattern of the current culture, so the same day may be
                // written with a different order or separator on machines with different regional
                // settings.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou49_openBeginDate", dtp_ParkServer_DingZhi_JieKou49_openBeginDate.Value.ToShortDateString());
                // Each end of the open period is split into a date key and a time key taken from
                // two separate pickers. The date part of a time picker and the time part of a date
                // picker are never stored.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou49_openBeginTime", dtp_ParkServer_DingZhi_JieKou49_openBeginTime.Value.ToLongTimeString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou49_openEndDate", dtp_ParkServer_DingZhi_JieKou49_openEndDate.Value.ToShortDateString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou49_openEndTime", dtp_ParkServer_DingZhi_JieKou49_openEndTime.Value.ToLongTimeString());
                // With no authType selected, the stored key is left as it was rather than cleared.
                if (comboBox_ParkServer_DingZhi_JieKou49_authType.SelectedValue != null)
                {
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou49_authType", comboBox_ParkServer_DingZhi_JieKou49_authType.SelectedValue.ToString());
                }

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou50_Open", checkBox_ParkServer_DingZhi_JieKou50_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou50_httpUrl", textBox_ParkServer_DingZhi_JieKou50_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou50_cno", textBox_ParkServer_DingZhi_JieKou50_cno.Text.ToString());
                // The subCode, usr, psw and parkCode keys below all store the same cno text box
                // value.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou50_subCode", textBox_ParkServer_DingZhi_JieKou50_cno.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou50_usr", textBox_ParkServer_DingZhi_JieKou50_cno.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou50_psw", textBox_ParkServer_DingZhi_JieKou50_cno.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou50_parkCode", textBox_ParkServer_DingZhi_JieKou50_cno.Text.ToString());
                // passKey is always stored as the fixed text "sign" and is never read from the
                // form.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou50_passKey", "sign");
                // Unlike the four keys above, parkId and parkName come from their own text boxes.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou50_parkId", textBox_ParkServer_DingZhi_JieKou50_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou50_parkName", textBox_ParkServer_DingZhi_JieKou50_parkName.Text.ToString());

                // Only the flag and the URL of JieKou51 go to Config.ini. Its park id, name,
                // address and phone are not written to the file, only to Sys_Park_Common below.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou51_Open", checkBox_ParkServer_DingZhi_JieKou51_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou51_httpUrl", textBox_ParkServer_DingZhi_JieKou51_httpUrl.Text.ToString());
                // The venue details go to the database only when both park id and park name are
                // filled in. If either is empty, the rows already stored are left untouched.
                // Address and phone may be empty.
                if (!string.IsNullOrEmpty(textBox_ParkServer_DingZhi_JieKou51_parkId.Text.ToString()) && !string.IsNullOrEmpty(textBox_ParkServer_DingZhi_JieKou51_parkName.Text.ToString()))
                {
                    // Deleting every cType 50000 row first means the four inserts below can use
                    // fixed ids 50000 to 50003 again on each save without clashing with the
                    // previous save.
                    DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=50000");
                    // Single quotes are doubled so a name such as O'Brien stays inside the SQL
                    // string literal: it becomes 'O''Brien'.
                    DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50000,50000,'parkId','" + textBox_ParkServer_DingZhi_JieKou51_parkId.Text.ToString().Replace("'", "''") + "')");
                    // Each row pairs a fixed id with a fixed cName. The parkName row takes the
                    // name box with its quotes doubled, in the same way as the parkId row above.
                    DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50001,50000,'parkName','" + textBox_ParkServer_DingZhi_JieKou51_parkName.Text.ToString().Replace("'", "''") + "')");
                    // Address and phone are inserted even when blank, as rows whose cValue is an
                    // empty string, so all four rows exist after each qualifying save.
                    DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50002,50000,'parkAddress','" + textBox_ParkServer_DingZhi_JieKou51_parkAddress.Text.ToString().Replace("'", "''") + "')");
                    // The delete and the four inserts are five separate DBHelper calls. If one
                    // throws, the statements before it have already run, and the rest of the save,
                    // including the reload, is skipped.
                    DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50003,50000,'phone','" + textBox_ParkServer_DingZhi_JieKou51_phone.Text.ToString().Replace("'", "''") + "')");
                }

                // JieKou52 has the same split as JieKou18, an HTTP URL plus a serverIP/serverPort
                // pair, and adds a park id and key.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou52_Open", checkBox_ParkServer_DingZhi_JieKou52_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou52_httpUrl", textBox_ParkServer_DingZhi_JieKou52_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou52_parkId", textBox_ParkServer_DingZhi_JieKou52_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou52_key", textBox_ParkServer_DingZhi_JieKou52_key.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou52_serverIP", textBox_ParkServer_DingZhi_JieKou52_serverIP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou52_serverPort", textBox_ParkServer_DingZhi_JieKou52_serverPort.Text.ToString());

                // JieKou53 and JieKou63 each store a URL and a token under their own prefixes.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou53_Open", checkBox_ParkServer_DingZhi_JieKou53_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou53_httpUrl", textBox_ParkServer_DingZhi_JieKou53_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou53_token", textBox_ParkServer_DingZhi_JieKou53_token.Text.ToString());

                // JieKou54 and JieKou58 write the same five keys: Open, URL, park id, IPAddress
                // and port, the last one a text box saved as typed.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou54_Open", checkBox_ParkServer_DingZhi_JieKou54_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou54_httpUrl", textBox_ParkServer_DingZhi_JieKou54_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou54_parkId", textBox_ParkServer_DingZhi_JieKou54_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou54_IPAddress", textBox_ParkServer_DingZhi_JieKou54_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou54_port", textBox_ParkServer_DingZhi_JieKou54_port.Text.ToString());

                // JieKou55 keeps a private key beside its URL and park id, stored as one string.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou55_Open", checkBox_ParkServer_DingZhi_JieKou55_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou55_httpUrl", textBox_ParkServer_DingZhi_JieKou55_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou55_parkId", textBox_ParkServer_DingZhi_JieKou55_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou55_priKey", textBox_ParkServer_DingZhi_JieKou55_priKey.Text.ToString());

                // JieKou56 has two flags, Open and fixOutPark, saved independently of each other.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou56_Open", checkBox_ParkServer_DingZhi_JieKou56_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou56_fixOutPark", checkBox_ParkServer_DingZhi_JieKou56_fixOutPark.Checked ? "1" : "0");
                // These begin and end times are the pickers' Text, so their format follows each
                // picker's display format. JieKou49 instead formats the picker Value itself.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou56_beginTime", dtp_ParkServer_DingZhi_JieKou56_beginTime.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou56_endTime", dtp_ParkServer_DingZhi_JieKou56_endTime.Text.ToString());
                // The five counters from here on are numeric Values written with decimal ToString,
                // not cast to int, so their text follows the decimal the control holds and the
                // current culture.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou56_fixMonth", num_ParkServer_DingZhi_JieKou56_fixMonth.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou56_fixCount", num_ParkServer_DingZhi_JieKou56_fixCount.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou56_tempDay", num_ParkServer_DingZhi_JieKou56_tempDay.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou56_tempHour", num_ParkServer_DingZhi_JieKou56_tempHour.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou56_tempCount", num_ParkServer_DingZhi_JieKou56_tempCount.Value.ToString());

                // JieKou57 stores only a URL and park id, under the same key names used by
                // JieKou46 but with its own prefix.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou57_Open", checkBox_ParkServer_DingZhi_JieKou57_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou57_httpUrl", textBox_ParkServer_DingZhi_JieKou57_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou57_parkId", textBox_ParkServer_DingZhi_JieKou57_parkId.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou58_Open", checkBox_ParkServer_DingZhi_JieKou58_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou58_httpUrl", textBox_ParkServer_DingZhi_JieKou58_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou58_parkId", textBox_ParkServer_DingZhi_JieKou58_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou58_IPAddress", textBox_ParkServer_DingZhi_JieKou58_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou58_port", textBox_ParkServer_DingZhi_JieKou58_port.Text.ToString());

                // JieKou59 writes nine keys counting its flag. Longitude and latitude are text
                // boxes, stored as typed in the same way as JieKou25, and it also keeps a
                // privateKey and an appId.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou59_Open", checkBox_ParkServer_DingZhi_JieKou59_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou59_httpUrl", textBox_ParkServer_DingZhi_JieKou59_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou59_parkCode", textBox_ParkServer_DingZhi_JieKou59_parkCode.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou59_tenantId", textBox_ParkServer_DingZhi_JieKou59_tenantId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou59_parkName", textBox_ParkServer_DingZhi_JieKou59_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou59_longitude", textBox_ParkServer_DingZhi_JieKou59_longitude.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou59_latitude", textBox_ParkServer_DingZhi_JieKou59_latitude.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou59_privateKey", textBox_ParkServer_DingZhi_JieKou59_privateKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou59_appId", textBox_ParkServer_DingZhi_JieKou59_appId.Text.ToString());

                // JieKou60 keeps two address pairs, ServerIP/ServerPort and
                // ComputerIP/ComputerPort, as well as an httpUrl. Each value lands in the key
                // named in its own call.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou60_Open", checkBox_ParkServer_DingZhi_JieKou60_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou60_ServerIP", textBox_ParkServer_DingZhi_JieKou60_ServerIP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou60_httpUrl", textBox_ParkServer_DingZhi_JieKou60_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou60_ServerPort", textBox_ParkServer_DingZhi_JieKou60_ServerPort.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou60_ComputerIP", textBox_ParkServer_DingZhi_JieKou60_ComputerIP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou60_ComputerPort", textBox_ParkServer_DingZhi_JieKou60_ComputerPort.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou60_appId", textBox_ParkServer_DingZhi_JieKou60_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou60_appSecret", textBox_ParkServer_DingZhi_JieKou60_appSecret.Text.ToString());

                // JieKou61 writes a URL and a parkCode. JieKou62 below adds user and pwd to the
                // same pair.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou61_Open", checkBox_ParkServer_DingZhi_JieKou61_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou61_httpUrl", textBox_ParkServer_DingZhi_JieKou61_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou61_parkCode", textBox_ParkServer_DingZhi_JieKou61_parkCode.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou62_Open", checkBox_ParkServer_DingZhi_JieKou62_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou62_httpUrl", textBox_ParkServer_DingZhi_JieKou62_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou62_parkCode", textBox_ParkServer_DingZhi_JieKou62_parkCode.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou62_user", textBox_ParkServer_DingZhi_JieKou62_user.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou62_pwd", textBox_ParkServer_DingZhi_JieKou62_pwd.Text.ToString());

                // JieKou63 keeps a token as typed. Surrounding spaces are not trimmed, so the
                // stored token is exactly what the box holds.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou63_Open", checkBox_ParkServer_DingZhi_JieKou63_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou63_httpUrl", textBox_ParkServer_DingZhi_JieKou63_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou63_token", textBox_ParkServer_DingZhi_JieKou63_token.Text.ToString());

                // JieKou64 stores a park id, a unionName and a sectionId after its URL, all as
                // text.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou64_Open", checkBox_ParkServer_DingZhi_JieKou64_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou64_httpUrl", textBox_ParkServer_DingZhi_JieKou64_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou64_parkId", textBox_ParkServer_DingZhi_JieKou64_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou64_unionName", textBox_ParkServer_DingZhi_JieKou64_unionName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou64_sectionId", textBox_ParkServer_DingZhi_JieKou64_sectionId.Text.ToString());

                // JieKou65, 68, 70 and 76 share one layout of URL, appId, appSecret and parkId.
                // JieKou66 and 71 have the same first three keys but no parkId.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou65_Open", checkBox_ParkServer_DingZhi_JieKou65_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou65_httpUrl", textBox_ParkServer_DingZhi_JieKou65_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou65_appId", textBox_ParkServer_DingZhi_JieKou65_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou65_appSecret", textBox_ParkServer_DingZhi_JieKou65_appSecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou65_parkId", textBox_ParkServer_DingZhi_JieKou65_parkId.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou66_Open", checkBox_ParkServer_DingZhi_JieKou66_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou66_httpUrl", textBox_ParkServer_DingZhi_JieKou66_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou66_appId", textBox_ParkServer_DingZhi_JieKou66_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou66_appSecret", textBox_ParkServer_DingZhi_JieKou66_appSecret.Text.ToString());

                // JieKou67 keeps user, pwd, sn and qybh. Its qybh is a separate key from the qybh
                // of JieKou31, 82 and 127.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou67_Open", checkBox_ParkServer_DingZhi_JieKou67_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou67_httpUrl", textBox_ParkServer_DingZhi_JieKou67_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou67_user", textBox_ParkServer_DingZhi_JieKou67_user.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou67_pwd", textBox_ParkServer_DingZhi_JieKou67_pwd.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou67_sn", textBox_ParkServer_DingZhi_JieKou67_sn.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou67_qybh", textBox_ParkServer_DingZhi_JieKou67_qybh.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou68_Open", checkBox_ParkServer_DingZhi_JieKou68_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou68_httpUrl", textBox_ParkServer_DingZhi_JieKou68_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou68_appId", textBox_ParkServer_DingZhi_JieKou68_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou68_appSecret", textBox_ParkServer_DingZhi_JieKou68_appSecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou68_parkId", textBox_ParkServer_DingZhi_JieKou68_parkId.Text.ToString());

                // JieKou69 stores only a URL and a park id beside its flag.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou69_Open", checkBox_ParkServer_DingZhi_JieKou69_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou69_httpUrl", textBox_ParkServer_DingZhi_JieKou69_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou69_parkId", textBox_ParkServer_DingZhi_JieKou69_parkId.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou70_Open", checkBox_ParkServer_DingZhi_JieKou70_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou70_httpUrl", textBox_ParkServer_DingZhi_JieKou70_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou70_appId", textBox_ParkServer_DingZhi_JieKou70_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou70_appSecret", textBox_ParkServer_DingZhi_JieKou70_appSecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou70_parkId", textBox_ParkServer_DingZhi_JieKou70_parkId.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou71_Open", checkBox_ParkServer_DingZhi_JieKou71_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou71_httpUrl", textBox_ParkServer_DingZhi_JieKou71_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou71_appId", textBox_ParkServer_DingZhi_JieKou71_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou71_appSecret", textBox_ParkServer_DingZhi_JieKou71_appSecret.Text.ToString());

                // JieKou72 writes appSecret and a park id like the others. Its free time is read
                // through Value and cast to int even though the control is named with a textBox_
                // prefix.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou72_Open", checkBox_ParkServer_DingZhi_JieKou72_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou72_httpUrl", textBox_ParkServer_DingZhi_JieKou72_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou72_parkId", textBox_ParkServer_DingZhi_JieKou72_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou72_appSecret", textBox_ParkServer_DingZhi_JieKou72_appSecret.Text.ToString());
                // The value is cast to int, so a fractional free time loses its fraction.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou72_freeTime", ((int)textBox_ParkServer_DingZhi_JieKou72_freeTime.Value).ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou73_Open", checkBox_ParkServer_DingZhi_JieKou73_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou73_httpUrl", textBox_ParkServer_DingZhi_JieKou73_httpUrl.Text.ToString());

                // JieKou74 saves two URLs, an appId and six codes. Its wlsbbm, ljdm, hyzddm and
                // cztmism use the same names as in JieKou43 but under JieKou74 keys, so each
                // interface keeps its own copy.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou74_Open", checkBox_ParkServer_DingZhi_JieKou74_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou74_httpUrl", textBox_ParkServer_DingZhi_JieKou74_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou74_httpUrl2", textBox_ParkServer_DingZhi_JieKou74_httpUrl2.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou74_appId", textBox_ParkServer_DingZhi_JieKou74_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou74_czmc", textBox_ParkServer_DingZhi_JieKou74_czmc.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou74_tmism", textBox_ParkServer_DingZhi_JieKou74_tmism.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou74_wlsbbm", textBox_ParkServer_DingZhi_JieKou74_wlsbbm.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou74_ljdm", textBox_ParkServer_DingZhi_JieKou74_ljdm.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou74_hyzddm", textBox_ParkServer_DingZhi_JieKou74_hyzddm.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou74_cztmism", textBox_ParkServer_DingZhi_JieKou74_cztmism.Text.ToString());

                // JieKou75 stores a URL and an appKey.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou75_Open", checkBox_ParkServer_DingZhi_JieKou75_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou75_httpUrl", textBox_ParkServer_DingZhi_JieKou75_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou75_appKey", textBox_ParkServer_DingZhi_JieKou75_appKey.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou76_Open", checkBox_ParkServer_DingZhi_JieKou76_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou76_httpUrl", textBox_ParkServer_DingZhi_JieKou76_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou76_appId", textBox_ParkServer_DingZhi_JieKou76_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou76_appSecret", textBox_ParkServer_DingZhi_JieKou76_appSecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou76_parkId", textBox_ParkServer_DingZhi_JieKou76_parkId.Text.ToString());

                // The JieKou77 keys are written only while overstate is 1 and the current time is
                // on or before MyValidTime. Outside that window, whatever JieKou77 values the file
                // already holds stay as they are, even if the operator changed the form.
                if (ParkConfig.overstate == 1 && DateTime.Now <= MyConst.MyValidTime)
                {
                    // ParkConfig.overstate is read as it was loaded before this save, because
                    // ParkConfig.Init runs only at the end. The sixteen keys in this block are
                    // written together or not at all.
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_shijingshan", checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_auto", checkBox_ParkServer_DingZhi_JieKou77_auto.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_autoUpPlate", checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_Open", checkBox_ParkServer_DingZhi_JieKou77_Open.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_httpUrl", textBox_ParkServer_DingZhi_JieKou77_httpUrl.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_clientId", textBox_ParkServer_DingZhi_JieKou77_clientId.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_clientSecret", textBox_ParkServer_DingZhi_JieKou77_clientSecret.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_bizId", textBox_ParkServer_DingZhi_JieKou77_bizId.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_scope", textBox_ParkServer_DingZhi_JieKou77_scope.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_grant_type", textBox_ParkServer_DingZhi_JieKou77_grant_type.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_parkCode", textBox_ParkServer_DingZhi_JieKou77_parkCode.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_parkName", textBox_ParkServer_DingZhi_JieKou77_parkName.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_number", textBox_ParkServer_DingZhi_JieKou77_number.Text.ToString());
                    // fixNum is a checkbox placed among the text values and uses the same "1"/"0"
                    // convention as the flags at the top of the block.
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_fixNum", checkBox_ParkServer_DingZhi_JieKou77_fixNum.Checked ? "1" : "0");
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_organizationNo", textBox_ParkServer_DingZhi_JieKou77_organizationNo.Text.ToString());
                    ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou77_organizationName", textBox_ParkServer_DingZhi_JieKou77_organizationName.Text.ToString());
                }

                // JieKou78 has two flags, Open and AutoPayOpen. It stores HTTP settings and key
                // material and also a separate MQTT address, port, user and password, all as text.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_Open", checkBox_ParkServer_DingZhi_JieKou78_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_AutoPayOpen", checkBox_ParkServer_DingZhi_JieKou78_AutoPayOpen.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_httpUrl", textBox_ParkServer_DingZhi_JieKou78_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_appId", textBox_ParkServer_DingZhi_JieKou78_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_aesKey", textBox_ParkServer_DingZhi_JieKou78_aesKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_parkId", textBox_ParkServer_DingZhi_JieKou78_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_priKey", textBox_ParkServer_DingZhi_JieKou78_priKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_pubKey", textBox_ParkServer_DingZhi_JieKou78_pubKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_mqttIp", textBox_ParkServer_DingZhi_JieKou78_mqttIp.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_mqttPort", textBox_ParkServer_DingZhi_JieKou78_mqttPort.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_mqttUser", textBox_ParkServer_DingZhi_JieKou78_mqttUser.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou78_mqttPwd", textBox_ParkServer_DingZhi_JieKou78_mqttPwd.Text.ToString());

                // JieKou79 is a flag and one URL. JieKou80 below adds a user name and password.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou79_Open", checkBox_ParkServer_DingZhi_JieKou79_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou79_httpUrl", textBox_ParkServer_DingZhi_JieKou79_httpUrl.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou80_Open", checkBox_ParkServer_DingZhi_JieKou80_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou80_httpUrl", textBox_ParkServer_DingZhi_JieKou80_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou80_userName", textBox_ParkServer_DingZhi_JieKou80_userName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou80_passWord", textBox_ParkServer_DingZhi_JieKou80_passWord.Text.ToString());

                // JieKou81's longitude and latitude are text boxes stored as typed, as in JieKou25
                // and JieKou59, beside pno, secret and park code and name.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou81_Open", checkBox_ParkServer_DingZhi_JieKou81_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou81_httpUrl", textBox_ParkServer_DingZhi_JieKou81_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou81_pno", textBox_ParkServer_DingZhi_JieKou81_pno.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou81_secret", textBox_ParkServer_DingZhi_JieKou81_secret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou81_parkCode", textBox_ParkServer_DingZhi_JieKou81_parkCode.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou81_parkName", textBox_ParkServer_DingZhi_JieKou81_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou81_longitude", textBox_ParkServer_DingZhi_JieKou81_longitude.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou81_latitude", textBox_ParkServer_DingZhi_JieKou81_latitude.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou82_Open", checkBox_ParkServer_DingZhi_JieKou82_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou82_httpUrl", textBox_ParkServer_DingZhi_JieKou82_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou82_organ", textBox_ParkServer_DingZhi_JieKou82_organ.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou82_userName", textBox_ParkServer_DingZhi_JieKou82_userName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou82_pwd", textBox_ParkServer_DingZhi_JieKou82_pwd.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou82_qybh", textBox_ParkServer_DingZhi_JieKou82_qybh.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou82_qymc", textBox_ParkServer_DingZhi_JieKou82_qymc.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou82_companySecretCode", textBox_ParkServer_DingZhi_JieKou82_companySecretCode.Text.ToString());
                // The uscc value is read from a control named without the textBox_ prefix. Its
                // Text goes to the file like the others.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou82_uscc", ParkServer_DingZhi_JieKou82_uscc.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou82_HuowuOpen", checkBox_ParkServer_DingZhi_JieKou82_HuowuOpen.Checked ? "1" : "0");//货物车

                // JieKou83 stores a server IP and port, an MN value and the auth-type list below.
                // The 83 upload link opens its dialog without checking any of these stored values.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou83_Open", checkBox_ParkServer_DingZhi_JieKou83_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou83_serverIP", textBox_ParkServer_DingZhi_JieKou83_serverIP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou83_serverPort", textBox_ParkServer_DingZhi_JieKou83_serverPort.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou83_MN", textBox_ParkServer_DingZhi_JieKou83_MN.Text.ToString());
                // The multi-select editor can hold a null EditValue. That case is stored as an
                // empty string, so the key is cleared instead of the call failing.
                string authTypes = textBox_ParkServer_DingZhi_JieKou83_AuthTypes.EditValue == null ? "" : textBox_ParkServer_DingZhi_JieKou83_AuthTypes.EditValue.ToString();
                // The editor's EditValue goes through ToString with no splitting or rejoining, so
                // the file holds the list in whatever text form the editor's value produces.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou83_AuthTypes", authTypes);

                // The adminId saved in this block is the value the 84 upload link checks in
                // ParkConfig before it opens its dialog. That link therefore works only after a
                // save that has reached ParkConfig.Init.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou84_Open", checkBox_ParkServer_DingZhi_JieKou84_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou84_httpUrl", textBox_ParkServer_DingZhi_JieKou84_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou84_appId", textBox_ParkServer_DingZhi_JieKou84_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou84_appSecret", textBox_ParkServer_DingZhi_JieKou84_appSecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou84_adminId", textBox_ParkServer_DingZhi_JieKou84_adminId.Text.ToString());
                // uid is written from its text box, which the 84 upload link fills from ParkConfig
                // after an OK dialog. An empty box at save time writes an empty uid back to the
                // file.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou84_uid", textBox_ParkServer_DingZhi_JieKou84_uid.Text.ToString());

                // The day and night periods each have a begin time, an end time and a count. The
                // times are picker Text and the counts numeric Text, so all six values are stored
                // as displayed.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou85_Open", checkBox_ParkServer_DingZhi_JieKou85_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou85_daybeginTime", dtp_ParkServer_DingZhi_JieKou85_daybeginTime.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou85_dayendTime", dtp_ParkServer_DingZhi_JieKou85_dayendTime.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou85_dayCount", num_ParkServer_DingZhi_JieKou85_dayCount.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou85_nightbeginTime", dtp_ParkServer_DingZhi_JieKou85_nightbeginTime.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou85_nightendTime", dtp_ParkServer_DingZhi_JieKou85_nightendTime.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou85_nightCount", num_ParkServer_DingZhi_JieKou85_nightCount.Text.ToString());

                // JieKou86 writes custId and custSecret beside its URL and park id.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou86_Open", checkBox_ParkServer_DingZhi_JieKou86_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou86_httpUrl", textBox_ParkServer_DingZhi_JieKou86_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou86_custId", textBox_ParkServer_DingZhi_JieKou86_custId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou86_custSecret", textBox_ParkServer_DingZhi_JieKou86_custSecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou86_parkId", textBox_ParkServer_DingZhi_JieKou86_parkId.Text.ToString());

                // JieKou87 has no URL key. It stores an ip, port, user and pwd as text, followed
                // by a combo index and a flag.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou87_Open", checkBox_ParkServer_DingZhi_JieKou87_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou87_ip", textBox_ParkServer_DingZhi_JieKou87_ip.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou87_port", textBox_ParkServer_DingZhi_JieKou87_port.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou87_user", textBox_ParkServer_DingZhi_JieKou87_user.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou87_pwd", textBox_ParkServer_DingZhi_JieKou87_pwd.Text.ToString());
                // The zero-based position in the combo box is stored, not its text. With no
                // selection this is "-1". Reordering the items would change the meaning of values
                // already saved.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou87_type", comboBox_ParkServer_DingZhi_JieKou87_type.SelectedIndex + "");
                // UpTempCar is a flag separate from JieKou87_Open, so it can hold "1" while the
                // interface itself is off.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou87_UpTempCar", checkBox_ParkServer_DingZhi_JieKou87_UpTempCar.Checked ? "1" : "0");


                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou88_Open", checkBox_ParkServer_DingZhi_JieKou88_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou88_httpUrl", textBox_ParkServer_DingZhi_JieKou88_httpUrl.Text.ToString());

                // JieKou89 writes a URL and a park id, each as typed.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou89_Open", checkBox_ParkServer_DingZhi_JieKou89_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou89_httpUrl", textBox_ParkServer_DingZhi_JieKou89_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou89_parkId", textBox_ParkServer_DingZhi_JieKou89_parkId.Text.ToString());

                // The serverId written in this block is the value the 90 upload link requires in
                // ParkConfig. The parkId is saved from the box that the link refreshes after a
                // successful upload.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou90_Open", checkBox_ParkServer_DingZhi_JieKou90_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou90_httpUrl", textBox_ParkServer_DingZhi_JieKou90_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou90_parkId", textBox_ParkServer_DingZhi_JieKou90_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou90_serverId", textBox_ParkServer_DingZhi_JieKou90_serverId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou90_serverKey", textBox_ParkServer_DingZhi_JieKou90_serverKey.Text.ToString());

                // JieKou91 stores park id and name, user and pwd, and an application key and
                // secret pair, eight keys counting the flag and URL.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou91_Open", checkBox_ParkServer_DingZhi_JieKou91_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou91_httpUrl", textBox_ParkServer_DingZhi_JieKou91_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou91_parkId", textBox_ParkServer_DingZhi_JieKou91_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou91_parkName", textBox_ParkServer_DingZhi_JieKou91_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou91_user", textBox_ParkServer_DingZhi_JieKou91_user.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou91_pwd", textBox_ParkServer_DingZhi_JieKou91_pwd.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou91_appKey", textBox_ParkServer_DingZhi_JieKou91_appKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou91_appSercet", textBox_ParkServer_DingZhi_JieKou91_appSercet.Text.ToString());

                // The 92 upload link tests the stored parkId, so until a save has written a
                // non-empty parkId here and reloaded ParkConfig, that link only shows its
                // save-first message.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou92_Open", checkBox_ParkServer_DingZhi_JieKou92_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou92_httpUrl", textBox_ParkServer_DingZhi_JieKou92_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou92_parkId", textBox_ParkServer_DingZhi_JieKou92_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou92_pubKey", textBox_ParkServer_DingZhi_JieKou92_pubKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou92_priKey", textBox_ParkServer_DingZhi_JieKou92_priKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou92_accessId", textBox_ParkServer_DingZhi_JieKou92_accessId.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou93_Open", checkBox_ParkServer_DingZhi_JieKou93_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou93_httpUrl", textBox_ParkServer_DingZhi_JieKou93_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou93_parkId", textBox_ParkServer_DingZhi_JieKou93_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou93_parkName", textBox_ParkServer_DingZhi_JieKou93_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou93_user", textBox_ParkServer_DingZhi_JieKou93_user.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou93_pwd", textBox_ParkServer_DingZhi_JieKou93_pwd.Text.ToString());

                // JieKou94 and JieKou132 both store a token with an aesKey and aesIv, each under
                // its own prefix. JieKou94 also keeps a park id and name.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou94_Open", checkBox_ParkServer_DingZhi_JieKou94_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou94_httpUrl", textBox_ParkServer_DingZhi_JieKou94_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou94_token", textBox_ParkServer_DingZhi_JieKou94_token.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou94_aesKey", textBox_ParkServer_DingZhi_JieKou94_aesKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou94_aesIv", textBox_ParkServer_DingZhi_JieKou94_aesIv.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou94_parkId", textBox_ParkServer_DingZhi_JieKou94_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou94_parkName", textBox_ParkServer_DingZhi_JieKou94_parkName.Text.ToString());

                // hotelId and hotelId2 are separate keys taken from separate boxes, so either one
                // can be blank while the other is set.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou95_Open", checkBox_ParkServer_DingZhi_JieKou95_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou95_httpUrl", textBox_ParkServer_DingZhi_JieKou95_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou95_appKey", textBox_ParkServer_DingZhi_JieKou95_appKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou95_secret", textBox_ParkServer_DingZhi_JieKou95_secret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou95_hotelId", textBox_ParkServer_DingZhi_JieKou95_hotelId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou95_hotelId2", textBox_ParkServer_DingZhi_JieKou95_hotelId2.Text.ToString());

                // JieKou96, 97 and 98 all store a URL and a park id. JieKou97 adds a park name,
                // and JieKou98 adds a park name and an appId/appSecret pair.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou96_Open", checkBox_ParkServer_DingZhi_JieKou96_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou96_httpUrl", textBox_ParkServer_DingZhi_JieKou96_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou96_parkId", textBox_ParkServer_DingZhi_JieKou96_parkId.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou97_Open", checkBox_ParkServer_DingZhi_JieKou97_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou97_httpUrl", textBox_ParkServer_DingZhi_JieKou97_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou97_parkId", textBox_ParkServer_DingZhi_JieKou97_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou97_parkName", textBox_ParkServer_DingZhi_JieKou97_parkName.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou98_Open", checkBox_ParkServer_DingZhi_JieKou98_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou98_httpUrl", textBox_ParkServer_DingZhi_JieKou98_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou98_parkId", textBox_ParkServer_DingZhi_JieKou98_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou98_parkName", textBox_ParkServer_DingZhi_JieKou98_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou98_appId", textBox_ParkServer_DingZhi_JieKou98_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou98_appSecret", textBox_ParkServer_DingZhi_JieKou98_appSecret.Text.ToString());

                // JieKou99 is a flag and one URL.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou99_Open", checkBox_ParkServer_DingZhi_JieKou99_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou99_httpUrl", textBox_ParkServer_DingZhi_JieKou99_httpUrl.Text.ToString());

                // JieKou100 stores a server address pair and a computer address pair plus an
                // AreaId. This matches the two pairs of JieKou60 but has no HTTP URL.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou100_Open", checkBox_ParkServer_DingZhi_JieKou100_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou100_serverIP", textBox_ParkServer_DingZhi_JieKou100_serverIP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou100_serverPort", textBox_ParkServer_DingZhi_JieKou100_serverPort.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou100_AreaId", textBox_ParkServer_DingZhi_JieKou100_AreaId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou100_computerIP", textBox_ParkServer_DingZhi_JieKou100_computerIP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou100_computerPort", textBox_ParkServer_DingZhi_JieKou100_computerPort.Text.ToString());

                // JieKou101 stores comid and key under its own prefix, apart from the same-named
                // JieKou40 keys.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou101_Open", checkBox_ParkServer_DingZhi_JieKou101_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou101_httpUrl", textBox_ParkServer_DingZhi_JieKou101_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou101_parkId", textBox_ParkServer_DingZhi_JieKou101_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou101_comid", textBox_ParkServer_DingZhi_JieKou101_comid.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou101_key", textBox_ParkServer_DingZhi_JieKou101_key.Text.ToString());

                // JieKou102 keeps an OAuth-style set of clientid, clientsecret, username and
                // password, plus a projectid, all as typed.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou102_Open", checkBox_ParkServer_DingZhi_JieKou102_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou102_httpUrl", textBox_ParkServer_DingZhi_JieKou102_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou102_clientid", textBox_ParkServer_DingZhi_JieKou102_clientid.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou102_clientsecret", textBox_ParkServer_DingZhi_JieKou102_clientsecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou102_username", textBox_ParkServer_DingZhi_JieKou102_username.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou102_password", textBox_ParkServer_DingZhi_JieKou102_password.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou102_projectid", textBox_ParkServer_DingZhi_JieKou102_projectid.Text.ToString());

                // JieKou103 stores province and city names as free text beside the park id and
                // name.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou103_Open", checkBox_ParkServer_DingZhi_JieKou103_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou103_httpUrl", textBox_ParkServer_DingZhi_JieKou103_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou103_parkId", textBox_ParkServer_DingZhi_JieKou103_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou103_parkName", textBox_ParkServer_DingZhi_JieKou103_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou103_provinceName", textBox_ParkServer_DingZhi_JieKou103_provinceName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou103_cityName", textBox_ParkServer_DingZhi_JieKou103_cityName.Text.ToString());

                // Only Open and httpUrl are saved for JieKou104. Its secretKey, appId and
                // enterpriseCode are not written by this save, though the 104 upload link copies
                // them from ParkConfig into their text boxes.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou104_Open", checkBox_ParkServer_DingZhi_JieKou104_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou104_httpUrl", textBox_ParkServer_DingZhi_JieKou104_httpUrl.Text.ToString());

                // JieKou105 has no URL key. It stores a server IP and port and a token.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou105_Open", checkBox_ParkServer_DingZhi_JieKou105_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou105_serverIP", textBox_ParkServer_DingZhi_JieKou105_serverIP.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou105_serverPort", textBox_ParkServer_DingZhi_JieKou105_serverPort.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou105_token", textBox_ParkServer_DingZhi_JieKou105_token.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou106_Open", checkBox_ParkServer_DingZhi_JieKou106_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou106_httpUrl", textBox_ParkServer_DingZhi_JieKou106_httpUrl.Text.ToString());

                // The appId and parkId keys take their values from controls named appid and
                // parkid. The key strings, not the control names, decide what appears in the file.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou107_Open", checkBox_ParkServer_DingZhi_JieKou107_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou107_httpUrl", textBox_ParkServer_DingZhi_JieKou107_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou107_appId", textBox_ParkServer_DingZhi_JieKou107_appid.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou107_parkId", textBox_ParkServer_DingZhi_JieKou107_parkid.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou107_parkName", textBox_ParkServer_DingZhi_JieKou107_parkName.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou107_parkAddress", textBox_ParkServer_DingZhi_JieKou107_parkAddress.Text.ToString());

                // JieKou108 saves parkId from its parkid box. The separate parkId2 box, which the
                // 108 upload link fills from ParkConfig, is not written here.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou108_Open", checkBox_ParkServer_DingZhi_JieKou108_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou108_httpUrl", textBox_ParkServer_DingZhi_JieKou108_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou108_userName", textBox_ParkServer_DingZhi_JieKou108_username.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou108_parkId", textBox_ParkServer_DingZhi_JieKou108_parkid.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou108_password", textBox_ParkServer_DingZhi_JieKou108_password.Text.ToString());

                // JieKou109 keeps a sessionId and an appId, a private/public key pair and a
                // parkCode. Keys with capitals are fed from lowercase-named controls.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou109_Open", checkBox_ParkServer_DingZhi_JieKou109_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou109_httpUrl", textBox_ParkServer_DingZhi_JieKou109_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou109_sessionId", textBox_ParkServer_DingZhi_JieKou109_sessionid.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou109_appId", textBox_ParkServer_DingZhi_JieKou109_appid.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou109_privateKey", textBox_ParkServer_DingZhi_JieKou109_privateKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou109_publicKey", textBox_ParkServer_DingZhi_JieKou109_publicKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou109_parkCode", textBox_ParkServer_DingZhi_JieKou109_parkCode.Text.ToString());

                // JieKou110 writes a URL and an appId/appSecret pair.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou110_Open", checkBox_ParkServer_DingZhi_JieKou110_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou110_httpUrl", textBox_ParkServer_DingZhi_JieKou110_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou110_appId", textBox_ParkServer_DingZhi_JieKou110_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou110_appSecret", textBox_ParkServer_DingZhi_JieKou110_appSecret.Text.ToString());

                // JieKou111 stores key, secret and projectID after its URL.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou111_Open", checkBox_ParkServer_DingZhi_JieKou111_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou111_httpUrl", textBox_ParkServer_DingZhi_JieKou111_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou111_key", textBox_ParkServer_DingZhi_JieKou111_key.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou111_secret", textBox_ParkServer_DingZhi_JieKou111_secret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou111_projectID", textBox_ParkServer_DingZhi_JieKou111_projectID.Text.ToString());

                // JieKou112 and JieKou113 share the username, password and companyCode field names
                // under separate keys. JieKou113 adds xydm from a control without the textBox_
                // prefix and has no URL key.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou112_Open", checkBox_ParkServer_DingZhi_JieKou112_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou112_httpUrl", textBox_ParkServer_DingZhi_JieKou112_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou112_username", textBox_ParkServer_DingZhi_JieKou112_username.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou112_password", textBox_ParkServer_DingZhi_JieKou112_password.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou112_companyCode", textBox_ParkServer_DingZhi_JieKou112_companyCode.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou113_Open", checkBox_ParkServer_DingZhi_JieKou113_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou113_username", textBox_ParkServer_DingZhi_JieKou113_username.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou113_password", textBox_ParkServer_DingZhi_JieKou113_password.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou113_companyCode", textBox_ParkServer_DingZhi_JieKou113_companyCode.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou113_xydm", ParkServer_DingZhi_JieKou113_xydm.Text.ToString());

                // JieKou114 stores a URL and a factoryCode.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou114_Open", checkBox_ParkServer_DingZhi_JieKou114_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou114_httpUrl", textBox_ParkServer_DingZhi_JieKou114_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou114_factoryCode", textBox_ParkServer_DingZhi_JieKou114_factoryCode.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou115_Open", checkBox_ParkServer_DingZhi_JieKou115_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou115_httpUrl", textBox_ParkServer_DingZhi_JieKou115_httpUrl.Text.ToString());

                // Only Open and httpUrl are stored for JieKou116. The 116 upload link tests the
                // on-screen Open checkbox, not this saved key, and its secretKey, appId and
                // enterpriseCode boxes are not written by this save.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou116_Open", checkBox_ParkServer_DingZhi_JieKou116_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou116_httpUrl", textBox_ParkServer_DingZhi_JieKou116_httpUrl.Text.ToString());

                // JieKou117 writes a URL and a parkCode. JieKou118 adds username, password and
                // park name, with its parkCode and parkName fed from lowercase-named boxes.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou117_Open", checkBox_ParkServer_DingZhi_JieKou117_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou117_httpUrl", textBox_ParkServer_DingZhi_JieKou117_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou117_parkCode", textBox_ParkServer_DingZhi_JieKou117_parkCode.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou118_Open", checkBox_ParkServer_DingZhi_JieKou118_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou118_httpUrl", textBox_ParkServer_DingZhi_JieKou118_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou118_username", textBox_ParkServer_DingZhi_JieKou118_username.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou118_password", textBox_ParkServer_DingZhi_JieKou118_password.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou118_parkCode", textBox_ParkServer_DingZhi_JieKou118_parkcode.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou118_parkName", textBox_ParkServer_DingZhi_JieKou118_parkname.Text.ToString());

                // The saved Open value is the checkbox as left by its CheckedChanged handler. That
                // handler unticks any new tick unless pwdAccepted is already true or the password
                // dialog succeeds, so a refused password saves "0".
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou119_Open", checkBox_ParkServer_DingZhi_JieKou119_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou119_httpUrl", textBox_ParkServer_DingZhi_JieKou119_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou119_parkName", textBox_ParkServer_DingZhi_JieKou119_parkname.Text.ToString());

                // JieKou120 saves eleven text values, including separate SM2 and RSA key pairs.
                // Each key text is stored whole under its own key.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou120_Open", checkBox_ParkServer_DingZhi_JieKou120_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou120_httpUrl", textBox_ParkServer_DingZhi_JieKou120_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou120_userName", textBox_ParkServer_DingZhi_JieKou120_username.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou120_password", textBox_ParkServer_DingZhi_JieKou120_password.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou120_projectCode", textBox_ParkServer_DingZhi_JieKou120_projectcode.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou120_clientId", textBox_ParkServer_DingZhi_JieKou120_clientid.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou120_clientSecret", textBox_ParkServer_DingZhi_JieKou120_clientsecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou120_callerId", textBox_ParkServer_DingZhi_JieKou120_callerId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou120_sm2PubKey", textBox_ParkServer_DingZhi_JieKou120_sm2pubKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou120_sm2PriKey", textBox_ParkServer_DingZhi_JieKou120_sm2priKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou120_rsaPubKey", textBox_ParkServer_DingZhi_JieKou120_rsapubKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou120_rsaPriKey", textBox_ParkServer_DingZhi_JieKou120_rsapriKey.Text.ToString());

                // Only the first operator id and auth-group name, the keys ending in 1, are
                // written for JieKou121.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou121_Open", checkBox_ParkServer_DingZhi_JieKou121_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou121_httpUrl", textBox_ParkServer_DingZhi_JieKou121_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou121_operatorId1", textBox_ParkServer_DingZhi_JieKou121_operatorId1.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou121_authGroupName1", textBox_ParkServer_DingZhi_JieKou121_authgroupname1.Text.ToString());

                // JieKou122 stores a park code and name beside its URL.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou122_Open", checkBox_ParkServer_DingZhi_JieKou122_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou122_httpUrl", textBox_ParkServer_DingZhi_JieKou122_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou122_parkCode", textBox_ParkServer_DingZhi_JieKou122_parkCode.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou122_parkName", textBox_ParkServer_DingZhi_JieKou122_parkName.Text.ToString());

                // JieKou123 stores an appKey and appSecret pair and an nvr value, all as text.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou123_Open", checkBox_ParkServer_DingZhi_JieKou123_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou123_httpUrl", textBox_ParkServer_DingZhi_JieKou123_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou123_appKey", textBox_ParkServer_DingZhi_JieKou123_appKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou123_appSecret", textBox_ParkServer_DingZhi_JieKou123_appSecret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou123_nvr", textBox_ParkServer_DingZhi_JieKou123_nvr.Text.ToString());

                // The four JieKou124 text values saved here are the four the 124 upload button
                // requires in ParkConfig. That button appends "/access/v2/api/parkInfo" to
                // httpUrl, so a URL saved with a trailing slash gives two slashes before "access".
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou124_Open", checkBox_ParkServer_DingZhi_JieKou124_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou124_httpUrl", textBox_ParkServer_DingZhi_JieKou124_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou124_accessId", textBox_ParkServer_DingZhi_JieKou124_accessId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou124_secret", textBox_ParkServer_DingZhi_JieKou124_secret.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou124_parkCode", textBox_ParkServer_DingZhi_JieKou124_parkCode.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou125_Open", checkBox_ParkServer_DingZhi_JieKou125_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou125_httpUrl", textBox_ParkServer_DingZhi_JieKou125_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou125_appId", textBox_ParkServer_DingZhi_JieKou125_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou125_key", textBox_ParkServer_DingZhi_JieKou125_key.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou125_parkId", textBox_ParkServer_DingZhi_JieKou125_parkId.Text.ToString());

                // JieKou126 keeps an RSA public and private key and an aesKey as whole strings,
                // plus an appId and a park id.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou126_Open", checkBox_ParkServer_DingZhi_JieKou126_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou126_httpUrl", textBox_ParkServer_DingZhi_JieKou126_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou126_appId", textBox_ParkServer_DingZhi_JieKou126_appId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou126_rsaPublicKey", textBox_ParkServer_DingZhi_JieKou126_rsaPublicKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou126_rsaPrivateKey", textBox_ParkServer_DingZhi_JieKou126_rsaPrivateKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou126_aesKey", textBox_ParkServer_DingZhi_JieKou126_aesKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou126_parkId", textBox_ParkServer_DingZhi_JieKou126_parkId.Text.ToString());

                // JieKou127 stores username, password and qybh after its URL.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou127_Open", checkBox_ParkServer_DingZhi_JieKou127_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou127_httpUrl", textBox_ParkServer_DingZhi_JieKou127_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou127_username", textBox_ParkServer_DingZhi_JieKou127_username.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou127_password", textBox_ParkServer_DingZhi_JieKou127_password.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou127_qybh", textBox_ParkServer_DingZhi_JieKou127_qybh.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou128_Open", checkBox_ParkServer_DingZhi_JieKou128_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou128_httpUrl", textBox_ParkServer_DingZhi_JieKou128_httpUrl.Text.ToString());

                // httpUrl, appid, parknumber and key are the four values the 129 upload button
                // checks in ParkConfig. A blank in any of them here leaves that button at its
                // save-first message after the reload.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou129_Open", checkBox_ParkServer_DingZhi_JieKou129_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou129_httpUrl", textBox_ParkServer_DingZhi_JieKou129_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou129_appid", textBox_ParkServer_DingZhi_JieKou129_appid.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou129_parknumber", textBox_ParkServer_DingZhi_JieKou129_parknumber.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou129_key", textBox_ParkServer_DingZhi_JieKou129_key.Text.ToString());

                // JieKou130 keeps its own parknumber key, separate from the one of JieKou129.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou130_Open", checkBox_ParkServer_DingZhi_JieKou130_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou130_httpUrl", textBox_ParkServer_DingZhi_JieKou130_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou130_parknumber", textBox_ParkServer_DingZhi_JieKou130_parknumber.Text.ToString());

                // JieKou131 reads its port from a numeric control's Text, as JieKou8 does, so the
                // stored text is the displayed number. orgId, czId and the IP address are plain
                // text.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou131_Open", checkBox_ParkServer_DingZhi_JieKou131_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou131_httpUrl", textBox_ParkServer_DingZhi_JieKou131_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou131_orgId", textBox_ParkServer_DingZhi_JieKou131_orgId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou131_czId", textBox_ParkServer_DingZhi_JieKou131_czId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou131_IPAddress", textBox_ParkServer_DingZhi_JieKou131_IPAddress.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou131_port", numeric_ParkServer_DingZhi_JieKou131_port.Text.ToString());

                // JieKou132 stores a token, aesKey and aesIv under its own prefix, apart from the
                // same-named keys of JieKou94.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou132_Open", checkBox_ParkServer_DingZhi_JieKou132_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou132_httpUrl", textBox_ParkServer_DingZhi_JieKou132_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou132_token", textBox_ParkServer_DingZhi_JieKou132_token.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou132_aesKey", textBox_ParkServer_DingZhi_JieKou132_aesKey.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou132_aesIv", textBox_ParkServer_DingZhi_JieKou132_aesIv.Text.ToString());

                // JieKou133 stores a username and a password after its URL.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou133_Open", checkBox_ParkServer_DingZhi_JieKou133_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou133_httpUrl", textBox_ParkServer_DingZhi_JieKou133_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou133_username", textBox_ParkServer_DingZhi_JieKou133_username.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou133_password", textBox_ParkServer_DingZhi_JieKou133_password.Text.ToString());

                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou134_Open", checkBox_ParkServer_DingZhi_JieKou134_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou134_httpUrl", textBox_ParkServer_DingZhi_JieKou134_httpUrl.Text.ToString());

                // JieKou135 writes a URL and a park id.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou135_Open", checkBox_ParkServer_DingZhi_JieKou135_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou135_httpUrl", textBox_ParkServer_DingZhi_JieKou135_httpUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou135_parkId", textBox_ParkServer_DingZhi_JieKou135_parkId.Text.ToString());


                // Hotels_Open gates nothing in this method. The three connection strings below are
                // built and written whether or not it is ticked.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_Hotels_Open", checkBox_ParkServer_DingZhi_Hotels_Open.Checked ? "1" : "0");
                // Each connection string is built by joining the four text boxes with a 10-second
                // connect timeout. A ';' inside any field would split it into another key. Empty
                // boxes still produce the string, with blank values.
                string ParkServer_DingZhi_Hotels_Server1 = "Data Source=" + textBox_serverName1.Text + ";Initial Catalog=" + textBox_dbName1.Text + ";User ID=" + textBox_user1.Text + ";Password=" + textBox_pwd1.Text + ";Connect Timeout=10;";
                // With server s, database d, user u and password p, the second string becomes
                // "Data Source=s;Initial Catalog=d;User ID=u;Password=p;Connect Timeout=10;".
                string ParkServer_DingZhi_Hotels_Server2 = "Data Source=" + textBox_serverName2.Text + ";Initial Catalog=" + textBox_dbName2.Text + ";User ID=" + textBox_user2.Text + ";Password=" + textBox_pwd2.Text + ";Connect Timeout=10;";
                string ParkServer_DingZhi_Hotels_Server3 = "Data Source=" + textBox_serverName3.Text + ";Initial Catalog=" + textBox_dbName3.Text + ";User ID=" + textBox_user3.Text + ";Password=" + textBox_pwd3.Text + ";Connect Timeout=10;";
                // Each key holds the complete connection string, so the separate server, database,
                // user and password boxes have no keys of their own in the file.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_Hotels_Server1", ParkServer_DingZhi_Hotels_Server1);
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_Hotels_Server2", ParkServer_DingZhi_Hotels_Server2);
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_Hotels_Server3", ParkServer_DingZhi_Hotels_Server3);

                // The user name is stored as typed, and the count is the numeric Value's decimal
                // text. There is no int cast here, unlike DorveVanTime below.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_LimitUserAddPlate_Open", checkBox_ParkServer_DingZhi_LimitUserAddPlate_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_LimitUserAddPlate_UserName", textBox_ParkServer_DingZhi_LimitUserAddPlate_UserName.Text);
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_LimitUserAddPlate_Count", numeric_ParkServer_DingZhi_LimitUserAddPlate_Count.Value.ToString());

                // DorveVanOpen and DorveVanTime are separate keys, so the time is kept even while
                // the option is off.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_DorveVanOpen", checkBox_ParkServer_DingZhi_DorveVanOpen.Checked ? "1" : "0");
                // The value is cast to int, so any fraction is dropped.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_DorveVanTime", ((int)numeric_ParkServer_DingZhi_DorveVanTime.Value).ToString());

                // The 202211 group writes MaxBalance and eight amounts, By1Money to By8Money, each
                // as the decimal Value's ToString in the current culture. A value of 12.5 becomes
                // "12.5" or "12,5" depending on the machine's decimal separator.
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_202211Open", checkBox_ParkServer_DingZhi_202211Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_202211MaxBalance", numeric_ParkServer_DingZhi_202211MaxBalance.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_202211By1Money", numeric_ParkServer_DingZhi_202211By1Money.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_202211By2Money", numeric_ParkServer_DingZhi_202211By2Money.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_202211By3Money", numeric_ParkServer_DingZhi_202211By3Money.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_202211By4Money", numeric_ParkServer_DingZhi_202211By4Money.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_202211By5Money", numeric_ParkServer_DingZhi_202211By5Money.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_202211By6Money", numeric_ParkServer_DingZhi_202211By6Money.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_202211By7Money", numeric_ParkServer_DingZhi_202211By7Money.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkServer_DingZhi_202211By8Money", numeric_ParkServer_DingZhi_202211By8Money.Value.ToString());

                // The reload has to come after every write above. If it moved earlier, ParkConfig
                // would hold the values from before this save until the next reload.
                ParkConfig.Init(ini);
                // This notice is shown on every successful save, before the question about closing
                // the window.
                MessageBox.Show("此窗口功能需要电脑插入蓝色专用加密狗才能正常使用(无狗免费使用一个月！)", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Choosing Yes closes the window. Choosing No keeps it open and reloads the
                // controls.
                if (System.Windows.Forms.MessageBox.Show("保存成功,是否退出此窗口？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Close runs after ParkConfig.Init, so the static values reloaded from the
                    // file stay in effect for the rest of the program once the window is gone.
                    this.Close();
                }
                else
                {
                    // When the operator stays on the form, the controls are refreshed from the
                    // reloaded configuration, so the screen shows what was actually stored.
                    InitUI();
                }
            }
            else
            {
                // The path is shown in the message so the operator can see which location was
                // searched for the file.
                MessageBox.Show("配置文件未找到：" + System.Windows.Forms.Application.StartupPath + @"\Config.ini", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
