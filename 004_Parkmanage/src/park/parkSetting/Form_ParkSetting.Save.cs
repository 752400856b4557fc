/*
 * Persists the form's controls as key/value pairs. The click handler opens Config.ini in the
 * startup folder through IniFiles. If the file exists, it reads the controls in a fixed order and
 * hands each value to IniWriteValue under the ParkConfig section. Checkboxes become "1" or "0",
 * radio groups become integer codes picked by if/else chains from a preset default, and combo
 * boxes give SelectedIndex, or SelectedValue with "0" for none. In-park records get department ids
 * from the database before the quota key is written. Unless a photo-discount check returns early,
 * ParkConfig.Init re-reads the same IniFiles object and the user either closes the form or
 * refreshes it through InitUI.
 */
using DevExpress.XtraEditors;
using NPOI.SS.Formula.Functions;
using Park_common;
using Park_common.config;
using Park_common.unit;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting : CCWin.Skin_DevExpress
    {
        #region save....

        /// <summary>
        /// Writes every option on the form to the ParkConfig section of Config.ini next to the
        /// executable, then reloads ParkConfig from the file. Nothing is written when the file does
        /// not exist. Keys are written one at a time, so a return part-way through keeps every key
        /// already written.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // StartupPath is the folder of the running executable, so the settings file is looked
            // up there whatever the current directory is. The same path expression appears again
            // in the not-found message at the bottom of the method, so a change to the file name
            // or folder has to be made in both places.
            IniFiles iniFiles = new IniFiles(System.Windows.Forms.Application.StartupPath + "\\Config.ini");
            // The existence check comes first so that IniWriteValue never creates a new, partial
            // Config.ini. Only an existing file is updated.
            if (iniFiles != null && iniFiles.ExistINIFile())
            {
                // These first keys are written straight from their controls with no range or
                // format check. A numeric Value goes through plain ToString, which uses the
                // current culture, so the decimal separator in the file follows the machine's
                // regional settings. Keys further down that use an (int) cast write whole numbers
                // only.
                iniFiles.IniWriteValue("ParkConfig", "ParkImgDay", numeric_ParkImgDay.Value.ToString());
                // Text.ToString() returns the same string as Text. The image folder path is stored
                // exactly as typed, with no trimming and no test that it exists, and an empty box
                // stores an empty value.
                iniFiles.IniWriteValue("ParkConfig", "ParkImgUrl", textBox_ParkImgUrl.Text.ToString());
                // The server image path is its own key. Nothing here derives it from ParkImgUrl or
                // keeps the two in step.
                iniFiles.IniWriteValue("ParkConfig", "ServerParkImgUrl", textBox_ServerParkImgUrl.Text.ToString());
                // The plate start index is stored as the numeric box holds it, without a cast, so
                // any fraction the control allows is kept in the file.
                iniFiles.IniWriteValue("ParkConfig", "ParkPlateStartIndex", numeric_ParkPlateStartIndex.Value.ToString());
                // The logo and background paths come from the picture boxes' Tag, not from a text
                // box. The Tag must be set before saving, because ToString on a null Tag throws.
                iniFiles.IniWriteValue("ParkConfig", "ParkLogoImgUrl", pictureBox_ParkLogoImgUrl.Tag.ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkBgImgUrl", pictureBox_ParkBgImgUrl.Tag.ToString());
                // From here on, a ticked checkbox writes "1" and a cleared one writes "0". The
                // keys that use other pairs, such as ParkImgTy and most visitor keys, are noted
                // where they occur. A reader of the file has to know which encoding each key uses.
                iniFiles.IniWriteValue("ParkConfig", "AutoCopyToServer", this.checkBox_AutoCopyToServer.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ChargeMoneyTo0", this.checkBox_ChargeMoneyTo0.Checked ? "1" : "0");
                // parkText is a different key from parkName, which is written from
                // textBox_parkName near the end of the handler. Both are stored verbatim.
                iniFiles.IniWriteValue("ParkConfig", "parkText", textBox_ParkText.Text.ToString());
             

                // Starts at 1, so if none of the three radio buttons is checked, option 1 is
                // stored.
                int inLimit = 1;
                // The if/else chain stops at the first checked button, so the buttons are tested
                // in the order 1, 2, 3 and a later button cannot override an earlier one. The
                // value assigned in each branch is the number stored, so button N maps to code N.
                if (radioButton_ParkSpaceFull_InLimit1.Checked)
                {
                    // Setting 1 again matches the default. The branch keeps the button-to-code
                    // mapping visible next to the other two.
                    inLimit = 1;
                }
                else if (radioButton_ParkSpaceFull_InLimit2.Checked)
                {
                    inLimit = 2;
                }
                else if (radioButton_ParkSpaceFull_InLimit3.Checked)
                {
                    inLimit = 3;
                }
                // For example, with InLimit2 checked the chain sets inLimit to 2 and the key is
                // written as "2".
                iniFiles.IniWriteValue("ParkConfig", "ParkSpaceFull_InLimit", inLimit.ToString());
                // The seven InCar keys, InCar1 to InCar7, are independent flags, each written from
                // its own checkbox. They are saved whatever InLimit choice was made above, so
                // changing the limit option does not clear them in the file.
                iniFiles.IniWriteValue("ParkConfig", "ParkSpaceFull_InCar1", CheckBox_ParkSpaceFull_InCar1.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkSpaceFull_InCar2", CheckBox_ParkSpaceFull_InCar2.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkSpaceFull_InCar3", CheckBox_ParkSpaceFull_InCar3.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkSpaceFull_InCar4", CheckBox_ParkSpaceFull_InCar4.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkSpaceFull_InCar5", CheckBox_ParkSpaceFull_InCar5.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkSpaceFull_InCar6", CheckBox_ParkSpaceFull_InCar6.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkSpaceFull_InCar7", CheckBox_ParkSpaceFull_InCar7.Checked ? "1" : "0");
                // smallParkSitCheck and AutoInPark are plain on/off flags stored one key each.
                // Neither write depends on the space-full options written just before.
                iniFiles.IniWriteValue("ParkConfig", "ParkSpace_smallParkSitCheck", this.checkBox_ParkSpace_smallParkSitCheck.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkSpace_AutoInPark", this.checkBox_ParkSpace_AutoInPark.Checked ? "1" : "0");
                // This flag is taken from its own checkbox and written as "1" or "0". The name is
                // used as it stands in both the control and the key.
                iniFiles.IniWriteValue("ParkConfig", "ParkAreaDingZhiNoAuthByChuZhi", this.checkBox_ParkAreaDingZhiNoAuthByChuZhi.Checked?"1":"0");
                // Starts at 2, so the second option is stored when neither radio button is
                // checked.
                int noInWay = 2;
                // With two buttons the result is "1" or "2". Checking NoInWay1 overrides the
                // default and stores "1". Checking NoInWay2, or nothing, stores "2".
                if (radioButton_ParkSpaceFull_NoInWay1.Checked)
                {
                    noInWay = 1;
                }
                else if (radioButton_ParkSpaceFull_NoInWay2.Checked)
                {
                    noInWay = 2;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkSpaceFull_NoInWay", noInWay.ToString());
                // The fixed and temp count flags are written before their type indexes. Flag and
                // index are separate keys, so a type index is still stored while its flag is off.
                iniFiles.IniWriteValue("ParkConfig", "ParkSpace_FixCountJS_Open", this.checkBox_ParkSpace_FixCountJS_Open.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkSpace_TempCountJS_Open", this.checkBox_ParkSpace_TempCountJS_Open.Checked ? "1" : "0");
                // SelectedIndex is stored as-is, so it is -1 when nothing is selected. The stored
                // number is the list position, so reordering the combo items changes what saved
                // values mean.
                iniFiles.IniWriteValue("ParkConfig", "ParkSpace_FixCountJS_Type", comboBox_ParkSpace_FixCountJS_Type.SelectedIndex.ToString());
                // The temp type follows the same position rule as the fixed type above. For
                // example, the third item in the list is stored as "2".
                iniFiles.IniWriteValue("ParkConfig", "ParkSpace_TempCountJS_Type", comboBox_ParkSpace_TempCountJS_Type.SelectedIndex.ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkSpace_smallParkCanIn", this.checkBox_ParkSpace_smallParkCanIn.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "Self_RemainCountState", this.checkBox_Self_RemainCountState.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "Self_RemainCountStateVIP", this.checkBox_Self_RemainCountStateVIP.Checked ? "1" : "0");
                // GreenNoCannot and YGreenNoCannot are two separate flags, one per checkbox, so
                // both, either or neither can be stored as "1".
                iniFiles.IniWriteValue("ParkConfig", "ParkSpace_GreenNoCannot", this.checkBox_ParkSpace_GreenNoCannot.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkSpace_YGreenNoCannot", this.checkBox_ParkSpace_YGreenNoCannot.Checked ? "1" : "0");
                // Values are 0 to 2, with 0 meaning the department quota is off. Any non-zero
                // value triggers the record fill below.
                int _DeptSpaceFull_type = 0;
                // Unlike the park-wide InLimit group, this group numbers from 0: button 1 gives 0,
                // button 2 gives 1 and button 3 gives 2. For example, checking InLimit3 stores "2"
                // and runs the record fill below.
                if (radioButton_DeptSpaceFull_InLimit1.Checked)
                {
                    _DeptSpaceFull_type = 0;
                }
                else if (radioButton_DeptSpaceFull_InLimit2.Checked)
                {
                    _DeptSpaceFull_type = 1;
                }
                else if (radioButton_DeptSpaceFull_InLimit3.Checked)
                {
                    _DeptSpaceFull_type = 2;
                }
                // Before the quota is switched on, in-park records that have an authType above 0
                // and no department get one. The department is looked up from Sys_Park_Person by
                // the record's personName. This runs on every save while the quota is on, not only
                // when it is first switched on. Records that already have a departId are left
                // alone.
                if (_DeptSpaceFull_type > 0)
                {
                    #region 补全在场记录的部门
                    // dt starts as null so the guard below can tell a failed select, which leaves
                    // it null, apart from a select that found no rows.
                    DataTable dt = null;
                    // If the select fails, dt stays null and the fill is skipped. Saving goes on
                    // either way.
                    try
                    {
                        // departId is matched on both NULL and 0, so a record holding either
                        // counts as having no department. Rows with an authType of 0 or below are
                        // not selected and keep whatever departId they have.
                        dt = DBHelper.ExecuteDataTable("select * from Sys_Park_InParkRecords where authType>0 and (departId is null or departId=0)");
                    }
                    catch (Exception ex)
                    {

                    }
                    // Both tests are needed. dt is null after a failed select, and Rows.Count is 0
                    // when no in-park record qualifies; in either case no further statements run.
                    if (dt != null && dt.Rows.Count > 0)
                    {

                        // Each row costs one scalar select and one update, so the statement count
                        // grows with the number of rows. For example, 40 qualifying records mean
                        // 80 statements before the quota key is saved. The statements are not
                        // wrapped in one transaction, so rows already updated stay updated if a
                        // later statement throws.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // personName is read through ToString, so a DBNull value becomes an
                            // empty string. The select below then looks for a person whose pName
                            // is empty.
                            var pName = dt.Rows[i]["personName"].ToString();
                            // The id is kept as text and placed in the update's WHERE clause
                            // without quotes, which relies on the id column holding numbers.
                            var id = dt.Rows[i]["id"].ToString();
                            // Single quotes in the name are doubled so the name stays inside the
                            // SQL string literal. For example, O'Neil becomes 'O''Neil'. The
                            // scalar result is cast straight to int.
                            int departId = DBHelper.ExecuteScalar("select departId from Sys_Park_Person where pName='" + pName.Replace("'", "''") + "'");
                            // id comes from the same row, so each update touches exactly one
                            // in-park record.
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set departId=" + departId + " where id=" + id);
                        }
                    }
                    #endregion
                }
                // The quota type is written only after the fill, so the stored setting is never
                // ahead of the records it depends on.
                iniFiles.IniWriteValue("ParkConfig", "DeptSpaceFull_InLimit", _DeptSpaceFull_type.ToString());

               
                // The default 0 equals the value for Way1, so with nothing checked the stored
                // value is the same as choosing Way1. Only Way2 changes it to "1".
                int _DeptSpaceFull_ShowLed_Type = 0;
                if (radioButton_DeptSpaceFull_Way1.Checked)
                {
                    _DeptSpaceFull_ShowLed_Type = 0;
                }
                else if (radioButton_DeptSpaceFull_Way2.Checked)
                {
                    _DeptSpaceFull_ShowLed_Type = 1;
                }
                iniFiles.IniWriteValue("ParkConfig", "DeptSpaceFull_Way", _DeptSpaceFull_ShowLed_Type.ToString());

                // This group sets the ShowLed key, a second 0-or-1 choice next to
                // DeptSpaceFull_Way. Its local name differs from the previous one only by the
                // leading 2.
                int _2DeptSpaceFull_ShowLed_Type = 0;
                if (radioButton_DeptSpaceFull_ShowLed1.Checked)
                {
                    _2DeptSpaceFull_ShowLed_Type = 0;
                }
                else if (radioButton_DeptSpaceFull_ShowLed2.Checked)
                {
                    _2DeptSpaceFull_ShowLed_Type = 1;
                }
                iniFiles.IniWriteValue("ParkConfig", "DeptSpaceFull_ShowLed", _2DeptSpaceFull_ShowLed_Type.ToString());
                // The department name for the LED is stored verbatim, spaces included. The comma
                // lists further down have their spaces stripped before saving.
                iniFiles.IniWriteValue("ParkConfig", "DeptSpaceFull_ShowLedByDeptName", textbox_DeptSpaceFull_ShowLedByDeptName.Text.ToString());

                // A null EditValue from the area picker is stored as an empty string, which means
                // no areas are selected.
                string spaceFull_newCarIn_areaKeys = this.cbo_areaKeys.EditValue != null ? this.cbo_areaKeys.EditValue.ToString() : "";
                // Both an empty string and an area list are valid stored values here. No space
                // removal is applied to this EditValue, unlike the camera-id lists.
                iniFiles.IniWriteValue("ParkConfig", "SpaceFull_newCarIn_areaKeys", spaceFull_newCarIn_areaKeys);
                // The newCarIn flag and its area list are separate keys, so the area list above is
                // saved even when this flag is off.
                iniFiles.IniWriteValue("ParkConfig", "SpaceFull_newCarIn", this.checkBox_SpaceFull_newCarIn.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkSpace_AutoVoice", this.checkBox_ParkSpace_AutoVoice.Checked?"1":"0");
                // The voice text is read from Text and saved as typed. An empty box stores an
                // empty value even while AutoVoice is on.
                iniFiles.IniWriteValue("ParkConfig", "ParkSpace_AutoVoiceText", this.textBox_ParkSpace_AutoVoiceText.Text);
             
               


  

                // The three search modes map to 0, 1 and 2. Mode 0 is kept when no radio button is
                // checked.
                int _ParkFix_PlateSearchWay_type = 0;
                // The search-way chain starts from 0, so PlateSearchWay0 checked and nothing
                // checked both store "0". PlateSearchWay2 stores "2".
                if (ParkFix_PlateSearchWay0.Checked)
                {
                    _ParkFix_PlateSearchWay_type = 0;
                }
                else if (ParkFix_PlateSearchWay1.Checked)
                {
                    _ParkFix_PlateSearchWay_type = 1;
                }
                else if (ParkFix_PlateSearchWay2.Checked)
                {
                    _ParkFix_PlateSearchWay_type = 2;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_PlateSearchWay", _ParkFix_PlateSearchWay_type.ToString());

                // The add-to type is a two-way choice stored as 0 or 1, with 0 when no button is
                // checked. For example, checking ParkFix_PlateAddToType1 stores "1".
                int _ParkFix_PlateAddToType_type = 0;
                if (ParkFix_PlateAddToType0.Checked)
                {
                    _ParkFix_PlateAddToType_type = 0;
                }
                else if (ParkFix_PlateAddToType1.Checked)
                {
                    _ParkFix_PlateAddToType_type = 1;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_PlateAddToType", _ParkFix_PlateAddToType_type.ToString());

                // Entry and exit "way" groups for subscriber vehicles all use values 1 to 4 with a
                // default of 1. When none is checked, they fall back to the first option.
                int _ParkFix_exist_InWay_type = 1;
                if (radioButton_ParkFix_exist_InWay1.Checked)
                {
                    _ParkFix_exist_InWay_type = 1;
                }
                else if (radioButton_ParkFix_exist_InWay2.Checked)
                {
                    _ParkFix_exist_InWay_type = 2;
                }
                else if (radioButton_ParkFix_exist_InWay3.Checked)
                {
                    _ParkFix_exist_InWay_type = 3;
                }
                else if (radioButton_ParkFix_exist_InWay4.Checked)
                {
                    _ParkFix_exist_InWay_type = 4;
                }
                // For example, checking InWay3 in this group stores "3", and checking none stores
                // "1".
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_exist_InWay", _ParkFix_exist_InWay_type.ToString());
                
                // The over-fix group repeats the 1-to-4 mapping under its own key, so it can be
                // set differently from ParkFix_exist_InWay.
                int _ParkOverFix_exist_InWay_type = 1;
                if (radioButton_ParkOverFix_exist_InWay1.Checked)
                {
                    _ParkOverFix_exist_InWay_type = 1;
                }
                else if (radioButton_ParkOverFix_exist_InWay2.Checked)
                {
                    _ParkOverFix_exist_InWay_type = 2;
                }
                else if (radioButton_ParkOverFix_exist_InWay3.Checked)
                {
                    _ParkOverFix_exist_InWay_type = 3;
                }
                else if (radioButton_ParkOverFix_exist_InWay4.Checked)
                {
                    _ParkOverFix_exist_InWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkOverFix_exist_InWay", _ParkOverFix_exist_InWay_type.ToString());

                // overTime_InWay and the next group, overTime_In2Way, are two separate 1-to-4
                // choices stored under different keys. One is not copied from the other.
                int _ParkFix_overTime_InWay_type = 1;
                if (radioButton_ParkFix_overTime_InWay1.Checked)
                {
                    _ParkFix_overTime_InWay_type = 1;
                }
                else if (radioButton_ParkFix_overTime_InWay2.Checked)
                {
                    _ParkFix_overTime_InWay_type = 2;
                }
                else if (radioButton_ParkFix_overTime_InWay3.Checked)
                {
                    _ParkFix_overTime_InWay_type = 3;
                }
                else if (radioButton_ParkFix_overTime_InWay4.Checked)
                {
                    _ParkFix_overTime_InWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_overTime_InWay", _ParkFix_overTime_InWay_type.ToString());

                int _ParkFix_overTime_In2Way_type = 1;
                if (radioButton_ParkFix_overTime_In2Way1.Checked)
                {
                    _ParkFix_overTime_In2Way_type = 1;
                }
                else if (radioButton_ParkFix_overTime_In2Way2.Checked)
                {
                    _ParkFix_overTime_In2Way_type = 2;
                }
                else if (radioButton_ParkFix_overTime_In2Way3.Checked)
                {
                    _ParkFix_overTime_In2Way_type = 3;
                }
                else if (radioButton_ParkFix_overTime_In2Way4.Checked)
                {
                    _ParkFix_overTime_In2Way_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_overTime_In2Way", _ParkFix_overTime_In2Way_type.ToString());

                // The normal entry way uses the same 1-to-4 mapping. For example, InWay4 stores
                // "4".
                int _ParkFix_normal_InWay_type = 1;
                if (radioButton_ParkFix_normal_InWay1.Checked)
                {
                    _ParkFix_normal_InWay_type = 1;
                }
                else if (radioButton_ParkFix_normal_InWay2.Checked)
                {
                    _ParkFix_normal_InWay_type = 2;
                }
                else if (radioButton_ParkFix_normal_InWay3.Checked)
                {
                    _ParkFix_normal_InWay_type = 3;
                }
                else if (radioButton_ParkFix_normal_InWay4.Checked)
                {
                    _ParkFix_normal_InWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_normal_InWay", _ParkFix_normal_InWay_type.ToString());

                // This is the exit-side choice with four options. The money amount written after
                // it is a separate key and is saved whichever option is chosen.
                int _ParkFix_noexist_OutWay_type = 1;
                if (radioButton_ParkFix_noexist_OutWay1.Checked)
                {
                    _ParkFix_noexist_OutWay_type = 1;
                }
                else if (radioButton_ParkFix_noexist_OutWay2.Checked)
                {
                    _ParkFix_noexist_OutWay_type = 2;
                }
                else if (radioButton_ParkFix_noexist_OutWay3.Checked)
                {
                    _ParkFix_noexist_OutWay_type = 3;
                }
                else if (radioButton_ParkFix_noexist_OutWay4.Checked)
                {
                    _ParkFix_noexist_OutWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_noexist_OutWay", _ParkFix_noexist_OutWay_type.ToString());
                // The Value of a numeric box is a decimal, so this key can hold a fractional
                // amount, such as 5.5. Other keys cast to int before saving.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_noexist_OutMoney", numeric_ParkFix_noexist_OutMoney.Value.ToString());

                // Only two out-way options exist here, so the stored value is "1" or "2", with "1"
                // when nothing is checked.
                int _ParkFix_overTime_OutWay_type = 1;
                if (radioButton_ParkFix_overTime_OutWay1.Checked)
                {
                    _ParkFix_overTime_OutWay_type = 1;
                }
                else if (radioButton_ParkFix_overTime_OutWay2.Checked)
                {
                    _ParkFix_overTime_OutWay_type = 2;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_overTime_OutWay", _ParkFix_overTime_OutWay_type.ToString());

                // The normal out way uses the same two-option rule: OutWay2 stores "2", and
                // anything else stores "1".
                int _ParkFix_normal_OutWay_type = 1;
                if (radioButton_ParkFix_normal_OutWay1.Checked)
                {
                    _ParkFix_normal_OutWay_type = 1;
                }
                else if (radioButton_ParkFix_normal_OutWay2.Checked)
                {
                    _ParkFix_normal_OutWay_type = 2;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_normal_OutWay", _ParkFix_normal_OutWay_type.ToString());

                // The overtime charge choice has three options, 1 to 3. For example, Charge3
                // stores "3".
                int _ParkFix_overTime_Charge = 1;
                if (radioButton_ParkFix_overTime_Charge1.Checked)
                {
                    _ParkFix_overTime_Charge = 1;
                }
                else if (radioButton_ParkFix_overTime_Charge2.Checked)
                {
                    _ParkFix_overTime_Charge = 2;
                }
                else if (radioButton_ParkFix_overTime_Charge3.Checked)
                {
                    _ParkFix_overTime_Charge = 3;
                }
                // The charge type and the charge standard id below are separate keys. The id is
                // written whatever charge type is chosen.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_overTime_Charge", _ParkFix_overTime_Charge.ToString());
                // When no charge standard is selected, 0 is stored in place of an id.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_overTime_ChargeId", comboBox_Fix_OverTime_ChargeStands.SelectedValue == null ? "0" : comboBox_Fix_OverTime_ChargeStands.SelectedValue.ToString());

                // The overtime way is a two-option choice, "1" or "2", defaulting to "1".
                int _ParkFix_overTime_Way = 1;
                if (radioButton_ParkFix_overTime_Way1.Checked)
                {
                    _ParkFix_overTime_Way = 1;
                }
                else if (radioButton_ParkFix_overTime_Way2.Checked)
                {
                    _ParkFix_overTime_Way = 2;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_overTime_Way", _ParkFix_overTime_Way.ToString());


                // overDay is written without a cast, so any fraction the control holds is stored
                // as is.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_overDay", numeric_ParkFix_overDay.Value.ToString());
                // The flags from here to the list keys below are written one per checkbox, each
                // "1" or "0". None depends on another within this handler.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_VIPCanAutoInOut", this.checkBox_ParkFix_VIPCanAutoInOut.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_overTimeByCarDetail", this.checkBox_ParkFix_overTimeByCarDetail.Checked ? "1" : "0");
                
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_exist_AuDel", this.checkBox_ParkFix_exist_AuDel.Checked ? "1" : "0");

                // The ParkFix_SpaceTo1 flags that follow are stored independently. Clearing
                // ParkFix_SpaceTo1 does not clear OldAuth, XuQi, CuoFeng, ChuZhi or the other
                // related keys in the file.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1", this.checkBox_ParkFix_SpaceTo1.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_OldAuth", this.checkBox_ParkFix_SpaceTo1_OldAuth.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_XuQi", this.checkBox_ParkFix_SpaceTo1_XuQi.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_CuoFeng", this.checkBox_ParkFix_SpaceTo1_CuoFeng.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_ChuZhi", this.checkBox_ParkFix_SpaceTo1_ChuZhi.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InBigParkSpaceNum", this.checkBox_ParkFix_InBigParkSpaceNum.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InParkSpaceNumVaild", this.checkBox_ParkFix_InParkSpaceNumVaild.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_BalanceByPerson", this.checkBox_ParkFix_BalanceByPerson.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_CardOpen", this.checkBox_ParkFix_SpaceTo1_CardOpen.Checked ? "1" : "0");
                
                // The three Cid flags are separate checkboxes written to separate keys, so any
                // combination of them can be stored.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_CuoFengCid", this.checkBox_ParkFix_SpaceTo1_CuoFengCid.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_ChuZhiCid", this.checkBox_ParkFix_SpaceTo1_ChuZhiCid.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_ChuShiCid", this.checkBox_ParkFix_SpaceTo1_ChuShiCid.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_FirstChargeOpen", this.checkBox_ParkFix_FirstChargeOpen.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InSmallParkSpaceNum_pParkSpaceCount", this.checkBox_ParkFix_InSmallParkSpaceNum_pParkSpaceCount.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InBigParkSpaceNum_pParkSpaceCount", this.checkBox_ParkFix_InBigParkSpaceNum_pParkSpaceCount.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_InWay_BigPark", this.checkBox_ParkFix_SpaceTo1_InWay_BigPark.Checked?"1":"0");
                // The NoLitmit flag and the id list after it are separate keys. The list is
                // written whether this flag is set or not.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceToOne_FailStopCidNoLitmit", this.checkBox_ParkFix_SpaceToOne_FailStopCidNoLitmit.Checked ? "1" : "0");
                // Spaces are removed from the checked-list text so the stored list is
                // comma-separated without gaps. For example, "1, 3, 5" becomes "1,3,5". EditValue
                // must not be null here.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceToOne_FailStopCids", checked_ParkFix_SpaceToOne_FailStopCids.EditValue.ToString().Replace(" ",""));
                // The decimal is truncated to a whole number before saving. For example, 2.9 is
                // stored as 2.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InSmallParkSpaceNum_OverTime", ((int)numeric_ParkFix_InSmallParkSpaceNum_OverTime.Value).ToString()); 
             

                // This group has five options, 1 to 5, unlike the four-option groups above.
                int _ParkFix_SpaceTo1_InWay_type = 1;
                if (radioButton__ParkFix_SpaceTo1_InWay1.Checked)
                {
                    _ParkFix_SpaceTo1_InWay_type = 1;
                }
                else if (radioButton__ParkFix_SpaceTo1_InWay2.Checked)
                {
                    _ParkFix_SpaceTo1_InWay_type = 2;
                }
                else if (radioButton__ParkFix_SpaceTo1_InWay3.Checked)
                {
                    _ParkFix_SpaceTo1_InWay_type = 3;
                }
                else if (radioButton__ParkFix_SpaceTo1_InWay4.Checked)
                {
                    _ParkFix_SpaceTo1_InWay_type = 4;
                }
                else if (radioButton__ParkFix_SpaceTo1_InWay5.Checked)
                {
                    _ParkFix_SpaceTo1_InWay_type = 5;
                }
                // For example, checking button 5 stores "5". With none checked, the default "1" is
                // stored, the same as for button 1.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_InWay", _ParkFix_SpaceTo1_InWay_type.ToString());

                // The matching out-way group has three options, 1 to 3, with "1" as the default.
                int _ParkFix_SpaceTo1_OutWay_type = 1;
                if (radioButton__ParkFix_SpaceTo1_OutWay1.Checked)
                {
                    _ParkFix_SpaceTo1_OutWay_type = 1;
                }
                else if (radioButton__ParkFix_SpaceTo1_OutWay2.Checked)
                {
                    _ParkFix_SpaceTo1_OutWay_type = 2;
                }
                else if (radioButton__ParkFix_SpaceTo1_OutWay3.Checked)
                {
                    _ParkFix_SpaceTo1_OutWay_type = 3;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_OutWay", _ParkFix_SpaceTo1_OutWay_type.ToString());

                // The charge choice uses 1 to 3 in the same way. The charge standard id is taken
                // separately below.
                int _ParkFix_SpaceTo1_Charge_type = 1;
                if (radioButton__ParkFix_SpaceTo1_Charge1.Checked)
                {
                    _ParkFix_SpaceTo1_Charge_type = 1;
                }
                else if (radioButton__ParkFix_SpaceTo1_Charge2.Checked)
                {
                    _ParkFix_SpaceTo1_Charge_type = 2;
                }
                else if (radioButton__ParkFix_SpaceTo1_Charge3.Checked)
                {
                    _ParkFix_SpaceTo1_Charge_type = 3;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_Charge", _ParkFix_SpaceTo1_Charge_type.ToString());

                // The charge standard id comes from SelectedValue. When nothing is selected, 0 is
                // stored.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_ChargeId", comboBox_Fix_SpaceTo1_ChargeStands.SelectedValue == null ? "0" : comboBox_Fix_SpaceTo1_ChargeStands.SelectedValue.ToString());
                // The limit flag and the maximum amount are separate keys. The amount is written
                // without a cast, so a fractional value keeps its fraction.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_cuofengLimitMoney", this.checkBox_ParkFix_SpaceTo1_cuofengLimitMoney.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SpaceTo1_MaxMoney", this.numeric_ParkFix_SpaceTo1_MaxMoney.Value.ToString());

                // These three small-park flags are written one key each, from their own
                // checkboxes.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InSmallParkCar", this.checkBox_ParkFix_InSmallParkCar.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InSmallParkSpaceNum", this.checkBox_ParkFix_InSmallParkSpaceNum.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InSmallParkCarByMoneyTime", this.checkBox_ParkFix_InSmallParkCarByMoneyTime.Checked ? "1" : "0");

                // The FailStop flag and its two times are separate keys. Both times are written as
                // raw numeric values whether the flag is on or off.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SmallPark_FailStop", this.checkBox_ParkFix_SmallPark_FailStop.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SmallPark_FailStop_Time1", this.numeric_ParkFix_SmallPark_FailStop_Time1.Value.ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SmallPark_FailStop_Time2", this.numeric_ParkFix_SmallPark_FailStop_Time2.Value.ToString());
                
                // The charge way here is 1 or 2. ChargeWay2 stores "2", and anything else stores
                // "1".
                int _ParkFix_SmallPark_FailStop_type = 1;
                if (radioButton_ParkFix_SmallPark_FailStop_ChargeWay1.Checked)
                {
                    _ParkFix_SmallPark_FailStop_type = 1;
                }
                else if (radioButton_ParkFix_SmallPark_FailStop_ChargeWay2.Checked)
                {
                    _ParkFix_SmallPark_FailStop_type = 2;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SmallPark_FailStop_ChargeWay", _ParkFix_SmallPark_FailStop_type.ToString());

                // The FailStop charge has three options, 1 to 3. Its own charge standard id
                // follows and stores "0" when nothing is selected.
                int _ParkFix_SmallPark_Charge = 1;
                if (radioButton_ParkFix_SmallPark_FailStop_Charge1.Checked)
                {
                    _ParkFix_SmallPark_Charge = 1;
                }
                else if (radioButton_ParkFix_SmallPark_FailStop_Charge2.Checked)
                {
                    _ParkFix_SmallPark_Charge = 2;
                }
                else if (radioButton_ParkFix_SmallPark_FailStop_Charge3.Checked)
                {
                    _ParkFix_SmallPark_Charge = 3;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SmallPark_FailStop_Charge", _ParkFix_SmallPark_Charge.ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SmallPark_FailStop_ChargeId", comboBox_Fix_SmallPark_FailStop_ChargeStands.SelectedValue == null ? "0" : comboBox_Fix_SmallPark_FailStop_ChargeStands.SelectedValue.ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SmallParkNotIn", this.checkBox_ParkFix_SmallParkNotIn.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SmallPark_FailStopCidNoLitmit", this.checkBox_ParkFix_SmallPark_FailStopCidNoLitmit.Checked ? "1" : "0");
                // Spaces are removed in the same way as the other camera-id list, giving "a,b"
                // rather than "a, b".
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_SmallPark_FailStopCids", checked_ParkFix_SmallPark_FailStopCids.EditValue.ToString().Replace(" ", ""));


                // ParkFix_Auth is a single flag. The NoAuth groups below are stored whatever its
                // state.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_Auth", this.checkBox_ParkFix_Auth.Checked?"1":"0");

                // The four NoAuth groups, for entry and exit in two variants, all use 1 to 4 with
                // "1" as the default and are written to four separate keys. For example, with
                // InPark2_Way3 checked, "3" is stored under ParkFix_NoAuth_InPark2_Way.
                int _ParkFix_NoAuth_InPark1_Way_type = 1;
                if (radioButton_ParkFix_NoAuth_InPark1_Way1.Checked)
                {
                    _ParkFix_NoAuth_InPark1_Way_type = 1;
                }
                else if (radioButton_ParkFix_NoAuth_InPark1_Way2.Checked)
                {
                    _ParkFix_NoAuth_InPark1_Way_type = 2;
                }
                else if (radioButton_ParkFix_NoAuth_InPark1_Way3.Checked)
                {
                    _ParkFix_NoAuth_InPark1_Way_type = 3;
                }
                else if (radioButton_ParkFix_NoAuth_InPark1_Way4.Checked)
                {
                    _ParkFix_NoAuth_InPark1_Way_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_NoAuth_InPark1_Way", _ParkFix_NoAuth_InPark1_Way_type.ToString());

                int _ParkFix_NoAuth_OutPark1_Way_type = 1;
                if (radioButton_ParkFix_NoAuth_OutPark1_Way1.Checked)
                {
                    _ParkFix_NoAuth_OutPark1_Way_type = 1;
                }
                else if (radioButton_ParkFix_NoAuth_OutPark1_Way2.Checked)
                {
                    _ParkFix_NoAuth_OutPark1_Way_type = 2;
                }
                else if (radioButton_ParkFix_NoAuth_OutPark1_Way3.Checked)
                {
                    _ParkFix_NoAuth_OutPark1_Way_type = 3;
                }
                else if (radioButton_ParkFix_NoAuth_OutPark1_Way4.Checked)
                {
                    _ParkFix_NoAuth_OutPark1_Way_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_NoAuth_OutPark1_Way", _ParkFix_NoAuth_OutPark1_Way_type.ToString());

                int _ParkFix_NoAuth_InPark2_Way_type = 1;
                if (radioButton_ParkFix_NoAuth_InPark2_Way1.Checked)
                {
                    _ParkFix_NoAuth_InPark2_Way_type = 1;
                }
                else if (radioButton_ParkFix_NoAuth_InPark2_Way2.Checked)
                {
                    _ParkFix_NoAuth_InPark2_Way_type = 2;
                }
                else if (radioButton_ParkFix_NoAuth_InPark2_Way3.Checked)
                {
                    _ParkFix_NoAuth_InPark2_Way_type = 3;
                }
                else if (radioButton_ParkFix_NoAuth_InPark2_Way4.Checked)
                {
                    _ParkFix_NoAuth_InPark2_Way_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_NoAuth_InPark2_Way", _ParkFix_NoAuth_InPark2_Way_type.ToString());

                int _ParkFix_NoAuth_OutPark2_Way_type = 1;
                if (radioButton_ParkFix_NoAuth_OutPark2_Way1.Checked)
                {
                    _ParkFix_NoAuth_OutPark2_Way_type = 1;
                }
                else if (radioButton_ParkFix_NoAuth_OutPark2_Way2.Checked)
                {
                    _ParkFix_NoAuth_OutPark2_Way_type = 2;
                }
                else if (radioButton_ParkFix_NoAuth_OutPark2_Way3.Checked)
                {
                    _ParkFix_NoAuth_OutPark2_Way_type = 3;
                }
                else if (radioButton_ParkFix_NoAuth_OutPark2_Way4.Checked)
                {
                    _ParkFix_NoAuth_OutPark2_Way_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_NoAuth_OutPark2_Way", _ParkFix_NoAuth_OutPark2_Way_type.ToString());

                // The NoAuth charge uses 1 to 3, defaulting to "1". Its standard id follows as a
                // separate key.
                int _ParkFix_NoAuth_Charge = 1;
                if (radioButton_ParkFix_NoAuth_Charge1.Checked)
                {
                    _ParkFix_NoAuth_Charge = 1;
                }
                else if (radioButton_ParkFix_NoAuth_Charge2.Checked)
                {
                    _ParkFix_NoAuth_Charge = 2;
                }
                else if (radioButton_ParkFix_NoAuth_Charge3.Checked)
                {
                    _ParkFix_NoAuth_Charge = 3;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_NoAuth_Charge", _ParkFix_NoAuth_Charge.ToString());

                // As with the other charge ids, no selection is stored as "0".
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_NoAuth_ChargeId", comboBox_Fix_ParkNoAuth_ChargeStands.SelectedValue == null ? "0" : comboBox_Fix_ParkNoAuth_ChargeStands.SelectedValue.ToString());

              

                // Both ParkNoAuth flags are stored from their own checkboxes, separate from the
                // ParkFix flags with similar names.
                iniFiles.IniWriteValue("ParkConfig", "ParkNoAuth_InSmallParkCarByMoneyTime", this.checkBox_ParkNoAuth_InSmallParkCarByMoneyTime.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkNoAuth_NoAuthAreasByMoneyTime", this.checkBox_ParkNoAuth_NoAuthAreasByMoneyTime.Checked ? "1" : "0");

             
               




                // The TaiZhang and LED/WCarInfo flags below are written one key each. The three
                // colour flags are independent, so any number of them can be "1".
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_TaiZhangCheck", this.checkBox_ParkFix_TaiZhangCheck.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InPark_LedCarInfo", this.checkBox_ParkFix_InPark_LedCarInfo.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_OutPark_LedCarInfo", this.checkBox_ParkFix_OutPark_LedCarInfo.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InPark_WCarInfo", this.checkBox_ParkFix_InPark_WCarInfo.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_OutPark_WCarInfo", this.checkBox_ParkFix_OutPark_WCarInfo.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_AutoSave_WCarInfo", this.checkBox_ParkFix_AutoSave_WCarInfo.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InPark_WCarInfoColor1", this.checkBox_ParkFix_InPark_WCarInfoColor1.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InPark_WCarInfoColor2", this.checkBox_ParkFix_InPark_WCarInfoColor2.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_InPark_WCarInfoColor3", this.checkBox_ParkFix_InPark_WCarInfoColor3.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_AutoSaveToFixPlate", this.checkBox_ParkFix_AutoSaveToFixPlate.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_DingZhi_LedCarInfo", this.checkBox_ParkFix_DingZhi_LedCarInfo.Checked ? "1" : "0");
                // paiFangDuan is stored by list position like the other index-based combos, so
                // with no selection the key holds "-1".
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_paiFangDuan", comboBox_paiFangDuan.SelectedIndex.ToString());
                
                // This group includes 0 as a choice, but the default is still 1 when no radio
                // button is checked.
                int ParkFix_TaiZhangCarInWay_type = 1;
                // Button 0 is tested last, so the order is 1, 2, 3, 0. For example, checking
                // button 0 alone stores "0". Because the default is 1, a blank group and a checked
                // button 1 store the same value.
                if (radioButton_ParkFix_TaiZhangCarInWay1.Checked)
                {
                    ParkFix_TaiZhangCarInWay_type = 1;
                }
                else if (radioButton_ParkFix_TaiZhangCarInWay2.Checked)
                {
                    ParkFix_TaiZhangCarInWay_type = 2;
                }
                else if (radioButton_ParkFix_TaiZhangCarInWay3.Checked)
                {
                    ParkFix_TaiZhangCarInWay_type = 3;
                }
                else if (radioButton_ParkFix_TaiZhangCarInWay0.Checked)
                {
                    ParkFix_TaiZhangCarInWay_type = 0;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_TaiZhangCarInWay", ParkFix_TaiZhangCarInWay_type.ToString());

                // The exit version repeats the same order and default. It writes "0" only when the
                // 0 button is the checked one.
                int _ParkFix_TaiZhangCarOutWay_type = 1;
                if (radioButton_ParkFix_TaiZhangCarOutWay1.Checked)
                {
                    _ParkFix_TaiZhangCarOutWay_type = 1;
                }
                else if (radioButton_ParkFix_TaiZhangCarOutWay2.Checked)
                {
                    _ParkFix_TaiZhangCarOutWay_type = 2;
                }
                else if (radioButton_ParkFix_TaiZhangCarOutWay3.Checked)
                {
                    _ParkFix_TaiZhangCarOutWay_type = 3;
                }
                else if (radioButton_ParkFix_TaiZhangCarOutWay0.Checked)
                {
                    _ParkFix_TaiZhangCarOutWay_type = 0;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_TaiZhangCarOutWay", _ParkFix_TaiZhangCarOutWay_type.ToString());

                iniFiles.IniWriteValue("ParkConfig", "ParkFix_ChuZhi0YuanNotIn", this.checkBox_ParkFix_ChuZhi0YuanNotIn.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_FixChargeByTempCid", this.checkBox_ParkTemp_FixChargeByTempCid.Checked ? "1" : "0");
                // The arrears amount is truncated to whole units before saving.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_ChuZhiQianFeiMoney", ((int)numeric_ParkFix_ChuZhiQianFeiMoney.Value).ToString());
                // ChuZhiQianFeiOut and ChuZhiQianFeiNotIn are separate flags, stored whether or
                // not the amount above is zero.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_ChuZhiQianFeiOut", this.checkBox_ParkFix_ChuZhiQianFeiOut.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_ChuZhiQianFeiNotIn", this.checkBox_ParkFix_ChuZhiQianFeiNotIn.Checked ? "1" : "0");

                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_FixChargeByInControl", this.checkBox_ParkTemp_FixChargeByInControl.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_ChuZhiOverTime", this.checkBox_ParkFix_ChuZhiOverTime.Checked ? "1" : "0");
                

                // The two small-charge flags and their two charge ids are four separate keys. The
                // id null tests here are written as != null, the reverse of the other charge ids,
                // but the result is the same: the id, or "0".
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_ChuZhiSmallCharge", this.checkBox_ParkFix_ChuZhiSmallCharge.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_CuoFengSmallCharge", this.checkBox_ParkFix_CuoFengSmallCharge.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_ChuZhiSmallChargeId", comboBox_ParkFix_ChuZhiSmallChargeId.SelectedValue != null ? comboBox_ParkFix_ChuZhiSmallChargeId.SelectedValue.ToString() : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_CuoFengSmallChargeId", comboBox_ParkFix_CuoFengSmallChargeId.SelectedValue != null ? comboBox_ParkFix_CuoFengSmallChargeId.SelectedValue.ToString() : "0");

                // The ChuZhi and CuoFeng entry groups below, normal1, normal2, over1 and over2,
                // all map buttons 1 to 4 to codes 1 to 4 with "1" as the default. Each is stored
                // under its own key.
                int _ParkChuZhi_normal1_InWay_type = 1;
                if (radioButton_ParkChuZhi_normal1_InWay1.Checked)
                {
                    _ParkChuZhi_normal1_InWay_type = 1;
                }
                else if (radioButton_ParkChuZhi_normal1_InWay2.Checked)
                {
                    _ParkChuZhi_normal1_InWay_type = 2;
                }
                else if (radioButton_ParkChuZhi_normal1_InWay3.Checked)
                {
                    _ParkChuZhi_normal1_InWay_type = 3;
                }
                else if (radioButton_ParkChuZhi_normal1_InWay4.Checked)
                {
                    _ParkChuZhi_normal1_InWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkChuZhi_normal1_InWay", _ParkChuZhi_normal1_InWay_type.ToString());

                int _ParkChuZhi_normal2_InWay_type = 1;
                if (radioButton_ParkChuZhi_normal2_InWay1.Checked)
                {
                    _ParkChuZhi_normal2_InWay_type = 1;
                }
                else if (radioButton_ParkChuZhi_normal2_InWay2.Checked)
                {
                    _ParkChuZhi_normal2_InWay_type = 2;
                }
                else if (radioButton_ParkChuZhi_normal2_InWay3.Checked)
                {
                    _ParkChuZhi_normal2_InWay_type = 3;
                }
                else if (radioButton_ParkChuZhi_normal2_InWay4.Checked)
                {
                    _ParkChuZhi_normal2_InWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkChuZhi_normal2_InWay", _ParkChuZhi_normal2_InWay_type.ToString());

                // CuoFeng normal1 uses the same mapping. For example, button 2 stores "2".
                int _ParkCuoFeng_normal1_InWay_type = 1;
                if (radioButton_ParkCuoFeng_normal1_InWay1.Checked)
                {
                    _ParkCuoFeng_normal1_InWay_type = 1;
                }
                else if (radioButton_ParkCuoFeng_normal1_InWay2.Checked)
                {
                    _ParkCuoFeng_normal1_InWay_type = 2;
                }
                else if (radioButton_ParkCuoFeng_normal1_InWay3.Checked)
                {
                    _ParkCuoFeng_normal1_InWay_type = 3;
                }
                else if (radioButton_ParkCuoFeng_normal1_InWay4.Checked)
                {
                    _ParkCuoFeng_normal1_InWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkCuoFeng_normal1_InWay", _ParkCuoFeng_normal1_InWay_type.ToString());

                int _ParkCuoFeng_normal2_InWay_type = 1;
                if (radioButton_ParkCuoFeng_normal2_InWay1.Checked)
                {
                    _ParkCuoFeng_normal2_InWay_type = 1;
                }
                else if (radioButton_ParkCuoFeng_normal2_InWay2.Checked)
                {
                    _ParkCuoFeng_normal2_InWay_type = 2;
                }
                else if (radioButton_ParkCuoFeng_normal2_InWay3.Checked)
                {
                    _ParkCuoFeng_normal2_InWay_type = 3;
                }
                else if (radioButton_ParkCuoFeng_normal2_InWay4.Checked)
                {
                    _ParkCuoFeng_normal2_InWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkCuoFeng_normal2_InWay", _ParkCuoFeng_normal2_InWay_type.ToString());

                // The over groups follow the same rule, and their values are not tied to the
                // normal groups above.
                int _ParkChuZhi_over1_InWay_type = 1;
                if (radioButton_ParkChuZhi_over1_InWay1.Checked)
                {
                    _ParkChuZhi_over1_InWay_type = 1;
                }
                else if (radioButton_ParkChuZhi_over1_InWay2.Checked)
                {
                    _ParkChuZhi_over1_InWay_type = 2;
                }
                else if (radioButton_ParkChuZhi_over1_InWay3.Checked)
                {
                    _ParkChuZhi_over1_InWay_type = 3;
                }
                else if (radioButton_ParkChuZhi_over1_InWay4.Checked)
                {
                    _ParkChuZhi_over1_InWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkChuZhi_over1_InWay", _ParkChuZhi_over1_InWay_type.ToString());

                int _ParkChuZhi_over2_InWay_type = 1;
                if (radioButton_ParkChuZhi_over2_InWay1.Checked)
                {
                    _ParkChuZhi_over2_InWay_type = 1;
                }
                else if (radioButton_ParkChuZhi_over2_InWay2.Checked)
                {
                    _ParkChuZhi_over2_InWay_type = 2;
                }
                else if (radioButton_ParkChuZhi_over2_InWay3.Checked)
                {
                    _ParkChuZhi_over2_InWay_type = 3;
                }
                else if (radioButton_ParkChuZhi_over2_InWay4.Checked)
                {
                    _ParkChuZhi_over2_InWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkChuZhi_over2_InWay", _ParkChuZhi_over2_InWay_type.ToString());

                // The over-check and LED-show flags are saved independently of the over groups
                // just written.
                iniFiles.IniWriteValue("ParkConfig", "ParkChuZhi_OverCheckOpen", this.checkBox_ParkChuZhi_OverCheckOpen.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkChuZhi_OverLEDShow", this.checkBox_ParkChuZhi_OverLEDShow.Checked ? "1" : "0");




              





                // The (int) cast truncates toward zero, so 2.5 hours is stored as "2". For a
                // decimal Value, a number outside the int range throws OverflowException here,
                // after all earlier keys were already written.
                iniFiles.IniWriteValue("ParkConfig", "ParkFix_MinParkHour", ((int)numeric_ParkFix_MinParkHour.Value).ToString());
                // The hour limit has one main flag and two car slots. Each slot has its own flag
                // and auth type id, and a slot's id is saved as "0" when its combo has no
                // selection.
                iniFiles.IniWriteValue("ParkConfig", "FixLimitByHourOpen", checkBox_FixLimitByHourOpen.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "FixLimitByHourCar1", checkBox_FixLimitByHourCar1.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "FixLimitByHourCar1AuthType", comboBox_FixLimitByHourCar1AuthType.SelectedValue == null ? "0" : comboBox_FixLimitByHourCar1AuthType.SelectedValue.ToString());
                iniFiles.IniWriteValue("ParkConfig", "FixLimitByHourCar2", checkBox_FixLimitByHourCar2.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "FixLimitByHourCar2AuthType", comboBox_FixLimitByHourCar2AuthType.SelectedValue == null ? "0" : comboBox_FixLimitByHourCar2AuthType.SelectedValue.ToString());

                
                // The temp minimum hours and the stop-charge time are both truncated to whole
                // numbers. For example, 0.9 becomes "0".
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_MinParkHour", ((int)numeric_ParkTemp_MinParkHour.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "StopChargeTime", ((int)numeric_StopCharge_Time.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_ListenerNetPay", this.checkBox_ParkTemp_ListenerNetPay.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_ChargeByInAndOut", this.checkBox_ParkTemp_ChargeByInAndOut.Checked ? "1" : "0");
                // The index is stored directly. It is -1 when nothing is selected.
                int ParkTemp_exist_OutPlateWay = this.ComBox_ParkTemp_exist_OutPlateWay.SelectedIndex;

                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_exist_OutPlateWay", ParkTemp_exist_OutPlateWay.ToString());
                // The AuDel flag is independent of the out-plate index written just before.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_exist_AuDel", this.checkBox_ParkTemp_exist_AuDel.Checked ? "1" : "0");
                // The temp entry groups that follow, exist, small and narmal, each map buttons 1
                // to 4 to codes 1 to 4 with a default of 1. They are stored under three separate
                // keys.
                int _ParkTemp_exist_InWay_type = 1;
                if (radioButton_ParkTemp_exist_InWay1.Checked)
                {
                    _ParkTemp_exist_InWay_type = 1;
                }
                else if (radioButton_ParkTemp_exist_InWay2.Checked)
                {
                    _ParkTemp_exist_InWay_type = 2;
                }
                else if (radioButton_ParkTemp_exist_InWay3.Checked)
                {
                    _ParkTemp_exist_InWay_type = 3;
                }
                else if (radioButton_ParkTemp_exist_InWay4.Checked)
                {
                    _ParkTemp_exist_InWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_exist_InWay", _ParkTemp_exist_InWay_type.ToString());


                int _ParkTemp_small_InWay_type = 1;
                if (radioButton_ParkTemp_small_InWay1.Checked)
                {
                    _ParkTemp_small_InWay_type = 1;
                }
                else if (radioButton_ParkTemp_small_InWay2.Checked)
                {
                    _ParkTemp_small_InWay_type = 2;
                }
                else if (radioButton_ParkTemp_small_InWay3.Checked)
                {
                    _ParkTemp_small_InWay_type = 3;
                }
                else if (radioButton_ParkTemp_small_InWay4.Checked)
                {
                    _ParkTemp_small_InWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_small_InWay", _ParkTemp_small_InWay_type.ToString());

                int _ParkTemp_narmal_InWay_type = 1;
                if (radioButton_ParkTemp_narmal_InWay1.Checked)
                {
                    _ParkTemp_narmal_InWay_type = 1;
                }
                else if (radioButton_ParkTemp_narmal_InWay2.Checked)
                {
                    _ParkTemp_narmal_InWay_type = 2;
                }
                else if (radioButton_ParkTemp_narmal_InWay3.Checked)
                {
                    _ParkTemp_narmal_InWay_type = 3;
                }
                else if (radioButton_ParkTemp_narmal_InWay4.Checked)
                {
                    _ParkTemp_narmal_InWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_narmal_InWay", _ParkTemp_narmal_InWay_type.ToString());

                // The out way for this case is computed here but written after the OutWay5 flag
                // below. Only the order of the writes changes, not the values.
                int _ParkTemp_noexist_OutWay_type = 1;
                if (radioButton_ParkTemp_noexist_OutWay1.Checked)
                {
                    _ParkTemp_noexist_OutWay_type = 1;
                }
                else if (radioButton_ParkTemp_noexist_OutWay2.Checked)
                {
                    _ParkTemp_noexist_OutWay_type = 2;
                }
                else if (radioButton_ParkTemp_noexist_OutWay3.Checked)
                {
                    _ParkTemp_noexist_OutWay_type = 3;
                }
                else if (radioButton_ParkTemp_noexist_OutWay4.Checked)
                {
                    _ParkTemp_noexist_OutWay_type = 4;
                }
                // This checkbox is saved under its own key, separate from the noexist out-way
                // radio group written next.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_noexist_OutWay5", this.checkBox_ParkTemp_noexist_OutWay5.Checked ? "1" : "0");

                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_noexist_OutWay", _ParkTemp_noexist_OutWay_type.ToString());
                // The out money is written without a cast, so a fractional amount keeps its
                // fraction.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_noexist_OutMoney", numeric_ParkTemp_noexist_OutMoney.Value.ToString());
                // inPayed and its time are separate keys. The time is stored as a raw numeric
                // value whether the flag is on or not.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_noexist_inPayed", this.checkBox_ParkTemp_noexist_inPayed.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_noexist_inPayed_Time", numeric_ParkTemp_noexist_inPayed_Time.Value.ToString());


                // The temp small out way has three options, 1 to 3, defaulting to 1.
                int _ParkTemp_small_OutWay_type = 1;
                if (radioButton_ParkTemp_small_OutWay1.Checked)
                {
                    _ParkTemp_small_OutWay_type = 1;
                }
                else if (radioButton_ParkTemp_small_OutWay2.Checked)
                {
                    _ParkTemp_small_OutWay_type = 2;
                }
                else if (radioButton_ParkTemp_small_OutWay3.Checked)
                {
                    _ParkTemp_small_OutWay_type = 3;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_small_OutWay", _ParkTemp_small_OutWay_type.ToString());

                // The charge out way is 1 or 2. OutWay2 stores "2", and anything else stores "1".
                int _ParkTemp_charge_OutWay_type = 1;
                if (radioButton_ParkTemp_charge_OutWay1.Checked)
                {
                    _ParkTemp_charge_OutWay_type = 1;
                }
                else if (radioButton_ParkTemp_charge_OutWay2.Checked)
                {
                    _ParkTemp_charge_OutWay_type = 2;
                }

                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_charge_OutWay", _ParkTemp_charge_OutWay_type.ToString());



                // The auto-charge time is stored raw, without a cast, from its numeric box.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_AutoCharge", numeric_ParkTemp_AutoCharge_Time.Value.ToString());
                // The key name says AutoCharge_Open, but the value comes from the auto-open-gate
                // checkbox.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_AutoCharge_Open", this.checkBox_ParkTemp_AutoOpenGate.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_charge_0", this.checkBox_ParkTemp_charge_0.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_GreenCarDetailNo", this.checkBox_SpecialPlate_GreenCarDetailNo.Checked?"1":"0");
                // A special-plate feature is stored as off whenever its charge standard is not
                // selected, even if its checkbox is ticked. This keeps a plate type from being
                // enabled without a standard to charge by.
                if (comboBox_SpecialPlate_YellowChargeId.SelectedValue == null)
                {
                    iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_YellowOpen", "0");
                }
                else
                {
                    // With a standard selected, the checkbox decides: ticked stores "1" and
                    // cleared stores "0".
                    iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_YellowOpen", this.checkBox_SpecialPlate_YellowOpen.Checked ? "1" : "0");
                }
                // Blue follows the yellow rule: with no charge standard selected, "0" is forced.
                if (comboBox_SpecialPlate_BlueChargeId.SelectedValue == null)
                {
                    iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_BlueOpen", "0");
                }
                else
                {
                    iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_BlueOpen", this.checkBox_SpecialPlate_BlueOpen.Checked ? "1" : "0");
                }
                // Green follows the same rule. The GreenAreaOnly flag and area list after it are
                // written whatever GreenOpen ends up as.
                if (comboBox_SpecialPlate_GreenChargeId.SelectedValue == null)
                {
                    iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_GreenOpen", "0");
                }
                else
                {
                    iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_GreenOpen", this.checkBox_SpecialPlate_GreenOpen.Checked ? "1" : "0");
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_GreenAreaOnly", this.checkBox_SpecialPlate_GreenAreaOnly.Checked?"1":"0");
                // A null area selection is stored as an empty string.
                string area = this.cmb__SpecialPlate_GreenAreas.EditValue != null ? this.cmb__SpecialPlate_GreenAreas.EditValue.ToString() : "";
                // This area string is written as EditValue.ToString gives it, without the space
                // removal applied to the camera-id and auth-type lists.
                iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_GreenAreas", area);


                // YGreen uses the same forced-off rule as the other three plate types.
                if (comboBox_SpecialPlate_YGreenChargeId.SelectedValue==null)
                {
                    iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_YGreenOpen", "0");
                }
                else
                {
                    iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_YGreenOpen", this.checkBox_SpecialPlate_YGreenOpen.Checked ? "1" : "0");
                }

                // The inner null check repeats the outer one. The result is the id, or 0 when
                // nothing is selected.
                iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_YellowChargeId", this.comboBox_SpecialPlate_YellowChargeId.SelectedValue == null ? "0" : this.comboBox_SpecialPlate_YellowChargeId.SelectedValue == null ? "0" : this.comboBox_SpecialPlate_YellowChargeId.SelectedValue.ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_BlueChargeId", this.comboBox_SpecialPlate_BlueChargeId.SelectedValue == null ? "0" : this.comboBox_SpecialPlate_BlueChargeId.SelectedValue == null ? "0" : this.comboBox_SpecialPlate_BlueChargeId.SelectedValue.ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_GreenChargeId", this.comboBox_SpecialPlate_GreenChargeId.SelectedValue == null ? "0" : this.comboBox_SpecialPlate_GreenChargeId.SelectedValue == null ? "0" : this.comboBox_SpecialPlate_GreenChargeId.SelectedValue.ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_YGreenChargeId", this.comboBox_SpecialPlate_YGreenChargeId.SelectedValue == null ? "0" : this.comboBox_SpecialPlate_YGreenChargeId.SelectedValue == null ? "0" : this.comboBox_SpecialPlate_YGreenChargeId.SelectedValue.ToString());
                // The police flag has no charge standard and is written straight from its
                // checkbox.
                iniFiles.IniWriteValue("ParkConfig", "ParkPlate_SpecialPlate_PoliceFreeInOut", this.checkBox_SpecialPlate_PoliceFreeInOut.Checked?"1":"0");

                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_InPark_WCarInfo", this.checkBox_ParkTemp_InPark_WCarInfo.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_OutPark_WCarInfo", this.checkBox_ParkTemp_OutPark_WCarInfo.Checked ? "1" : "0");
              

                // Hours are truncated to whole numbers before saving. For example, 12.7 is stored
                // as "12". InParkHourDayToBlack, written just after, is truncated the same way.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_InParkHourToBlack", ((int)numeric_ParkTemp_InParkHourToBlack.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_InParkHour24", this.checkBox_ParkTemp_InParkHour24.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_InParkHourDayToBlack", ((int)numeric_ParkTemp_InParkHourDayToBlack.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_blackByQuartz", this.checkBox_ParkTemp_blackByQuartz.Checked ? "1" : "0");
                
                // blackAndFixCar and InParkHourToBlack2 are separate flags. The Count and Hour
                // values after them are written even while the flag is off.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_blackAndFixCar", this.checkBox_ParkTemp_blackAndFixCar.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_InParkHourToBlack2", this.checkBox_ParkTemp_InParkHourToBlack2.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_InParkHourToBlack2_Count", ((int)numeric_ParkTemp_InParkHourToBlack2_Count.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_InParkHourToBlack2_Hour", ((int)numeric_ParkTemp_InParkHourToBlack2_Hour.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_blackAndFixCar2", this.checkBox_ParkTemp_blackAndFixCar2.Checked ? "1" : "0");
                // The third rule adds a Day value to Count and Hour. All three numbers are
                // truncated to int before saving.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_InParkHourToBlack3", this.checkBox_ParkTemp_InParkHourToBlack3.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_InParkHourToBlack3_Count", ((int)numeric_ParkTemp_InParkHourToBlack3_Count.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_InParkHourToBlack3_Hour", ((int)numeric_ParkTemp_InParkHourToBlack3_Hour.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_InParkHourToBlack3_Day", ((int)numeric_ParkTemp_InParkHourToBlack3_Day.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_CloseOtherPayFoem", this.checkBox_ParkTemp_CloseOtherPayFoem.Checked ? "1" : "0");
                // The four DSH limit flags cover entry and exit for all cars and for temp cars,
                // one key each. HandNoLimit and NoLimit follow as further separate flags.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_AllInParkLimit", checkBox_ParkTemp_DSH_AllInParkLimit.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_AllOutParkLimit", checkBox_ParkTemp_DSH_AllOutParkLimit.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_TempInParkLimit", checkBox_ParkTemp_DSH_TempInParkLimit.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_TempOutParkLimit", checkBox_ParkTemp_DSH_TempOutParkLimit.Checked ? "1" : "0");

                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_HandNoLimit", checkBox_ParkTemp_DSH_HandNoLimit.Checked ? "1" : "0");

                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_NoLimit", checkBox_ParkTemp_DSH_NoLimit.Checked ? "1" : "0");
                // Spaces are removed from the auth-type list. EditValue must be non-null for
                // ToString to work.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_NoLimit_AuthTypes", this.cbo_authTypes.EditValue.ToString().Replace(" ", ""));

                // Week1 to Week7 are seven independent flags, so any set of days can be stored,
                // including none.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_Week1", checkBox_ParkTemp_DSH_Week1.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_Week2", checkBox_ParkTemp_DSH_Week2.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_Week3", checkBox_ParkTemp_DSH_Week3.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_Week4", checkBox_ParkTemp_DSH_Week4.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_Week5", checkBox_ParkTemp_DSH_Week5.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_Week6", checkBox_ParkTemp_DSH_Week6.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_Week7", checkBox_ParkTemp_DSH_Week7.Checked ? "1" : "0");
                
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_DSH_Mode", this.checkBox_ParkTemp_DSH_Mode.Checked ? "1" : "0");
              
                // ChargeByAreas and its temp variant are separate flags. The overtime value is
                // truncated to int.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_ChargeByAreas", checkBox_ParkTemp_ChargeByAreas.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_ChargeByAreas_temp", checkBox_ParkTemp_ChargeByAreas_temp.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_ChargeByAreas_overTime", ((int)numeric_ParkTemp_ChargeByAreas_overTime.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_ChargeByOutControl", checkBox_ParkTemp_ChargeByOutControl.Checked ? "1" : "0");
              
                // The two WuPaiChe receive flags are separate. DiffTime is truncated to a whole
                // number before saving.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_WuPaiChe_AutoReceive", checkBox_ParkTemp_WuPaiChe_AutoReceive.Checked ? "1" : "0");
               
               
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_WuPaiChe_AutoReceiveOut", checkBox_ParkTemp_WuPaiChe_AutoReceiveOut.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_WuPaiChe_DiffTime", ((int)numeric_ParkTemp_WuPaiChe_DiffTime.Value).ToString());


                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_AutoOut", checkBox_ParkTemp_AutoOut.Checked ? "1" : "0");
                // The no-plate charge flag and its charge id are separate keys. The id stores "0"
                // when nothing is selected.
                iniFiles.IniWriteValue("ParkConfig", "ParkNoPlateByCharge", checkBox_ParkNoPlateByCharge.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkNoPlateByChargeId", comboBox_ParkNoPlateByChargeId.SelectedValue == null ? "0" : comboBox_ParkNoPlateByChargeId.SelectedValue.ToString());
                // The two QR code flags are independent keys.
                iniFiles.IniWriteValue("ParkConfig", "ParkNoPlate_AutoShowQrCode", checkBox_ParkNoPlate_AutoShowQrCode.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkNoPlate_AutoShowQrCode2", checkBox_ParkNoPlate_AutoShowQrCode2.Checked ? "1" : "0");
                // Both DiGan values are truncated to int. For example, 3.6 stores "3".
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_noPlateDiGanOpen", ((int)numeric_noPlateDiGanOpen.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_noPlateDiGanOpenInPark", ((int)numeric_noPlateDiGanOpenInPark.Value).ToString());
               
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_ParkNoPlateNotIn", checkBox_ParkNoPlateNotIn.Checked ? "1" : "0");
              
                // The colour is stored by list position, so the combo item order defines the
                // meaning of each stored value.
                iniFiles.IniWriteValue("ParkConfig", "ParkTemp_ParkNoPlateColor", comboBox_ParkNoPlateColor.SelectedIndex.ToString());
                // The camera flags from here are written one key each from their own checkboxes.
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraReConnectOpen", this.checkBox_ParkCameraReConnectOpen.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraAutoSet", this.checkBox_ParkCameraAutoSet.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraOffineCheckByC", this.checkBox_ParkCameraOffineCheckByC.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraOffineGet", this.checkBox_ParkCameraOffineGet.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraListeningDiGan", this.checkBox_ParkCameraListeningDiGan.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraListeningOpenGate", this.checkBox_ParkCameraListeningOpenGate.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraTwoCheck", this.checkBox_ParkCameraTwoCheck.Checked?"1":"0");
                // The control named like a checkbox is read through Value and truncated to int.
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraTwoCheckTime", ((int)this.checkBox_ParkCameraTwoCheckTime.Value).ToString());
                // This key uses 1 and 2, not 1 and 0. An unchecked box stores 2.
                iniFiles.IniWriteValue("ParkConfig", "ParkImgTy", this.checkBox_ParkCameraEncryption.Checked ? "1" : "2");
                // IsEncryption comes from the panel encryption box and uses "1"/"0". ParkImgTy
                // above comes from the camera encryption box and uses "1"/"2". The two keys are
                // not linked.
                iniFiles.IniWriteValue("ParkConfig", "IsEncryption", this.checkBox_ParkPanelEncryption.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraListeningAutoInOut", this.checkBox_ParkCameraListeningAutoInOut.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraCarColorOpen", this.checkBox_ParkCameraCarColorOpen.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraVideoByPlate", this.checkBox__ParkCameraVideoByPlate.Checked ? "1" : "0");
                // The video folder is stored as typed. The time and day values after it are raw
                // numeric values without a cast.
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraVideoDir", this.textBox_ParkCameraVideoDir.Text);
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraVideoTime", this.numeric_ParkCameraVideoTime.Value.ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraVideoDay", this.numeric_ParkCameraVideoDay.Value.ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraListeningClickOK", this.checkBox_ParkCameraListeningClickOK.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraListeningPayFormClickOK", this.checkBox_ParkCameraListeningPayFormClickOK.Checked ? "1" : "0");

              

                // ParkCamera_BackCarOpen lacks the checkBox_ prefix but is read through Checked
                // like the other flags.
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BackCarOpen", this.ParkCamera_BackCarOpen.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_ShutDown", this.checkBox_ParkCamera_ShutDown.Checked ? "1" : "0");

                // The shutdown time is written from Value without a cast, while the white-car time
                // below is taken from Text.
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_ShutDownTime", this.ParkCamera_ShutDownTime.Value.ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_DownWhiteCar", this.checkBox_ParkCamera_DownWhiteCar.Checked ? "1" : "0");
                // The time is saved from the control's Text, as displayed, not from a numeric
                // Value.
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_DownWhiteCar_Time", this.ParkCamera_DownWhiteCar_Time.Text.ToString());
                // StopUp, AutoDel, BLogOpen, A485Open and TwoCheckOnlyTime are separate flags, one
                // key each.
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_StopUp", this.checkBox_ParkCamera_StopUp.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_AutoDel", checkBox_ParkCamera_AutoDel.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_BLogOpen", checkBox_ParkCamera_BLogOpen.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_A485Open", checkBox_ParkCamera_A485Open.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraTwoCheckOnlyTime", checkBox_ParkCameraTwoCheckOnlyTime.Checked ? "1" : "0");
                // The confidence threshold is saved from the control's Text, as displayed.
                iniFiles.IniWriteValue("ParkConfig", "ParkCameraPlateZhiXinDu", numeric_ParkCameraPlateZhiXinDu.Text.ToString());
               iniFiles.IniWriteValue("ParkConfig", "ParkCameraPlateZhiXinDuOpen", checkBox__ParkCameraPlateZhiXinDuOpen.Checked ? "1" : "0");


                // Starts at 0, so 0 is stored when none of the four options is checked. Checked
                // options store 1 to 4.
                int _ParkCamera_TempWay_type = 0;
                // If more than one of these options is ticked at once, the chain keeps the first
                // in the order 1 to 4. For example, ticking options 2 and 4 stores "2".
                if (checkBox_ParkCamera_TempWay1.Checked)
                {
                    _ParkCamera_TempWay_type = 1;
                }
                else if (checkBox_ParkCamera_TempWay2.Checked)
                {
                    _ParkCamera_TempWay_type = 2;
                }
                else if (checkBox_ParkCamera_TempWay3.Checked)
                {
                    _ParkCamera_TempWay_type = 3;
                }
                else if (checkBox_ParkCamera_TempWay4.Checked)
                {
                    _ParkCamera_TempWay_type = 4;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_TempWay", _ParkCamera_TempWay_type.ToString());


                // Options map to 0 to 2. Any other state, including nothing checked, falls to 3
                // through the else branch.
                int _ParkCamera_IOOpenType_type = 0;
                // The chain reads the options in the order 1, 2, 3, so with options 2 and 3 both
                // ticked the stored value is "1". Option 1 maps to 0, which is also the starting
                // value, so only the else branch produces 3.
                if (checkBox_ParkCamera_IOOpenType1.Checked)
                {
                    _ParkCamera_IOOpenType_type = 0;
                }
                else if (checkBox_ParkCamera_IOOpenType2.Checked)
                {
                    _ParkCamera_IOOpenType_type = 1;
                }
                else if (checkBox_ParkCamera_IOOpenType3.Checked)
                {
                    _ParkCamera_IOOpenType_type = 2;
                }
                else
                {
                    _ParkCamera_IOOpenType_type = 3;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_IOOpenType", _ParkCamera_IOOpenType_type.ToString());
                // The first auth-based open flag and its auth type id are separate keys. No
                // selection stores "0".
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_IOOpenTypeByAuthOpen1", checkBox_ParkCamera_IOOpenTypeByAuth1.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_IOOpenTypeByAuthType1", comboBox_authType1.SelectedValue == null ? "0" : comboBox_authType1.SelectedValue.ToString());

                // This uses the same 0 to 3 mapping as the IO open type, with 3 as the fallback.
                int _ParkCamera_IOCameraOpenType_type = 0;
                if (checkBox_ParkCamera_IOCameraOpenType1.Checked)
                {
                    _ParkCamera_IOCameraOpenType_type = 0;
                }
                else if (checkBox_ParkCamera_IOCameraOpenType2.Checked)
                {
                    _ParkCamera_IOCameraOpenType_type = 1;
                }
                else if (checkBox_ParkCamera_IOCameraOpenType3.Checked)
                {
                    _ParkCamera_IOCameraOpenType_type = 2;
                }
                else
                {
                    _ParkCamera_IOCameraOpenType_type = 3;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_IOCameraOpenType", _ParkCamera_IOCameraOpenType_type.ToString());

                // The second auth-based open flag and auth type id mirror the first pair.
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_IOOpenTypeByAuthOpen2", checkBox_ParkCamera_IOOpenTypeByAuth2.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_IOOpenTypeByAuthType2", comboBox_authType2.SelectedValue == null ? "0" : comboBox_authType2.SelectedValue.ToString());

                // Only the second option is tested. Anything other than option 2 being checked
                // stores 0.
                int _ParkCamera_IOOpenMode_type = 0;
                if (checkBox_ParkCamera_IOOpenMode2.Checked)
                {
                    _ParkCamera_IOOpenMode_type = 1;
                }
              
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_IOOpenMode", _ParkCamera_IOOpenMode_type.ToString());

                // 0 is stored only when the first size is checked. Every other state stores 1.
                int _ParkCamera_videoSize_type = 0;
                if (checkBox_ParkCamera_videoSize1.Checked)
                {
                    _ParkCamera_videoSize_type = 0;
                }
                else
                {
                    _ParkCamera_videoSize_type = 1;
                }
                iniFiles.IniWriteValue("ParkConfig", "ParkCamera_videoSize", _ParkCamera_videoSize_type.ToString());


                // The visitor flag uses the usual "1"/"0", unlike the visitor option keys below.
                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_Open", this.checkBox_Park_Visitor_Open.Checked?"1":"0");
                // Visitor times are saved as the controls' text. The readers parse that same
                // format.
                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_BeginTime", this.Park_Visitor_BeginTime.Text);
                // Begin and end times are stored as two strings. Nothing here compares them, so an
                // end earlier than the begin is stored as given.
                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_EndTime", this.Park_Visitor_EndTime.Text);



                // The visitor keys are stored inverted: checking the first option saves "0" and
                // anything else saves "1". The OutTime_Charge and OutTime_OutPark keys test the
                // second option, so there "0" means the second choice.
                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_inTime_Charge", this.Park_Visitor_inTime_Charge1.Checked?"0":"1");

                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_OutTime_Charge", this.Park_Visitor_OutTime_Charge2.Checked?"0":"1");

            


                // This key tests the first button, so "0" means OutTime_InPark1 is checked.
                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_OutTime_InPark", this.Park_Visitor_OutTime_InPark1.Checked?"0":"1");

                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_OutTime_OutPark", this.Park_Visitor_OutTime_OutPark2.Checked ? "0" : "1");

                // The charge standard choice and its id are separate keys. The choice stores "0"
                // when ChargeStand1 is checked, and the id is "0" when no standard is selected.
                // The OutTime2 pair repeats this.
                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_OutTime_ChargeStand", this.Park_Visitor_OutTime_ChargeStand1.Checked?"0":"1");
                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_OutTime_ChargeStandID", this.Park_Visitor_OutTime_ChargeStandID.SelectedValue==null?"0":this.Park_Visitor_OutTime_ChargeStandID.SelectedValue.ToString());
                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_OutTime2_ChargeStand", this.Park_Visitor_OutTime2_ChargeStand1.Checked ? "0" : "1");
                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_OutTime2_ChargeStandID", this.Park_Visitor_OutTime2_ChargeStandID.SelectedValue == null ? "0" : this.Park_Visitor_OutTime2_ChargeStandID.SelectedValue.ToString());


                // These three keys follow the inverted rule, so checking the first button of each
                // stores "0".
                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_SpaceNum", this.Park_Visitor_SpaceNum1.Checked ? "0" : "1");
                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_FullSpace_InPark", this.Park_Visitor_FullSpace_InPark1.Checked ? "0" : "1");
                iniFiles.IniWriteValue("ParkConfig", "Park_Visitor_TimeCan_InPark", this.Park_Visitor_TimeCan_InPark1.Checked ? "0" : "1");

                


                // The pay form flags are written one key each. FreeByRemark and ExitByRemark are
                // stored independently of FreeEnable and ExitEnable.
                iniFiles.IniWriteValue("ParkConfig", "ParkPayForm_ExitEnable", this.checkBox_ParkPayForm_ExitEnable.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkPayForm_FreeEnable", this.checkBox_ParkPayForm_FreeEnable.Checked ? "1" : "0");

                iniFiles.IniWriteValue("ParkConfig", "ParkPayForm_FreeByRemark", this.checkBox_ParkPayForm_FreeByRemark.Checked ? "1" : "0");
              
                iniFiles.IniWriteValue("ParkConfig", "ParkPayForm_SwitchChargeId", this.checkBox_ParkPayForm_SwitchChargeId.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkPayForm_ExitByRemark", this.checkBox_ParkPayForm_ExitByRemark.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkPayForm_DiscountPlate", this.checkBox_ParkPayForm_DiscountPlate.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkPayForm_shortKey", this.checkBox_ParkPayForm_shortKey.Checked ? "1" : "0");
                
                iniFiles.IniWriteValue("ParkConfig", "ParkOneGate", this.checkBox_ParkOneGate.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "ParkPayForm_InPayMode", this.checkBox_ParkPayForm_InPayMode.Checked ? "1" : "0");

                // The park name is written as typed, with no length or character check.
                iniFiles.IniWriteValue("ParkConfig", "parkName", textBox_parkName.Text.ToString());

                iniFiles.IniWriteValue("ParkConfig", "ParkOpenGate_ShowForm", this.checkBox_ParkOpenGate_ShowForm.Checked ? "1" : "0");

                iniFiles.IniWriteValue("ParkConfig", "ParkOpenGate_Remark", this.checkBox_ParkOpenGate_Remark.Checked ? "1" : "0");

                
                // The restart flag and the clear-records flag are separate. The day count is
                // truncated to int and saved even while clearing is off.
                iniFiles.IniWriteValue("ParkConfig", "Park_restart", this.checkBox_Park_restart.Checked ? "1" : "0");

                iniFiles.IniWriteValue("ParkConfig", "Park_clearRecords", this.checkBox_Park_clearRecords.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "Park_clearRecords_Day", ((int)Park_clearRecords_Day.Value).ToString());




                iniFiles.IniWriteValue("ParkConfig", "ParkInSmallAuth", this.checkBox_ParkInSmallAuth.Checked?"1":"0");


                iniFiles.IniWriteValue("ParkConfig", "ParkFullOpen", this.checkBox_ParkFullOpen.Checked?"1":"0");

                // The password flag and the password text are separate keys, so turning the flag
                // off leaves the last password text in the file.
                iniFiles.IniWriteValue("ParkConfig", "ParkExitPwdOpen", this.checkBox_ParkExitPwdOpen.Checked?"1":"0");
                
                // The exit password is written to the ini file as typed.
                iniFiles.IniWriteValue("ParkConfig", "ParkExitPwd", this.textBox_ParkExitPwd.Text.ToString());

                iniFiles.IniWriteValue("ParkConfig", "ParkOneChannelNoInOpen",this.checkBox_ParkOneChannelNoInOpen.Checked?"1":"0");


                // The discount keys below pair flags with charge ids. Each id is stored as "0"
                // when its combo has no selection.
                iniFiles.IniWriteValue("ParkConfig", "notAddDiscounts", this.checkBox_notAddDiscounts.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "DiscountUpdateChargeStand", this.checkBox_DiscountUpdateChargeStand.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "DiscountUpdateChargeId", this.comboBox_DiscountUpdateChargeStand.SelectedValue == null ? "0" : this.comboBox_DiscountUpdateChargeStand.SelectedValue.ToString());
                iniFiles.IniWriteValue("ParkConfig", "DiscountBySmallParkGet", this.checkBox_DiscountBySmallParkGet.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi07_newsCar", this.checkBox_Dingzhi07_newsCar.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi07_newsCarCid", this.comboBox_Dingzhi07_newsCarCid.SelectedValue == null ? "0" : this.comboBox_Dingzhi07_newsCarCid.SelectedValue.ToString());

              


                // The three print flags are independent keys.
                iniFiles.IniWriteValue("ParkConfig", "InParkPrintInfo", this.checkBox_InParkPrintInfo.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "OutPayPrintInfo", this.checkBox_OutPayPrintInfo.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "OutPayPrintInfoAll", this.checkBox_OutPayPrintInfoAll.Checked ? "1" : "0");

                

                // The free-time flag and its amount are separate. The amount is truncated to int
                // before saving.
                iniFiles.IniWriteValue("ParkConfig", "DiscountHasFreeTime", this.checkBox_DiscountHasFreeTime.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "DiscountBL_FreeTime", ((int)numeric_DiscountBL_FreeTime.Value).ToString());


                iniFiles.IniWriteValue("ParkConfig", "DiscountByAutoOut", this.checkBox_DiscountByAutoOut.Checked ? "1" : "0");

            


                // The Dingzhi01 user and dept names are stored verbatim next to their flag. The
                // Dingzhi03 user name below is handled the same way.
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi01_Open", this.checkBox_Dingzhi01_Open.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi01_userName", this.textBox_Dingzhi01_userName.Text.ToString());
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi01_deptName", this.textBox_Dingzhi01_deptName.Text.ToString());

                iniFiles.IniWriteValue("ParkConfig", "Dingzhi02_Open", this.checkBox_Dingzhi02_Open.Checked ? "1" : "0");
                
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi03_Open", this.checkBox_Dingzhi03_Open.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi03_userName", this.textBox_Dingzhi03_userName.Text.ToString());

               
                // Two one-car-in flags share a time value and an area id. The time is truncated to
                // int, and the area id stores "0" with no selection.
                iniFiles.IniWriteValue("ParkConfig", "ParkOneChannelOneCarIn", this.checkBox_ParkOneChannelOneCarIn.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkOneChannelOneCarInTime", ((int)numeric_ParkOneChannelOneCarInTime.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "ParkOneChannelOneCarIn2", this.checkBox_ParkOneChannelOneCarIn2.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "ParkOneChannelOneCarInByAreaId", comboBox_ParkOneChannelOneCarInByAreaId.SelectedValue == null ? "0" : comboBox_ParkOneChannelOneCarInByAreaId.SelectedValue.ToString());
                
                // The keys say JiDaOpen while the controls say JaltaRoOpen, so a search for the
                // key name will not find the control.
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi04_JiDaOpen", this.checkBox_Dingzhi04_JaltaRoOpen.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi05_JiDaOpen", this.checkBox_Dingzhi05_JaltaRoOpen.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi06_BuJiao", this.checkBox_Dingzhi06_BuJiao.Checked ? "1" : "0");


                // The Dingzhi07 hour and time values are truncated to int. Each NoOpenGate flag is
                // stored from its own checkbox.
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi07_Open", this.checkBox_Dingzhi07_Open.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi07_TempOverHour", ((int)numeric_Dingzhi07_TempOverHour.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi07_TempOutNoOpenGate", this.checkBox_Dingzhi07_TempOutNoOpenGate.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi07_FixOverHour", ((int)numeric_Dingzhi07_FixOverHour.Value).ToString());
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi07_FixInNoOpenGate", this.checkBox_Dingzhi07_FixInNoOpenGate.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "Dingzhi07_overTime", ((int)numeric_Dingzhi07_overTime.Value).ToString());
              

                // The photo discount flag is written before the camera check below. When that
                // check returns, the file already holds "1" for the feature.
                iniFiles.IniWriteValue("ParkConfig", "DiscountByCameraPic", this.checkBox_DiscountByCameraPic.Checked ? "1" : "0");
                // Selecting a camera is required only while photo discounts are on. Returning here
                // keeps every key written above in the file, but skips the keys below and skips
                // ParkConfig.Init. The running settings then stay as they were until the next full
                // save.
                if (this.checkBox_DiscountByCameraPic.Checked)
                {
                    // The camera check runs only while the feature is ticked. With the feature
                    // cleared and no camera chosen, the warning is skipped and the key below
                    // stores "0".
                    if (comboBox_DiscountByCameraPicToChannel.SelectedValue == null)
                    {
                        // After the warning, the return leaves the form open with the user's edits
                        // still in the controls, so the user can pick a camera and save again.
                        MessageBox.Show("单据拍照优惠功能请先选择拍照相机", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // Past the check above, SelectedValue can be null only when the feature is off, so
                // the "0" fallback applies only then.
                iniFiles.IniWriteValue("ParkConfig", "DiscountByCameraPicToChannel", comboBox_DiscountByCameraPicToChannel.SelectedValue == null ? "0" : comboBox_DiscountByCameraPicToChannel.SelectedValue.ToString());
                // The shortcut is stored as the list index plus 4. For example, index 0 is saved
                // as "4" and index 2 as "6". An empty selection, -1, saves "3".
                iniFiles.IniWriteValue("ParkConfig", "DiscountByCameraPicToShortcut1", (comboBox_DiscountByCameraPicToShortcut1.SelectedIndex + 4) + "");
                iniFiles.IniWriteValue("ParkConfig", "DiscountByCameraPicToShortcut2", (comboBox_DiscountByCameraPicToShortcut2.SelectedIndex + 4) + "");

                // This check runs after both shortcut keys have already been written. A duplicate
                // leaves them in the file, but the return skips the rest of the save and the
                // reload.
                if (this.checkBox_DiscountByCameraPic.Checked)
                {
                    // The two indexes are compared rather than the stored values, which gives the
                    // same result because both get the same +4. Two empty selections, -1 and -1,
                    // are also equal and raise the warning.
                    if (comboBox_DiscountByCameraPicToShortcut1.SelectedIndex == comboBox_DiscountByCameraPicToShortcut2.SelectedIndex)
                    {
                        MessageBox.Show("单据拍照优惠功能全免和半价快捷键不能一样", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // Only park_arrearsOpen1 is tested. Anything else stores 0.
                int _park_arrearsOpen = 0;
                // Checking park_arrearsOpen1 stores "1". park_arrearsOpen2 is written to its own
                // key below from its own Checked state.
                if (this.park_arrearsOpen1.Checked) {
                    _park_arrearsOpen = 1;
                }
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsOpen", _park_arrearsOpen+"");
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsOpen2", park_arrearsOpen2.Checked?"1":"0");

                // The five arrears type flags are independent keys, so any mix can be stored. The
                // ByTime value is cast first and then joined with an empty string, which gives the
                // same text as calling ToString on the int.
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsType1", park_arrearsType1.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsType1ByTime", (int)this.park_arrearsType1ByTime.Value + "");
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsType2", park_arrearsType2.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsType3", park_arrearsType3.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsType4", park_arrearsType4.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsType5", park_arrearsType5.Checked ? "1" : "0");
                // Pay way 1 is stored only when park_arrearsPayWay1 is checked. Otherwise 0 is
                // stored.
                int _park_arrearsPayWay = 0;
                if (this.park_arrearsPayWay1.Checked)
                {
                    _park_arrearsPayWay = 1;
                }
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsPayWay", _park_arrearsPayWay + "");
                // Both pay-way amounts are truncated to int and written whatever pay way was
                // chosen. For example, 9.99 becomes "9".
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsPayWay0Money", (int)this.park_arrearsPayWay0Money.Value + "");
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsPayWay1Hour", (int)this.park_arrearsPayWay1Hour.Value + "");

                // The valid-days flag and its day count are separate keys. The count is truncated
                // to int.
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsValidOpen", park_arrearsValidOpen.Checked?"1":"0");
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsValidDay", (int)this.park_arrearsValidDay.Value + "");



                // The maximum-money flag and its amount are separate keys. The amount is truncated
                // to int.
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsMaxMoneyOpen", park_arrearsMaxMoneyOpen.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsMaxMoney", (int)this.park_arrearsMaxMoney.Value + "");




                // The to-black flag and its minimum count are the last keys written before the
                // reload.
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsType1ToBlack", this.checkBox_park_arrearsType1ToBlack.Checked ? "1" : "0");
                iniFiles.IniWriteValue("ParkConfig", "park_arrearsType1ToBlackMinCount", (int)this.numeric_park_arrearsType1ToBlackMinCount.Value + "");
              
              
                // The in-memory ParkConfig is reloaded from the file that was just written, so the
                // new values take effect without a restart. This line is reached only if neither
                // validation above returned.
                Park_common.config.ParkConfig.Init(iniFiles);
                // Only the answer Yes closes the form. Any other result takes the else branch.
                if (MessageBox.Show("保存成功,是否退出此窗口？", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The reload above has already run, so closing here leaves both the file and
                    // the in-memory settings updated.
                    this.Close();
                }
                else
                {
                    // Staying on the form re-reads the settings into the controls, so they show
                    // what was actually stored. This includes values that were forced, such as a
                    // special-plate feature turned off because it had no charge standard.
                    InitUI();
                }
            }
            else
            {
                // When the file is missing, nothing is written and the full expected path is
                // shown.
                MessageBox.Show("配置文件未找到：" + Application.StartupPath + "\\Config.ini", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
