/*
 * Saves the form's LED, big-screen LCD, Android screen and voice-prompt settings, lets the user
 * edit a parking area's space count, and connects to or disconnects from a display camera.
 * btn_save_Click writes the screen texts to Sys_Park_Control_Led using SQL strings built by
 * concatenation, with free text passed through SqlText. It then writes the remaining options to
 * Config.ini, reloads ParkConfig from that file, and calls InitUI to push the reloaded values back
 * onto the controls. The two camera handlers share the QYHandle field, where -1 means no camera is
 * held, and connecting first releases any handle already held.
 */
using CCWin;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Controls;
using Park_common;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Park_cameraSDK.GallaRo;
using Park_common.config;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.ServiceModel;

using Park_common.unit;

namespace Park_manage.park.led
{
    public partial class Form_LED : CCWin.Skin_DevExpress
    {
        //SQL文本转义
        private static string SqlText(string value)
        {
            // Doubles every single quote so the text can sit inside a '...' literal in the
            // concatenated SQL, for example O'Neil becomes O''Neil. A null value is returned
            // unchanged, and concatenating null into the string yields an empty literal ''.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Saves the settings in a fixed order: the two default LED rows, then the big-screen LCD
        /// rows, then the Android rows, then Config.ini. The database writes run before the ini
        /// file is checked, so a missing Config.ini still leaves the database changes in place.
        /// Every color combo box must have a selection, because SelectedItem.ToString() is called
        /// on each one.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // One builder is reused for every statement, so it must be cleared before each new
            // statement is built.
            StringBuilder stringBuilder = new StringBuilder();
            //IN
            stringBuilder.Append("update Sys_Park_Control_Led set ");
            stringBuilder.Append("text1='" + SqlText(textBox_in_text1.Text) + "',text2='" + SqlText(textBox_in_text2.Text) + "',");
            stringBuilder.Append("text3='" + SqlText(textBox_in_text3.Text) + "',text4='" + SqlText(textBox_in_text4.Text) + "',");
            // Colors are stored as the combo box item text itself, without passing through
            // SqlText.
            stringBuilder.Append("color1='" + comboBox_in_color1.SelectedItem.ToString() + "',color2='" + comboBox_in_color2.SelectedItem.ToString() + "',");
            stringBuilder.Append("color3='" + comboBox_in_color3.SelectedItem.ToString() + "',color4='" + comboBox_in_color4.SelectedItem.ToString() + "',");

            stringBuilder.Append("text5='" + SqlText(textBox_in_text5.Text) + "',text6='" + SqlText(textBox_in_text6.Text) + "',");
            stringBuilder.Append("text7='" + SqlText(textBox_in_text7.Text) + "',text8='" + SqlText(textBox_in_text8.Text) + "',");
            stringBuilder.Append("color5='" + comboBox_in_color5.SelectedItem.ToString() + "',color6='" + comboBox_in_color6.SelectedItem.ToString() + "',");
            stringBuilder.Append("color7='" + comboBox_in_color7.SelectedItem.ToString() + "',color8='" + comboBox_in_color8.SelectedItem.ToString() + "',");

            // Each showTime value is written as an unquoted 1 or 0 numeric literal, taken from its
            // checkbox.
            stringBuilder.Append("showTime1=" + (checkBox_showTimeIn1.Checked ? 1 : 0) + ",showTime2=" + (checkBox_showTimeIn2.Checked ? 1 : 0) + ",");
            stringBuilder.Append("showTime3=" + (checkBox_showTimeIn3.Checked ? 1 : 0) + ",showTime4=" + (checkBox_showTimeIn4.Checked ? 1 : 0) + " ");

            // isDefault=1 selects the entrance row to overwrite. This branch never inserts, so if
            // no such row exists the update changes nothing.
            stringBuilder.Append(" where isDefault=1");
            DBHelper.ExecuteNonQuery(stringBuilder.ToString());

            //OUT
            stringBuilder.Clear();
            // The exit LED row is built the same way from the _out controls and is targeted by
            // isDefault=2.
            stringBuilder.Append("update Sys_Park_Control_Led set ");
            stringBuilder.Append("text1='" + SqlText(textBox_out_text1.Text) + "',text2='" + SqlText(textBox_out_text2.Text) + "',");
            stringBuilder.Append("text3='" + SqlText(textBox_out_text3.Text) + "',text4='" + SqlText(textBox_out_text4.Text) + "',");
            stringBuilder.Append("color1='" + comboBox_out_color1.SelectedItem.ToString() + "',color2='" + comboBox_out_color2.SelectedItem.ToString() + "',");
            stringBuilder.Append("color3='" + comboBox_out_color3.SelectedItem.ToString() + "',color4='" + comboBox_out_color4.SelectedItem.ToString() + "',");

            stringBuilder.Append("text5='" + SqlText(textBox_out_text5.Text) + "',text6='" + SqlText(textBox_out_text6.Text) + "',");
            stringBuilder.Append("text7='" + SqlText(textBox_out_text7.Text) + "',text8='" + SqlText(textBox_out_text8.Text) + "',");
            stringBuilder.Append("color5='" + comboBox_out_color5.SelectedItem.ToString() + "',color6='" + comboBox_out_color6.SelectedItem.ToString() + "',");
            stringBuilder.Append("color7='" + comboBox_out_color7.SelectedItem.ToString() + "',color8='" + comboBox_out_color8.SelectedItem.ToString() + "',");

            stringBuilder.Append("showTime1=" + (checkBox_showTimeOut1.Checked ? 1 : 0) + ",showTime2=" + (checkBox_showTimeOut2.Checked ? 1 : 0) + ",");
            stringBuilder.Append("showTime3=" + (checkBox_showTimeOut3.Checked ? 1 : 0) + ",showTime4=" + (checkBox_showTimeOut4.Checked ? 1 : 0) + " ");

            // Targets the exit default row. As with the entrance row, nothing is inserted if the
            // row is missing.
            stringBuilder.Append(" where isDefault=2");
            DBHelper.ExecuteNonQuery(stringBuilder.ToString());


            //-------------------------------------大屏配置入库-------------------------------------
            //大屏LCD显示配置信息:入口-默认数据
            int tmpId = DBHelper.ExecuteScalar("select id from Sys_Park_Control_Led where ledType=1 and ioType=1");
            // A lookup result of zero or less is taken to mean no big-screen entrance row exists
            // yet, so a new one is inserted. Otherwise the existing row is updated by its id.
            if (tmpId <= 0)
            {
                stringBuilder.Clear();
                // New big-screen rows are tagged isDefault=10 with ledType=1, and ioType=1 marks
                // the entrance. Later saves find them again by ledType and ioType, not by
                // isDefault.
                stringBuilder.Append("insert into Sys_Park_Control_Led(isDefault,ledType,ioType,text1,text2,text3,text4,text5,color1,color2,color3,color4,color5,disMode1,disMode2,disMode3,disMode4,disMode5) values(");
                stringBuilder.Append("10,1,1,'" + SqlText(textBox_InLCD_Text1.Text) + "','" + SqlText(textBox_InLCD_Text2.Text) + "','" + SqlText(textBox_InLCD_Text3.Text) + "','" + SqlText(textBox_InLCD_Text4.Text) + "','" + SqlText(textBox_InLCD_Text5.Text) + "',");
                stringBuilder.Append("'" + comboBox_InLCD_Color1.SelectedItem.ToString() + "','" + comboBox_InLCD_Color2.SelectedItem.ToString() + "','" + comboBox_InLCD_Color3.SelectedItem.ToString() + "','" + comboBox_InLCD_Color4.SelectedItem.ToString() + "','" + comboBox_InLCD_Color5.SelectedItem.ToString() + "',");
                // disMode stores the font combo box's SelectedIndex as a quoted string. For
                // example, choosing the third entry stores '2', and an empty selection stores
                // '-1'.
                stringBuilder.Append("'" + comboBox_InLCD_Font1.SelectedIndex.ToString() + "','" + comboBox_InLCD_Font2.SelectedIndex.ToString() + "','" + comboBox_InLCD_Font3.SelectedIndex.ToString() + "','" + comboBox_InLCD_Font4.SelectedIndex.ToString() + "','" + comboBox_InLCD_Font5.SelectedIndex.ToString() + "')");
                // SCOPE_IDENTITY() is appended so the same batch returns the id of the row just
                // inserted.
                stringBuilder.Append(";select SCOPE_IDENTITY()");
                tmpId = DBHelper.ExecuteNonQuery(stringBuilder.ToString());
            }
            else
            {
                stringBuilder.Clear();
                // The update sets the same five texts, five colors and five display modes that the
                // insert writes, but leaves isDefault, ledType and ioType as they are.
                stringBuilder.Append("update Sys_Park_Control_Led set text1='" + SqlText(textBox_InLCD_Text1.Text) + "',text2='" + SqlText(textBox_InLCD_Text2.Text) + "',");
                stringBuilder.Append("text3='" + SqlText(textBox_InLCD_Text3.Text) + "',text4='" + SqlText(textBox_InLCD_Text4.Text) + "',text5='" + SqlText(textBox_InLCD_Text5.Text) + "',");
                stringBuilder.Append("color1='" + comboBox_InLCD_Color1.SelectedItem.ToString() + "',color2='" + comboBox_InLCD_Color2.SelectedItem.ToString() + "',");
                stringBuilder.Append("color3='" + comboBox_InLCD_Color3.SelectedItem.ToString() + "',color4='" + comboBox_InLCD_Color4.SelectedItem.ToString() + "',");
                stringBuilder.Append("color5='" + comboBox_InLCD_Color5.SelectedItem.ToString() + "',disMode1='" + comboBox_InLCD_Font1.SelectedIndex.ToString() + "',");
                stringBuilder.Append("disMode2='" + comboBox_InLCD_Font2.SelectedIndex.ToString() + "',disMode3='" + comboBox_InLCD_Font3.SelectedIndex.ToString() + "',");
                stringBuilder.Append("disMode4='" + comboBox_InLCD_Font4.SelectedIndex.ToString() + "',disMode5='" + comboBox_InLCD_Font5.SelectedIndex.ToString() + "' ");
                // tmpId comes from the lookup, so exactly the one matched big-screen entrance row
                // is changed.
                stringBuilder.Append(" where id=" + tmpId);
                DBHelper.ExecuteNonQuery(stringBuilder.ToString());
            }
            //大屏LCD显示配置信息:出口-默认数据
            tmpId = DBHelper.ExecuteScalar("select id from Sys_Park_Control_Led where ledType=1 and ioType=2");
            // Same insert-or-update logic for the big-screen exit row, with ledType=1 and
            // ioType=2.
            if (tmpId <= 0)
            {
                stringBuilder.Clear();
                // Exit insert: isDefault=10, ledType=1, ioType=2, with the values taken from the
                // _OutLCD controls.
                stringBuilder.Append("insert into Sys_Park_Control_Led(isDefault,ledType,ioType,text1,text2,text3,text4,text5,color1,color2,color3,color4,color5,disMode1,disMode2,disMode3,disMode4,disMode5) values(");
                stringBuilder.Append("10,1,2,'" + SqlText(textBox_OutLCD_Text1.Text) + "','" + SqlText(textBox_OutLCD_Text2.Text) + "','" + SqlText(textBox_OutLCD_Text3.Text) + "','" + SqlText(textBox_OutLCD_Text4.Text) + "','" + SqlText(textBox_OutLCD_Text5.Text) + "',");
                stringBuilder.Append("'" + comboBox_OutLCD_Color1.SelectedItem.ToString() + "','" + comboBox_OutLCD_Color2.SelectedItem.ToString() + "','" + comboBox_OutLCD_Color3.SelectedItem.ToString() + "','" + comboBox_OutLCD_Color4.SelectedItem.ToString() + "','" + comboBox_OutLCD_Color5.SelectedItem.ToString() + "',");
                stringBuilder.Append("'" + comboBox_OutLCD_Font1.SelectedIndex.ToString() + "','" + comboBox_OutLCD_Font2.SelectedIndex.ToString() + "','" + comboBox_OutLCD_Font3.SelectedIndex.ToString() + "','" + comboBox_OutLCD_Font4.SelectedIndex.ToString() + "','" + comboBox_OutLCD_Font5.SelectedIndex.ToString() + "')");
                stringBuilder.Append(";select SCOPE_IDENTITY()");
                tmpId = DBHelper.ExecuteNonQuery(stringBuilder.ToString());
            }
            else
            {
                stringBuilder.Clear();
                stringBuilder.Append("update Sys_Park_Control_Led set text1='" + SqlText(textBox_OutLCD_Text1.Text) + "',text2='" + SqlText(textBox_OutLCD_Text2.Text) + "',");
                stringBuilder.Append("text3='" + SqlText(textBox_OutLCD_Text3.Text) + "',text4='" + SqlText(textBox_OutLCD_Text4.Text) + "',text5='" + SqlText(textBox_OutLCD_Text5.Text) + "',");
                stringBuilder.Append("color1='" + comboBox_OutLCD_Color1.SelectedItem.ToString() + "',color2='" + comboBox_OutLCD_Color2.SelectedItem.ToString() + "',");
                stringBuilder.Append("color3='" + comboBox_OutLCD_Color3.SelectedItem.ToString() + "',color4='" + comboBox_OutLCD_Color4.SelectedItem.ToString() + "',");
                stringBuilder.Append("color5='" + comboBox_OutLCD_Color5.SelectedItem.ToString() + "',disMode1='" + comboBox_OutLCD_Font1.SelectedIndex.ToString() + "',");
                stringBuilder.Append("disMode2='" + comboBox_OutLCD_Font2.SelectedIndex.ToString() + "',disMode3='" + comboBox_OutLCD_Font3.SelectedIndex.ToString() + "',");
                stringBuilder.Append("disMode4='" + comboBox_OutLCD_Font4.SelectedIndex.ToString() + "',disMode5='" + comboBox_OutLCD_Font5.SelectedIndex.ToString() + "'  ");
                // Updates the big-screen exit row found by the lookup above.
                stringBuilder.Append(" where id=" + tmpId);
                DBHelper.ExecuteNonQuery(stringBuilder.ToString());
            }

            //-------------------------------------安卓小屏配置入库-------------------------------------
            //安卓小屏显示配置信息:入口-默认数据
            tmpId = DBHelper.ExecuteScalar("select id from Sys_Park_Control_Led where ledType=2 and ioType=1");
            // Android entrance row, keyed by ledType=2 and ioType=1. Only the five texts are
            // saved, and colors and display modes stay unset.
            if (tmpId <= 0)
            {
                stringBuilder.Clear();
                // Android rows are tagged isDefault=11, which keeps them apart from the big-screen
                // rows tagged 10.
                stringBuilder.Append("insert into Sys_Park_Control_Led(isDefault,ledType,ioType,text1,text2,text3,text4,text5) values(");
                stringBuilder.Append("11,2,1,'" + SqlText(textBox_AndroidText_In1.Text) + "','" + SqlText(textBox_AndroidText_In2.Text) + "','" + SqlText(textBox_AndroidText_In3.Text) + "','" + SqlText(textBox_AndroidText_In4.Text) + "','" + SqlText(textBox_AndroidText_In5.Text) + "')");
                stringBuilder.Append(";select SCOPE_IDENTITY()");
                tmpId = DBHelper.ExecuteNonQuery(stringBuilder.ToString());
            }
            else
            {
                stringBuilder.Clear();
                stringBuilder.Append("update Sys_Park_Control_Led set text1='" + SqlText(textBox_AndroidText_In1.Text) + "',text2='" + SqlText(textBox_AndroidText_In2.Text) + "',");
                stringBuilder.Append("text3='" + SqlText(textBox_AndroidText_In3.Text) + "',text4='" + SqlText(textBox_AndroidText_In4.Text) + "',text5='" + SqlText(textBox_AndroidText_In5.Text) + "' ");
                // Updates the Android entrance row found by the lookup above.
                stringBuilder.Append(" where id=" + tmpId);
                DBHelper.ExecuteNonQuery(stringBuilder.ToString());
            }
            //安卓小屏显示配置信息:出口-默认数据
            tmpId = DBHelper.ExecuteScalar("select id from Sys_Park_Control_Led where ledType=2 and ioType=2");
            // Android exit row, keyed by ledType=2 and ioType=2, handled with the same
            // insert-or-update logic.
            if (tmpId <= 0)
            {
                stringBuilder.Clear();
                stringBuilder.Append("insert into Sys_Park_Control_Led(isDefault,ledType,ioType,text1,text2,text3,text4,text5) values(");
                // Android exit insert: isDefault=11, ledType=2, ioType=2, with five texts from the
                // _Out controls.
                stringBuilder.Append("11,2,2,'" + SqlText(textBox_AndroidText_Out1.Text) + "','" + SqlText(textBox_AndroidText_Out2.Text) + "','" + SqlText(textBox_AndroidText_Out3.Text) + "','" + SqlText(textBox_AndroidText_Out4.Text) + "','" + SqlText(textBox_AndroidText_Out5.Text) + "')");
                stringBuilder.Append(";select SCOPE_IDENTITY()");
                tmpId = DBHelper.ExecuteNonQuery(stringBuilder.ToString());
            }
            else
            {
                stringBuilder.Clear();
                stringBuilder.Append("update Sys_Park_Control_Led set text1='" + SqlText(textBox_AndroidText_Out1.Text) + "',text2='" + SqlText(textBox_AndroidText_Out2.Text) + "',");
                stringBuilder.Append("text3='" + SqlText(textBox_AndroidText_Out3.Text) + "',text4='" + SqlText(textBox_AndroidText_Out4.Text) + "',text5='" + SqlText(textBox_AndroidText_Out5.Text) + "' ");
                // Updates the Android exit row found by the lookup above.
                stringBuilder.Append(" where id=" + tmpId);
                DBHelper.ExecuteNonQuery(stringBuilder.ToString());
            }


            //写入Ini文件配置
            IniFiles ini = new IniFiles(System.Windows.Forms.Application.StartupPath + "\\Config.ini");
            // The ini writes, the config reload and the success prompt all happen only when
            // Config.ini already exists next to the executable. Otherwise a warning shows the
            // expected path.
            if (ini != null && ini.ExistINIFile())
            {
                // All keys go into the ParkConfig section. Text values are written as they are,
                // and checkboxes are written as "1" or "0".
                ini.IniWriteValue("ParkConfig", "ParkVoice_Temp_InPark", textBox_ParkVoice_Temp_InPark.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkVoice_Temp_OutPark", textBox_ParkVoice_Temp_OutPark.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkVoice_Fix_InPark", textBox_ParkVoice_Fix_InPark.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkVoice_Fix_OutPark", textBox_ParkVoice_Fix_OutPark.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkVoice_InPark_NoHYGL", checkBox_ParkVoice_InPark_NoHYGL.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkVoice_InPark_NoPlate", checkBox_ParkVoice_InPark_NoPlate.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkVoice_OutPark_NoPlate", checkBox_ParkVoice_OutPark_NoPlate.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkVoice_Park_AuthName", checkBox_ParkVoice_Park_AuthName.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkVoice_InPark_BalanceVoice", checkBox_ParkVoice_InPark_BalanceVoice.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkVoice_OutPark_BalanceVoice", checkBox_ParkVoice_OutPark_BalanceVoice.Checked ? "1" : "0");
                // The day and night time ranges are saved as the date pickers' display text, and
                // InitUI assigns that same text back.
                ini.IniWriteValue("ParkConfig", "ParkVoice_BeginDateHMS_Day", dtp_BeginDateHMS_Day.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkVoice_EndDateHMS_Day", dtp_EndDateHMS_Day.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkVoice_BeginDateHMS_Night", dtp_BeginDateHMS_Night.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkVoice_EndDateHMS_Night", dtp_EndDateHMS_Night.Text.ToString());
                // The ini stores the volume as a 1-based value. SelectedIndex 2 is saved as "3",
                // and InitUI subtracts 1 to get index 2 back.
                ini.IniWriteValue("ParkConfig", "ParkVoice_DaySize", (comboBox_ParkVoice_inSize.SelectedIndex + 1).ToString());
                ini.IniWriteValue("ParkConfig", "ParkVoice_NightSize", (comboBox_ParkVoice_outSize.SelectedIndex + 1).ToString());
                ini.IniWriteValue("ParkConfig", "ParkVoice_AutoVoiceSize", checkBox_ParkVoice_AutoVoiceSize.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkVoice_Park_ParkHour", checkBox_ParkVoice_Park_ParkHour.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkVoice_Park_0Yuan", checkBox_ParkVoice_Park_0Yuan.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkVoice_FixValidTime", checkBox_ParkVoice_FixValidTime.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkVoice_Computer", checkBox_ParkVoice_Computer.Checked ? "1" : "0");

                ini.IniWriteValue("ParkConfig", "ParkLED_ShowPersonName", checkBox_ParkLED_ShowPersonName.Checked ? "1" : "0");
                // The remaining-day count is saved as the numeric control's Value.
                ini.IniWriteValue("ParkConfig", "ParkFix_remainDay", numeric_ParkFix_remainDay.Value.ToString());
                // The two radio buttons map to "0" or "1". InitUI reverses this mapping, treating
                // 1 as the no-fixed-space option and any other value as the fixed option.
                if (radioButton_areaFix.Checked)
                {
                    ini.IniWriteValue("ParkConfig", "ParkVoice_areaFix", "0");//固定车区域满
                }
                else
                {
                    ini.IniWriteValue("ParkConfig", "ParkVoice_areaFix", "1");//无几位区域满
                }
                // These two numeric controls are saved through their Text property, while InitUI
                // restores them through Value.
                ini.IniWriteValue("ParkConfig", "ParkLED_DisplayFreeTime", numeric_ParkLED_DisplayFreeTime.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkLED_QrCodeShowTime", numeric_ParkLED_QrCodeShowTime.Text.ToString());
                // The numeric_ParkLED_show… controls are read through Checked and saved as "1" or
                // "0" flags.
                ini.IniWriteValue("ParkConfig", "ParkLED_showSpaceCount", numeric_ParkLED_showSpaceCount.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkLED_showInParkCount", numeric_ParkLED_showInParkCount.Checked ? "1" : "0");
                //大屏LCD
                ini.IniWriteValue("ParkConfig", "ParkLCD_OpenQYLCD", checkBox_OpenQYLCD.Checked ? "1" : "0");
                // Each screen type has its own enable flag, and the display time, text alignment
                // and screen size are saved as the raw SelectedIndex and Value.
                ini.IniWriteValue("ParkConfig", "ParkLCD_OpenQYLCDSmall", checkBox_OpenQYLCDSmall.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkLCD_OpenHXLCD", checkBox_OpenHXLCD.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkLCD_QYLCD_Time", numeric_LCDTime.Value.ToString());
                // Alignment and screen size are stored as 0-based indices and assigned straight
                // back to SelectedIndex in InitUI, with no offset.
                ini.IniWriteValue("ParkConfig", "ParkLCD_QYLCD_TextAlign", comboBox_TextAlign.SelectedIndex.ToString());
                ini.IniWriteValue("ParkConfig", "ParkLCD_QYLCD_LcdScreenSize", cmb_size.SelectedIndex.ToString());

                //安卓小屏
                ini.IniWriteValue("ParkConfig", "ParkLCD_OpenAndroidLCD", checkBox_OpenAndroidLCD.Checked ? "1" : "0");
                // Android screen settings: the URL, display time, the flag for showing a QR code
                // on exit, and the second Android connection fields are saved as entered.
                ini.IniWriteValue("ParkConfig", "ParkLCD_AndroidUrl", textBox_AndroidUrl.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkLCD_AndroidTime", numeric_AndroidTime.Value.ToString());
                ini.IniWriteValue("ParkConfig", "ParkLCD_AndroidShowQrCodeByOut", checkBox_AndroidShowQrCodeByOut.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkLCD_android2_Open", checkBox_android2_Open.Checked ? "1" : "0");
                ini.IniWriteValue("ParkConfig", "ParkLCD_android2_unionId", textBox_android2_unionId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkLCD_android2_parkId", textBox_android2_parkId.Text.ToString());
                ini.IniWriteValue("ParkConfig", "ParkLCD_android2_serverIP", textBox_android2_serverIP.Text.ToString());
                // The port is written from the control's Text, and InitUI restores it through
                // Value.
                ini.IniWriteValue("ParkConfig", "ParkLCD_android2_serverPort", textBox_android2_serverPort.Text.ToString());
                //A屏
                ini.IniWriteValue("ParkConfig", "ParkLCD_OpenALCD", checkBox_ParkLCD_OpenALCD.Checked ? "1" : "0");
                //重新初始化配置
                ParkConfig.Init(ini);
                // ParkConfig.Init has just reloaded the values from this ini, so InitUI shows what
                // was actually stored rather than what was typed.
                InitUI();
                //是否退出
                if (MessageBox.Show("保存成功,是否退出此窗口？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Closes the form only if the user answers Yes. Otherwise the form stays open
                    // with the reloaded values.
                    this.Close();
                }
            }
            else
            {
                // The database rows above have already been saved at this point. Only the ini
                // settings are skipped.
                MessageBox.Show("配置文件未找到：" + System.Windows.Forms.Application.StartupPath + "\\Config.ini", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //初始化界面
        private void InitUI()
        {
            // Copies each ParkConfig value onto its control. Flags count as checked only when they
            // equal exactly 1, so any other stored number shows as unchecked.
            textBox_ParkVoice_Temp_InPark.Text = ParkConfig.ParkVoice_Temp_InPark;
            textBox_ParkVoice_Temp_OutPark.Text = ParkConfig.ParkVoice_Temp_OutPark;
            textBox_ParkVoice_Fix_InPark.Text = ParkConfig.ParkVoice_Fix_InPark;
            textBox_ParkVoice_Fix_OutPark.Text = ParkConfig.ParkVoice_Fix_OutPark;
            checkBox_ParkVoice_InPark_NoHYGL.Checked = (ParkConfig.ParkVoice_InPark_NoHYGL == 1);
            checkBox_ParkVoice_InPark_NoPlate.Checked = (ParkConfig.ParkVoice_InPark_NoPlate == 1);
            checkBox_ParkVoice_OutPark_NoPlate.Checked = (ParkConfig.ParkVoice_OutPark_NoPlate == 1);
            checkBox_ParkVoice_Park_AuthName.Checked = (ParkConfig.ParkVoice_Park_AuthName == 1);
            checkBox_ParkVoice_InPark_BalanceVoice.Checked = (ParkConfig.ParkVoice_InPark_BalanceVoice == 1);
            checkBox_ParkVoice_OutPark_BalanceVoice.Checked = (ParkConfig.ParkVoice_OutPark_BalanceVoice == 1);
            checkBox_ParkVoice_Park_ParkHour.Checked = (ParkConfig.ParkVoice_Park_ParkHour == 1);
            checkBox_ParkVoice_Park_0Yuan.Checked = (ParkConfig.ParkVoice_Park_0Yuan == 1);
            checkBox_ParkVoice_FixValidTime.Checked = (ParkConfig.ParkVoice_FixValidTime == 1);
            checkBox_ParkVoice_Computer.Checked = (ParkConfig.ParkVoice_Computer == 1);
            checkBox_ParkLED_ShowPersonName.Checked = (ParkConfig.ParkLED_ShowPersonName == 1);
            // Assigning Value requires the stored number to fall within the control's Minimum and
            // Maximum.
            numeric_ParkFix_remainDay.Value = ParkConfig.ParkFix_remainDay;
            dtp_BeginDateHMS_Day.Text = ParkConfig.ParkVoice_BeginDateHMS_Day;
            dtp_EndDateHMS_Day.Text = ParkConfig.ParkVoice_EndDateHMS_Day;
            dtp_BeginDateHMS_Night.Text = ParkConfig.ParkVoice_BeginDateHMS_Night;
            dtp_EndDateHMS_Night.Text = ParkConfig.ParkVoice_EndDateHMS_Night;
            // Turns the 1-based stored volume back into a 0-based index. A stored 3 selects index
            // 2, and a stored 0 gives -1.
            comboBox_ParkVoice_inSize.SelectedIndex = ParkConfig.ParkVoice_DaySize-1;
            comboBox_ParkVoice_outSize.SelectedIndex = ParkConfig.ParkVoice_NightSize-1;
            checkBox_ParkVoice_AutoVoiceSize.Checked= (ParkConfig.ParkVoice_AutoVoiceSize == 1);
            numeric_ParkLED_showSpaceCount.Checked= (ParkConfig.ParkLED_showSpaceCount == 1);
            numeric_ParkLED_showInParkCount.Checked= (ParkConfig.ParkLED_showInParkCount == 1);
            // Only 1 selects the no-fixed-space radio button. Every other value, including 0 or an
            // unset value, falls to the fixed-space option.
            switch (ParkConfig.ParkVoice_areaFix)
            {
                default://固定车区域满
                    radioButton_areaFix.Checked = true;
                    break;
                case 1://无几位区域满
                    radioButton_areaNoFix.Checked = true;
                    break;
            }

            // Restores the free-time and QR-code display times through Value, the counterpart of
            // the Text values that btn_save_Click writes.
            numeric_ParkLED_DisplayFreeTime.Value = ParkConfig.ParkLED_DisplayFreeTime;
            numeric_ParkLED_QrCodeShowTime.Value = ParkConfig.ParkLED_QrCodeShowTime;
            checkBox_OpenQYLCD.Checked = (ParkConfig.ParkLCD_OpenQYLCD == 1);
            checkBox_OpenQYLCDSmall.Checked = (ParkConfig.ParkLCD_OpenQYLCDSmall == 1);
            checkBox_OpenHXLCD.Checked = (ParkConfig.ParkLCD_OpenHXLCD == 1);
            numeric_LCDTime.Value = ParkConfig.ParkLCD_QYLCD_Time;
            // Restored as stored, with no offset, because btn_save_Click saved these as raw
            // SelectedIndex values.
            comboBox_TextAlign.SelectedIndex = ParkConfig.ParkLCD_QYLCD_TextAlign;
            cmb_size.SelectedIndex = ParkConfig.ParkLCD_QYLCD_LcdScreenSize;
            checkBox_OpenAndroidLCD.Checked = (ParkConfig.ParkLCD_OpenAndroidLCD == 1);
            textBox_AndroidUrl.Text = ParkConfig.ParkLCD_AndroidUrl;
            numeric_AndroidTime.Value = ParkConfig.ParkLCD_AndroidTime;
            checkBox_AndroidShowQrCodeByOut.Checked = (ParkConfig.ParkLCD_AndroidShowQrCodeByOut == 1);
            checkBox_android2_Open.Checked = (ParkConfig.ParkLCD_android2_Open == 1);
            textBox_android2_unionId.Text = ParkConfig.ParkLCD_android2_unionId;
            textBox_android2_parkId.Text = ParkConfig.ParkLCD_android2_parkId;
            textBox_android2_serverIP.Text = ParkConfig.ParkLCD_android2_serverIP;
            // The port is restored through Value, so the stored value must fit the numeric range
            // of textBox_android2_serverPort.
            textBox_android2_serverPort.Value = ParkConfig.ParkLCD_android2_serverPort;
            checkBox_ParkLCD_OpenALCD.Checked = (ParkConfig.ParkLCD_OpenALCD == 1);
        }
        //车位数编辑
        private void Btn_AreaEdit_Click(object sender, EventArgs e)
        {
            // Requires exactly one selected row. Zero selected rows and more than one each show a
            // warning and return.
            int[] rowHandle = gridView2.GetSelectedRows();
            if (rowHandle.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (rowHandle.Length > 1)
            {
                MessageBox.Show("每次只允许操作一条数据！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Goes on only when the rid cell is present and not empty.
            if (gridView2.GetRowCellValue(rowHandle[0], "rid") != null && gridView2.GetRowCellValue(rowHandle[0], "rid").ToString() != "")
            {
                int rid = 0;
                // If parsing fails, rid stays 0, which still passes the rid >= 0 check and opens
                // the dialog with rid 0.
                int.TryParse(gridView2.GetRowCellValue(rowHandle[0], "rid").ToString(), out rid);
                if (rid >= 0)
                {
                    // The dialog receives the row's rid and cName. A null cName cell would throw
                    // here.
                    Form_SpaceCountAdd frm = new Form_SpaceCountAdd(rid, gridView2.GetRowCellValue(rowHandle[0], "cName").ToString());
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The data is reloaded through InitAuths only when the dialog returns OK,
                        // so a cancelled edit leaves the grid as it is.
                        InitAuths();
                    }
                    // The modal form is disposed explicitly once ShowDialog returns.
                    frm.Dispose();
                }
            }
        }

        private void gridView2_RowClick(object sender, RowClickEventArgs e)
        {
            // A click on a real column clears the current selection and selects only the focused
            // row, which keeps Btn_AreaEdit_Click down to a single selection.
            if (gridView2.FocusedColumn.AbsoluteIndex > -1)
            {
                gridView2.ClearSelection();
                gridView2.SelectRow(gridView2.FocusedRowHandle);
            }
        }
        //控制下拉选择框 显示式样
        private void textBox_InLCD_Text1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sender is cast with as and used without a null check, so this handler expects to
            // be attached to ComboBox controls only.
            ComboBox tmpComBox = (sender as ComboBox);
            // Any entry after the first locks the box to list-only selection. Index 0, or -1 when
            // nothing is selected, switches it back to editable DropDown so text can be typed.
            if (tmpComBox.SelectedIndex >0)
            {
                tmpComBox.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            else
            {
                tmpComBox.DropDownStyle = ComboBoxStyle.DropDown;
            }
        }
        //相机相关的按钮
        private void Btn_cameraConn_Click(object sender, EventArgs e)
        {
            // An empty IP stops the method before any SDK call is made.
            if (comboBox_cCameraIPs.Text == "")
            {
                MessageBox.Show("请输入相机IP!", "提示");
                return;
            }

            // Releases any camera already held, so each connect starts from QYHandle = -1 and
            // earlier handles are not left registered.
            Btn_cameraDisConn_Click(sender, e);
            // A return value of -1 means the camera was not added, and QYHandle keeps -1 so
            // disconnecting later does nothing.
            QYHandle = QYLCDSDK.Net_AddCamera(comboBox_cCameraIPs.Text);
            if (QYHandle == -1)
            {
                MessageBox.Show("添加相机失败!", "提示");
                return ;
            }

            // Any nonzero result means failure. The added camera is then deleted and the handle
            // reset, so no half-open handle stays in QYHandle.
            int ret = QYLCDSDK.Net_ConnCamera(QYHandle, 30000, 10);
            if (ret != 0)
            {
                QYLCDSDK.Net_DelCamera(QYHandle);
                QYHandle = -1;
                MessageBox.Show("连接相机失败!", "提示");
                return;
            }

            ret = QYLCDSDK.Net_QueryLcdUpADSetup(QYHandle, ref t_UAD);
            if (ret != 0)
            {
                QYLCDSDK.Net_DelCamera(QYHandle);
                QYHandle = -1;
                MessageBox.Show("读取广告配置失败!", "提示");
                return;
            }
            // Runs only after t_UAD has been filled by a successful query.
            InitLCDUI();
            MessageBox.Show("连接成功!", "提示");

        }

        /// <summary>
        /// Does nothing when QYHandle is -1. Otherwise it stops video, disconnects and deletes the
        /// camera in that order, then marks the handle free.
        /// </summary>
        private void Btn_cameraDisConn_Click(object sender, EventArgs e)
        {
            if (QYHandle != -1)
            {
                QYLCDSDK.Net_StopVideo(QYHandle);
                QYLCDSDK.Net_DisConnCamera(QYHandle);
                QYLCDSDK.Net_DelCamera(QYHandle);
                // Resetting to -1 is what lets the connect handler and this handler be called
                // again without acting on a released handle.
                QYHandle = -1;
            }
        }
    }
}
