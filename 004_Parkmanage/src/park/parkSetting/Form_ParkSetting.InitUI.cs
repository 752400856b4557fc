/*
 * Loads every value of the parking settings form from the static Park_common.config.ParkConfig
 * into its controls, section by section from general options down to arrears handling. Data flows
 * one way only: config fields are read and control properties are written, and nothing is written
 * back to ParkConfig here. Integer flags become check states by comparing with 1, numbered modes
 * pick one radio button through a switch with a fallback, ids select combo entries by value, and
 * comma-separated lists tick matching entries in checked lists. Combos set through SelectedValue
 * and the checked lists match against items they already hold, so those controls need their items
 * loaded before InitUI runs.
 */
using DSkin;
using Park_common.config;
using Park_common.entity;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using EncryDogUtil;
using NLog;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using System.ServiceModel;
using DevExpress.XtraEditors;
using Park_common;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Runs straight through with no early return and no exception handling. If any step
        /// throws, such as Split on a null list string or an image file that cannot be decoded, the
        /// method stops there and every later control keeps its designer state. Check boxes are
        /// given both true and false, but radio buttons and checked-list items are only ever set
        /// on, never cleared.
        /// </summary>
        private void InitUI()
        {
            // The first four assignments copy stored values into the controls unchanged. Nothing
            // here checks their range or format, so a value the control cannot accept fails at
            // this point.
            numeric_ParkImgDay.Value = Park_common.config.ParkConfig.ParkImgDay;
            // The local and server image paths are shown as plain text. Unlike the logo and
            // background paths below, they are not checked for existence.
            textBox_ParkImgUrl.Text = Park_common.config.ParkConfig.ParkImgUrl;
            textBox_ServerParkImgUrl.Text = Park_common.config.ParkConfig.ServerParkImgUrl;
            // The plate start index is copied as a number, like the image-day count above.
            numeric_ParkPlateStartIndex.Value = Park_common.config.ParkConfig.ParkPlateStartIndex;

            // Logo
            if (File.Exists(Park_common.config.ParkConfig.ParkLogoImgUrl))
            {
                // File.Exists returns false for a null, empty or missing path, so only an existing
                // file reaches Image.FromFile. FromFile keeps the file open for the life of the
                // Image, which means the logo file stays locked while the picture box holds it. It
                // can still throw if the file exists but is not an image format GDI+ can decode.
                pictureBox_ParkLogoImgUrl.Image = Image.FromFile(Park_common.config.ParkConfig.ParkLogoImgUrl);
                // Tag keeps the source path next to the loaded image, so the control carries both
                // the picture and the path it came from.
                pictureBox_ParkLogoImgUrl.Tag = Park_common.config.ParkConfig.ParkLogoImgUrl;
            }
            else
            {
                // When the file is missing, only Tag is reset and any Image already on the box is
                // left as it was. After this block Tag always holds a string, either the path or
                // an empty one, and is never null.
                pictureBox_ParkLogoImgUrl.Tag = "";
            }

            // 背景
            if (File.Exists(Park_common.config.ParkConfig.ParkBgImgUrl))
            {
                pictureBox_ParkBgImgUrl.Image = Image.FromFile(Park_common.config.ParkConfig.ParkBgImgUrl);
                // The background picture goes through the same existence check as the logo but is
                // handled separately. A missing background does not affect a logo that loaded, and
                // the reverse is also true.
                pictureBox_ParkBgImgUrl.Tag = Park_common.config.ParkConfig.ParkBgImgUrl;
            }
            else
            {
                // An empty Tag here means no background file was found at the stored path.
                pictureBox_ParkBgImgUrl.Tag = "";
            }

            // AutoCopyToServer
            checkBox_AutoCopyToServer.Checked = Park_common.config.ParkConfig.AutoCopyToServer == 1;
            // chargeMoneyTo0
            checkBox_ChargeMoneyTo0.Checked = Park_common.config.ParkConfig.ChargeMoneyTo0 == 1;
            // parkText
            textBox_ParkText.Text = Park_common.config.ParkConfig.parkText;

            //  -----------------设置空间满-------------------------------
            //  ParkSpaceFull_InLimit
            switch (Park_common.config.ParkConfig.ParkSpaceFull_InLimit)
            {
                // Stored values 1 to 3 select the radio button with the same number. Any other
                // value, including 0 or a negative number, falls to the default and also selects
                // option 1, so the form shows 0 and 1 the same way.
                case 1:
                    radioButton_ParkSpaceFull_InLimit1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkSpaceFull_InLimit2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkSpaceFull_InLimit3.Checked = true;
                    break;
                default:
                    radioButton_ParkSpaceFull_InLimit1.Checked = true;
                    break;
            }

            //  ParkSpaceFull_InCar
            CheckBox_ParkSpaceFull_InCar1.Checked = Park_common.config.ParkConfig.ParkSpaceFull_InCar1 == 1;
            // The seven InCar flags are independent check boxes rather than one choice. Each is
            // ticked only when its stored value is exactly 1, so a stored 2 or -1 shows as
            // unticked, just like 0.
            CheckBox_ParkSpaceFull_InCar2.Checked = Park_common.config.ParkConfig.ParkSpaceFull_InCar2 == 1;
            CheckBox_ParkSpaceFull_InCar3.Checked = Park_common.config.ParkConfig.ParkSpaceFull_InCar3 == 1;
            CheckBox_ParkSpaceFull_InCar4.Checked = Park_common.config.ParkConfig.ParkSpaceFull_InCar4 == 1;
            CheckBox_ParkSpaceFull_InCar5.Checked = Park_common.config.ParkConfig.ParkSpaceFull_InCar5 == 1;
            CheckBox_ParkSpaceFull_InCar6.Checked = Park_common.config.ParkConfig.ParkSpaceFull_InCar6 == 1;
            CheckBox_ParkSpaceFull_InCar7.Checked = Park_common.config.ParkConfig.ParkSpaceFull_InCar7 == 1;

            //  GreenNoCannot
            checkBox_ParkSpace_GreenNoCannot.Checked = Park_common.config.ParkConfig.ParkSpace_GreenNoCannot == 1;
            //  YGreenNoCannot
            checkBox_ParkSpace_YGreenNoCannot.Checked = Park_common.config.ParkConfig.ParkSpace_YGreenNoCannot == 1;
            //  ParkAreaDingZhiNoAuthByChuZhi
            checkBox_ParkAreaDingZhiNoAuthByChuZhi.Checked = Park_common.config.ParkConfig.ParkAreaDingZhiNoAuthByChuZhi == 1;
            //  smallParkSitCheck
            checkBox_ParkSpace_smallParkSitCheck.Checked = Park_common.config.ParkConfig.ParkSpace_smallParkSitCheck == 1;
            // Self_RemainCountState
            checkBox_Self_RemainCountState.Checked = Park_common.config.ParkConfig.Self_RemainCountState == 1;
            // Self_RemainCountStateVIP
            checkBox_Self_RemainCountStateVIP.Checked = Park_common.config.ParkConfig.Self_RemainCountStateVIP == 1;
            // ParkSpace_AutoInPark
            checkBox_ParkSpace_AutoInPark.Checked = Park_common.config.ParkConfig.ParkSpace_AutoInPark == 1;
            // This switch falls back to option 2, not option 1 as most others do. A stored 0 or 3
            // therefore shows as NoInWay2, the same as a stored 2.
            switch (Park_common.config.ParkConfig.ParkSpaceFull_NoInWay)
            {
                case 1:
                    radioButton_ParkSpaceFull_NoInWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkSpaceFull_NoInWay2.Checked = true;
                    break;
                default:
                    radioButton_ParkSpaceFull_NoInWay2.Checked = true;
                    break;
            }
            // Park_common.config.ParkConfig.ParkSpace_FixCountJS_Open
            checkBox_ParkSpace_FixCountJS_Open.Checked = Park_common.config.ParkConfig.ParkSpace_FixCountJS_Open == 1;
            // ParkSpace_TempCountJS_Open
            checkBox_ParkSpace_TempCountJS_Open.Checked = Park_common.config.ParkConfig.ParkSpace_TempCountJS_Open == 1;
            // ParkSpace_FixCountJS_Type
            comboBox_ParkSpace_FixCountJS_Type.SelectedIndex = Park_common.config.ParkConfig.ParkSpace_FixCountJS_Type;
            // ParkSpace_TempCountJS_Type
            comboBox_ParkSpace_TempCountJS_Type.SelectedIndex = Park_common.config.ParkConfig.ParkSpace_TempCountJS_Type;

            // ParkSpace_smallParkCanIn
            checkBox_ParkSpace_smallParkCanIn.Checked = Park_common.config.ParkConfig.ParkSpace_smallParkCanIn == 1;

            // ------------------设置车场的分区满-------------
            switch (Park_common.config.ParkConfig.DeptSpaceFull_InLimit)
            {
                // The stored value counts from zero while the radio names count from one. Stored 1
                // selects InLimit2, stored 2 selects InLimit3, and 0 or any other value selects
                // InLimit1.
                case 1:
                    radioButton_DeptSpaceFull_InLimit2.Checked = true;
                    break;
                case 2:
                    radioButton_DeptSpaceFull_InLimit3.Checked = true;
                    break;
                default:
                    radioButton_DeptSpaceFull_InLimit1.Checked = true;
                    break;
            }

            // Park_common.config.ParkConfig.DeptSpaceFull_Way
            switch (Park_common.config.ParkConfig.DeptSpaceFull_Way)
            {
                // The same zero-based mapping applies to this two-way choice. Stored 1 selects
                // Way2, and every other value, 0 included, selects Way1.
                case 1:
                    radioButton_DeptSpaceFull_Way2.Checked = true;
                    break;
                default:
                    radioButton_DeptSpaceFull_Way1.Checked = true;
                    break;
            }

            // DeptSpaceFull_ShowLed
            switch (Park_common.config.ParkConfig.DeptSpaceFull_ShowLed)
            {
                // Stored 1 selects ShowLed2 and every other value selects ShowLed1, using the same
                // shift between stored number and radio name as the two switches above.
                case 1:
                    radioButton_DeptSpaceFull_ShowLed2.Checked = true;
                    break;
                default:
                    radioButton_DeptSpaceFull_ShowLed1.Checked = true;
                    break;
            }

            // The department name text is copied whichever ShowLed option is selected, so a stored
            // name stays visible even when the option that uses it is off.
            textbox_DeptSpaceFull_ShowLedByDeptName.Text = Park_common.config.ParkConfig.DeptSpaceFull_ShowLedByDeptName;

            // SpaceFull_newCarIn
            checkBox_SpaceFull_newCarIn.Checked = Park_common.config.ParkConfig.SpaceFull_newCarIn == 1;

            // ----------------显示车位---------------
            checkBox_ParkSpace_AutoVoice.Checked = Park_common.config.ParkConfig.ParkSpace_AutoVoice == 1;
            // The voice text is loaded whether or not the AutoVoice box above is ticked, so
            // turning the option off does not lose the text.
            textBox_ParkSpace_AutoVoiceText.Text = Park_common.config.ParkConfig.ParkSpace_AutoVoiceText;

            /**
             * ---------------------------------固定车进场---------------------
             */
            // ParkFix_exist_AuDel
            checkBox_ParkFix_exist_AuDel.Checked = Park_common.config.ParkConfig.ParkFix_exist_AuDel == 1;

            // These radio names start at 0. Stored 1 and 2 select the matching radio, while 0 and
            // any value outside 1 to 2 select PlateSearchWay0.
            switch (Park_common.config.ParkConfig.ParkFix_PlateSearchWay)
            {
                case 1:
                    ParkFix_PlateSearchWay1.Checked = true;
                    break;
                case 2:
                    ParkFix_PlateSearchWay2.Checked = true;
                    break;
                default:
                    ParkFix_PlateSearchWay0.Checked = true;
                    break;
            }

            // This is a two-way choice with names starting at 0. Stored 1 selects PlateAddToType1,
            // and everything else selects PlateAddToType0.
            switch (Park_common.config.ParkConfig.ParkFix_PlateAddToType)
            {
                case 1:
                    ParkFix_PlateAddToType1.Checked = true;
                    break;
                default:
                    ParkFix_PlateAddToType0.Checked = true;
                    break;
            }

            // ParkFix_exist_InWay
            switch (Park_common.config.ParkConfig.ParkFix_exist_InWay)
            {
                // This is the first of four neighbouring four-way switches for fixed-car entry.
                // Each maps stored 1 to 4 onto the matching radio and sends any other value to
                // option 1. For example, a stored 5 shows as option 1.
                case 1:
                    radioButton_ParkFix_exist_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_exist_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_exist_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkFix_exist_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_exist_InWay1.Checked = true;
                    break;
            }
            // ParkFix_overTimeByCarDetail
            checkBox_ParkFix_overTimeByCarDetail.Checked = Park_common.config.ParkConfig.ParkFix_overTimeByCarDetail == 1;
            // ParkOverFix_exist_InWay
            switch (Park_common.config.ParkConfig.ParkOverFix_exist_InWay)
            {
                // ParkOverFix_exist_InWay follows the same 1 to 4 numbering with a fallback to
                // option 1. A stored 0 is shown as option 1, so saving the form unchanged would
                // not keep the 0.
                case 1:
                    radioButton_ParkOverFix_exist_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkOverFix_exist_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkOverFix_exist_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkOverFix_exist_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkOverFix_exist_InWay1.Checked = true;
                    break;
            }

            // ParkFix_overTime_InWay
            switch (Park_common.config.ParkConfig.ParkFix_overTime_InWay)
            {
                // This is the entry mode for the overTime case. It uses the four-way mapping with
                // option 1 as the default.
                case 1:
                    radioButton_ParkFix_overTime_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_overTime_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_overTime_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkFix_overTime_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_overTime_InWay1.Checked = true;
                    break;
            }
            // ParkFix_overTime_In2Way
            switch (Park_common.config.ParkConfig.ParkFix_overTime_In2Way)
            {
                // This is a second four-way setting for the overTime case, held in its own field
                // and radio group, ParkFix_overTime_In2Way. It is separate from the group above.
                case 1:
                    radioButton_ParkFix_overTime_In2Way1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_overTime_In2Way2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_overTime_In2Way3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkFix_overTime_In2Way4.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_overTime_In2Way1.Checked = true;
                    break;
            }
            // ParkFix_normal_InWay
            switch (Park_common.config.ParkConfig.ParkFix_normal_InWay)
            {
                // This is the entry mode for the normal fixed-car case, with the same four-way
                // mapping and fallback.
                case 1:
                    radioButton_ParkFix_normal_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_normal_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_normal_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkFix_normal_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_normal_InWay1.Checked = true;
                    break;
            }
            /**
             * ---------------------------------固定车出场---------------------
             */
            // ParkFix_noexist_OutWay
            switch (Park_common.config.ParkConfig.ParkFix_noexist_OutWay)
            {
                // This is the exit mode when no entry record exists. It maps 1 to 4 onto the
                // matching radio and falls back to option 1.
                case 1:
                    radioButton_ParkFix_noexist_OutWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_noexist_OutWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_noexist_OutWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkFix_noexist_OutWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_noexist_OutWay1.Checked = true;
                    break;
            }
            // ParkFix_noexist_OutMoney
            numeric_ParkFix_noexist_OutMoney.Value = Park_common.config.ParkConfig.ParkFix_noexist_OutMoney;
            // ParkFix_overTime_OutWay
            switch (Park_common.config.ParkConfig.ParkFix_overTime_OutWay)
            {
                // Only two options exist here. A stored 3 or 4, which are valid in the
                // neighbouring four-way groups, falls back to OutWay1.
                case 1:
                    radioButton_ParkFix_overTime_OutWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_overTime_OutWay2.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_overTime_OutWay1.Checked = true;
                    break;
            }
            // ParkFix_normal_OutWay
            switch (Park_common.config.ParkConfig.ParkFix_normal_OutWay)
            {
                // This is another two-way exit choice. Stored 2 selects OutWay2, and every other
                // value selects OutWay1.
                case 1:
                    radioButton_ParkFix_normal_OutWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_normal_OutWay2.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_normal_OutWay1.Checked = true;
                    break;
            }
            // ParkFix_overTime_Charge
            switch (Park_common.config.ParkConfig.ParkFix_overTime_Charge)
            {
                // This is a three-way charge choice: stored 1 to 3 select the matching radio and
                // anything else selects Charge1. The semicolon after the closing brace is an empty
                // statement and does nothing.
                case 1:
                    radioButton_ParkFix_overTime_Charge1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_overTime_Charge2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_overTime_Charge3.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_overTime_Charge1.Checked = true;
                    break;
            };
            // ParkFix_overTime_ChargeId
            comboBox_Fix_OverTime_ChargeStands.SelectedValue = Park_common.config.ParkConfig.ParkFix_overTime_ChargeId;
            // ParkFix_overTime_Way
            switch (Park_common.config.ParkConfig.ParkFix_overTime_Way)
            {
                // This is a two-way choice. Stored 2 selects Way2, and any other value, including
                // 0, selects Way1.
                case 1:
                    radioButton_ParkFix_overTime_Way1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_overTime_Way2.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_overTime_Way1.Checked = true;
                    break;
            }
            // ParkFix_overDay
            numeric_ParkFix_overDay.Value = Park_common.config.ParkConfig.ParkFix_overDay;

            // -----------------------------取费模式2之---------------------------------------------------
            // ParkFix_VIPCanAutoInOut
            checkBox_ParkFix_VIPCanAutoInOut.Checked = Park_common.config.ParkConfig.ParkFix_VIPCanAutoInOut == 1;
            // ParkFix_SpaceTo1
            checkBox_ParkFix_SpaceTo1.Checked = Park_common.config.ParkConfig.ParkFix_SpaceTo1 == 1;
            // ParkFix_SpaceTo1_OldAuth
            checkBox_ParkFix_SpaceTo1_OldAuth.Checked = Park_common.config.ParkConfig.ParkFix_SpaceTo1_OldAuth == 1;
            // checkBox_ParkFix_SpaceToOne_FailStopCid
            checkBox_ParkFix_SpaceToOne_FailStopCidNoLitmit.Checked = Park_common.config.ParkConfig.ParkFix_SpaceToOne_FailStopCidNoLitmit == 1;
            // checkBox_ParkFix_SpaceToOne_FailStopCids
            string strFix = Park_common.config.ParkConfig.ParkFix_SpaceToOne_FailStopCids;
            // The stored list is split on commas into separate tokens. For example, "2,5" gives
            // "2" and "5", and an item whose value reads 5 gets ticked. An empty stored string
            // gives one empty token, which matches no item unless an item's value text is itself
            // empty.
            String[] strSplitFix = strFix.Split(',');
            // The outer loop walks every item in the checked list and the inner loop walks every
            // token. Items with no matching token are left in whatever state they already had.
            for (int i = 0; i < checked_ParkFix_SpaceToOne_FailStopCids.Properties.Items.Count; i++)
            {
                for (int j = 0; j < strSplitFix.Length; j++)
                {
                    // The comparison is done on text. An item whose Value is the integer 5 matches
                    // the token "5", and an item with a null Value would throw at ToString.
                    if (checked_ParkFix_SpaceToOne_FailStopCids.Properties.Items[i].Value.ToString().Equals(strSplitFix[j]))
                    {
                        checked_ParkFix_SpaceToOne_FailStopCids.Properties.Items[i].CheckState = CheckState.Checked;
                        // Once an item has matched, the break stops scanning the remaining tokens
                        // for it. A repeated token such as "5,5" therefore has no extra effect.
                        break;
                    }
                }
            }


            // ParkFix_InSmallParkSpaceNum_pParkSpaceCount
            checkBox_ParkFix_InSmallParkSpaceNum_pParkSpaceCount.Checked = Park_common.config.ParkConfig.ParkFix_InSmallParkSpaceNum_pParkSpaceCount == 1;
            // ParkFix_InBigParkSpaceNum_pParkSpaceCount
            checkBox_ParkFix_InBigParkSpaceNum_pParkSpaceCount.Checked = Park_common.config.ParkConfig.ParkFix_InBigParkSpaceNum_pParkSpaceCount == 1;

            //  大车场小车减位开闸
            checkBox_ParkFix_SpaceTo1_InWay_BigPark.Checked = Park_common.config.ParkConfig.ParkFix_SpaceTo1_InWay_BigPark == 1;

            // ParkFix_InSmallParkSpaceNum_OverTime
            numeric_ParkFix_InSmallParkSpaceNum_OverTime.Value = Park_common.config.ParkConfig.ParkFix_InSmallParkSpaceNum_OverTime;
            // ParkFix_SpaceTo1_XuQi
            checkBox_ParkFix_SpaceTo1_XuQi.Checked = Park_common.config.ParkConfig.ParkFix_SpaceTo1_XuQi == 1;
            // ParkFix_SpaceTo1_CuoFeng
            checkBox_ParkFix_SpaceTo1_CuoFeng.Checked = Park_common.config.ParkConfig.ParkFix_SpaceTo1_CuoFeng == 1;
            // ParkFix_SpaceTo1_ChuZhi
            checkBox_ParkFix_SpaceTo1_ChuZhi.Checked = Park_common.config.ParkConfig.ParkFix_SpaceTo1_ChuZhi == 1;
            // ParkFix_InSmallParkCar
            checkBox_ParkFix_InSmallParkCar.Checked = Park_common.config.ParkConfig.ParkFix_InSmallParkCar == 1;
            // ParkFix_InBigParkSpaceNum
            checkBox_ParkFix_InBigParkSpaceNum.Checked = Park_common.config.ParkConfig.ParkFix_InBigParkSpaceNum == 1;
            // checkBox_ParkFix_BalanceByPerson
            checkBox_ParkFix_BalanceByPerson.Checked = Park_common.config.ParkConfig.ParkFix_BalanceByPerson == 1;
            // ParkFix_InParkSpaceNumVaild
            checkBox_ParkFix_InParkSpaceNumVaild.Checked = Park_common.config.ParkConfig.ParkFix_InParkSpaceNumVaild == 1;
            // ParkFix_SpaceTo1_CardOpen
            checkBox_ParkFix_SpaceTo1_CardOpen.Checked = Park_common.config.ParkConfig.ParkFix_SpaceTo1_CardOpen == 1;
            //  ParkFix_SpaceTo1_CuoFengCid
            checkBox_ParkFix_SpaceTo1_CuoFengCid.Checked = Park_common.config.ParkConfig.ParkFix_SpaceTo1_CuoFengCid == 1;
            // ParkFix_SpaceTo1_ChuZhiCid
            checkBox_ParkFix_SpaceTo1_ChuZhiCid.Checked = Park_common.config.ParkConfig.ParkFix_SpaceTo1_ChuZhiCid == 1;
            // ParkFix_SpaceTo1_ChuShiCid
            checkBox_ParkFix_SpaceTo1_ChuShiCid.Checked = Park_common.config.ParkConfig.ParkFix_SpaceTo1_ChuShiCid == 1;
            // ParkFix_FirstChargeOpen
            checkBox_ParkFix_FirstChargeOpen.Checked = Park_common.config.ParkConfig.ParkFix_FirstChargeOpen == 1;

            // This is the only five-way switch in the method. Stored 1 to 5 select the matching
            // radio, and any other value falls back to option 1.
            switch (Park_common.config.ParkConfig.ParkFix_SpaceTo1_InWay)
            {
                case 1:
                    radioButton__ParkFix_SpaceTo1_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton__ParkFix_SpaceTo1_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton__ParkFix_SpaceTo1_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton__ParkFix_SpaceTo1_InWay4.Checked = true;
                    break;
                case 5:
                    radioButton__ParkFix_SpaceTo1_InWay5.Checked = true;
                    break;
                default:
                    radioButton__ParkFix_SpaceTo1_InWay1.Checked = true;
                    break;
            }

            // This exit choice has three options. Stored 1 to 3 map directly, and 0 or 4 and above
            // show as OutWay1.
            switch (Park_common.config.ParkConfig.ParkFix_SpaceTo1_OutWay)
            {
                case 1:
                    radioButton__ParkFix_SpaceTo1_OutWay1.Checked = true;
                    break;
                case 2:
                    radioButton__ParkFix_SpaceTo1_OutWay2.Checked = true;
                    break;
                case 3:
                    radioButton__ParkFix_SpaceTo1_OutWay3.Checked = true;
                    break;
                default:
                    radioButton__ParkFix_SpaceTo1_OutWay1.Checked = true;
                    break;
            }

            // This is a three-way charge choice with option 1 as the fallback. The charge-stand
            // combo just below is set regardless of which option is chosen.
            switch (Park_common.config.ParkConfig.ParkFix_SpaceTo1_Charge)
            {
                case 1:
                    radioButton__ParkFix_SpaceTo1_Charge1.Checked = true;
                    break;
                case 2:
                    radioButton__ParkFix_SpaceTo1_Charge2.Checked = true;
                    break;
                case 3:
                    radioButton__ParkFix_SpaceTo1_Charge3.Checked = true;
                    break;
                default:
                    radioButton__ParkFix_SpaceTo1_Charge1.Checked = true;
                    break;
            };
            // ParkFix_SpaceTo1_ChargeId
            comboBox_Fix_SpaceTo1_ChargeStands.SelectedValue = Park_common.config.ParkConfig.ParkFix_SpaceTo1_ChargeId;
            // ParkFix_SpaceTo1_cuofengLimitMoney
            checkBox_ParkFix_SpaceTo1_cuofengLimitMoney.Checked = Park_common.config.ParkConfig.ParkFix_SpaceTo1_cuofengLimitMoney == 1;
            // ParkFix_SpaceTo1_MaxMoney
            numeric_ParkFix_SpaceTo1_MaxMoney.Value = Park_common.config.ParkConfig.ParkFix_SpaceTo1_MaxMoney;
            // ParkFix_InSmallParkSpaceNum
            checkBox_ParkFix_InSmallParkSpaceNum.Checked = Park_common.config.ParkConfig.ParkFix_InSmallParkSpaceNum == 1;
            // ParkFix_InSmallParkCarByMoneyTime
            checkBox_ParkFix_InSmallParkCarByMoneyTime.Checked = Park_common.config.ParkConfig.ParkFix_InSmallParkCarByMoneyTime == 1;
            // ParkFix_SmallPark_FailStop
            checkBox_ParkFix_SmallPark_FailStop.Checked = Park_common.config.ParkConfig.ParkFix_SmallPark_FailStop == 1;
            // ParkFix_SmallPark_FailStop_Time1
            numeric_ParkFix_SmallPark_FailStop_Time1.Value = Park_common.config.ParkConfig.ParkFix_SmallPark_FailStop_Time1;
            // ParkFix_SmallPark_FailStop_Time2
            numeric_ParkFix_SmallPark_FailStop_Time2.Value = Park_common.config.ParkConfig.ParkFix_SmallPark_FailStop_Time2;

            // ParkFix_SmallPark_FailStop_ChargeWay
            switch (Park_common.config.ParkConfig.ParkFix_SmallPark_FailStop_ChargeWay)
            {
                // This is a two-way charge way for the small-park case. Stored 2 selects
                // ChargeWay2, and everything else selects ChargeWay1.
                case 1:
                    radioButton_ParkFix_SmallPark_FailStop_ChargeWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_SmallPark_FailStop_ChargeWay2.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_SmallPark_FailStop_ChargeWay1.Checked = true;
                    break;
            }

            // ParkFix_SmallPark_FailStop_Charge
            switch (Park_common.config.ParkConfig.ParkFix_SmallPark_FailStop_Charge)
            {
                // This is a three-way charge choice for the same small-park case, with stored 1 to
                // 3 mapped directly and any other value shown as Charge1.
                case 1:
                    radioButton_ParkFix_SmallPark_FailStop_Charge1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_SmallPark_FailStop_Charge2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_SmallPark_FailStop_Charge3.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_SmallPark_FailStop_Charge1.Checked = true;
                    break;
            };
            // Park_common.config.ParkConfig.ParkFix_SmallPark_FailStop_ChargeId
            comboBox_Fix_SmallPark_FailStop_ChargeStands.SelectedValue = Park_common.config.ParkConfig.ParkFix_SmallPark_FailStop_ChargeId;
            // ParkFix_SmallParkNotIn
            checkBox_ParkFix_SmallParkNotIn.Checked = Park_common.config.ParkConfig.ParkFix_SmallParkNotIn == 1;
            // ParkFix_SmallPark_FailStopCidNoLitmit
            checkBox_ParkFix_SmallPark_FailStopCidNoLitmit.Checked = Park_common.config.ParkConfig.ParkFix_SmallPark_FailStopCidNoLitmit == 1;
            // ParkFix_SmallPark_FailStopCids
            // Same parsing rule as the list above: comma-separated, exact string match, no
            // trimming, and a null string throws at Split.
            String[] strSplit = Park_common.config.ParkConfig.ParkFix_SmallPark_FailStopCids.Split(',');
            for (int i = 0; i < checked_ParkFix_SmallPark_FailStopCids.Properties.Items.Count; i++)
            {
                for (int j = 0; j < strSplit.Length; j++)
                {
                    // This uses the same text match as the first list, applied to
                    // checked_ParkFix_SmallPark_FailStopCids. Its loop variables are declared
                    // again and do not carry over from the earlier loops.
                    if (checked_ParkFix_SmallPark_FailStopCids.Properties.Items[i].Value.ToString().Equals(strSplit[j]))
                    {
                        checked_ParkFix_SmallPark_FailStopCids.Properties.Items[i].CheckState = CheckState.Checked;
                        break;
                    }
                }
            }
            /**
             * -------------------------固定车取费方式2----------------------------
             */
            //  ParkFix_Auth
            checkBox_ParkFix_Auth.Checked = Park_common.config.ParkConfig.ParkFix_Auth == 1;

            /**
             * -------------------------免费停车----------------------------
             */
            checkBox_ParkNoAuth_InSmallParkCarByMoneyTime.Checked = Park_common.config.ParkConfig.ParkNoAuth_InSmallParkCarByMoneyTime == 1;
            // The two NoAuth flags are independent of each other, and each is ticked only when its
            // stored value is exactly 1.
            checkBox_ParkNoAuth_NoAuthAreasByMoneyTime.Checked = Park_common.config.ParkConfig.ParkNoAuth_NoAuthAreasByMoneyTime == 1;

            // The four NoAuth way switches all use the same mapping: stored 1 to 4 select the
            // matching radio, and any other value selects option 1.
            switch (Park_common.config.ParkConfig.ParkFix_NoAuth_InPark1_Way)
            {
                case 1:
                    radioButton_ParkFix_NoAuth_InPark1_Way1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_NoAuth_InPark1_Way2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_NoAuth_InPark1_Way3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkFix_NoAuth_InPark1_Way4.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_NoAuth_InPark1_Way1.Checked = true;
                    break;
            }

            // This is the exit way for the first NoAuth case, following the same four-way mapping
            // as the entry way above.
            switch (Park_common.config.ParkConfig.ParkFix_NoAuth_OutPark1_Way)
            {
                case 1:
                    radioButton_ParkFix_NoAuth_OutPark1_Way1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_NoAuth_OutPark1_Way2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_NoAuth_OutPark1_Way3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkFix_NoAuth_OutPark1_Way4.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_NoAuth_OutPark1_Way1.Checked = true;
                    break;
            }

            // This is the entry way for the second NoAuth case, held in its own field and radio
            // group.
            switch (Park_common.config.ParkConfig.ParkFix_NoAuth_InPark2_Way)
            {
                case 1:
                    radioButton_ParkFix_NoAuth_InPark2_Way1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_NoAuth_InPark2_Way2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_NoAuth_InPark2_Way3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkFix_NoAuth_InPark2_Way4.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_NoAuth_InPark2_Way1.Checked = true;
                    break;
            }

            // This is the exit way for the second NoAuth case, and it completes the four switches
            // of this section.
            switch (Park_common.config.ParkConfig.ParkFix_NoAuth_OutPark2_Way)
            {
                case 1:
                    radioButton_ParkFix_NoAuth_OutPark2_Way1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_NoAuth_OutPark2_Way2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_NoAuth_OutPark2_Way3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkFix_NoAuth_OutPark2_Way4.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_NoAuth_OutPark2_Way1.Checked = true;
                    break;
            }
            // ParkFix_NoAuth_Charge
            switch (Park_common.config.ParkConfig.ParkFix_NoAuth_Charge)
            {
                // This is a three-way charge choice for the NoAuth case, with option 1 as the
                // fallback. The empty statement after the brace does nothing.
                case 1:
                    radioButton_ParkFix_NoAuth_Charge1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_NoAuth_Charge2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_NoAuth_Charge3.Checked = true;
                    break;
                default:
                    radioButton_ParkFix_NoAuth_Charge1.Checked = true;
                    break;
            };
            // ParkFix_NoAuth_ChargeId
            comboBox_Fix_ParkNoAuth_ChargeStands.SelectedValue = Park_common.config.ParkConfig.ParkFix_NoAuth_ChargeId;
            /**
             * -------------------------台帐----------------------------
             */
            // ParkFix_TaiZhangCheck
            checkBox_ParkFix_TaiZhangCheck.Checked = Park_common.config.ParkConfig.ParkFix_TaiZhangCheck == 1;
            // ParkFix_DingZhi_LedCarInfo
            checkBox_ParkFix_DingZhi_LedCarInfo.Checked = Park_common.config.ParkConfig.ParkFix_DingZhi_LedCarInfo == 1;
            // ParkFix_InPark_LedCarInfo
            checkBox_ParkFix_InPark_LedCarInfo.Checked = Park_common.config.ParkConfig.ParkFix_InPark_LedCarInfo == 1;
            // ParkFix_OutPark_LedCarInfo
            checkBox_ParkFix_OutPark_LedCarInfo.Checked = Park_common.config.ParkConfig.ParkFix_OutPark_LedCarInfo == 1;
            // ParkFix_InPark_WCarInfo
            checkBox_ParkFix_InPark_WCarInfo.Checked = Park_common.config.ParkConfig.ParkFix_InPark_WCarInfo == 1;
            // ParkFix_OutPark_WCarInfo
            checkBox_ParkFix_OutPark_WCarInfo.Checked = Park_common.config.ParkConfig.ParkFix_OutPark_WCarInfo == 1;
            // The AutoSave flag is kept apart from the in-park and out-park WCarInfo flags above.
            // Each is read from its own field.
            checkBox_ParkFix_AutoSave_WCarInfo.Checked = Park_common.config.ParkConfig.ParkFix_AutoSave_WCarInfo == 1;
            // comboBox_paiFangDuan
            comboBox_paiFangDuan.SelectedIndex = Park_common.config.ParkConfig.ParkFix_paiFangDuan;

            // The three colour flags are separate check boxes, so any mix of them, from none to
            // all three, can be shown.
            checkBox_ParkFix_InPark_WCarInfoColor1.Checked = Park_common.config.ParkConfig.ParkFix_InPark_WCarInfoColor1 == 1;
            checkBox_ParkFix_InPark_WCarInfoColor2.Checked = Park_common.config.ParkConfig.ParkFix_InPark_WCarInfoColor2 == 1;
            checkBox_ParkFix_InPark_WCarInfoColor3.Checked = Park_common.config.ParkConfig.ParkFix_InPark_WCarInfoColor3 == 1;
            // The AutoSaveToFixPlate flag is ticked only when its stored value is exactly 1.
            checkBox_ParkFix_AutoSaveToFixPlate.Checked = Park_common.config.ParkConfig.ParkFix_AutoSaveToFixPlate == 1;
            // 台帐进场方式
            switch (Park_common.config.ParkConfig.ParkFix_TaiZhangCarInWay)
            {
                // This switch has no default branch, and its cases are 0 to 3. A stored value
                // outside that range checks none of the four radios here, so they keep whatever
                // state the designer gave them.
                case 1:
                    radioButton_ParkFix_TaiZhangCarInWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_TaiZhangCarInWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_TaiZhangCarInWay3.Checked = true;
                    break;
                case 0:
                    radioButton_ParkFix_TaiZhangCarInWay0.Checked = true;
                    break;
            }
            // 台帐出场方式
            switch (Park_common.config.ParkConfig.ParkFix_TaiZhangCarOutWay)
            {
                // The exit way has the same four explicit cases with no default. An out-of-range
                // value again leaves the radios untouched.
                case 1:
                    radioButton_ParkFix_TaiZhangCarOutWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkFix_TaiZhangCarOutWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkFix_TaiZhangCarOutWay3.Checked = true;
                    break;
                case 0:
                    radioButton_ParkFix_TaiZhangCarOutWay0.Checked = true;
                    break;
            }
            // ParkFix_ChuZhi0YuanNotIn
            checkBox_ParkFix_ChuZhi0YuanNotIn.Checked = Park_common.config.ParkConfig.ParkFix_ChuZhi0YuanNotIn == 1;

            // 临时车费自动取固定车费用
            checkBox_ParkTemp_FixChargeByTempCid.Checked = Park_common.config.ParkConfig.ParkTemp_FixChargeByTempCid == 1;
            // Out and NotIn are two separate flags read from different fields. Both can show as
            // ticked at the same time.
            checkBox_ParkFix_ChuZhiQianFeiOut.Checked = Park_common.config.ParkConfig.ParkFix_ChuZhiQianFeiOut == 1;
            checkBox_ParkFix_ChuZhiQianFeiNotIn.Checked = Park_common.config.ParkConfig.ParkFix_ChuZhiQianFeiNotIn == 1;
            // ParkFix_ChuZhiQianFeiMoney
            numeric_ParkFix_ChuZhiQianFeiMoney.Value = Park_common.config.ParkConfig.ParkFix_ChuZhiQianFeiMoney;

            // The ChuZhiOverTime flag follows the same exactly-1 rule as the other flags.
            checkBox_ParkFix_ChuZhiOverTime.Checked = Park_common.config.ParkConfig.ParkFix_ChuZhiOverTime == 1;
            // 临时抓拍车费自动取固定车费用
            checkBox_ParkTemp_FixChargeByInControl.Checked = Park_common.config.ParkConfig.ParkTemp_FixChargeByInControl == 1;
            // The small-charge flags for ChuZhi and CuoFeng each pair with their own charge-id
            // combo a few lines down.
            checkBox_ParkFix_ChuZhiSmallCharge.Checked = Park_common.config.ParkConfig.ParkFix_ChuZhiSmallCharge == 1;
            // The CuoFeng small-charge flag is independent of the ChuZhi one above it.
            checkBox_ParkFix_CuoFengSmallCharge.Checked = Park_common.config.ParkConfig.ParkFix_CuoFengSmallCharge == 1;
            // ParkFix_ChuZhiSmallChargeId
            comboBox_ParkFix_ChuZhiSmallChargeId.SelectedValue = Park_common.config.ParkConfig.ParkFix_ChuZhiSmallChargeId;
            // Each id is matched against the combo items' values, not their positions. An id with
            // no matching item does not select the entry that sits at that position.
            comboBox_ParkFix_CuoFengSmallChargeId.SelectedValue = Park_common.config.ParkConfig.ParkFix_CuoFengSmallChargeId;
            // ParkChuZhi_normal1_InWay
            switch (Park_common.config.ParkConfig.ParkChuZhi_normal1_InWay)
            {
                // This is the first of six four-way entry switches for the ChuZhi and CuoFeng
                // cases. Each maps stored 1 to 4 onto the matching radio and falls back to option
                // 1.
                case 1:
                    radioButton_ParkChuZhi_normal1_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkChuZhi_normal1_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkChuZhi_normal1_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkChuZhi_normal1_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkChuZhi_normal1_InWay1.Checked = true;
                    break;
            }
            // ParkChuZhi_normal2_InWay
            switch (Park_common.config.ParkConfig.ParkChuZhi_normal2_InWay)
            {
                // This is the second ChuZhi normal group, read from its own field with the same
                // mapping.
                case 1:
                    radioButton_ParkChuZhi_normal2_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkChuZhi_normal2_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkChuZhi_normal2_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkChuZhi_normal2_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkChuZhi_normal2_InWay1.Checked = true;
                    break;
            }
            // ParkCuoFeng_normal1_InWay
            switch (Park_common.config.ParkConfig.ParkCuoFeng_normal1_InWay)
            {
                // This is the first CuoFeng normal group, with stored 1 to 4 mapped directly and
                // option 1 as the fallback.
                case 1:
                    radioButton_ParkCuoFeng_normal1_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkCuoFeng_normal1_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkCuoFeng_normal1_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkCuoFeng_normal1_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkCuoFeng_normal1_InWay1.Checked = true;
                    break;
            }
            // ParkCuoFeng_normal2_InWay
            switch (Park_common.config.ParkConfig.ParkCuoFeng_normal2_InWay)
            {
                // This is the second CuoFeng normal group, with the same four-way mapping.
                case 1:
                    radioButton_ParkCuoFeng_normal2_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkCuoFeng_normal2_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkCuoFeng_normal2_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkCuoFeng_normal2_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkCuoFeng_normal2_InWay1.Checked = true;
                    break;
            }
            // ParkChuZhi_over1_InWay
            switch (Park_common.config.ParkConfig.ParkChuZhi_over1_InWay)
            {
                // This is the first ChuZhi over group. Here, too, an out-of-range value shows as
                // option 1.
                case 1:
                    radioButton_ParkChuZhi_over1_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkChuZhi_over1_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkChuZhi_over1_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkChuZhi_over1_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkChuZhi_over1_InWay1.Checked = true;
                    break;
            }
            // ParkChuZhi_over2_InWay
            switch (Park_common.config.ParkConfig.ParkChuZhi_over2_InWay)
            {
                // This is the second ChuZhi over group, and the last of the six four-way switches
                // in this run.
                case 1:
                    radioButton_ParkChuZhi_over2_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkChuZhi_over2_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkChuZhi_over2_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkChuZhi_over2_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkChuZhi_over2_InWay1.Checked = true;
                    break;
            }
            // ParkChuZhi_OverCheckOpen
            checkBox_ParkChuZhi_OverCheckOpen.Checked = Park_common.config.ParkConfig.ParkChuZhi_OverCheckOpen == 1;
            // The LED-show flag is read separately from the over-check flag above it, so either
            // can be on without the other.
            checkBox_ParkChuZhi_OverLEDShow.Checked = Park_common.config.ParkConfig.ParkChuZhi_OverLEDShow == 1;
            /**
             * -------------------------固定车出场和进场时长----------------------------
             */
            // ParkFix_MinParkHour
            numeric_ParkFix_MinParkHour.Value = Park_common.config.ParkConfig.ParkFix_MinParkHour;
            // The master FixLimitByHour flag and the two per-car flags are loaded independently. A
            // per-car flag can show as ticked while the master flag is off.
            checkBox_FixLimitByHourOpen.Checked = Park_common.config.ParkConfig.FixLimitByHourOpen == 1;
            checkBox_FixLimitByHourCar1.Checked = Park_common.config.ParkConfig.FixLimitByHourCar1 == 1;
            // The auth type is matched by value against the combo's items, so it only takes effect
            // if those items are already loaded.
            comboBox_FixLimitByHourCar1AuthType.SelectedValue = Park_common.config.ParkConfig.FixLimitByHourCar1AuthType;
            checkBox_FixLimitByHourCar2.Checked = Park_common.config.ParkConfig.FixLimitByHourCar2 == 1;
            // The second car's auth type is matched by value in the same way as the first.
            comboBox_FixLimitByHourCar2AuthType.SelectedValue = Park_common.config.ParkConfig.FixLimitByHourCar2AuthType;

            // ParkNoPlate_AutoShowQrCode
            checkBox_ParkNoPlate_AutoShowQrCode.Checked = Park_common.config.ParkConfig.ParkNoPlate_AutoShowQrCode == 1;
            // The two QR-code flags come from separate fields and are shown independently.
            checkBox_ParkNoPlate_AutoShowQrCode2.Checked = Park_common.config.ParkConfig.ParkNoPlate_AutoShowQrCode2 == 1;
            // ParkTemp_exist_OutPlateWay
            ComBox_ParkTemp_exist_OutPlateWay.SelectedIndex = Park_common.config.ParkConfig.ParkTemp_exist_OutPlateWay;
            // The exit plate way above is used as a list position, so the order of that combo's
            // items must match the stored numbering.
            checkBox_ParkTemp_exist_AuDel.Checked = Park_common.config.ParkConfig.ParkTemp_exist_AuDel == 1;
            checkBox_ParkNoPlateByCharge.Checked = Park_common.config.ParkConfig.ParkNoPlateByCharge == 1;
            // The charge id is selected by value, while the plate colour below is selected by
            // position.
            comboBox_ParkNoPlateByChargeId.SelectedValue = Park_common.config.ParkConfig.ParkNoPlateByChargeId;
            //noPlateDiGanOpen
            numeric_noPlateDiGanOpen.Value = Park_common.config.ParkConfig.ParkTemp_noPlateDiGanOpen;
            //noPlateDiGanOpenInPark
            numeric_noPlateDiGanOpenInPark.Value = Park_common.config.ParkConfig.ParkTemp_noPlateDiGanOpenInPark;
            // ParkNoPlateNotIn
            checkBox_ParkNoPlateNotIn.Checked = Park_common.config.ParkConfig.ParkTemp_ParkNoPlateNotIn == 1;
            // ParkNoPlateColor
            comboBox_ParkNoPlateColor.SelectedIndex = Park_common.config.ParkConfig.ParkTemp_ParkNoPlateColor;
            // ParkTemp_AutoOut
            checkBox_ParkTemp_AutoOut.Checked = Park_common.config.ParkConfig.ParkTemp_AutoOut == 1;
            // The listener and in-and-out charge flags each follow the exactly-1 rule.
            checkBox_ParkTemp_ListenerNetPay.Checked = Park_common.config.ParkConfig.ParkTemp_ListenerNetPay == 1;
            checkBox_ParkTemp_ChargeByInAndOut.Checked = Park_common.config.ParkConfig.ParkTemp_ChargeByInAndOut == 1;
            /**
             * -------------------------临时车出场和进场时长----------------------------
             */
            // ParkTemp_MinParkHour
            numeric_ParkTemp_MinParkHour.Value = Park_common.config.ParkConfig.ParkTemp_MinParkHour;
            // StopChargeTime
            numeric_StopCharge_Time.Value = Park_common.config.ParkConfig.StopChargeTime;

            /**
             * -------------------------临时车进场方式----------------------------
             */
            switch (Park_common.config.ParkConfig.ParkTemp_exist_InWay)
            {
                // This is the first of three four-way entry switches for temporary cars. Stored 1
                // to 4 select the matching radio, and any other value selects option 1.
                case 1:
                    radioButton_ParkTemp_exist_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkTemp_exist_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkTemp_exist_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkTemp_exist_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkTemp_exist_InWay1.Checked = true;
                    break;
            }
            // This is the entry way for the small temporary-car case, using the same four-way
            // mapping.
            switch (Park_common.config.ParkConfig.ParkTemp_small_InWay)
            {
                case 1:
                    radioButton_ParkTemp_small_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkTemp_small_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkTemp_small_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkTemp_small_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkTemp_small_InWay1.Checked = true;
                    break;
            }
            // This is the entry way read from ParkTemp_narmal_InWay, using the same mapping and
            // fallback as the two switches above.
            switch (Park_common.config.ParkConfig.ParkTemp_narmal_InWay)
            {
                case 1:
                    radioButton_ParkTemp_narmal_InWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkTemp_narmal_InWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkTemp_narmal_InWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkTemp_narmal_InWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkTemp_narmal_InWay1.Checked = true;
                    break;
            }
            /**
             * -------------------------临时车出场方式----------------------------
             */
            switch (Park_common.config.ParkConfig.ParkTemp_noexist_OutWay)
            {
                // This is the exit way when no entry record exists. It uses the four-way mapping
                // with option 1 as the fallback.
                case 1:
                    radioButton_ParkTemp_noexist_OutWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkTemp_noexist_OutWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkTemp_noexist_OutWay3.Checked = true;
                    break;
                case 4:
                    radioButton_ParkTemp_noexist_OutWay4.Checked = true;
                    break;
                default:
                    radioButton_ParkTemp_noexist_OutWay1.Checked = true;
                    break;
            }

            // ParkTemp_noexist_OutWay5
            checkBox_ParkTemp_noexist_OutWay5.Checked = Park_common.config.ParkConfig.ParkTemp_noexist_OutWay5 == 1;
            // ParkTemp_noexist_OutMoney
            numeric_ParkTemp_noexist_OutMoney.Value = Park_common.config.ParkConfig.ParkTemp_noexist_OutMoney;
            // ParkTemp_noexist_inPayed
            checkBox_ParkTemp_noexist_inPayed.Checked = Park_common.config.ParkConfig.ParkTemp_noexist_inPayed == 1;
            // ParkTemp_noexist_inPayed_Time
            numeric_ParkTemp_noexist_inPayed_Time.Value = Park_common.config.ParkConfig.ParkTemp_noexist_inPayed_Time;
            // Only three options exist here, so a stored 4 shows as OutWay1.
            switch (Park_common.config.ParkConfig.ParkTemp_small_OutWay)
            {
                case 1:
                    radioButton_ParkTemp_small_OutWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkTemp_small_OutWay2.Checked = true;
                    break;
                case 3:
                    radioButton_ParkTemp_small_OutWay3.Checked = true;
                    break;
                default:
                    radioButton_ParkTemp_small_OutWay1.Checked = true;
                    break;
            }
            // This is a two-way exit choice. Stored 2 selects charge_OutWay2, and everything else
            // selects charge_OutWay1.
            switch (Park_common.config.ParkConfig.ParkTemp_charge_OutWay)
            {
                case 1:
                    radioButton_ParkTemp_charge_OutWay1.Checked = true;
                    break;
                case 2:
                    radioButton_ParkTemp_charge_OutWay2.Checked = true;
                    break;
                default:
                    radioButton_ParkTemp_charge_OutWay1.Checked = true;
                    break;
            }
            /**
             * -------------------------临时车、小车取费方式特殊车牌----------------------------
             */
            // ParkPlate_SpecialPlate_GreenCarDetailNo
            checkBox_SpecialPlate_GreenCarDetailNo.Checked = Park_common.config.ParkConfig.ParkPlate_SpecialPlate_GreenCarDetailNo == 1;

            // ParkTemp_AutoCharge
            numeric_ParkTemp_AutoCharge_Time.Value = Park_common.config.ParkConfig.ParkTemp_AutoCharge;
            // ParkTemp_AutoCharge_Open
            checkBox_ParkTemp_AutoOpenGate.Checked = Park_common.config.ParkConfig.ParkTemp_AutoCharge_Open == 1;
            // The charge_0 flag and the colour Open flags below are each read from their own
            // fields.
            checkBox_ParkTemp_charge_0.Checked = Park_common.config.ParkConfig.ParkTemp_charge_0 == 1;
            checkBox_SpecialPlate_YellowOpen.Checked = Park_common.config.ParkConfig.ParkPlate_SpecialPlate_YellowOpen == 1;
            checkBox_SpecialPlate_BlueOpen.Checked = Park_common.config.ParkConfig.ParkPlate_SpecialPlate_BlueOpen == 1;
            checkBox_SpecialPlate_GreenOpen.Checked = Park_common.config.ParkConfig.ParkPlate_SpecialPlate_GreenOpen == 1;
            // GreenAreaOnly is a separate flag from GreenOpen, so it is loaded even when GreenOpen
            // shows as unticked.
            checkBox_SpecialPlate_GreenAreaOnly.Checked = Park_common.config.ParkConfig.ParkPlate_SpecialPlate_GreenAreaOnly == 1;
            checkBox_SpecialPlate_YGreenOpen.Checked = Park_common.config.ParkConfig.ParkPlate_SpecialPlate_YGreenOpen == 1;

            // Each plate colour's charge id is selected by value, whatever that colour's Open flag
            // says.
            comboBox_SpecialPlate_YellowChargeId.SelectedValue = Park_common.config.ParkConfig.ParkPlate_SpecialPlate_YellowChargeId;
            comboBox_SpecialPlate_BlueChargeId.SelectedValue = Park_common.config.ParkConfig.ParkPlate_SpecialPlate_BlueChargeId;
            comboBox_SpecialPlate_GreenChargeId.SelectedValue = Park_common.config.ParkConfig.ParkPlate_SpecialPlate_GreenChargeId;
            comboBox_SpecialPlate_YGreenChargeId.SelectedValue = Park_common.config.ParkConfig.ParkPlate_SpecialPlate_YGreenChargeId;
            // The police free-in-out flag closes the special-plate section and follows the
            // exactly-1 rule.
            checkBox_SpecialPlate_PoliceFreeInOut.Checked = Park_common.config.ParkConfig.ParkPlate_SpecialPlate_PoliceFreeInOut == 1;

            /**
             * -------------------------临台帐----------------------------
             */
            //  ParkTemp_InPark_WCarInfo
            checkBox_ParkTemp_InPark_WCarInfo.Checked = Park_common.config.ParkConfig.ParkTemp_InPark_WCarInfo == 1;
            //  ParkTemp_OutPark_WCarInfo
            checkBox_ParkTemp_OutPark_WCarInfo.Checked = Park_common.config.ParkConfig.ParkTemp_OutPark_WCarInfo == 1;

            /**
             * -------------------------临时车拉黑名单----------------------------
             */
            // ParkTemp_InParkHourToBlack
            numeric_ParkTemp_InParkHourToBlack.Value = Park_common.config.ParkConfig.ParkTemp_InParkHourToBlack;
            // ParkTemp_InParkHour24
            checkBox_ParkTemp_InParkHour24.Checked = Park_common.config.ParkConfig.ParkTemp_InParkHour24 == 1;
            // ParkTemp_InParkHourDayToBlack
            numeric_ParkTemp_InParkHourDayToBlack.Value = Park_common.config.ParkConfig.ParkTemp_InParkHourDayToBlack;
            // blackByQuartz
            checkBox_ParkTemp_blackByQuartz.Checked = Park_common.config.ParkConfig.ParkTemp_blackByQuartz == 1;
            // blackAndFixCar
            checkBox_ParkTemp_blackAndFixCar.Checked = Park_common.config.ParkConfig.ParkTemp_blackAndFixCar == 1;

            // ParkTemp_InParkHourToBlack2
            checkBox_ParkTemp_InParkHourToBlack2.Checked = Park_common.config.ParkConfig.ParkTemp_InParkHourToBlack2 == 1;
            // ParkTemp_InParkHourToBlack2_Count
            numeric_ParkTemp_InParkHourToBlack2_Count.Value = Park_common.config.ParkConfig.ParkTemp_InParkHourToBlack2_Count;
            // ParkTemp_InParkHourToBlack2_Hour
            numeric_ParkTemp_InParkHourToBlack2_Hour.Value = Park_common.config.ParkConfig.ParkTemp_InParkHourToBlack2_Hour;
            // blackAndFixCar2
            checkBox_ParkTemp_blackAndFixCar2.Checked = Park_common.config.ParkConfig.ParkTemp_blackAndFixCar2 == 1;
            // ParkTemp_InParkHourToBlack3
            checkBox_ParkTemp_InParkHourToBlack3.Checked = Park_common.config.ParkConfig.ParkTemp_InParkHourToBlack3 == 1;
            // ParkTemp_InParkHourToBlack3_Count
            numeric_ParkTemp_InParkHourToBlack3_Count.Value = Park_common.config.ParkConfig.ParkTemp_InParkHourToBlack3_Count;
            // ParkTemp_InParkHourToBlack3_Hour
            numeric_ParkTemp_InParkHourToBlack3_Hour.Value = Park_common.config.ParkConfig.ParkTemp_InParkHourToBlack3_Hour;
            // ParkTemp_InParkHourToBlack3_Day
            numeric_ParkTemp_InParkHourToBlack3_Day.Value = Park_common.config.ParkConfig.ParkTemp_InParkHourToBlack3_Day;

            /**
             * ------------------单边位---------
             */
            //  ParkTemp_CloseOtherPayFoem
            checkBox_ParkTemp_CloseOtherPayFoem.Checked = Park_common.config.ParkConfig.ParkTemp_CloseOtherPayFoem == 1;
            //  ParkTemp_DSH_AllInParkLimit
            checkBox_ParkTemp_DSH_AllInParkLimit.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_AllInParkLimit == 1;
            //  ParkTemp_DSH_AllOutParkLimit
            checkBox_ParkTemp_DSH_AllOutParkLimit.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_AllOutParkLimit == 1;
            //  ParkTemp_DSH_TempInParkLimit
            checkBox_ParkTemp_DSH_TempInParkLimit.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_TempInParkLimit == 1;
            //  ParkTemp_DSH_TempOutParkLimit
            checkBox_ParkTemp_DSH_TempOutParkLimit.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_TempOutParkLimit == 1;
            //  ParkTemp_DSH_HandNoLimit
            checkBox_ParkTemp_DSH_HandNoLimit.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_HandNoLimit == 1;
            //  ParkTemp_DSH_NoLimit
            checkBox_ParkTemp_DSH_NoLimit.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_NoLimit == 1;
            // checkBox_ParkTemp_DSH_NoLimit_AuthTypes
            // The strSplit array from the small-park list is reused here. Its earlier contents are
            // replaced, and the parsing rules are the same: comma-separated, exact match, no
            // trimming.
            strSplit = Park_common.config.ParkConfig.ParkTemp_DSH_NoLimit_AuthTypes.Split(',');
            // This ticks cbo_authTypes using the reused token array. Like the other checked lists,
            // it only turns items on.
            for (int i = 0; i < cbo_authTypes.Properties.Items.Count; i++)
            {
                for (int j = 0; j < strSplit.Length; j++)
                {
                    if (cbo_authTypes.Properties.Items[i].Value.ToString().Equals(strSplit[j]))
                    {
                        cbo_authTypes.Properties.Items[i].CheckState = CheckState.Checked;
                        break;
                    }
                }
            }
            // ParkTemp_DSH_Week1
            checkBox_ParkTemp_DSH_Week1.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_Week1 == 1;
            // ParkTemp_DSH_Week2
            checkBox_ParkTemp_DSH_Week2.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_Week2 == 1;
            // ParkTemp_DSH_Week3
            checkBox_ParkTemp_DSH_Week3.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_Week3 == 1;
            // ParkTemp_DSH_Week4
            checkBox_ParkTemp_DSH_Week4.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_Week4 == 1;
            // ParkTemp_DSH_Week5
            checkBox_ParkTemp_DSH_Week5.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_Week5 == 1;
            // ParkTemp_DSH_Week6
            checkBox_ParkTemp_DSH_Week6.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_Week6 == 1;
            // ParkTemp_DSH_Week7
            checkBox_ParkTemp_DSH_Week7.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_Week7 == 1;
            // ParkTemp_DSH_Mode
            checkBox_ParkTemp_DSH_Mode.Checked = Park_common.config.ParkConfig.ParkTemp_DSH_Mode == 1;

            /**
             * -------------------------临时分区计费----------------------------
             */
            // ParkTemp_ChargeByAreas
            checkBox_ParkTemp_ChargeByAreas.Checked = Park_common.config.ParkConfig.ParkTemp_ChargeByAreas == 1;
            // The area-charge options, a numeric overtime value and the out-control flag are
            // loaded from separate fields. They are not tied to the ChargeByAreas master flag
            // above.
            checkBox_ParkTemp_ChargeByAreas_temp.Checked = Park_common.config.ParkConfig.ParkTemp_ChargeByAreas_temp == 1;
            numeric_ParkTemp_ChargeByAreas_overTime.Value = Park_common.config.ParkConfig.ParkTemp_ChargeByAreas_overTime;
            checkBox_ParkTemp_ChargeByOutControl.Checked = Park_common.config.ParkConfig.ParkTemp_ChargeByOutControl == 1;
            /**
            * -------------------------临时车列表是否自动收费--无牌识别-------
            */
            // ParkTemp_WuPaiChe_AutoReceive
            checkBox_ParkTemp_WuPaiChe_AutoReceive.Checked = Park_common.config.ParkConfig.ParkTemp_WuPaiChe_AutoReceive == 1;
            // ParkTemp_WuPaiChe_AutoReceiveOut
            checkBox_ParkTemp_WuPaiChe_AutoReceiveOut.Checked = Park_common.config.ParkConfig.ParkTemp_WuPaiChe_AutoReceiveOut == 1;
            // ParkTemp_WuPaiChe_DiffTime
            numeric_ParkTemp_WuPaiChe_DiffTime.Value = Park_common.config.ParkConfig.ParkTemp_WuPaiChe_DiffTime;
            //--------------摄像机设置--------------
            checkBox_ParkCameraReConnectOpen.Checked = Park_common.config.ParkConfig.ParkCameraReConnectOpen == 1;
            // The camera flags from here on each map a single field to one control using the
            // exactly-1 rule.
            checkBox_ParkCameraOffineCheckByC.Checked = Park_common.config.ParkConfig.ParkCameraOffineCheckByC == 1;
            checkBox_ParkCameraAutoSet.Checked = Park_common.config.ParkConfig.ParkCameraAutoSet == 1;
            checkBox_ParkCameraOffineGet.Checked = Park_common.config.ParkConfig.ParkCameraOffineGet == 1;
            checkBox_ParkCameraListeningDiGan.Checked = Park_common.config.ParkConfig.ParkCameraListeningDiGan == 1;
            checkBox_ParkCameraListeningOpenGate.Checked = Park_common.config.ParkConfig.ParkCameraListeningOpenGate == 1;
            checkBox_ParkCameraTwoCheck.Checked = Park_common.config.ParkConfig.ParkCameraTwoCheck == 1;
            // This control takes a numeric Value even though its name starts with checkBox, and it
            // receives ParkCameraTwoCheckTime unchanged.
            checkBox_ParkCameraTwoCheckTime.Value = Park_common.config.ParkConfig.ParkCameraTwoCheckTime;
            checkBox_ParkCameraEncryption.Checked = Park_common.config.ParkConfig.ParkCameraEncryption == 1;
            checkBox_ParkCameraCarColorOpen.Checked = Park_common.config.ParkConfig.ParkCameraCarColorOpen == 1;
            checkBox__ParkCameraVideoByPlate.Checked = Park_common.config.ParkConfig.ParkCameraVideoByPlate == 1;
            // The video time and day counts are copied as numbers, and the directory is copied as
            // plain text. Nothing here checks that the directory exists.
            numeric_ParkCameraVideoTime.Value = Park_common.config.ParkConfig.ParkCameraVideoTime;
            numeric_ParkCameraVideoDay.Value = Park_common.config.ParkConfig.ParkCameraVideoDay;
            textBox_ParkCameraVideoDir.Text = Park_common.config.ParkConfig.ParkCameraVideoDir;
            checkBox_ParkCameraListeningClickOK.Checked = Park_common.config.ParkConfig.ParkCameraListeningClickOK == 1;
            checkBox_ParkCameraListeningPayFormClickOK.Checked = Park_common.config.ParkConfig.ParkCameraListeningPayFormClickOK == 1;
            // The three Listening flags are independent check boxes, so any of them may show as
            // ticked alone.
            checkBox_ParkCameraListeningAutoInOut.Checked = Park_common.config.ParkConfig.ParkCameraListeningAutoInOut == 1;
            

            // The panel encryption box reads IsEncryption, which is a separate field from
            // ParkCameraEncryption above.
            checkBox_ParkPanelEncryption.Checked = Park_common.config.ParkConfig.IsEncryption == 1;

            // The back-car flag is written straight to a control named ParkCamera_BackCarOpen,
            // without a checkBox prefix.
            ParkCamera_BackCarOpen.Checked = Park_common.config.ParkConfig.ParkCamera_BackCarOpen == 1;
            // ParkCamera_ShutDown
            checkBox_ParkCamera_ShutDown.Checked = Park_common.config.ParkConfig.ParkCamera_ShutDown == 1;
            // ParkCamera_ShutDownTime
            ParkCamera_ShutDownTime.Value = Park_common.config.ParkConfig.ParkCamera_ShutDownTime;
            // ParkCamera_DownWhiteCar
            checkBox_ParkCamera_DownWhiteCar.Checked = Park_common.config.ParkConfig.ParkCamera_DownWhiteCar == 1;
            // ParkCamera_DownWhiteCar_Time
            ParkCamera_DownWhiteCar_Time.Text = Park_common.config.ParkConfig.ParkCamera_DownWhiteCar_Time;
            // StopUp, AutoDel, BLogOpen and A485Open are loaded one field to one box.
            checkBox_ParkCamera_StopUp.Checked = Park_common.config.ParkConfig.ParkCamera_StopUp == 1;
            checkBox_ParkCamera_AutoDel.Checked = Park_common.config.ParkConfig.ParkCamera_AutoDel == 1;
            checkBox_ParkCamera_BLogOpen.Checked = Park_common.config.ParkConfig.ParkCamera_BLogOpen == 1;
            checkBox_ParkCamera_A485Open.Checked = Park_common.config.ParkConfig.ParkCamera_A485Open == 1;
            // ParkCameraPlateZhiXinDu
            numeric_ParkCameraPlateZhiXinDu.Value = Park_common.config.ParkConfig.ParkCameraPlateZhiXinDu;
            // The confidence flag is loaded separately from the numeric confidence value set just
            // above.
            checkBox__ParkCameraPlateZhiXinDuOpen.Checked = Park_common.config.ParkConfig.ParkCameraPlateZhiXinDuOpen == 1;
            checkBox_ParkCameraTwoCheckOnlyTime.Checked = Park_common.config.ParkConfig.ParkCameraTwoCheckOnlyTime == 1;

            // These controls are named as check boxes but are used as a one-of-four choice. Stored
            // 1 to 4 set the matching control and anything else sets TempWay1. Only the chosen
            // control is set, and none of the other three is cleared here.
            switch (Park_common.config.ParkConfig.ParkCamera_TempWay)
            {
                case 1:
                    checkBox_ParkCamera_TempWay1.Checked = true;
                    break;
                case 2:
                    checkBox_ParkCamera_TempWay2.Checked = true;
                    break;
                case 3:
                    checkBox_ParkCamera_TempWay3.Checked = true;
                    break;
                case 4:
                    checkBox_ParkCamera_TempWay4.Checked = true;
                    break;
                default:
                    checkBox_ParkCamera_TempWay1.Checked = true;
                    break;
            }

            // The stored value starts at 0 while the control names start at 1. Stored 0 selects
            // IOOpenType1 and stored 3 selects IOOpenType4, and any other value also selects
            // IOOpenType1.
            switch (Park_common.config.ParkConfig.ParkCamera_IOOpenType)
            {
                case 0:
                    checkBox_ParkCamera_IOOpenType1.Checked = true;
                    break;
                case 1:
                    checkBox_ParkCamera_IOOpenType2.Checked = true;
                    break;
                case 2:
                    checkBox_ParkCamera_IOOpenType3.Checked = true;
                    break;
                case 3:
                    checkBox_ParkCamera_IOOpenType4.Checked = true;
                    break;
                default:
                    checkBox_ParkCamera_IOOpenType1.Checked = true;
                    break;
            }

            checkBox_ParkCamera_IOOpenTypeByAuth1.Checked = Park_common.config.ParkConfig.ParkCamera_IOOpenTypeByAuthOpen1 == 1;
            // The auth type is matched by value against the items in comboBox_authType1.
            comboBox_authType1.SelectedValue = Park_common.config.ParkConfig.ParkCamera_IOOpenTypeByAuthType1;

            // ParkCamera_IOCameraOpenType
            switch (Park_common.config.ParkConfig.ParkCamera_IOCameraOpenType)
            {
                // This uses the same zero-based shift as IOOpenType. For example, stored 2 selects
                // IOCameraOpenType3, and stored 7 falls back to IOCameraOpenType1.
                case 0:
                    checkBox_ParkCamera_IOCameraOpenType1.Checked = true;
                    break;
                case 1:
                    checkBox_ParkCamera_IOCameraOpenType2.Checked = true;
                    break;
                case 2:
                    checkBox_ParkCamera_IOCameraOpenType3.Checked = true;
                    break;
                case 3:
                    checkBox_ParkCamera_IOCameraOpenType4.Checked = true;
                    break;
                default:
                    checkBox_ParkCamera_IOCameraOpenType1.Checked = true;
                    break;
            }
            checkBox_ParkCamera_IOOpenTypeByAuth2.Checked = Park_common.config.ParkConfig.ParkCamera_IOOpenTypeByAuthOpen2 == 1;
            // The second auth pair mirrors the first, with its own flag and its own combo.
            comboBox_authType2.SelectedValue = Park_common.config.ParkConfig.ParkCamera_IOOpenTypeByAuthType2;

            switch (Park_common.config.ParkConfig.ParkCamera_IOOpenMode)
            {
                // Stored 0 selects IOOpenMode1 and stored 1 selects IOOpenMode2. Any other value
                // selects IOOpenMode1.
                case 0:
                    checkBox_ParkCamera_IOOpenMode1.Checked = true;
                    break;
                case 1:
                    checkBox_ParkCamera_IOOpenMode2.Checked = true;
                    break;
                default:
                    checkBox_ParkCamera_IOOpenMode1.Checked = true;
                    break;
            }
            // ParkCamera_videoSize
            switch (Park_common.config.ParkConfig.ParkCamera_videoSize)
            {
                // The video size uses the same zero-based two-way shift: stored 1 selects
                // videoSize2, and everything else selects videoSize1.
                case 0:
                    checkBox_ParkCamera_videoSize1.Checked = true;
                    break;
                case 1:
                    checkBox_ParkCamera_videoSize2.Checked = true;
                    break;
                default:
                    checkBox_ParkCamera_videoSize1.Checked = true;
                    break;
            }

            /**
            * ------------------------访客模块--------------
            */
            checkBox_Park_Visitor_Open.Checked = Park_common.config.ParkConfig.Park_Visitor_Open == 1;
            // The visitor begin and end times are copied as raw text, with no parsing or format
            // check.
            Park_Visitor_BeginTime.Text = Park_common.config.ParkConfig.Park_Visitor_BeginTime;
            Park_Visitor_EndTime.Text = Park_common.config.ParkConfig.Park_Visitor_EndTime;
            // The visitor choices are two-way and test for 0 instead of 1. Here 0 selects option 1
            // and any non-zero value selects option 2.
            if (Park_common.config.ParkConfig.Park_Visitor_inTime_Charge == 0)
            {
                Park_Visitor_inTime_Charge1.Checked = true;
            }
            else
            {
                Park_Visitor_inTime_Charge2.Checked = true;
            }
            // The pairing is reversed for this setting. A stored 0 selects Charge2 and any
            // non-zero value selects Charge1.
            if (Park_common.config.ParkConfig.Park_Visitor_OutTime_Charge == 0)
            {
                Park_Visitor_OutTime_Charge2.Checked = true;
            }
            else
            {
                Park_Visitor_OutTime_Charge1.Checked = true;
            }

            // A stored 0 selects InPark1 and any other value selects InPark2.
            if (Park_common.config.ParkConfig.Park_Visitor_OutTime_InPark == 0)
            {
                Park_Visitor_OutTime_InPark1.Checked = true;
            }
            else
            {
                Park_Visitor_OutTime_InPark2.Checked = true;
            }

            // This one is reversed like OutTime_Charge. A stored 0 selects OutPark2 and any other
            // value selects OutPark1.
            if (Park_common.config.ParkConfig.Park_Visitor_OutTime_OutPark == 0)
            {
                Park_Visitor_OutTime_OutPark2.Checked = true;
            }
            else
            {
                Park_Visitor_OutTime_OutPark1.Checked = true;
            }

            // A stored 0 selects ChargeStand1 and any other value selects ChargeStand2. The
            // charge-stand id is set next, whichever option is chosen.
            if (Park_common.config.ParkConfig.Park_Visitor_OutTime_ChargeStand == 0)
            {
                Park_Visitor_OutTime_ChargeStand1.Checked = true;
            }
            else
            {
                Park_Visitor_OutTime_ChargeStand2.Checked = true;
            }

            // The charge-stand id is matched by value against the combo's items.
            Park_Visitor_OutTime_ChargeStandID.SelectedValue = Park_common.config.ParkConfig.Park_Visitor_OutTime_ChargeStandID;

            // The second overtime charge choice follows the same 0-to-option-1 rule, and its id is
            // set just after it.
            if (Park_common.config.ParkConfig.Park_Visitor_OutTime2_ChargeStand == 0)
            {
                Park_Visitor_OutTime2_ChargeStand1.Checked = true;
            }
            else
            {
                Park_Visitor_OutTime2_ChargeStand2.Checked = true;
            }

            Park_Visitor_OutTime2_ChargeStandID.SelectedValue = Park_common.config.ParkConfig.Park_Visitor_OutTime2_ChargeStandID;

            // The last three visitor choices all map 0 to option 1 and any other value to option
            // 2.
            if (Park_common.config.ParkConfig.Park_Visitor_SpaceNum == 0)
            {
                Park_Visitor_SpaceNum1.Checked = true;
            }
            else
            {
                Park_Visitor_SpaceNum2.Checked = true;
            }

            if (Park_common.config.ParkConfig.Park_Visitor_FullSpace_InPark == 0)
            {
                Park_Visitor_FullSpace_InPark1.Checked = true;
            }
            else
            {
                Park_Visitor_FullSpace_InPark2.Checked = true;
            }

            if (Park_common.config.ParkConfig.Park_Visitor_TimeCan_InPark == 0)
            {
                Park_Visitor_TimeCan_InPark1.Checked = true;
            }
            else
            {
                Park_Visitor_TimeCan_InPark2.Checked = true;
            }

            // The pay-form flags are loaded one by one, and each is ticked only when its stored
            // value is exactly 1.
            checkBox_ParkPayForm_ExitEnable.Checked = Park_common.config.ParkConfig.ParkPayForm_ExitEnable == 1;
            checkBox_ParkPayForm_FreeByRemark.Checked = Park_common.config.ParkConfig.ParkPayForm_FreeByRemark == 1;
            // ParkPayForm_SwitchChargeId
            checkBox_ParkPayForm_SwitchChargeId.Checked = Park_common.config.ParkConfig.ParkPayForm_SwitchChargeId == 1;

            checkBox_ParkPayForm_ExitByRemark.Checked = Park_common.config.ParkConfig.ParkPayForm_ExitByRemark == 1;
            // The discount-plate flag is read from its own field, separate from the remark flags
            // above it.
            checkBox_ParkPayForm_DiscountPlate.Checked = Park_common.config.ParkConfig.ParkPayForm_DiscountPlate == 1;
            // parkName
            textBox_parkName.Text = Park_common.config.ParkConfig.parkName;
            // ParkOpenGate_ShowForm
            checkBox_ParkOpenGate_ShowForm.Checked = Park_common.config.ParkConfig.ParkOpenGate_ShowForm == 1;
            // checkBox_ParkOpenGate_Remark
            checkBox_ParkOpenGate_Remark.Checked = Park_common.config.ParkConfig.ParkOpenGate_Remark == 1;
            // Park_restart
            checkBox_Park_restart.Checked = Park_common.config.ParkConfig.Park_restart == 1;
            // ParkPayForm_FreeEnable
            checkBox_ParkPayForm_FreeEnable.Checked = Park_common.config.ParkConfig.ParkPayForm_FreeEnable == 1;
            // The shortcut-key flag follows the exactly-1 rule.
            checkBox_ParkPayForm_shortKey.Checked = Park_common.config.ParkConfig.ParkPayForm_shortKey == 1;
            // ParkPayForm_InPayMode
            checkBox_ParkPayForm_InPayMode.Checked = Park_common.config.ParkConfig.ParkPayForm_InPayMode == 1;
            // ParkOneGate
            checkBox_ParkOneGate.Checked = Park_common.config.ParkConfig.ParkOneGate == 1;
            // DiscountBL_FreeTime
            numeric_DiscountBL_FreeTime.Value = Park_common.config.ParkConfig.DiscountBL_FreeTime;
            // Park_clearRecords
            checkBox_Park_clearRecords.Checked = Park_common.config.ParkConfig.Park_clearRecords == 1;
            // Park_clearRecords_Day
            Park_clearRecords_Day.Value = Park_common.config.ParkConfig.Park_clearRecords_Day;
            // ParkInSmallAuth
            checkBox_ParkInSmallAuth.Checked = Park_common.config.ParkConfig.ParkInSmallAuth == 1;
            // ParkFullOpen
            checkBox_ParkFullOpen.Checked = Park_common.config.ParkConfig.ParkFullOpen == 1;
            // ParkExitPwdOpen
            checkBox_ParkExitPwdOpen.Checked = Park_common.config.ParkConfig.ParkExitPwdOpen == 1;
            // ParkExitPwd
            textBox_ParkExitPwd.Text = Park_common.config.ParkConfig.ParkExitPwd;

            // ParkOneChannelNoInOpen
            checkBox_ParkOneChannelNoInOpen.Checked = Park_common.config.ParkConfig.ParkOneChannelNoInOpen == 1;
            // notAddDiscounts
            checkBox_notAddDiscounts.Checked = Park_common.config.ParkConfig.notAddDiscounts == 1;
            // DiscountUpdateChargeStand
            checkBox_DiscountUpdateChargeStand.Checked = Park_common.config.ParkConfig.DiscountUpdateChargeStand == 1;
            // The combo is filled from DiscountUpdateChargeId, which is a different field from the
            // DiscountUpdateChargeStand flag that sets the box above.
            comboBox_DiscountUpdateChargeStand.SelectedValue = Park_common.config.ParkConfig.DiscountUpdateChargeId;
            // DiscountBySmallParkGet
            checkBox_DiscountBySmallParkGet.Checked = Park_common.config.ParkConfig.DiscountBySmallParkGet == 1;
            // The auto-out discount flag is independent of the small-park discount flag above it.
            checkBox_DiscountByAutoOut.Checked = Park_common.config.ParkConfig.DiscountByAutoOut == 1;
            // Dingzhi07_newsCar
            checkBox_Dingzhi07_newsCar.Checked = Park_common.config.ParkConfig.Dingzhi07_newsCar == 1;
            // Dingzhi07_newsCarCid
            comboBox_Dingzhi07_newsCarCid.SelectedValue = Park_common.config.ParkConfig.Dingzhi07_newsCarCid;
            // InParkPrintInfo
            checkBox_InParkPrintInfo.Checked = Park_common.config.ParkConfig.InParkPrintInfo == 1;
            // OutPayPrintInfo
            checkBox_OutPayPrintInfo.Checked = Park_common.config.ParkConfig.OutPayPrintInfo == 1;
            // OutPayPrintInfoAll
            checkBox_OutPayPrintInfoAll.Checked = Park_common.config.ParkConfig.OutPayPrintInfoAll == 1;
            // DiscountHasFreeTime
            checkBox_DiscountHasFreeTime.Checked = Park_common.config.ParkConfig.DiscountHasFreeTime == 1;
            // Each Dingzhi01 to Dingzhi03 Open flag is loaded apart from its user and department
            // name text, so the names stay filled in even when the option is off.
            checkBox_Dingzhi01_Open.Checked = Park_common.config.ParkConfig.Dingzhi01_Open == 1;
            // Dingzhi01_userName
            textBox_Dingzhi01_userName.Text = Park_common.config.ParkConfig.Dingzhi01_userName;
            // Dingzhi01_deptName
            textBox_Dingzhi01_deptName.Text = Park_common.config.ParkConfig.Dingzhi01_deptName;
            // The Dingzhi02 and Dingzhi03 flags are each read from their own fields.
            checkBox_Dingzhi02_Open.Checked = Park_common.config.ParkConfig.Dingzhi02_Open == 1;
            checkBox_Dingzhi03_Open.Checked = Park_common.config.ParkConfig.Dingzhi03_Open == 1;
            // Dingzhi03_userName
            textBox_Dingzhi03_userName.Text = Park_common.config.ParkConfig.Dingzhi03_userName;
            // ParkOneChannelOneCarIn
            checkBox_ParkOneChannelOneCarIn.Checked = Park_common.config.ParkConfig.ParkOneChannelOneCarIn == 1;
            // ParkOneChannelOneCarInTime
            numeric_ParkOneChannelOneCarInTime.Value = Park_common.config.ParkConfig.ParkOneChannelOneCarInTime;
            // The second one-channel flag and its area id come from separate fields. The area id
            // is selected by value.
            checkBox_ParkOneChannelOneCarIn2.Checked = Park_common.config.ParkConfig.ParkOneChannelOneCarIn2 == 1;
            comboBox_ParkOneChannelOneCarInByAreaId.SelectedValue = Park_common.config.ParkConfig.ParkOneChannelOneCarInByAreaId;
            // The camera-picture discount flag is loaded, and the channel it applies to is chosen
            // by value in the next step.
            checkBox_DiscountByCameraPic.Checked = Park_common.config.ParkConfig.DiscountByCameraPic == 1;
            // DiscountByCameraPicToChannel
            comboBox_DiscountByCameraPicToChannel.SelectedValue = Park_common.config.ParkConfig.DiscountByCameraPicToChannel;
            // Only stored values of 4 or more change this combo, and the list position is the
            // stored value minus 4. For example, a stored 6 selects index 2. Values below 4 leave
            // the combo's current selection as it is.
            if (Park_common.config.ParkConfig.DiscountByCameraPicToShortcut1 >= 4)
            {
                comboBox_DiscountByCameraPicToShortcut1.SelectedIndex = Park_common.config.ParkConfig.DiscountByCameraPicToShortcut1 - 4;
            }
            // The second shortcut uses the same offset of 4 and the same rule that values below 4
            // leave the combo untouched.
            if (Park_common.config.ParkConfig.DiscountByCameraPicToShortcut2 >= 4)
            {
                comboBox_DiscountByCameraPicToShortcut2.SelectedIndex = Park_common.config.ParkConfig.DiscountByCameraPicToShortcut2 - 4;
            }
            // These boxes, named JaltaRo, read the config fields named JiDa, one field per box.
            checkBox_Dingzhi04_JaltaRoOpen.Checked = Park_common.config.ParkConfig.Dingzhi04_JiDaOpen == 1;
            checkBox_Dingzhi05_JaltaRoOpen.Checked = Park_common.config.ParkConfig.Dingzhi05_JiDaOpen == 1;
            checkBox_Dingzhi06_BuJiao.Checked = Park_common.config.ParkConfig.Dingzhi06_BuJiao == 1;
            // The Dingzhi07 Open flag comes before its hour limits and the no-open-gate flags that
            // follow.
            checkBox_Dingzhi07_Open.Checked = Park_common.config.ParkConfig.Dingzhi07_Open == 1;
            // Dingzhi07_TempOverHour
            numeric_Dingzhi07_TempOverHour.Value = Park_common.config.ParkConfig.Dingzhi07_TempOverHour;
            // Dingzhi07_TempOutNoOpenGate
            checkBox_Dingzhi07_TempOutNoOpenGate.Checked = Park_common.config.ParkConfig.Dingzhi07_TempOutNoOpenGate == 1;
            // Dingzhi07_FixOverHour
            numeric_Dingzhi07_FixOverHour.Value = Park_common.config.ParkConfig.Dingzhi07_FixOverHour;
            // Dingzhi07_FixInNoOpenGate
            checkBox_Dingzhi07_FixInNoOpenGate.Checked = Park_common.config.ParkConfig.Dingzhi07_FixInNoOpenGate == 1;
            //Dingzhi07_overTime
            numeric_Dingzhi07_overTime.Value = Park_common.config.ParkConfig.Dingzhi07_overTime;


            // park_arrearsOpen
            if (Park_common.config.ParkConfig.park_arrearsOpen == 1)
            {
                // A stored 1 selects arrearsOpen1, and any other value, including 2 or a negative
                // number, selects arrearsOpen0.
                park_arrearsOpen1.Checked = true;
            }
            else
            {
                park_arrearsOpen0.Checked = true;
            }
            // park_arrearsOpen2
            park_arrearsOpen2.Checked = Park_common.config.ParkConfig.park_arrearsOpen2 == 1;
            // park_arrearsType1
            park_arrearsType1.Checked = Park_common.config.ParkConfig.park_arrearsType1 == 1;
            // park_arrearsType1ByTime
            park_arrearsType1ByTime.Value = Park_common.config.ParkConfig.park_arrearsType1ByTime;
            // park_arrearsType2
            park_arrearsType2.Checked = Park_common.config.ParkConfig.park_arrearsType2 == 1;
            // park_arrearsType3
            park_arrearsType3.Checked = Park_common.config.ParkConfig.park_arrearsType3 == 1;
            // park_arrearsType4
            park_arrearsType4.Checked = Park_common.config.ParkConfig.park_arrearsType4 == 1;
            // park_arrearsType5
            park_arrearsType5.Checked = Park_common.config.ParkConfig.park_arrearsType5 == 1;
            // park_arrearsPayWay
            if (Park_common.config.ParkConfig.park_arrearsPayWay == 1)
            {
                // A stored 1 selects PayWay1 and everything else selects PayWay0. Both the money
                // value and the hour value are loaded next, whichever way is chosen.
                park_arrearsPayWay1.Checked = true;
            }
            else
            {
                park_arrearsPayWay0.Checked = true;
            }
            // park_arrearsPayWay0Money
            park_arrearsPayWay0Money.Value = Park_common.config.ParkConfig.park_arrearsPayWay0Money;
            // park_arrearsPayWay1Hour
            park_arrearsPayWay1Hour.Value = Park_common.config.ParkConfig.park_arrearsPayWay1Hour;

            // park_arrearsValidOpen
            park_arrearsValidOpen.Checked = Park_common.config.ParkConfig.park_arrearsValidOpen == 1;
            // park_arrearsValidDay
            park_arrearsValidDay.Value = Park_common.config.ParkConfig.park_arrearsValidDay;

            // park_arrearsMaxMoneyOpen
            park_arrearsMaxMoneyOpen.Checked = Park_common.config.ParkConfig.park_arrearsMaxMoneyOpen == 1;
            // park_arrearsMaxMoney
            park_arrearsMaxMoney.Value = Park_common.config.ParkConfig.park_arrearsMaxMoney;

            // checkBox_park_arrearsType1ToBlack
            checkBox_park_arrearsType1ToBlack.Checked = Park_common.config.ParkConfig.park_arrearsType1ToBlack == 1;
            // numeric_park_arrearsType1ToBlackMinCount
            numeric_park_arrearsType1ToBlackMinCount.Value = Park_common.config.ParkConfig.park_arrearsType1ToBlackMinCount;
        }
    }
}
