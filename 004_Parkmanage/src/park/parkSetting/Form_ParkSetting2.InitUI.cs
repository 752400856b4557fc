/*
 * Fills the custom-settings form from the static values held in Park_common.config.ParkConfig,
 * with a single database read for one counter. InitUI runs straight through. Tick boxes come from
 * integer flags compared with 1, text boxes take strings as stored, numeric and picker controls
 * take numbers or parseable strings, and two combo boxes are positioned by value or by index. Only
 * the three hotel connection strings are parsed, each inside its own try block. Anywhere else, an
 * exception from a control ends the method and leaves every later control as it was. The JieKou77
 * group loads only under a flag-and-date condition, and no assignment writes back to ParkConfig.
 */
using System;
using System.Windows.Forms;
using CCWin;
using Park_common.unit;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting2 : Skin_DevExpress
    {
        /// <summary>
        /// Copies the saved custom settings in Park_common.config.ParkConfig into the form's
        /// controls, one control per setting. On/off settings are stored as integers: 1 ticks the
        /// box, and any other value (0, 2, -1) leaves it unticked. Nothing is written back here, so
        /// editing a control changes only the form until it is saved elsewhere.
        /// </summary>
        private void InitUI()
        {
            // Setting Checked on a WinForms check box raises CheckedChanged when the value
            // actually changes. Any handler wired to these boxes therefore runs partway through
            // InitUI, while controls further down still hold their earlier contents. A handler
            // that reads another control should not assume that control is loaded yet.
            checkBox_ParkServer_DingZhi_JiaZhangChe_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JiaZhangChe_Open == 1;
            // The cast is needed because the control's Value is decimal while the stored setting
            // is not.
            ParkServer_DingZhi_JiaZhangChe_Time1.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JiaZhangChe_Time1;
            // Time2 is the one JiaZhangChe time held as a string and shown in a text box. Time1
            // and Time3 go into numeric controls. With WinForms text controls a null string shows
            // as an empty box, so a missing Time2 looks the same as an empty one. The same holds
            // for the other text boxes filled below.
            ParkServer_DingZhi_JiaZhangChe_Time2_Text.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JiaZhangChe_Time2_Text;
            // No try block surrounds this or the other numeric assignments. A stored value the
            // control rejects ends InitUI here, and every control after this line keeps the
            // contents it had before the call. Only the three hotel connection strings near the
            // end are guarded.
            ParkServer_DingZhi_JiaZhangChe_Time3.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JiaZhangChe_Time3;
            // The four car slots load as pairs in slot order, Text1 then Text2. Each slot is
            // independent: an empty Car2 pair does not stop Car3 or Car4 from being shown. The
            // strings are copied without trimming or checks.
            ParkServer_DingZhi_JiaZhangChe_Car1_Text1.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car1_Text1;
            ParkServer_DingZhi_JiaZhangChe_Car1_Text2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car1_Text2;
            ParkServer_DingZhi_JiaZhangChe_Car2_Text1.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car2_Text1;
            ParkServer_DingZhi_JiaZhangChe_Car2_Text2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car2_Text2;
            ParkServer_DingZhi_JiaZhangChe_Car3_Text1.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car3_Text1;
            ParkServer_DingZhi_JiaZhangChe_Car3_Text2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car3_Text2;
            ParkServer_DingZhi_JiaZhangChe_Car4_Text1.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car4_Text1;
            ParkServer_DingZhi_JiaZhangChe_Car4_Text2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JiaZhangChe_Car4_Text2;


            // This tick box is set from its own flag, separately from the charge-standard id
            // below. With ChargeStand_Open at 1 and ChargeStandId at 0, the switch shows ticked
            // while the combo box keeps whatever it held before InitUI ran.
            checkBox_ParkServer_DingZhi_ChargeStand_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_ChargeStand_Open == 1;
            // The charge standard is selected only for an id above 0. For 0 or a negative id, the
            // combo keeps its current selection instead of being cleared.
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_ChargeStandId > 0)
            {
                // SelectedValue matches only if the combo's items were bound before this call. An
                // id with no matching item does not select anything.
                comboBox_DZ2_ChargeStandard.SelectedValue = Park_common.config.ParkConfig.ParkServer_DingZhi_ChargeStandId;
            }

            //在场车辆添加卡类别信息
            checkBox_ParkServer_DingZhi_InParkAddInfo.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_InParkAddInfo == 1;

            // QinQingChe has one switch and one time value, loaded independently. A time saved
            // while the switch was off is still shown in the numeric control, and it can be edited
            // before the switch is ticked.
            checkBox_ParkServer_DingZhi_QinQingChe_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_QinQingChe_Open == 1;
            // Cast to decimal for the control's Value, as with the family-vehicle times.
            ParkServer_DingZhi_QinQingChe_Time.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_QinQingChe_Time;

            // WeekAuth has two independent flags: the group switch and the authTypeLimit option.
            // Each compares its own stored integer with 1, so the option can show ticked while the
            // group switch is unticked. InitUI does not tie the two together.
            checkBox_ParkServer_DingZhi_WeekAuth_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_WeekAuth_Open == 1;
            checkBox_ParkServer_DingZhi_WeekAuth_authTypeLimit.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_WeekAuth_authTypeLimit == 1;
            // 限制时长
            checkBox_ParkServer_DingZhi_parkHour_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_parkHour_Open == 1;
            // The parkHour settings span several control kinds: three tick boxes, the
            // XingJiangOpen box, a maximum value, an exit-way choice and a maximum count. Each is
            // read directly from ParkConfig with no cross-check. For example, MaxCount loads even
            // when parkHour_Open is not 1.
            checkBox_ParkServer_DingZhi_parkHour_isAdd.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_parkHour_isAdd == 1;
            checkBox_ParkServer_DingZhi_parkHour_authTypeLimit.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_parkHour_authTypeLimit == 1;
            // XingJiangOpen sits among the parkHour lines but is its own flag. Its control name
            // lacks the checkBox_ prefix that most switches here carry, which matters when
            // searching the designer for it.
            ParkServer_DingZhi_XingJiangOpen.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_XingJiangOpen == 1;
            // The stored integer is widened to decimal implicitly. It must lie within the
            // control's configured range for the assignment to take.
            numeric_ParkServer_DingZhi_parkHour_maxValue.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_parkHour_maxValue;
            // Exactly one of the two exit-way options ends up ticked. The value 1 picks the first,
            // and every other value, including 0, picks the second.
            if (Park_common.config.ParkConfig.ParkServer_DingZhi_parkHour_outWay == 1)
            {
                // Only the chosen option is set to true, and neither branch sets the other option
                // to false. The one-of-two outcome therefore depends on the two controls clearing
                // each other, as grouped radio buttons do.
                ParkServer_DingZhi_parkHour_outWay1.Checked = true;
            }
            else
            {
                ParkServer_DingZhi_parkHour_outWay2.Checked = true;
            }
            // MaxCount loads after the exit-way choice. If its control rejects the stored integer,
            // the parkAddHour group and every numbered group after it stay unloaded.
            numeric_ParkServer_DingZhi_parkHour_MaxCount.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_parkHour_MaxCount;

            // 时长追补
            checkBox_ParkServer_DingZhi_parkAddHour_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1;
            // parkAddHour carries two sub-flags, MonthEndTo0 and AddBlack, alongside the group
            // switch, plus a maximum value. As with parkHour, each is loaded on its own, so a
            // ticked sub-option under an unticked group switch is shown exactly as stored.
            checkBox_ParkServer_DingZhi_parkAddHour_MonthEndTo0.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_parkAddHour_MonthEndTo0 == 1;
            checkBox_ParkServer_DingZhi_parkAddHour_AddBlack.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_parkAddHour_AddBlack == 1;
            // Explicit cast to decimal for the same reason as the family-vehicle times.
            numeric_ParkServer_DingZhi_parkAddHour_maxValue.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_parkAddHour_maxValue;



            // JieKou1 is the first of the numbered groups that follow. Each group starts with its
            // Open switch, compared with 1, and then copies endpoint and credential strings into
            // text boxes. The strings load whatever the switch shows, so a disabled group still
            // displays what was last saved for it.
            checkBox_ParkServer_DingZhi_JieKou1_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1;
            textBox_ParkServer_DingZhi_JieKou1_Url.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou1_Url;
            textBox_ParkServer_DingZhi_JieKou1_parkCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou1_parkCode;
            textBox_ParkServer_DingZhi_JieKou1_parkKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou1_parkKey;

            // JieKou2 mixes text with a numeric port. The IP, user name, password and park id are
            // shown exactly as stored, and InitUI does not check that the IP is well formed.
            checkBox_ParkServer_DingZhi_JieKou2_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou2_Open == 1;
            textBox_ParkServer_DingZhi_JieKou2_IP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou2_IP;
            // The port is stored as a number and assigned to a numeric control. Other groups
            // (JieKou54, 58, 105) keep their port as text.
            textBox_ParkServer_DingZhi_JieKou2_Port.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou2_Port;
            textBox_ParkServer_DingZhi_JieKou2_UserName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou2_UserName;
            textBox_ParkServer_DingZhi_JieKou2_PassWord.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou2_PassWord;
            textBox_ParkServer_DingZhi_JieKou2_ParkID.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou2_ParkID;

            // 车位查询
            checkBox_ParkServer_DingZhi_JieKou3_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou3_Open == 1;
            // JieKou3 has the same IP, numeric port and park id shape as JieKou2, but it reads its
            // own settings. The two groups share no ParkConfig value, so editing one group's boxes
            // leaves the other unchanged.
            textBox_ParkServer_DingZhi_JieKou3_IP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou3_IP;
            textBox_ParkServer_DingZhi_JieKou3_Port.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou3_Port;
            textBox_ParkServer_DingZhi_JieKou3_ParkID.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou3_ParkID;


            // JieKou4 has the largest credential set so far: two URLs, group and hotel
            // identifiers, an app key and secret, a user name and password, and a timeout. Every
            // field except the timeout is a string copied into a text box.
            checkBox_ParkServer_DingZhi_JieKou4_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou4_Open == 1;
            textBox_ParkServer_DingZhi_JieKou4_httpUrl1.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou4_httpUrl1;
            textBox_ParkServer_DingZhi_JieKou4_httpUrl2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou4_httpUrl2;
            textBox_ParkServer_DingZhi_JieKou4_hotelGroupCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou4_hotelGroupCode;
            textBox_ParkServer_DingZhi_JieKou4_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou4_appSecret;
            textBox_ParkServer_DingZhi_JieKou4_userName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou4_userName;
            textBox_ParkServer_DingZhi_JieKou4_password.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou4_password;

            textBox_ParkServer_DingZhi_JieKou4_appKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou4_appKey;
            textBox_ParkServer_DingZhi_JieKou4_hotelGroupId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou4_hotelGroupId;
            textBox_ParkServer_DingZhi_JieKou4_hotelId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou4_hotelId;
            // The timeout is the group's only numeric value and is assigned last. A stored value
            // outside the control's range stops the method here, after the other JieKou4 boxes are
            // already filled.
            textBox_ParkServer_DingZhi_JieKou4_timeOut.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou4_timeOut;
            

            // JieKou5 has a URL, app id, secret key and user credentials. JieKou6, after it, has
            // just two URLs. Both follow the usual pattern of a switch compared with 1 followed by
            // plain text copies.
            checkBox_ParkServer_DingZhi_JieKou5_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou5_Open == 1;
            textBox_ParkServer_DingZhi_JieKou5_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou5_httpUrl;
            textBox_ParkServer_DingZhi_JieKou5_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou5_appId;
            textBox_ParkServer_DingZhi_JieKou5_secretKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou5_secretKey;
            textBox_ParkServer_DingZhi_JieKou5_userName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou5_userName;
            textBox_ParkServer_DingZhi_JieKou5_passWord.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou5_passWord;

            checkBox_ParkServer_DingZhi_JieKou6_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou6_Open == 1;
            textBox_ParkServer_DingZhi_JieKou6_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou6_httpUrl;
            textBox_ParkServer_DingZhi_JieKou6_httpUrl2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou6_httpUrl2;

            checkBox_ParkServer_DingZhi_JieKou7_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou7_Open == 1;
            // The box whose name ends in _IP receives the HttpUrl setting. This pairing exists
            // only in this assignment line, so any code that reads the box back must use the same
            // pairing to round-trip the value.
            textBox_ParkServer_DingZhi_JieKou7_IP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou7_HttpUrl;
            textBox_ParkServer_DingZhi_JieKou7_enterpriseCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou7_enterpriseCode;
            textBox_ParkServer_DingZhi_JieKou7_AppID.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou7_AppID;
            textBox_ParkServer_DingZhi_JieKou7_ToKen.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou7_ToKen;
            // Video time is cast to decimal for the numeric control. The directory is shown as
            // stored, without any check that it exists.
            numeric_ParkCameraVideoTime.Value = Park_common.config.ParkConfig.ParkCameraVideoTime;
            textBox_ParkCameraVideoDir.Text = Park_common.config.ParkConfig.ParkCameraVideoDir;


            // JieKou8 holds an address with a numeric port, login details and two device fields,
            // deviceCode and deviceProvider. The port goes through the same unguarded numeric
            // assignment as the other ports.
            checkBox_ParkServer_DingZhi_JieKou8_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou8_Open == 1;
            textBox_ParkServer_DingZhi_JieKou8_IP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou8_IP;
            numeric_ParkServer_DingZhi_JieKou8_Port.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou8_Port;
            textBox_ParkServer_DingZhi_JieKou8_userName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou8_userName;
            textBox_ParkServer_DingZhi_JieKou8_passWord.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou8_passWord;
            textBox_ParkServer_DingZhi_JieKou8_deviceCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou8_deviceCode;
            textBox_ParkServer_DingZhi_JieKou8_deviceProvider.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou8_deviceProvider;

            // JieKou9 has two switches, Open and YunOpen, each compared with 1 on its own. YunOpen
            // is set last, after the port. If the port assignment throws, YunOpen keeps its
            // previous state while Open already shows the stored value.
            checkBox_ParkServer_DingZhi_JieKou9_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1;
            textBox_ParkServer_DingZhi_JieKou9_httpUrl1.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_httpUrl1;
            textBox_ParkServer_DingZhi_JieKou9_httpUrl2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_httpUrl2;
            textBox_ParkServer_DingZhi_JieKou9_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_appId;
            textBox_ParkServer_DingZhi_JieKou9_IP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_IP;
            textBox_ParkServer_DingZhi_JieKou9_Port.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_Port;
            checkBox_ParkServer_DingZhi_JieKou9_YunOpen.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou9_YunOpen == 1;

            // JieKou10 through JieKou17 are text-only groups: a switch plus strings such as URLs,
            // ids, keys and user names. None of these assignments goes through a numeric range or
            // a date parse.
            checkBox_ParkServer_DingZhi_JieKou10_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou10_Open == 1;
            textBox_ParkServer_DingZhi_JieKou10_httpUrl1.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou10_httpUrl1;
            textBox_ParkServer_DingZhi_JieKou10_appid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou10_appid;
            textBox_ParkServer_DingZhi_JieKou10_appsecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou10_appsecret;


            // JieKou11 holds a cno field, a user and password, a Key and a parkID. JieKou50 later
            // also has a cno field, but it reads its own setting, so the two values are
            // independent.
            checkBox_ParkServer_DingZhi_JieKou11_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou11_Open == 1;
            textBox_ParkServer_DingZhi_JieKou11_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou11_httpUrl;
            textBox_ParkServer_DingZhi_JieKou11_cno.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou11_cno;
            textBox_ParkServer_DingZhi_JieKou11_user.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou11_user;
            textBox_ParkServer_DingZhi_JieKou11_pwd.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou11_pwd;
            textBox_ParkServer_DingZhi_JieKou11_Key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou11_Key;
            textBox_ParkServer_DingZhi_JieKou11_parkID.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou11_parkID;


            checkBox_ParkServer_DingZhi_JieKou12_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1;
            textBox_ParkServer_DingZhi_JieKou12_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou12_httpUrl;
            textBox_ParkServer_DingZhi_JieKou12_user.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou12_user;
            textBox_ParkServer_DingZhi_JieKou12_Key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou12_Key;




            checkBox_ParkServer_DingZhi_JieKou13_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou13_Open == 1;
            textBox_ParkServer_DingZhi_JieKou13_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou13_httpUrl;
            textBox_ParkServer_DingZhi_JieKou13_Key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou13_Key;

            checkBox_ParkServer_DingZhi_JieKou14_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou14_Open == 1;
            textBox_ParkServer_DingZhi_JieKou14_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou14_httpUrl;


            // JieKou15 has two URLs, a separate image URL, a key and a unit string. The three
            // address strings go into separate boxes and are not combined or checked against one
            // another.
            checkBox_ParkServer_DingZhi_JieKou15_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou15_Open == 1;
            textBox_ParkServer_DingZhi_JieKou15_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou15_httpUrl;
            textBox_ParkServer_DingZhi_JieKou15_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou15_parkId;
            textBox_ParkServer_DingZhi_JieKou15_httpUrl2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou15_httpUrl2;
            textBox_ParkServer_DingZhi_JieKou15_imgUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou15_imgUrl;
            textBox_ParkServer_DingZhi_JieKou15_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou15_key;
            textBox_ParkServer_DingZhi_JieKou15_unit.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou15_unit;

            checkBox_ParkServer_DingZhi_JieKou16_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou16_Open == 1;
            textBox_ParkServer_DingZhi_JieKou16_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou16_httpUrl;
            textBox_ParkServer_DingZhi_JieKou16_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou16_parkId;
            textBox_ParkServer_DingZhi_JieKou16_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou16_key;
            textBox_ParkServer_DingZhi_JieKou16_tenantId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou16_tenantId;


            // Park ids and names are copied without trimming. Stray spaces in a saved value appear
            // in the box and stay there unless the user removes them.
            checkBox_ParkServer_DingZhi_JieKou17_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou17_Open == 1;
            textBox_ParkServer_DingZhi_JieKou17_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou17_httpUrl;
            textBox_ParkServer_DingZhi_JieKou17_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou17_parkId;
            textBox_ParkServer_DingZhi_JieKou17_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou17_parkName;


            // JieKou18 ends with a server IP and a numeric server port. It is the first group
            // after JieKou9 whose loading can stop on an out-of-range value.
            checkBox_ParkServer_DingZhi_JieKou18_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1;
            textBox_ParkServer_DingZhi_JieKou18_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou18_httpUrl;
            textBox_ParkServer_DingZhi_JieKou18_httpUrl2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou18_httpUrl2;
            textBox_ParkServer_DingZhi_JieKou18_serverIP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou18_serverIP;
            textBox_ParkServer_DingZhi_JieKou18_serverPort.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou18_serverPort;

            checkBox_ParkServer_DingZhi_JieKou19_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou19_Open == 1;
            textBox_ParkServer_DingZhi_JieKou19_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou19_httpUrl;

            checkBox_ParkServer_DingZhi_JieKou20_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou20_Open == 1;
            textBox_ParkServer_DingZhi_JieKou20_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou20_httpUrl;
            textBox_ParkServer_DingZhi_JieKou20_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou20_parkId;
            textBox_ParkServer_DingZhi_JieKou20_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou20_appId;
            textBox_ParkServer_DingZhi_JieKou20_appKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou20_appKey;


            // JieKou21 holds four URLs and three keys named appKey, appKey4 and appKey5. Each is a
            // separate setting copied into its own box, and InitUI links no key to any URL.
            checkBox_ParkServer_DingZhi_JieKou21_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou21_Open == 1;
            textBox_ParkServer_DingZhi_JieKou21_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou21_httpUrl;
            textBox_ParkServer_DingZhi_JieKou21_appKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou21_appKey;
            textBox_ParkServer_DingZhi_JieKou21_httpUrl2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou21_httpUrl2;
            textBox_ParkServer_DingZhi_JieKou21_httpUrl3.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou21_httpUrl3;
            textBox_ParkServer_DingZhi_JieKou21_httpUrl4.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou21_httpUrl4;
            textBox_ParkServer_DingZhi_JieKou21_appKey4.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou21_appKey4;
            textBox_ParkServer_DingZhi_JieKou21_appKey5.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou21_appKey5;

            // JieKou22 and JieKou23 share the httpUrl and parkId shape, with JieKou23 adding a
            // key. The settings behind them are separate, so the same park id can be saved under
            // both.
            checkBox_ParkServer_DingZhi_JieKou22_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou22_Open == 1;
            textBox_ParkServer_DingZhi_JieKou22_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou22_httpUrl;
            textBox_ParkServer_DingZhi_JieKou22_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou22_parkId;

            checkBox_ParkServer_DingZhi_JieKou23_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou23_Open == 1;
            textBox_ParkServer_DingZhi_JieKou23_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou23_httpUrl;
            textBox_ParkServer_DingZhi_JieKou23_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou23_parkId;
            textBox_ParkServer_DingZhi_JieKou23_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou23_key;

            checkBox_ParkServer_DingZhi_JieKou24_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou24_Open == 1;
            textBox_ParkServer_DingZhi_JieKou24_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou24_httpUrl;
            textBox_ParkServer_DingZhi_JieKou24_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou24_appId;
            textBox_ParkServer_DingZhi_JieKou24_secret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou24_secret;
            textBox_ParkServer_DingZhi_JieKou24_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou24_parkId;


            // JieKou25 has two switches, Open and PayOpen, then nine strings including a
            // coordinate pair. Here parklng and parklat are strings and go in as text, unlike
            // JieKou81 further down, whose coordinates are converted from numbers.
            checkBox_ParkServer_DingZhi_JieKou25_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_Open == 1;
            checkBox_ParkServer_DingZhi_JieKou25_PayOpen.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_PayOpen == 1;
            textBox_ParkServer_DingZhi_JieKou25_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_httpUrl;
            textBox_ParkServer_DingZhi_JieKou25_signKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_signKey;
            textBox_ParkServer_DingZhi_JieKou25_dataKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_dataKey;
            textBox_ParkServer_DingZhi_JieKou25_userName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_userName;
            textBox_ParkServer_DingZhi_JieKou25_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_parkId;
            textBox_ParkServer_DingZhi_JieKou25_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_parkName;
            textBox_ParkServer_DingZhi_JieKou25_parkAddr.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_parkAddr;
            textBox_ParkServer_DingZhi_JieKou25_parklng.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_parklng;
            textBox_ParkServer_DingZhi_JieKou25_parklat.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou25_parklat;


            // JieKou26, JieKou27 and JieKou33 each hold a URL and park details. They load in
            // numbered order with no link between them.
            checkBox_ParkServer_DingZhi_JieKou26_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou26_Open == 1;
            textBox_ParkServer_DingZhi_JieKou26_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou26_httpUrl;
            textBox_ParkServer_DingZhi_JieKou26_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou26_parkId;

            checkBox_ParkServer_DingZhi_JieKou27_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou27_Open == 1;
            textBox_ParkServer_DingZhi_JieKou27_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou27_httpUrl;
            textBox_ParkServer_DingZhi_JieKou27_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou27_parkId;

            // JieKou28 connects through the mqttIP address and the numeric mqttPort, alongside a
            // user name, client id and park details. The port is the only value in this group that
            // passes through a numeric control.
            checkBox_ParkServer_DingZhi_JieKou28_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou28_Open == 1;
            textBox_ParkServer_DingZhi_JieKou28_userName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou28_userName;
            textBox_ParkServer_DingZhi_JieKou28_clientId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou28_clientId;
            textBox_ParkServer_DingZhi_JieKou28_mqttIP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou28_mqttIP;
            textBox_ParkServer_DingZhi_JieKou28_mqttPort.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou28_mqttPort;
            textBox_ParkServer_DingZhi_JieKou28_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou28_parkId;
            textBox_ParkServer_DingZhi_JieKou28_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou28_parkName;

            checkBox_ParkServer_DingZhi_JieKou29_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou29_Open == 1;
            textBox_ParkServer_DingZhi_JieKou29_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou29_httpUrl;
            textBox_ParkServer_DingZhi_JieKou29_pubKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou29_pubKey;
            textBox_ParkServer_DingZhi_JieKou29_priKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou29_priKey;

            checkBox_ParkServer_DingZhi_JieKou30_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou30_Open == 1;
            textBox_ParkServer_DingZhi_JieKou30_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl;
            textBox_ParkServer_DingZhi_JieKou30_enterpriseCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode;
            textBox_ParkServer_DingZhi_JieKou30_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou30_appId;
            textBox_ParkServer_DingZhi_JieKou30_secretKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou30_secretKey;


            // JieKou31 and JieKou82 use the same field names (organ, userName, pwd, qybh, qymc,
            // companySecretCode). Each reads its own ParkConfig settings, so the two groups can
            // hold different values and are edited separately.
            checkBox_ParkServer_DingZhi_JieKou31_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou31_Open == 1;
            textBox_ParkServer_DingZhi_JieKou31_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou31_httpUrl;
            textBox_ParkServer_DingZhi_JieKou31_organ.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou31_organ;
            textBox_ParkServer_DingZhi_JieKou31_userName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou31_userName;
            textBox_ParkServer_DingZhi_JieKou31_pwd.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou31_pwd;
            textBox_ParkServer_DingZhi_JieKou31_qybh.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou31_qybh;
            textBox_ParkServer_DingZhi_JieKou31_qymc.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou31_qymc;
            textBox_ParkServer_DingZhi_JieKou31_companySecretCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou31_companySecretCode;

            // JieKou32 has Open and OpenFree as separate flags, so OpenFree can show ticked while
            // Open does not. Its seven strings include two addresses, httpUrl and servUrl, loaded
            // into different boxes.
            checkBox_ParkServer_DingZhi_JieKou32_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou32_Open == 1;
            checkBox_ParkServer_DingZhi_JieKou32_OpenFree.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou32_OpenFree == 1;
            textBox_ParkServer_DingZhi_JieKou32_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou32_httpUrl;
            textBox_ParkServer_DingZhi_JieKou32_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou32_parkName;
            textBox_ParkServer_DingZhi_JieKou32_parkNumber.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou32_parkNumber;
            textBox_ParkServer_DingZhi_JieKou32_dmainId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou32_dmainId;
            textBox_ParkServer_DingZhi_JieKou32_dmainKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou32_dmainKey;
            textBox_ParkServer_DingZhi_JieKou32_servUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou32_servUrl;
            textBox_ParkServer_DingZhi_JieKou32_thirdOrderNo.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou32_thirdOrderNo;

            checkBox_ParkServer_DingZhi_JieKou33_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou33_Open == 1;
            textBox_ParkServer_DingZhi_JieKou33_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou33_httpUrl;
            textBox_ParkServer_DingZhi_JieKou33_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou33_parkName;
            textBox_ParkServer_DingZhi_JieKou33_parkNumber.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou33_parkNumber;


            checkBox_ParkServer_DingZhi_JieKou34_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou34_Open == 1;
            textBox_ParkServer_DingZhi_JieKou34_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou34_httpUrl;
            textBox_ParkServer_DingZhi_JieKou34_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou34_key;
            textBox_ParkServer_DingZhi_JieKou34_parkNumber.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou34_parkNumber;


            checkBox_ParkServer_DingZhi_JieKou35_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou35_Open == 1;
            textBox_ParkServer_DingZhi_JieKou35_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou35_httpUrl;
            textBox_ParkServer_DingZhi_JieKou35_userName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou35_userName;
            textBox_ParkServer_DingZhi_JieKou35_passWord.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou35_passWord;

            // JieKou36 holds a key pair, pubKey and priKey, as plain strings in text boxes. The
            // key text is shown exactly as saved, with no length or format check while loading.
            checkBox_ParkServer_DingZhi_JieKou36_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou36_Open == 1;
            textBox_ParkServer_DingZhi_JieKou36_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou36_httpUrl;
            textBox_ParkServer_DingZhi_JieKou36_parkingCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou36_parkingCode;
            textBox_ParkServer_DingZhi_JieKou36_accessID.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou36_accessID;
            textBox_ParkServer_DingZhi_JieKou36_pubKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou36_pubKey;
            textBox_ParkServer_DingZhi_JieKou36_priKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou36_priKey;
            textBox_ParkServer_DingZhi_JieKou36_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou36_parkName;

            checkBox_ParkServer_DingZhi_JieKou37_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou37_Open == 1;
            textBox_ParkServer_DingZhi_JieKou37_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou37_httpUrl;
            textBox_ParkServer_DingZhi_JieKou37_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou37_parkId;
            textBox_ParkServer_DingZhi_JieKou37_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou37_appId;
            textBox_ParkServer_DingZhi_JieKou37_priKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou37_priKey;

            // JieKou38 holds a partner string and a key, and JieKou39 after it holds an app id and
            // a key. Both are text-only groups.
            checkBox_ParkServer_DingZhi_JieKou38_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou38_Open == 1;
            textBox_ParkServer_DingZhi_JieKou38_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou38_httpUrl;
            textBox_ParkServer_DingZhi_JieKou38_partner.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou38_partner;
            textBox_ParkServer_DingZhi_JieKou38_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou38_key;

            checkBox_ParkServer_DingZhi_JieKou39_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou39_Open == 1;
            textBox_ParkServer_DingZhi_JieKou39_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou39_httpUrl;
            textBox_ParkServer_DingZhi_JieKou39_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou39_appId;
            textBox_ParkServer_DingZhi_JieKou39_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou39_key;



            // JieKou40 and JieKou101 share the comid and key field names. They are still separate
            // ParkConfig settings loaded into separate boxes.
            checkBox_ParkServer_DingZhi_JieKou40_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou40_Open == 1;
            textBox_ParkServer_DingZhi_JieKou40_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou40_httpUrl;
            textBox_ParkServer_DingZhi_JieKou40_comid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou40_comid;
            textBox_ParkServer_DingZhi_JieKou40_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou40_key;
            textBox_ParkServer_DingZhi_JieKou40_parkinglotid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou40_parkinglotid;



            // JieKou41 and JieKou42 are credential groups. JieKou41 has a project id, app key and
            // app secret, and JieKou42 has a sign key and app key.
            checkBox_ParkServer_DingZhi_JieKou41_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou41_Open == 1;
            textBox_ParkServer_DingZhi_JieKou41_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou41_httpUrl;
            textBox_ParkServer_DingZhi_JieKou41_projectId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou41_projectId;
            textBox_ParkServer_DingZhi_JieKou41_appKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou41_appKey;
            textBox_ParkServer_DingZhi_JieKou41_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou41_appSecret;


            checkBox_ParkServer_DingZhi_JieKou42_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou42_Open == 1;
            textBox_ParkServer_DingZhi_JieKou42_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou42_httpUrl;
            textBox_ParkServer_DingZhi_JieKou42_signKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou42_signKey;
            textBox_ParkServer_DingZhi_JieKou42_appKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou42_appKey;


            // JieKou43 is the widest group in this stretch: a switch, URL, app id, an IP with a
            // numeric port, park name and id, a HasDevice flag and four coded strings. HasDevice
            // is compared with 1 like the group switch, and the port is the one numeric value.
            checkBox_ParkServer_DingZhi_JieKou43_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_Open == 1;
            textBox_ParkServer_DingZhi_JieKou43_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_httpUrl;
            textBox_ParkServer_DingZhi_JieKou43_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_appId;
            textBox_ParkServer_DingZhi_JieKou43_IPAddress.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_IPAddress;
            textBox_ParkServer_DingZhi_JieKou43_Port.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_Port;
            textBox_ParkServer_DingZhi_JieKou43_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_parkName;
            textBox_ParkServer_DingZhi_JieKou43_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_parkId;
            checkBox_ParkServer_DingZhi_JieKou43_HasDevice.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_HasDevice == 1;
            // The coded strings wlsbbm, ljdm, hyzddm and cztmism also appear under JieKou74. Each
            // group reads its own settings, so the values shown here do not change when JieKou74's
            // are edited.
            textBox_ParkServer_DingZhi_JieKou43_wlsbbm.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_wlsbbm;
            textBox_ParkServer_DingZhi_JieKou43_ljdm.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_ljdm;
            textBox_ParkServer_DingZhi_JieKou43_hyzddm.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_hyzddm;
            textBox_ParkServer_DingZhi_JieKou43_cztmism.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou43_cztmism;



            // JieKou44 carries two endpoints, each an address with its own numeric port. The port
            // assignments are separate. A bad Port2 stops the method after the first endpoint, the
            // park id and the key are already shown.
            checkBox_ParkServer_DingZhi_JieKou44_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou44_Open == 1;
            textBox_ParkServer_DingZhi_JieKou44_IPAddress.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou44_IPAddress;
            textBox_ParkServer_DingZhi_JieKou44_Port.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou44_Port;
            textBox_ParkServer_DingZhi_JieKou44_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou44_parkId;
            textBox_ParkServer_DingZhi_JieKou44_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou44_key;
            textBox_ParkServer_DingZhi_JieKou44_IPAddress2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou44_IPAddress2;
            textBox_ParkServer_DingZhi_JieKou44_Port2.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou44_Port2;


            // JieKou45 is an endpoint group with no credentials: a switch, an address and a
            // numeric port.
            checkBox_ParkServer_DingZhi_JieKou45_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou45_Open == 1;
            textBox_ParkServer_DingZhi_JieKou45_IPAddress.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou45_IPAddress;
            textBox_ParkServer_DingZhi_JieKou45_Port.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou45_Port;



            // JieKou46 and JieKou47 both start with a URL and a park id, and JieKou47 adds a park
            // name.
            checkBox_ParkServer_DingZhi_JieKou46_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou46_Open == 1;
            textBox_ParkServer_DingZhi_JieKou46_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou46_httpUrl;
            textBox_ParkServer_DingZhi_JieKou46_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou46_parkId;

            checkBox_ParkServer_DingZhi_JieKou47_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou47_Open == 1;
            textBox_ParkServer_DingZhi_JieKou47_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou47_httpUrl;
            textBox_ParkServer_DingZhi_JieKou47_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou47_parkId;
            textBox_ParkServer_DingZhi_JieKou47_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou47_parkName;



            // JieKou48 uses the same nine string fields as JieKou25 but has no PayOpen flag. Each
            // field reads a JieKou48 setting, so the two groups are independent even though their
            // boxes look alike.
            checkBox_ParkServer_DingZhi_JieKou48_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou48_Open == 1;
            textBox_ParkServer_DingZhi_JieKou48_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou48_httpUrl;
            textBox_ParkServer_DingZhi_JieKou48_signKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou48_signKey;
            textBox_ParkServer_DingZhi_JieKou48_dataKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou48_dataKey;
            textBox_ParkServer_DingZhi_JieKou48_userName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou48_userName;
            textBox_ParkServer_DingZhi_JieKou48_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou48_parkId;
            textBox_ParkServer_DingZhi_JieKou48_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou48_parkName;
            textBox_ParkServer_DingZhi_JieKou48_parkAddr.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou48_parkAddr;
            textBox_ParkServer_DingZhi_JieKou48_parklng.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou48_parklng;
            textBox_ParkServer_DingZhi_JieKou48_parklat.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou48_parklat;


            // JieKou49 combines two flags with time controls: a begin and end time, a minute
            // count, and an open window made of separate date and time pickers for its start and
            // end. Each picker loads from its own stored string. InitUI does not check that an end
            // comes after its begin.
            checkBox_ParkServer_DingZhi_JieKou49_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou49_Open == 1;
            checkBox_ParkServer_DingZhi_JieKou49_OpenPark.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou49_OpenPark == 1;
            // Time pickers are filled from stored strings through Text, so the stored form must be
            // something the picker can parse.
            dtp_ParkServer_DingZhi_JieKou49_beginTime.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou49_beginTime;
            dtp_ParkServer_DingZhi_JieKou49_endTime.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou49_endTime;
            // parkMins is the only numeric value in JieKou49 and sits between the two time sets.
            // If it is rejected, the four open-window pickers and the auth type after it keep
            // their previous values.
            numeric_ParkServer_DingZhi_JieKou49_parkMins.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou49_parkMins;
            // The open window is split into four pickers, so each date and its time are stored as
            // two strings. InitUI does not join them into one moment.
            dtp_ParkServer_DingZhi_JieKou49_openBeginDate.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou49_openBeginDate;
            dtp_ParkServer_DingZhi_JieKou49_openBeginTime.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou49_openBeginTime;
            dtp_ParkServer_DingZhi_JieKou49_openEndDate.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou49_openEndDate;
            dtp_ParkServer_DingZhi_JieKou49_openEndTime.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou49_openEndTime;
            // The authorisation type is matched by value, so the combo must already be bound for a
            // selection to appear.
            comboBox_ParkServer_DingZhi_JieKou49_authType.SelectedValue = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou49_authType;

            // JieKou50 to JieKou53 are mostly text groups. The exception is JieKou52, which ends
            // with a numeric serverPort following the same unguarded pattern as the other ports.
            checkBox_ParkServer_DingZhi_JieKou50_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou50_Open == 1;
            textBox_ParkServer_DingZhi_JieKou50_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou50_httpUrl;
            textBox_ParkServer_DingZhi_JieKou50_cno.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou50_cno;
            textBox_ParkServer_DingZhi_JieKou50_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou50_parkId;
            textBox_ParkServer_DingZhi_JieKou50_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou50_parkName;

            checkBox_ParkServer_DingZhi_JieKou51_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou51_Open == 1;
            textBox_ParkServer_DingZhi_JieKou51_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou51_httpUrl;
            textBox_ParkServer_DingZhi_JieKou51_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou51_parkId;
            textBox_ParkServer_DingZhi_JieKou51_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou51_parkName;
            textBox_ParkServer_DingZhi_JieKou51_parkAddress.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress;
            textBox_ParkServer_DingZhi_JieKou51_phone.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou51_phone;


            checkBox_ParkServer_DingZhi_JieKou52_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou52_Open == 1;
            textBox_ParkServer_DingZhi_JieKou52_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou52_httpUrl;
            textBox_ParkServer_DingZhi_JieKou52_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou52_parkId;
            textBox_ParkServer_DingZhi_JieKou52_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou52_key;
            textBox_ParkServer_DingZhi_JieKou52_serverIP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou52_serverIP;
            textBox_ParkServer_DingZhi_JieKou52_serverPort.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou52_serverPort;


            // JieKou53 has only a URL and a token, loaded as text after its switch.
            checkBox_ParkServer_DingZhi_JieKou53_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou53_Open == 1;
            textBox_ParkServer_DingZhi_JieKou53_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou53_httpUrl;
            textBox_ParkServer_DingZhi_JieKou53_token.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou53_token;

            // JieKou54 and JieKou58 have the same five fields: a switch, URL, park id, IP address
            // and a port held as text. Because the port is text, any string is accepted while
            // loading, including one that is not a number.
            checkBox_ParkServer_DingZhi_JieKou54_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou54_Open == 1;
            textBox_ParkServer_DingZhi_JieKou54_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou54_httpUrl;
            textBox_ParkServer_DingZhi_JieKou54_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou54_parkId;
            textBox_ParkServer_DingZhi_JieKou54_IPAddress.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou54_IPAddress;
            // This port is stored and shown as text, unlike the numeric port controls elsewhere.
            textBox_ParkServer_DingZhi_JieKou54_port.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou54_port;

            checkBox_ParkServer_DingZhi_JieKou55_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou55_Open == 1;
            textBox_ParkServer_DingZhi_JieKou55_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou55_httpUrl;
            textBox_ParkServer_DingZhi_JieKou55_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou55_parkId;
            textBox_ParkServer_DingZhi_JieKou55_priKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou55_priKey;

            // The JieKou56 counters and limits are whole numbers written straight into numeric
            // controls.
            checkBox_ParkServer_DingZhi_JieKou56_fixOutPark.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou56_fixOutPark == 1;
            // The JieKou56 switch is set after fixOutPark. This order matters only if a change
            // handler on one box reads the other. The begin and end pickers follow, then the
            // numeric limits.
            checkBox_ParkServer_DingZhi_JieKou56_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou56_Open == 1;
            dtp_ParkServer_DingZhi_JieKou56_beginTime.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou56_beginTime;
            dtp_ParkServer_DingZhi_JieKou56_endTime.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou56_endTime;
            // The five numeric values load in the order fixMonth, fixCount, tempDay, tempHour,
            // tempCount. If one is rejected, those after it keep their earlier values. For
            // example, a failure on fixCount leaves all three temp controls unchanged.
            num_ParkServer_DingZhi_JieKou56_fixMonth.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou56_fixMonth;
            num_ParkServer_DingZhi_JieKou56_fixCount.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou56_fixCount;
            num_ParkServer_DingZhi_JieKou56_tempDay.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou56_tempDay;
            num_ParkServer_DingZhi_JieKou56_tempHour.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou56_tempHour;
            num_ParkServer_DingZhi_JieKou56_tempCount.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou56_tempCount;

            // JieKou57 holds only a URL and a park id.
            checkBox_ParkServer_DingZhi_JieKou57_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou57_Open == 1;
            textBox_ParkServer_DingZhi_JieKou57_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou57_httpUrl;
            textBox_ParkServer_DingZhi_JieKou57_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou57_parkId;


            checkBox_ParkServer_DingZhi_JieKou58_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou58_Open == 1;
            textBox_ParkServer_DingZhi_JieKou58_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou58_httpUrl;
            textBox_ParkServer_DingZhi_JieKou58_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou58_parkId;
            textBox_ParkServer_DingZhi_JieKou58_IPAddress.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou58_IPAddress;
            textBox_ParkServer_DingZhi_JieKou58_port.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou58_port;

            // JieKou59 includes longitude and latitude as strings, plus a private key and app id.
            // Unlike JieKou81, these coordinates skip any number-to-text conversion and appear
            // exactly as saved.
            checkBox_ParkServer_DingZhi_JieKou59_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou59_Open == 1;
            textBox_ParkServer_DingZhi_JieKou59_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou59_httpUrl;
            textBox_ParkServer_DingZhi_JieKou59_parkCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou59_parkCode;
            textBox_ParkServer_DingZhi_JieKou59_tenantId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou59_tenantId;
            textBox_ParkServer_DingZhi_JieKou59_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou59_parkName;
            textBox_ParkServer_DingZhi_JieKou59_longitude.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou59_longitude;
            textBox_ParkServer_DingZhi_JieKou59_latitude.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou59_latitude;
            textBox_ParkServer_DingZhi_JieKou59_privateKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou59_privateKey;
            textBox_ParkServer_DingZhi_JieKou59_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou59_appId;

            // JieKou60 has two endpoints, ServerIP with ServerPort and ComputerIP with
            // ComputerPort, both ports numeric, followed by the app credentials and a URL.
            // JieKou100 further down repeats this two-endpoint shape with its own settings.
            checkBox_ParkServer_DingZhi_JieKou60_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1;
            textBox_ParkServer_DingZhi_JieKou60_ServerIP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou60_ServerIP;
            textBox_ParkServer_DingZhi_JieKou60_ServerPort.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou60_ServerPort;
            textBox_ParkServer_DingZhi_JieKou60_ComputerIP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou60_ComputerIP;
            textBox_ParkServer_DingZhi_JieKou60_ComputerPort.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou60_ComputerPort;
            textBox_ParkServer_DingZhi_JieKou60_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou60_appId;
            textBox_ParkServer_DingZhi_JieKou60_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou60_appSecret;
            textBox_ParkServer_DingZhi_JieKou60_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou60_httpUrl;


            // JieKou61 and JieKou62 both carry a parkCode, each from its own setting, and JieKou62
            // adds user and pwd fields.
            checkBox_ParkServer_DingZhi_JieKou61_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou61_Open == 1;
            textBox_ParkServer_DingZhi_JieKou61_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou61_httpUrl;
            textBox_ParkServer_DingZhi_JieKou61_parkCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou61_parkCode;

            checkBox_ParkServer_DingZhi_JieKou62_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou62_Open == 1;
            textBox_ParkServer_DingZhi_JieKou62_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou62_httpUrl;
            textBox_ParkServer_DingZhi_JieKou62_parkCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou62_parkCode;
            textBox_ParkServer_DingZhi_JieKou62_user.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou62_user;
            textBox_ParkServer_DingZhi_JieKou62_pwd.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou62_pwd;

            checkBox_ParkServer_DingZhi_JieKou63_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou63_Open == 1;
            textBox_ParkServer_DingZhi_JieKou63_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou63_httpUrl;
            textBox_ParkServer_DingZhi_JieKou63_token.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou63_token;

            // JieKou64 holds a park id, a unionName and a sectionId in separate boxes, with no
            // check that they belong together.
            checkBox_ParkServer_DingZhi_JieKou64_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou64_Open == 1;
            textBox_ParkServer_DingZhi_JieKou64_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou64_httpUrl;
            textBox_ParkServer_DingZhi_JieKou64_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou64_parkId;
            textBox_ParkServer_DingZhi_JieKou64_unionName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou64_unionName;
            textBox_ParkServer_DingZhi_JieKou64_sectionId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou64_sectionId;


            // JieKou65, JieKou68, JieKou70 and JieKou76 use the same four fields: URL, app id, app
            // secret and park id. Each group reads its own settings.
            checkBox_ParkServer_DingZhi_JieKou65_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou65_Open == 1;
            textBox_ParkServer_DingZhi_JieKou65_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou65_httpUrl;
            textBox_ParkServer_DingZhi_JieKou65_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou65_appId;
            textBox_ParkServer_DingZhi_JieKou65_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou65_appSecret;
            textBox_ParkServer_DingZhi_JieKou65_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou65_parkId;

            checkBox_ParkServer_DingZhi_JieKou66_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou66_Open == 1;
            textBox_ParkServer_DingZhi_JieKou66_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou66_httpUrl;
            textBox_ParkServer_DingZhi_JieKou66_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou66_appId;
            textBox_ParkServer_DingZhi_JieKou66_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou66_appSecret;


            // JieKou67 carries a user, password, sn and qybh. The qybh field name also appears
            // under JieKou31, JieKou82 and JieKou127, each backed by its own setting.
            checkBox_ParkServer_DingZhi_JieKou67_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou67_Open == 1;
            textBox_ParkServer_DingZhi_JieKou67_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou67_httpUrl;
            textBox_ParkServer_DingZhi_JieKou67_user.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou67_user;
            textBox_ParkServer_DingZhi_JieKou67_pwd.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou67_pwd;
            textBox_ParkServer_DingZhi_JieKou67_sn.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou67_sn;
            textBox_ParkServer_DingZhi_JieKou67_qybh.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou67_qybh;

            checkBox_ParkServer_DingZhi_JieKou68_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou68_Open == 1;
            textBox_ParkServer_DingZhi_JieKou68_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou68_httpUrl;
            textBox_ParkServer_DingZhi_JieKou68_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou68_appId;
            textBox_ParkServer_DingZhi_JieKou68_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou68_appSecret;
            textBox_ParkServer_DingZhi_JieKou68_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou68_parkId;

            checkBox_ParkServer_DingZhi_JieKou69_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou69_Open == 1;
            textBox_ParkServer_DingZhi_JieKou69_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou69_httpUrl;
            textBox_ParkServer_DingZhi_JieKou69_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou69_parkId;

            checkBox_ParkServer_DingZhi_JieKou70_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou70_Open == 1;
            textBox_ParkServer_DingZhi_JieKou70_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou70_httpUrl;
            textBox_ParkServer_DingZhi_JieKou70_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou70_appId;
            textBox_ParkServer_DingZhi_JieKou70_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou70_appSecret;
            textBox_ParkServer_DingZhi_JieKou70_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou70_parkId;

            checkBox_ParkServer_DingZhi_JieKou71_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou71_Open == 1;
            textBox_ParkServer_DingZhi_JieKou71_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou71_httpUrl;
            textBox_ParkServer_DingZhi_JieKou71_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou71_appId;
            textBox_ParkServer_DingZhi_JieKou71_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou71_appSecret;

            // JieKou72 ends with freeTime, a numeric value. It is the only non-text field in the
            // group, so it is the only place this group can stop the method.
            checkBox_ParkServer_DingZhi_JieKou72_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou72_Open == 1;
            textBox_ParkServer_DingZhi_JieKou72_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou72_httpUrl;
            textBox_ParkServer_DingZhi_JieKou72_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou72_parkId;
            textBox_ParkServer_DingZhi_JieKou72_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou72_appSecret;
            textBox_ParkServer_DingZhi_JieKou72_freeTime.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou72_freeTime;

            // JieKou73 holds only its switch and a URL, the smallest group shape in this method.
            checkBox_ParkServer_DingZhi_JieKou73_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou73_Open == 1;
            textBox_ParkServer_DingZhi_JieKou73_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou73_httpUrl;

            // JieKou74 holds two URLs, an app id and six coded strings. The last four share names
            // with JieKou43 fields but read JieKou74's own settings.
            checkBox_ParkServer_DingZhi_JieKou74_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou74_Open == 1;
            textBox_ParkServer_DingZhi_JieKou74_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou74_httpUrl;
            textBox_ParkServer_DingZhi_JieKou74_httpUrl2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou74_httpUrl2;
            textBox_ParkServer_DingZhi_JieKou74_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou74_appId;
            textBox_ParkServer_DingZhi_JieKou74_czmc.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou74_czmc;
            textBox_ParkServer_DingZhi_JieKou74_tmism.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou74_tmism;
            textBox_ParkServer_DingZhi_JieKou74_wlsbbm.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou74_wlsbbm;
            textBox_ParkServer_DingZhi_JieKou74_ljdm.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou74_ljdm;
            textBox_ParkServer_DingZhi_JieKou74_hyzddm.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou74_hyzddm;
            textBox_ParkServer_DingZhi_JieKou74_cztmism.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou74_cztmism;

            checkBox_ParkServer_DingZhi_JieKou75_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou75_Open == 1;
            textBox_ParkServer_DingZhi_JieKou75_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou75_httpUrl;
            textBox_ParkServer_DingZhi_JieKou75_appKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou75_appKey;


            checkBox_ParkServer_DingZhi_JieKou76_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou76_Open == 1;
            textBox_ParkServer_DingZhi_JieKou76_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou76_httpUrl;
            textBox_ParkServer_DingZhi_JieKou76_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou76_appId;
            textBox_ParkServer_DingZhi_JieKou76_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou76_appSecret;
            textBox_ParkServer_DingZhi_JieKou76_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou76_parkId;

            // The whole JieKou77 group is loaded only when overstate is 1 and the local clock is
            // at or before MyValidTime, with the boundary instant included. Otherwise every
            // JieKou77 control keeps the value it had before this method ran, and no stored
            // JieKou77 value reaches the form.
            if (Park_common.config.ParkConfig.overstate == 1 && DateTime.Now <= Park_common.config.MyConst.MyValidTime)
            {
                // Inside the guard the five flags load first, each compared with 1 on its own so
                // any mix can appear. The strings follow, then the configured number, then the
                // counter read from the database, and last the two organization strings.
                checkBox_ParkServer_DingZhi_JieKou77_shijingshan.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_shijingshan == 1;
                checkBox_ParkServer_DingZhi_JieKou77_fixNum.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_fixNum == 1;
                checkBox_ParkServer_DingZhi_JieKou77_auto.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_auto == 1;
                checkBox_ParkServer_DingZhi_JieKou77_autoUpPlate.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_autoUpPlate == 1;
                checkBox_ParkServer_DingZhi_JieKou77_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_Open == 1;
                textBox_ParkServer_DingZhi_JieKou77_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_httpUrl;
                textBox_ParkServer_DingZhi_JieKou77_clientId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_clientId;
                textBox_ParkServer_DingZhi_JieKou77_clientSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_clientSecret;
                textBox_ParkServer_DingZhi_JieKou77_bizId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_bizId;
                textBox_ParkServer_DingZhi_JieKou77_scope.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_scope;
                textBox_ParkServer_DingZhi_JieKou77_grant_type.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_grant_type;
                textBox_ParkServer_DingZhi_JieKou77_parkCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_parkCode;
                textBox_ParkServer_DingZhi_JieKou77_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_parkName;
                // number comes from ParkConfig, while CurrNumber below comes from the database.
                // The form can therefore show the saved setting and the stored counter side by
                // side, and the two can differ.
                textBox_ParkServer_DingZhi_JieKou77_number.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_number;
                // This is the only step that reads the database rather than ParkConfig. It runs a
                // query for row id 50013 of Sys_Park_Common on every load where the condition
                // above holds. The result goes straight into the current-number control, so it
                // shows the stored counter as it is now, not a cached copy.
                int sn = DBHelper.ExecuteScalar("select cValue from Sys_Park_Common where id=50013");
                // sn holds the query result and is assigned to CurrNumber with no range check. No
                // try block surrounds the query, so a failure there, or a value the control
                // rejects, ends InitUI before the organization strings and everything from
                // JieKou78 onward are loaded.
                textBox_ParkServer_DingZhi_JieKou77_CurrNumber.Value = sn;
                // The organization number and name are the last JieKou77 values. They load only
                // when the guard holds and the database step above succeeded.
                textBox_ParkServer_DingZhi_JieKou77_organizationNo.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_organizationNo;
                textBox_ParkServer_DingZhi_JieKou77_organizationName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou77_organizationName;
            }

            // JieKou78 does not depend on overstate or the date, so it loads whichever way the
            // guard went. It holds app credentials, an aesKey, a key pair and MQTT login details.
            checkBox_ParkServer_DingZhi_JieKou78_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_Open == 1;
            textBox_ParkServer_DingZhi_JieKou78_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_httpUrl;
            textBox_ParkServer_DingZhi_JieKou78_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_appId;
            textBox_ParkServer_DingZhi_JieKou78_aesKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_aesKey;
            textBox_ParkServer_DingZhi_JieKou78_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_parkId;
            textBox_ParkServer_DingZhi_JieKou78_priKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_priKey;
            textBox_ParkServer_DingZhi_JieKou78_pubKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_pubKey;
            textBox_ParkServer_DingZhi_JieKou78_mqttIp.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_mqttIp;
            // The MQTT port is numeric in ParkConfig but shown in a text box. Appending "" turns
            // it into a string, and a null would become an empty string.
            textBox_ParkServer_DingZhi_JieKou78_mqttPort.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_mqttPort + "";
            textBox_ParkServer_DingZhi_JieKou78_mqttUser.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_mqttUser;
            textBox_ParkServer_DingZhi_JieKou78_mqttPwd.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_mqttPwd;
            // AutoPayOpen is the second JieKou78 flag and is set after the MQTT fields. Like the
            // group switch, it is ticked only for a stored 1.
            checkBox_ParkServer_DingZhi_JieKou78_AutoPayOpen.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou78_AutoPayOpen == 1;

            // JieKou79 has only a switch and one URL. JieKou80 after it adds a user name and
            // password.
            checkBox_ParkServer_DingZhi_JieKou79_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou79_Open == 1;
            textBox_ParkServer_DingZhi_JieKou79_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou79_httpUrl;

            checkBox_ParkServer_DingZhi_JieKou80_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou80_Open == 1;
            textBox_ParkServer_DingZhi_JieKou80_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou80_httpUrl;
            textBox_ParkServer_DingZhi_JieKou80_userName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou80_userName;
            textBox_ParkServer_DingZhi_JieKou80_passWord.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou80_passWord;


            checkBox_ParkServer_DingZhi_JieKou81_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou81_Open == 1;
            textBox_ParkServer_DingZhi_JieKou81_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou81_httpUrl;
            textBox_ParkServer_DingZhi_JieKou81_pno.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou81_pno;
            textBox_ParkServer_DingZhi_JieKou81_secret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou81_secret;
            textBox_ParkServer_DingZhi_JieKou81_parkCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou81_parkCode;
            textBox_ParkServer_DingZhi_JieKou81_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou81_parkName;
            // Longitude and latitude are converted to text by appending "", using the current
            // culture's number format.
            textBox_ParkServer_DingZhi_JieKou81_longitude.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou81_longitude + "";
            // For example, a latitude stored as the number 39.9 shows as "39.9" under a culture
            // that writes a dot and "39,9" under one that writes a comma. The box shows whichever
            // form that produces.
            textBox_ParkServer_DingZhi_JieKou81_latitude.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou81_latitude + "";



            // JieKou82 repeats JieKou31's organization and login fields and adds uscc and a
            // HuowuOpen flag. The uscc control has no textBox_ prefix, and HuowuOpen loads last,
            // after all the strings.
            checkBox_ParkServer_DingZhi_JieKou82_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1;
            textBox_ParkServer_DingZhi_JieKou82_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl;
            textBox_ParkServer_DingZhi_JieKou82_organ.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou82_organ;
            textBox_ParkServer_DingZhi_JieKou82_userName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou82_userName;
            textBox_ParkServer_DingZhi_JieKou82_pwd.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou82_pwd;
            textBox_ParkServer_DingZhi_JieKou82_qybh.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou82_qybh;
            textBox_ParkServer_DingZhi_JieKou82_qymc.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou82_qymc;
            textBox_ParkServer_DingZhi_JieKou82_companySecretCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou82_companySecretCode;
            ParkServer_DingZhi_JieKou82_uscc.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou82_uscc;
            checkBox_ParkServer_DingZhi_JieKou82_HuowuOpen.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou82_HuowuOpen == 1;



            // JieKou83 is a server address with a numeric port and an MN string. The port
            // assignment is unguarded like the others.
            checkBox_ParkServer_DingZhi_JieKou83_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou83_Open == 1;
            textBox_ParkServer_DingZhi_JieKou83_serverIP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou83_serverIP;
            textBox_ParkServer_DingZhi_JieKou83_serverPort.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou83_serverPort;
            textBox_ParkServer_DingZhi_JieKou83_MN.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou83_MN;

            checkBox_ParkServer_DingZhi_JieKou84_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou84_Open == 1;
            textBox_ParkServer_DingZhi_JieKou84_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou84_httpUrl;
            textBox_ParkServer_DingZhi_JieKou84_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou84_appId;
            textBox_ParkServer_DingZhi_JieKou84_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou84_appSecret;
            textBox_ParkServer_DingZhi_JieKou84_adminId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou84_adminId;
            textBox_ParkServer_DingZhi_JieKou84_uid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou84_uid;


            // JieKou85 loads its switch first. InitUI does not check that the day and night
            // windows are ordered or that they avoid overlapping.
            checkBox_ParkServer_DingZhi_JieKou85_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou85_Open == 1;
            // The day and night windows are each a begin/end pair with a count, and each is filled
            // from stored strings.
            dtp_ParkServer_DingZhi_JieKou85_daybeginTime.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou85_daybeginTime;
            dtp_ParkServer_DingZhi_JieKou85_dayendTime.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou85_dayendTime;
            // dayCount sits between the day pickers and the night pickers. If it is rejected, both
            // night pickers and nightCount stay unloaded.
            num_ParkServer_DingZhi_JieKou85_dayCount.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou85_dayCount;
            dtp_ParkServer_DingZhi_JieKou85_nightbeginTime.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou85_nightbeginTime;
            dtp_ParkServer_DingZhi_JieKou85_nightendTime.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou85_nightendTime;
            num_ParkServer_DingZhi_JieKou85_nightCount.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou85_nightCount;


            checkBox_ParkServer_DingZhi_JieKou86_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou86_Open == 1;
            textBox_ParkServer_DingZhi_JieKou86_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou86_httpUrl;
            textBox_ParkServer_DingZhi_JieKou86_custId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou86_custId;
            textBox_ParkServer_DingZhi_JieKou86_custSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou86_custSecret;
            textBox_ParkServer_DingZhi_JieKou86_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou86_parkId;

            checkBox_ParkServer_DingZhi_JieKou87_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou87_Open == 1;
            textBox_ParkServer_DingZhi_JieKou87_ip.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou87_ip;
            textBox_ParkServer_DingZhi_JieKou87_port.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou87_port;
            textBox_ParkServer_DingZhi_JieKou87_user.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou87_user;
            textBox_ParkServer_DingZhi_JieKou87_pwd.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou87_pwd;
            // The type is applied by position, not by value. The stored number must be a valid
            // item index, or -1 for no selection.
            comboBox_ParkServer_DingZhi_JieKou87_type.SelectedIndex = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou87_type;
            // UpTempCar loads after the type. With an empty type list, a stored type of 0 is
            // already out of range, so the index assignment throws and UpTempCar keeps its earlier
            // state, as does every later group.
            checkBox_ParkServer_DingZhi_JieKou87_UpTempCar.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou87_UpTempCar == 1;

            checkBox_ParkServer_DingZhi_JieKou88_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou88_Open == 1;
            textBox_ParkServer_DingZhi_JieKou88_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou88_httpUrl;


            checkBox_ParkServer_DingZhi_JieKou89_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou89_Open == 1;
            textBox_ParkServer_DingZhi_JieKou89_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou89_httpUrl;
            textBox_ParkServer_DingZhi_JieKou89_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou89_parkId;


            checkBox_ParkServer_DingZhi_JieKou90_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou90_Open == 1;
            textBox_ParkServer_DingZhi_JieKou90_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou90_httpUrl;
            textBox_ParkServer_DingZhi_JieKou90_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou90_parkId;
            textBox_ParkServer_DingZhi_JieKou90_serverId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou90_serverId;
            textBox_ParkServer_DingZhi_JieKou90_serverKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou90_serverKey;


            // JieKou91 holds park details, a user and password, and an app key with its secret.
            // The secret's setting and control are both named appSercet, so the two sides match as
            // written.
            checkBox_ParkServer_DingZhi_JieKou91_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou91_Open == 1;
            textBox_ParkServer_DingZhi_JieKou91_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou91_httpUrl;
            textBox_ParkServer_DingZhi_JieKou91_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou91_parkId;
            textBox_ParkServer_DingZhi_JieKou91_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou91_parkName;
            textBox_ParkServer_DingZhi_JieKou91_user.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou91_user;
            textBox_ParkServer_DingZhi_JieKou91_pwd.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou91_pwd;
            textBox_ParkServer_DingZhi_JieKou91_appKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou91_appKey;
            textBox_ParkServer_DingZhi_JieKou91_appSercet.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou91_appSercet;


            checkBox_ParkServer_DingZhi_JieKou92_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou92_Open == 1;
            textBox_ParkServer_DingZhi_JieKou92_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou92_httpUrl;
            textBox_ParkServer_DingZhi_JieKou92_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou92_parkId;
            textBox_ParkServer_DingZhi_JieKou92_pubKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou92_pubKey;
            textBox_ParkServer_DingZhi_JieKou92_priKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou92_priKey;
            textBox_ParkServer_DingZhi_JieKou92_accessId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou92_accessId;

            checkBox_ParkServer_DingZhi_JieKou93_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou93_Open == 1;
            textBox_ParkServer_DingZhi_JieKou93_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou93_httpUrl;
            textBox_ParkServer_DingZhi_JieKou93_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou93_parkId;
            textBox_ParkServer_DingZhi_JieKou93_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou93_parkName;
            textBox_ParkServer_DingZhi_JieKou93_user.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou93_user;
            textBox_ParkServer_DingZhi_JieKou93_pwd.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou93_pwd;


            // JieKou94 and JieKou132 share the token, aesKey and aesIv field names, each group
            // with its own settings. The values are copied as strings, with no key length or
            // format checked while loading.
            checkBox_ParkServer_DingZhi_JieKou94_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou94_Open == 1;
            textBox_ParkServer_DingZhi_JieKou94_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou94_httpUrl;
            textBox_ParkServer_DingZhi_JieKou94_token.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou94_token;
            textBox_ParkServer_DingZhi_JieKou94_aesKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou94_aesKey;
            textBox_ParkServer_DingZhi_JieKou94_aesIv.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou94_aesIv;
            textBox_ParkServer_DingZhi_JieKou94_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou94_parkId;
            textBox_ParkServer_DingZhi_JieKou94_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou94_parkName;

            // JieKou95 keeps two hotel ids, hotelId and hotelId2, in separate boxes. Neither is
            // derived from the other.
            checkBox_ParkServer_DingZhi_JieKou95_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou95_Open == 1;
            textBox_ParkServer_DingZhi_JieKou95_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou95_httpUrl;
            textBox_ParkServer_DingZhi_JieKou95_appKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou95_appKey;
            textBox_ParkServer_DingZhi_JieKou95_secret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou95_secret;
            textBox_ParkServer_DingZhi_JieKou95_hotelId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou95_hotelId;
            textBox_ParkServer_DingZhi_JieKou95_hotelId2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou95_hotelId2;


            checkBox_ParkServer_DingZhi_JieKou96_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou96_Open == 1;
            textBox_ParkServer_DingZhi_JieKou96_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou96_httpUrl;
            textBox_ParkServer_DingZhi_JieKou96_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou96_parkId;



            // JieKou97 and JieKou98 both hold a URL, park id and park name, and JieKou98 adds app
            // credentials.
            checkBox_ParkServer_DingZhi_JieKou97_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou97_Open == 1;
            textBox_ParkServer_DingZhi_JieKou97_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou97_httpUrl;
            textBox_ParkServer_DingZhi_JieKou97_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou97_parkId;
            textBox_ParkServer_DingZhi_JieKou97_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou97_parkName;


            checkBox_ParkServer_DingZhi_JieKou98_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou98_Open == 1;
            textBox_ParkServer_DingZhi_JieKou98_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou98_httpUrl;
            textBox_ParkServer_DingZhi_JieKou98_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou98_parkId;
            textBox_ParkServer_DingZhi_JieKou98_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou98_parkName;
            textBox_ParkServer_DingZhi_JieKou98_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou98_appId;
            textBox_ParkServer_DingZhi_JieKou98_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou98_appSecret;


            checkBox_ParkServer_DingZhi_JieKou99_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou99_Open == 1;
            textBox_ParkServer_DingZhi_JieKou99_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou99_httpUrl;


            
            // JieKou100 repeats the two-endpoint shape of JieKou60: serverIP with a numeric
            // serverPort, an AreaId, then computerIP with a numeric computerPort. The ports are
            // assigned separately, so a bad computerPort leaves the server side already shown.
            checkBox_ParkServer_DingZhi_JieKou100_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou100_Open == 1;
            textBox_ParkServer_DingZhi_JieKou100_serverIP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou100_serverIP;
            textBox_ParkServer_DingZhi_JieKou100_serverPort.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou100_serverPort;
            textBox_ParkServer_DingZhi_JieKou100_AreaId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou100_AreaId;
            textBox_ParkServer_DingZhi_JieKou100_computerIP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou100_computerIP;
            textBox_ParkServer_DingZhi_JieKou100_computerPort.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou100_computerPort;


            checkBox_ParkServer_DingZhi_JieKou101_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou101_Open == 1;
            textBox_ParkServer_DingZhi_JieKou101_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou101_httpUrl;
            textBox_ParkServer_DingZhi_JieKou101_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou101_parkId;
            textBox_ParkServer_DingZhi_JieKou101_comid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou101_comid;
            textBox_ParkServer_DingZhi_JieKou101_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou101_key;


            checkBox_ParkServer_DingZhi_JieKou102_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou102_Open == 1;
            textBox_ParkServer_DingZhi_JieKou102_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou102_httpUrl;
            textBox_ParkServer_DingZhi_JieKou102_clientid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou102_clientid;
            textBox_ParkServer_DingZhi_JieKou102_clientsecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou102_clientsecret;
            textBox_ParkServer_DingZhi_JieKou102_username.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou102_username;
            textBox_ParkServer_DingZhi_JieKou102_password.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou102_password;
            textBox_ParkServer_DingZhi_JieKou102_projectid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou102_projectid;


            checkBox_ParkServer_DingZhi_JieKou103_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou103_Open == 1;
            textBox_ParkServer_DingZhi_JieKou103_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou103_httpUrl;
            textBox_ParkServer_DingZhi_JieKou103_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou103_parkId;
            textBox_ParkServer_DingZhi_JieKou103_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou103_parkName;
            textBox_ParkServer_DingZhi_JieKou103_provinceName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou103_provinceName;
            textBox_ParkServer_DingZhi_JieKou103_cityName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou103_cityName;


            // JieKou104, like JieKou30 and JieKou116, holds enterpriseCode, appId and secretKey
            // next to its URL. Each of the three groups reads its own settings.
            checkBox_ParkServer_DingZhi_JieKou104_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1;
            textBox_ParkServer_DingZhi_JieKou104_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl;
            textBox_ParkServer_DingZhi_JieKou104_enterpriseCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode;
            textBox_ParkServer_DingZhi_JieKou104_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou104_appId;
            textBox_ParkServer_DingZhi_JieKou104_secretKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou104_secretKey;


            checkBox_ParkServer_DingZhi_JieKou105_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou105_Open == 1;
            textBox_ParkServer_DingZhi_JieKou105_serverIP.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou105_serverIP;
            // Here the server port is text, while other server ports use numeric controls.
            textBox_ParkServer_DingZhi_JieKou105_serverPort.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou105_serverPort;
            textBox_ParkServer_DingZhi_JieKou105_token.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou105_token;


            checkBox_ParkServer_DingZhi_JieKou106_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou106_Open == 1;
            textBox_ParkServer_DingZhi_JieKou106_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou106_httpUrl;


            // From JieKou107 on, several control names differ in case from their settings. For
            // example, the JieKou107 appid box takes JieKou107_appId, and the JieKou108 username
            // box takes userName. Each pairing exists only in these lines, so a renamed setting
            // must be matched to its control by hand.
            checkBox_ParkServer_DingZhi_JieKou107_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou107_Open == 1;
            textBox_ParkServer_DingZhi_JieKou107_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou107_httpUrl;
            textBox_ParkServer_DingZhi_JieKou107_appid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou107_appId;
            textBox_ParkServer_DingZhi_JieKou107_parkid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou107_parkId;
            textBox_ParkServer_DingZhi_JieKou107_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou107_parkName;
            textBox_ParkServer_DingZhi_JieKou107_parkAddress.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou107_parkAddress;

            checkBox_ParkServer_DingZhi_JieKou108_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou108_Open == 1;
            textBox_ParkServer_DingZhi_JieKou108_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou108_httpUrl;
            textBox_ParkServer_DingZhi_JieKou108_username.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou108_userName;
            textBox_ParkServer_DingZhi_JieKou108_parkid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou108_parkId;
            textBox_ParkServer_DingZhi_JieKou108_password.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou108_password;
            textBox_ParkServer_DingZhi_JieKou108_parkid2.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou108_parkId2;


            // JieKou109 holds a session id, app id, a key pair and a park code. Again, lowercase
            // control names are paired with camel-case settings for sessionId and appId.
            checkBox_ParkServer_DingZhi_JieKou109_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou109_Open == 1;
            textBox_ParkServer_DingZhi_JieKou109_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou109_httpUrl;
            textBox_ParkServer_DingZhi_JieKou109_sessionid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou109_sessionId;
            textBox_ParkServer_DingZhi_JieKou109_appid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou109_appId;
            textBox_ParkServer_DingZhi_JieKou109_privateKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou109_privateKey;
            textBox_ParkServer_DingZhi_JieKou109_publicKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou109_publicKey;
            textBox_ParkServer_DingZhi_JieKou109_parkCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou109_parkCode;


            checkBox_ParkServer_DingZhi_JieKou110_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou110_Open == 1;
            textBox_ParkServer_DingZhi_JieKou110_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou110_httpUrl;
            textBox_ParkServer_DingZhi_JieKou110_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou110_appId;
            textBox_ParkServer_DingZhi_JieKou110_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou110_appSecret;


            checkBox_ParkServer_DingZhi_JieKou111_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_Open == 1;
            textBox_ParkServer_DingZhi_JieKou111_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_httpUrl;
            textBox_ParkServer_DingZhi_JieKou111_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_key;
            textBox_ParkServer_DingZhi_JieKou111_secret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_secret;
            textBox_ParkServer_DingZhi_JieKou111_projectID.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou111_projectID;


            checkBox_ParkServer_DingZhi_JieKou112_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou112_Open == 1;
            textBox_ParkServer_DingZhi_JieKou112_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou112_httpUrl;
            textBox_ParkServer_DingZhi_JieKou112_username.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou112_username;
            textBox_ParkServer_DingZhi_JieKou112_password.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou112_password;
            textBox_ParkServer_DingZhi_JieKou112_companyCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou112_companyCode;


            // JieKou113 has no URL field. It loads a user name, password, company code and xydm,
            // the last into a control without the textBox_ prefix.
            checkBox_ParkServer_DingZhi_JieKou113_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou113_Open == 1;
            textBox_ParkServer_DingZhi_JieKou113_username.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou113_username;
            textBox_ParkServer_DingZhi_JieKou113_password.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou113_password;
            textBox_ParkServer_DingZhi_JieKou113_companyCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou113_companyCode;
            ParkServer_DingZhi_JieKou113_xydm.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou113_xydm;


            checkBox_ParkServer_DingZhi_JieKou114_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou114_Open == 1;
            textBox_ParkServer_DingZhi_JieKou114_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou114_httpUrl;
            textBox_ParkServer_DingZhi_JieKou114_factoryCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou114_factoryCode;


            checkBox_ParkServer_DingZhi_JieKou115_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou115_Open == 1;
            textBox_ParkServer_DingZhi_JieKou115_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou115_httpUrl;


            checkBox_ParkServer_DingZhi_JieKou116_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1;
            textBox_ParkServer_DingZhi_JieKou116_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl;
            textBox_ParkServer_DingZhi_JieKou116_enterpriseCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode;
            textBox_ParkServer_DingZhi_JieKou116_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou116_appId;
            textBox_ParkServer_DingZhi_JieKou116_secretKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou116_secretKey;


            checkBox_ParkServer_DingZhi_JieKou117_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou117_Open == 1;
            textBox_ParkServer_DingZhi_JieKou117_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou117_httpUrl;
            textBox_ParkServer_DingZhi_JieKou117_parkCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou117_parkCode;


            // JieKou118 pairs its parkcode and parkname controls with the parkCode and parkName
            // settings. JieKou119 below does the same for parkName.
            checkBox_ParkServer_DingZhi_JieKou118_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou118_Open == 1;
            textBox_ParkServer_DingZhi_JieKou118_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou118_httpUrl;
            textBox_ParkServer_DingZhi_JieKou118_username.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou118_username;
            textBox_ParkServer_DingZhi_JieKou118_password.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou118_password;
            textBox_ParkServer_DingZhi_JieKou118_parkcode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou118_parkCode;
            textBox_ParkServer_DingZhi_JieKou118_parkname.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou118_parkName;


            checkBox_ParkServer_DingZhi_JieKou119_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou119_Open == 1;
            textBox_ParkServer_DingZhi_JieKou119_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou119_httpUrl;
            textBox_ParkServer_DingZhi_JieKou119_parkname.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou119_parkName;


            // JieKou120 is the largest group near the end. After the switch come eleven strings:
            // URL, login, project and client credentials, a caller id, and two key pairs named sm2
            // and rsa. Each string goes into its own box, with lowercase control names matched to
            // camel-case settings.
            checkBox_ParkServer_DingZhi_JieKou120_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou120_Open == 1;
            textBox_ParkServer_DingZhi_JieKou120_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou120_httpUrl;
            textBox_ParkServer_DingZhi_JieKou120_username.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou120_userName;
            textBox_ParkServer_DingZhi_JieKou120_password.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou120_password;
            textBox_ParkServer_DingZhi_JieKou120_projectcode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou120_projectCode;
            textBox_ParkServer_DingZhi_JieKou120_clientid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou120_clientId;
            textBox_ParkServer_DingZhi_JieKou120_clientsecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou120_clientSecret;
            textBox_ParkServer_DingZhi_JieKou120_callerId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou120_callerId;
            textBox_ParkServer_DingZhi_JieKou120_sm2pubKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou120_sm2PubKey;
            textBox_ParkServer_DingZhi_JieKou120_sm2priKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou120_sm2PriKey;
            textBox_ParkServer_DingZhi_JieKou120_rsapubKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou120_rsaPubKey;
            textBox_ParkServer_DingZhi_JieKou120_rsapriKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou120_rsaPriKey;


            // JieKou121 holds operatorId1 and authGroupName1 besides its URL, the second loaded
            // into a control named authgroupname1.
            checkBox_ParkServer_DingZhi_JieKou121_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou121_Open == 1;
            textBox_ParkServer_DingZhi_JieKou121_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou121_httpUrl;
            textBox_ParkServer_DingZhi_JieKou121_operatorId1.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou121_operatorId1;
            textBox_ParkServer_DingZhi_JieKou121_authgroupname1.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou121_authGroupName1;


            checkBox_ParkServer_DingZhi_JieKou122_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou122_Open == 1;
            textBox_ParkServer_DingZhi_JieKou122_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou122_httpUrl;
            textBox_ParkServer_DingZhi_JieKou122_parkCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou122_parkCode;
            textBox_ParkServer_DingZhi_JieKou122_parkName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou122_parkName;

            checkBox_ParkServer_DingZhi_JieKou123_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou123_Open == 1;
            textBox_ParkServer_DingZhi_JieKou123_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou123_httpUrl;
            textBox_ParkServer_DingZhi_JieKou123_appKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou123_appKey;
            textBox_ParkServer_DingZhi_JieKou123_appSecret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou123_appSecret;
            textBox_ParkServer_DingZhi_JieKou123_nvr.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou123_nvr;

            checkBox_ParkServer_DingZhi_JieKou124_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou124_Open == 1;
            textBox_ParkServer_DingZhi_JieKou124_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou124_httpUrl;
            textBox_ParkServer_DingZhi_JieKou124_accessId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou124_accessId;
            textBox_ParkServer_DingZhi_JieKou124_secret.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou124_secret;
            textBox_ParkServer_DingZhi_JieKou124_parkCode.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou124_parkCode;

            checkBox_ParkServer_DingZhi_JieKou125_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou125_Open == 1;
            textBox_ParkServer_DingZhi_JieKou125_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou125_httpUrl;
            textBox_ParkServer_DingZhi_JieKou125_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou125_appId;
            textBox_ParkServer_DingZhi_JieKou125_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou125_key;
            textBox_ParkServer_DingZhi_JieKou125_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou125_parkId;


            // JieKou126 carries an RSA key pair and an aesKey besides the app id and park id. All
            // load as text, in the order public key, private key, aesKey.
            checkBox_ParkServer_DingZhi_JieKou126_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_Open == 1;
            textBox_ParkServer_DingZhi_JieKou126_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_httpUrl;
            textBox_ParkServer_DingZhi_JieKou126_appId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_appId;
            textBox_ParkServer_DingZhi_JieKou126_rsaPublicKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_rsaPublicKey;
            textBox_ParkServer_DingZhi_JieKou126_rsaPrivateKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_rsaPrivateKey;
            textBox_ParkServer_DingZhi_JieKou126_aesKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_aesKey;
            textBox_ParkServer_DingZhi_JieKou126_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_parkId;

            checkBox_ParkServer_DingZhi_JieKou127_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou127_Open == 1;
            textBox_ParkServer_DingZhi_JieKou127_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou127_httpUrl;
            textBox_ParkServer_DingZhi_JieKou127_username.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou127_username;
            textBox_ParkServer_DingZhi_JieKou127_password.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou127_password;
            textBox_ParkServer_DingZhi_JieKou127_qybh.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou127_qybh;


            checkBox_ParkServer_DingZhi_JieKou128_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou128_Open == 1;
            textBox_ParkServer_DingZhi_JieKou128_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou128_httpUrl;


            // JieKou129 and JieKou130 both carry a parknumber, with lowercase names on both the
            // control and the setting.
            checkBox_ParkServer_DingZhi_JieKou129_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou129_Open == 1;
            textBox_ParkServer_DingZhi_JieKou129_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou129_httpUrl;
            textBox_ParkServer_DingZhi_JieKou129_appid.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou129_appid;
            textBox_ParkServer_DingZhi_JieKou129_parknumber.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou129_parknumber;
            textBox_ParkServer_DingZhi_JieKou129_key.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou129_key;

            checkBox_ParkServer_DingZhi_JieKou130_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou130_Open == 1;
            textBox_ParkServer_DingZhi_JieKou130_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou130_httpUrl;
            textBox_ParkServer_DingZhi_JieKou130_parknumber.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou130_parknumber;


            // JieKou131 ends with an IP address and a numeric port, the last numeric port among
            // the numbered groups. orgId and czId are plain strings.
            checkBox_ParkServer_DingZhi_JieKou131_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou131_Open == 1;
            textBox_ParkServer_DingZhi_JieKou131_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou131_httpUrl;
            textBox_ParkServer_DingZhi_JieKou131_orgId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou131_orgId;
            textBox_ParkServer_DingZhi_JieKou131_czId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou131_czId;
            textBox_ParkServer_DingZhi_JieKou131_IPAddress.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou131_IPAddress;
            numeric_ParkServer_DingZhi_JieKou131_port.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou131_port;




            // JieKou132 repeats the token, aesKey and aesIv fields of JieKou94 without any park
            // details.
            checkBox_ParkServer_DingZhi_JieKou132_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou132_Open == 1;
            textBox_ParkServer_DingZhi_JieKou132_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou132_httpUrl;
            textBox_ParkServer_DingZhi_JieKou132_token.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou132_token;
            textBox_ParkServer_DingZhi_JieKou132_aesKey.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou132_aesKey;
            textBox_ParkServer_DingZhi_JieKou132_aesIv.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou132_aesIv;



            checkBox_ParkServer_DingZhi_JieKou133_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou133_Open == 1;
            textBox_ParkServer_DingZhi_JieKou133_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou133_httpUrl;
            textBox_ParkServer_DingZhi_JieKou133_username.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou133_username;
            textBox_ParkServer_DingZhi_JieKou133_password.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou133_password;



            // JieKou134 has just a switch and a URL, and JieKou135 after it adds a park id. These
            // are the last numbered groups before the hotel, 202211 and plate-limit settings.
            checkBox_ParkServer_DingZhi_JieKou134_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou134_Open == 1;
            textBox_ParkServer_DingZhi_JieKou134_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou134_httpUrl;
            
            checkBox_ParkServer_DingZhi_JieKou135_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou135_Open == 1;
            textBox_ParkServer_DingZhi_JieKou135_httpUrl.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou135_httpUrl;
            textBox_ParkServer_DingZhi_JieKou135_parkId.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou135_parkId;


            // The hotel-related switches and the time value are loaded before the three connection
            // strings are parsed below.
            checkBox_ParkServer_DingZhi_DorveVanOpen.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1;
            // Hotels_Open loads here, but the three connection strings below are parsed whether or
            // not it is 1. A disabled hotels feature therefore still shows its stored server
            // details.
            checkBox_ParkServer_DingZhi_Hotels_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_Hotels_Open == 1;
            // DorveVanTime goes through a numeric control. A rejected value here stops InitUI
            // before the 202211 values, the hotel servers and the plate limit are loaded.
            numeric_ParkServer_DingZhi_DorveVanTime.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_DorveVanTime;



            // The 202211 group is a switch, a balance ceiling and eight amounts numbered By1 to
            // By8. InitUI does not compare them, so amounts above MaxBalance, or out of order, are
            // shown as stored.
            checkBox_ParkServer_DingZhi_202211Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_202211Open == 1;
            // The balance ceiling and the eight money amounts are loaded as whole numbers. Each
            // one must fit its control's range.
            numeric_ParkServer_DingZhi_202211MaxBalance.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_202211MaxBalance;
            numeric_ParkServer_DingZhi_202211By1Money.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_202211By1Money;
            numeric_ParkServer_DingZhi_202211By2Money.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_202211By2Money;
            numeric_ParkServer_DingZhi_202211By3Money.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_202211By3Money;
            numeric_ParkServer_DingZhi_202211By4Money.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_202211By4Money;
            numeric_ParkServer_DingZhi_202211By5Money.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_202211By5Money;
            numeric_ParkServer_DingZhi_202211By6Money.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_202211By6Money;
            numeric_ParkServer_DingZhi_202211By7Money.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_202211By7Money;
            numeric_ParkServer_DingZhi_202211By8Money.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_202211By8Money;



            // An empty or null string skips parsing entirely, so the four server-1 boxes keep
            // whatever they held before.
            string server1 = Park_common.config.ParkConfig.ParkServer_DingZhi_Hotels_Server1;
            // string.IsNullOrEmpty treats a string of spaces as present. "   " therefore goes on
            // to parsing: with no ';' it splits into one part, parray[1] throws, and the server
            // box is left showing the spaces.
            if (!string.IsNullOrEmpty(server1))
            {
                // Strips the key names from the stored connection string, leaving the values
                // separated by ';'. Example: "Data Source=srv;Initial Catalog=db;User
                // ID=u;Password=p;Connect Timeout=10;" becomes "srv;db;u;p". Only the exact text
                // ";Connect Timeout=10;" is removed. Any other timeout text stays behind as extra
                // parts after the fourth, and those are ignored.
                server1 = server1.Replace("Data Source=", "").Replace("Initial Catalog=", "").Replace("User ID=", "").Replace("Password=", "").Replace(";Connect Timeout=10;", "");
                try
                {
                    // Positions are fixed: 0 server, 1 database, 2 user, 3 password, so the keys
                    // must be stored in that order. A value that itself contains ';' moves every
                    // later part one place. With fewer than four parts, the indexing throws and
                    // the catch swallows it. Any boxes filled before the failure keep their new
                    // text, and the rest keep their old text.
                    var parray = server1.Split(';');
                    // Replace matches key text exactly and with case. A stored "data
                    // source=srv;..." keeps its key, so this box shows "data source=srv". "Data
                    // Source = srv", with spaces round '=', is also left whole.
                    textBox_serverName1.Text = parray[0];
                    // The boxes follow positions, not keys. "Initial Catalog=db;Data
                    // Source=srv;User ID=u;Password=p" puts db in the server box and srv in the
                    // database box.
                    textBox_dbName1.Text = parray[1];
                    textBox_user1.Text = parray[2];
                    // Replace removes every occurrence of a key text, including inside values. A
                    // stored "Password=abPassword=c" loses both copies and fills this box with
                    // "abc".
                    textBox_pwd1.Text = parray[3];
                }
                catch (Exception)
                {
                }
            }
            // Same parsing as server 1, applied to the second hotel database connection. A failure
            // here does not affect server 1 or server 3.
            string server2 = Park_common.config.ParkConfig.ParkServer_DingZhi_Hotels_Server2;
            // The server2 parse runs even if server 1 failed, because each catch ends only its own
            // block.
            if (!string.IsNullOrEmpty(server2))
            {
                // Only the fixed key names and the exact ";Connect Timeout=10;" text are stripped,
                // as for server 1.
                server2 = server2.Replace("Data Source=", "").Replace("Initial Catalog=", "").Replace("User ID=", "").Replace("Password=", "").Replace(";Connect Timeout=10;", "");
                // A trailing ';' without the fixed timeout text is harmless. "Data
                // Source=s;Initial Catalog=d;User ID=u;Password=p;" becomes "s;d;u;p;", which
                // splits into five parts with an empty last one that is never read.
                try
                {
                    // Same fixed order as server 1: server, database, user, password.
                    var parray2 = server2.Split(';');
                    // Empty values are kept as empty parts. "Data Source=;Initial Catalog=d;User
                    // ID=u;Password=p" gives an empty server box and still fills the other three.
                    textBox_serverName2.Text = parray2[0];
                    textBox_dbName2.Text = parray2[1];
                    textBox_user2.Text = parray2[2];
                    textBox_pwd2.Text = parray2[3];
                }
                catch (Exception)
                {
                }
            }
            // Same parsing as server 1, applied to the third hotel database connection.
            string server3 = Park_common.config.ParkConfig.ParkServer_DingZhi_Hotels_Server3;
            // server3 is the last guarded parse. Its failure is swallowed too, so the plate-limit
            // settings after it still load.
            if (!string.IsNullOrEmpty(server3))
            {
                // Only the fixed key names and the exact ";Connect Timeout=10;" text are stripped,
                // as for server 1.
                server3 = server3.Replace("Data Source=", "").Replace("Initial Catalog=", "").Replace("User ID=", "").Replace("Password=", "").Replace(";Connect Timeout=10;", "");
                try
                {
                    // Same fixed order as server 1: server, database, user, password.
                    var parray3 = server3.Split(';');
                    // Parts are not trimmed. "Data Source= srv" shows " srv", with its leading
                    // space, in this box.
                    textBox_serverName3.Text = parray3[0];
                    textBox_dbName3.Text = parray3[1];
                    textBox_user3.Text = parray3[2];
                    textBox_pwd3.Text = parray3[3];
                }
                catch (Exception)
                {
                }
            }

            // The per-user plate limit: an on/off switch, the user name it applies to, and the
            // maximum count.
            checkBox_ParkServer_DingZhi_LimitUserAddPlate_Open.Checked = Park_common.config.ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Open == 1;
            // The user name is copied as text and is not checked against any user list while the
            // form loads.
            textBox_ParkServer_DingZhi_LimitUserAddPlate_UserName.Text = Park_common.config.ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName;
            // Count is the last assignment in InitUI. If its control rejects the stored value,
            // every setting above is already shown and only this count keeps its previous value.
            numeric_ParkServer_DingZhi_LimitUserAddPlate_Count.Value = Park_common.config.ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Count;
        }
    }
}
