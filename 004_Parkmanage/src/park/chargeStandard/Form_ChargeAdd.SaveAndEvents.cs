/*
 * Saves a charge standard edited on this form. The header row of Sys_Park_ChargeStandard is
 * inserted or updated first, and then each setting of the chosen charge type is written through
 * SaveOrEdit as a name/value row in Sys_Park_ChargeStandard_Detail. btn1_Click and
 * linkLabel1_LinkClicked validate the inputs, fill the shared cName, plateType and chargeType
 * fields, and call SaveByType. On success SaveByType stores the row id in chargeId, and later
 * saves pass that id back, so they update the row instead of inserting a new one. The remaining
 * handlers show or hide tab pages and controls as combo boxes and check boxes change, and pick a
 * file path for charge type 7.
 */
using CCWin;
using Park_common.unit;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Park_manage.park.chargeStandard
{
    public partial class Form_ChargeAdd : Skin_DevExpress
    {
        /// <summary>
        /// 保存表单
        /// </summary>
        private void SaveByType(int id, string cName, int chargeType, int plateType)
        {
            // Header flags are stored as 0/1 integers, and every checkbox written to the detail
            // table below follows the same convention.
            int freeDiscount = this.checkBox_IsFreeDiscount.Checked ? 1 : 0;
            // The file path is kept only for charge type 7. Every other type writes an empty
            // string, so moving a standard away from type 7 clears its stored path on update.
            string fileURL = "";
            if (chargeType == 7)
            {
                fileURL = this.textBox_fileUrl.Text;
            }

            // recordStatus holds the affected-row count of the update, or the value returned by
            // the insert, which is also taken as the new id. Zero or less stops the save before
            // any detail row is written.
            int recordStatus = 0;
            // A positive id means the standard already exists, because chargeId was set by an
            // earlier save or by the caller, so the header row is updated in place.
            if (id > 0)
            {
                // The shortcut must be unique among rows that are not deleted (isDel 0 or NULL).
                // The standard's own row is excluded by id<>, so re-saving with an unchanged
                // shortcut passes. An empty shortcut skips the check entirely.
                if (!string.IsNullOrEmpty(this.shortcut.Text) && DBHelper.ExecuteScalar("select count(1) from  Sys_Park_ChargeStandard where id<>" + id + " and shortcut='" + SqlEscape(this.shortcut.Text) + "' and (isDel=0 or isDel is NULL)") > 0)
                {
                    MessageBox.Show("此快捷键已经绑定到其他收费标准,不能重复绑定！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // upload_yun2 is reset to 0 on every edit. Text values go through SqlEscape before
                // being placed between quotes.
                recordStatus = DBHelper.ExecuteNonQuery("update Sys_Park_ChargeStandard set IsFreeDiscount=" + freeDiscount + ",cName='" + SqlEscape(cName) + "',chargeType=" + chargeType + ",plateType=" + plateType
                    + ",fileUrl='" + SqlEscape(fileURL) + "',upload_yun2=0,shortcut='" + SqlEscape(this.shortcut.Text) + "' where id=" + id
                    );
            }
            else
            {
                // On insert there is no own row to exclude yet, so the uniqueness check covers
                // every non-deleted row.
                if (!string.IsNullOrEmpty(this.shortcut.Text) && DBHelper.ExecuteScalar("select count(1) from  Sys_Park_ChargeStandard where  shortcut='" + SqlEscape(this.shortcut.Text) + "' and (isDel=0 or isDel is NULL)") > 0)
                {
                    MessageBox.Show("此快捷键已经绑定到其他收费标准,不能重复绑定！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The batch appends select SCOPE_IDENTITY(), and the value DBHelper returns is
                // assigned to id below, so all detail rows of a new standard are keyed by it.
                recordStatus = DBHelper.ExecuteNonQuery("insert into Sys_Park_ChargeStandard(cName,chargeType,plateType,IsFreeDiscount,fileUrl,shortcut)" +
                    " values('" + SqlEscape(cName) + "'," + chargeType + "," + plateType + "," + freeDiscount + ",'" + SqlEscape(fileURL) + "','" + SqlEscape(this.shortcut.Text) + "');select SCOPE_IDENTITY()");
                id = recordStatus;
            }
            // A failed header save leaves chargeId unchanged, so the next click repeats the same
            // insert or update.
            if (!(recordStatus > 0))
            {
                MessageBox.Show("操作失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // chargeId is set before the type-specific part. btn1_Click then opens Form_Bill with
            // it, and later saves take the update branch.
            chargeId = id;
            // Each case writes only the settings of its own charge type. Types without a case,
            // such as 6 or 7, save just the header row.
            switch (chargeType)
            {
                case 1:
                    // Both basic times must be positive, and the check returns before any type 1
                    // detail row is written.
                    if (basic_time1.Value <= 0M)
                    {
                        MessageBox.Show("第一个时间必须大于0分钟！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    if (basic_time2.Value <= 0M)
                    {
                        MessageBox.Show("第二个时间必须大于0分钟！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // The mode is stored as the combo's SelectedIndex, so -1 is written when
                    // nothing is selected. comboBox_basicMode_SelectedIndexChanged uses the same
                    // index to choose tabPage_basic1 or tabPage_basic2.
                    SaveOrEdit("basicMode", this.comboBox_basicMode.SelectedIndex.ToString(), id, chargeType);



                    // Minute and hour fields are cast to int before saving, which truncates: a
                    // control value of 15.7 is stored as 15. Money fields keep the decimal's own
                    // ToString text.
                    SaveOrEdit("basic_a3_hour", ((int)(basic_a3_hour.Value)).ToString(), id, chargeType);
                    SaveOrEdit("basic_a3_time1", ((int)(basic_a3_time1.Value)).ToString(), id, chargeType);
                    SaveOrEdit("basic_a3_money1", (basic_a3_money1.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_a3_time2", ((int)(basic_a3_time2.Value)).ToString(), id, chargeType);
                    SaveOrEdit("basic_a3_money2", (basic_a3_money2.Value).ToString(), id, chargeType);

                    // limit_twoday and limit_month are saved as decimal text without truncation.
                    SaveOrEdit("limit_twoday", this.limit_twoday.Value.ToString(), id, chargeType);
                    SaveOrEdit("limit_month", (limit_month.Value).ToString(), id, chargeType);

                    SaveOrEdit("basic_time1", ((int)(basic_time1.Value)).ToString(), id, chargeType);
                    SaveOrEdit("basic_money1", (basic_money1.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_time2", ((int)(basic_time2.Value)).ToString(), id, chargeType);
                    SaveOrEdit("basic_money2", (basic_money2.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_freetime", ((int)(basic_freetime.Value)).ToString(), id, chargeType);

                    SaveOrEdit("basic_time2_parkHour", ((int)(basic_time2_parkHour.Value)).ToString(), id, chargeType);
                    SaveOrEdit("basic_time3", ((int)(basic_time3.Value)).ToString(), id, chargeType);
                    SaveOrEdit("basic_money3", (basic_money3.Value).ToString(), id, chargeType);
                    SaveOrEdit("over0ToFirstCharge", this.checkBox_over0ToFirstCharge.Checked ? "1" : "0", id, chargeType);
                    SaveOrEdit("basic_freetime_everyday", this.basic_freetime_everyday.Checked ? "1" : "0", id, chargeType);

                    // Radio groups become small integers. The first checked button in test order
                    // wins, and when none is checked the default 0 is stored.
                    int hour24_type = 0;
                    if (this.hour24_type1.Checked)
                    {
                        hour24_type = 0;
                    }
                    else if (this.hour24_type2.Checked)
                    {
                        hour24_type = 1;
                    }
                    SaveOrEdit("hour24_type", hour24_type.ToString(), id, chargeType);


                    // add_type1 gives 0, add_type2 gives 1 and add_type3 gives 2; the third value
                    // has no entry in the inline note.
                    int add_type = 0;//0.增量计费；1.直接计费
                    if (this.add_type1.Checked)
                    {
                        add_type = 0;
                    }
                    else if (this.add_type2.Checked)
                    {
                        add_type = 1;
                    }
                    else if (this.add_type3.Checked)
                    {
                        add_type = 2;

                    }
                    SaveOrEdit("add_type", add_type.ToString(), id, chargeType);
                    // add_time1 is saved as the control's raw Text, unlike add_time2, which is
                    // cast to int.
                    SaveOrEdit("add_time1", add_time1.Text, id, chargeType);
                    SaveOrEdit("add_money1", (add_money1.Value).ToString(), id, chargeType);
                    SaveOrEdit("add_time2", ((int)add_time2.Value).ToString(), id, chargeType);
                    SaveOrEdit("add_money2", (add_money2.Value).ToString(), id, chargeType);

                    // limit_type1 to limit_type4 map to 0 to 3 in test order.
                    int limit_type = 0;//0.不计算，1：累加单日； 2：累加2日； 3：包月
                    if (this.limit_type1.Checked)
                    {
                        limit_type = 0;
                    }
                    else if (this.limit_type2.Checked)
                    {
                        limit_type = 1;
                    }
                    else if (this.limit_type3.Checked)
                    {
                        limit_type = 2;
                    }
                    else if (this.limit_type4.Checked)
                    {
                        limit_type = 3;
                    }

                    SaveOrEdit("limit_type", limit_type.ToString(), id, chargeType);

                    // limit_time1 is truncated to whole units, while the three limit amounts keep
                    // their decimals.
                    SaveOrEdit("limit_time1", ((int)(limit_time1.Value)).ToString(), id, chargeType);
                    SaveOrEdit("limit_money1", (limit_money1.Value).ToString(), id, chargeType);
                    SaveOrEdit("limit_money2", (limit_money2.Value).ToString(), id, chargeType);
                    SaveOrEdit("limit_money3", (limit_money3.Value).ToString(), id, chargeType);


                    break;
                case 2:
                    // Type 2 stores a base amount and time, then the increment mode, up to three
                    // increment steps, a maximum amount and the tier table.
                    SaveOrEdit("basic_2_money", (basic_2_money.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_2_time", ((int)(basic_2_time.Value)).ToString(), id, chargeType);



                    // add_2_type1 to add_2_type4 give 0 to 3, and only the first checked button
                    // counts.
                    int add_2_type = 0;//0.增量计费；1.直接计费；2.阶梯计费
                    if (this.add_2_type1.Checked)
                    {
                        add_2_type = 0;
                    }
                    else if (this.add_2_type2.Checked)
                    {
                        add_2_type = 1;
                    }
                    else if (this.add_2_type3.Checked)
                    {
                        add_2_type = 2;
                    }
                    else if (this.add_2_type4.Checked)
                    {
                        add_2_type = 3;
                    }
                    SaveOrEdit("add_2_type", add_2_type.ToString(), id, chargeType);
                    // add_2_time1 is taken from Text as typed, while the other two times are cast
                    // to int.
                    SaveOrEdit("add_2_time1", add_2_time1.Text, id, chargeType);
                    SaveOrEdit("add_2_money1", (add_2_money1.Value).ToString(), id, chargeType);
                    SaveOrEdit("add_2_time2", ((int)(add_2_time2.Value)).ToString(), id, chargeType);
                    SaveOrEdit("add_2_money2", (add_2_money2.Value).ToString(), id, chargeType);
                    SaveOrEdit("add_2_time3", ((int)(add_2_time3.Value)).ToString(), id, chargeType);
                    SaveOrEdit("add_2_money3", (add_2_money3.Value).ToString(), id, chargeType);

                    SaveOrEdit("basic_2_MaxMoney", (basic_2_MaxMoney.Value).ToString(), id, chargeType);

                    //阶梯计费
                    SaveOrEdit("basic_2_JieTi2", this.basic_2_JieTi2.Checked ? "1" : "0", id, chargeType);
                    // Tiers 2 to 6 each have an enable flag (1/0), an amount and a minutes value.
                    // All five tiers are written whether or not they are enabled, so a disabled
                    // tier keeps its last values in the table.
                    SaveOrEdit("basic_2_JieTi3", this.basic_2_JieTi3.Checked ? "1" : "0", id, chargeType);
                    SaveOrEdit("basic_2_JieTi4", this.basic_2_JieTi4.Checked ? "1" : "0", id, chargeType);
                    SaveOrEdit("basic_2_JieTi5", this.basic_2_JieTi5.Checked ? "1" : "0", id, chargeType);
                    SaveOrEdit("basic_2_JieTi6", this.basic_2_JieTi6.Checked ? "1" : "0", id, chargeType);

                    // The tier add option and its time are saved as their own pair, apart from the
                    // five tiers.
                    SaveOrEdit("basic_2_JieTi_Add", this.basic_2_JieTi_Add.Checked ? "1" : "0", id, chargeType);
                    SaveOrEdit("basic_2_JieTi_Add_Time", ((int)basic_2_JieTi_Add_Time.Value).ToString(), id, chargeType);

                    SaveOrEdit("basic_2_JieTi2_Money", (basic_2_JieTi2_Money.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_2_JieTi3_Money", (basic_2_JieTi3_Money.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_2_JieTi4_Money", (basic_2_JieTi4_Money.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_2_JieTi5_Money", (basic_2_JieTi5_Money.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_2_JieTi6_Money", (basic_2_JieTi6_Money.Value).ToString(), id, chargeType);

                    SaveOrEdit("basic_2_JieTi2_Time", ((int)(basic_2_JieTi2_Time.Value)).ToString(), id, chargeType);
                    SaveOrEdit("basic_2_JieTi3_Time", ((int)(basic_2_JieTi3_Time.Value)).ToString(), id, chargeType);
                    SaveOrEdit("basic_2_JieTi4_Time", ((int)(basic_2_JieTi4_Time.Value)).ToString(), id, chargeType);
                    SaveOrEdit("basic_2_JieTi5_Time", ((int)(basic_2_JieTi5_Time.Value)).ToString(), id, chargeType);
                    SaveOrEdit("basic_2_JieTi6_Time", ((int)(basic_2_JieTi6_Time.Value)).ToString(), id, chargeType);
                    break;
                case 3:
                    // Type 3 saves the base amount and time, the segmented or direct mode, two add
                    // amounts, an add period and basic_3_freeCurrDay.
                    SaveOrEdit("basic_3_money", (basic_3_money.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_3_time", ((int)(basic_3_time.Value)).ToString(), id, chargeType);

                    int basic_3_type = 0;//0.分段；1.直接
                    if (this.basic_3_type1.Checked)
                    {
                        basic_3_type = 0;
                    }
                    else if (this.basic_3_type2.Checked)
                    {
                        basic_3_type = 1;
                    }
                    SaveOrEdit("basic_3_type", basic_3_type.ToString(), id, chargeType);

                    SaveOrEdit("add_3_money", (add_3_money.Value).ToString(), id, chargeType);
                    SaveOrEdit("add_3_money2", (add_3_money2.Value).ToString(), id, chargeType);
                    // add_3_time2 is a combo box, so its SelectedIndex is stored rather than its
                    // displayed text. A value of -1 means no selection.
                    SaveOrEdit("add_3_time2", (add_3_time2.SelectedIndex).ToString(), id, chargeType);
                    SaveOrEdit("basic_3_freeCurrDay", this.basic_3_freeCurrDay.Checked ? "1" : "0", id, chargeType);
                    break;
                case 4:
                    // Type 4 has separate day and night sections. Begin and end texts are passed
                    // as typed, and SaveOrEdit skips them when empty, so blanks never overwrite
                    // stored times.
                    SaveOrEdit("day_4_beginTime", day_4_beginTime.Text, id, chargeType);
                    SaveOrEdit("day_4_endTime", day_4_endTime.Text, id, chargeType);
                    SaveOrEdit("day_4_time3", ((int)(day_4_time3.Value)).ToString(), id, chargeType);
                    SaveOrEdit("day_4_time1", ((int)(day_4_time1.Value)).ToString(), id, chargeType);
                    SaveOrEdit("day_4_money1", (day_4_money1.Value).ToString(), id, chargeType);
                    SaveOrEdit("day_4_time2", ((int)(day_4_time2.Value)).ToString(), id, chargeType);
                    SaveOrEdit("day_4_money2", (day_4_money2.Value).ToString(), id, chargeType);
                    SaveOrEdit("day_4_money3", (day_4_money3.Value).ToString(), id, chargeType);

                    // These are the day third-period values checked in btn1_Click: when
                    // day_4_time31 is positive, day_4_time32 and day_4_money33 must also be
                    // positive.
                    SaveOrEdit("day_4_time31", ((int)(day_4_time31.Value)).ToString(), id, chargeType);
                    SaveOrEdit("day_4_time32", ((int)(day_4_time32.Value)).ToString(), id, chargeType);
                    SaveOrEdit("day_4_money33", (day_4_money33.Value).ToString(), id, chargeType);

                    SaveOrEdit("day_4_a3_hour", ((int)(day_4_a3_hour.Value)).ToString(), id, chargeType);
                    SaveOrEdit("day_4_a3_time1", ((int)(day_4_a3_time1.Value)).ToString(), id, chargeType);
                    SaveOrEdit("day_4_a3_money1", (day_4_a3_money1.Value).ToString(), id, chargeType);
                    SaveOrEdit("day_4_a3_time2", ((int)(day_4_a3_time2.Value)).ToString(), id, chargeType);
                    SaveOrEdit("day_4_a3_money2", (day_4_a3_money2.Value).ToString(), id, chargeType);


                    SaveOrEdit("night_4_time31", ((int)(night_4_time31.Value)).ToString(), id, chargeType);
                    SaveOrEdit("night_4_time32", ((int)(night_4_time32.Value)).ToString(), id, chargeType);
                    SaveOrEdit("night_4_money33", (night_4_money33.Value).ToString(), id, chargeType);

                    SaveOrEdit("day_4_ToMaxTime", ((int)(day_4_ToMaxTime.Value)).ToString(), id, chargeType);


                    SaveOrEdit("day_4_TwoTimeChargeModeByTime", ((int)(day_4_TwoTimeChargeModeByTime.Value)).ToString(), id, chargeType);
                    SaveOrEdit("day_4_TwoTimeChargeMode", this.day_4_TwoTimeChargeMode.Checked ? "1" : "0", id, chargeType);

                    // The combo's SelectedIndex is stored plus one. The first entry saves 1, the
                    // third saves 3, and no selection saves 0.
                    int day_4_Type = this.comboBox_day_4_Type.SelectedIndex + 1;
                    SaveOrEdit("day_4_Type", day_4_Type.ToString(), id, chargeType);
                    SaveOrEdit("day_4_moneyByCount", (day_4_moneyByCount.Value).ToString(), id, chargeType);


                    #region
                    // chargeWay, chargeTimeMode, add_4_type, limit_4_type and discount_4_type use
                    // the same first-checked-wins mapping, and each defaults to 0.
                    int chargeWay = 0;//0.计费点收费;1.出口收费
                    if (this.chargeWay0.Checked)
                    {
                        chargeWay = 0;
                    }
                    else if (this.chargeWay1.Checked)
                    {
                        chargeWay = 1;
                    }
                    SaveOrEdit("chargeWay", chargeWay.ToString(), id, chargeType);

                    int chargeTimeMode = 0;//0.入场时间起始:1.出场时间起始;
                    if (this.chargeTimeMode0.Checked)
                    {
                        chargeTimeMode = 0;
                    }
                    else if (this.chargeTimeMode1.Checked)
                    {
                        chargeTimeMode = 1;
                    }
                    SaveOrEdit("chargeTimeMode", chargeTimeMode.ToString(), id, chargeType);



                    int add_4_type = 0;//0.增量计费；1.直接计费
                    if (this.add_4_type1.Checked)
                    {
                        add_4_type = 0;
                    }
                    else if (this.add_4_type2.Checked)
                    {
                        add_4_type = 1;
                    }
                    else if (this.add_4_type3.Checked)
                    {
                        add_4_type = 2;

                    }
                    SaveOrEdit("add_4_type", add_4_type.ToString(), id, chargeType);
                    // The three add_4 hour limits are cast to whole numbers, while the three
                    // amounts keep their decimals.
                    SaveOrEdit("add_4_hour1", ((int)(add_4_hour1.Value)).ToString(), id, chargeType);
                    SaveOrEdit("add_4_hour2", ((int)(add_4_hour2.Value)).ToString(), id, chargeType);
                    SaveOrEdit("add_4_hour3", ((int)(add_4_hour3.Value)).ToString(), id, chargeType);
                    SaveOrEdit("add_4_hour1to2_Money", (add_4_hour1to2_Money.Value).ToString(), id, chargeType);
                    SaveOrEdit("add_4_hour3_Money", (add_4_hour3_Money.Value).ToString(), id, chargeType);
                    SaveOrEdit("add_4_hour4_0ToMoney", (add_4_hour4_0ToMoney.Value).ToString(), id, chargeType);


                    int limit_4_type = 0;//0.不计算，1：累加单日；
                    if (this.limit_4_type1.Checked)
                    {
                        limit_4_type = 0;
                    }
                    else if (this.limit_4_type2.Checked)
                    {
                        limit_4_type = 1;
                    }
                    SaveOrEdit("limit_4_type", limit_4_type.ToString(), id, chargeType);
                    SaveOrEdit("limit_4_money", (limit_4_money.Value).ToString(), id, chargeType);

                    // These are two independent maximum-amount flags, each stored as 1 or 0.
                    SaveOrEdit("limit_4_maxMoneyByDayOrNight", this.limit_4_maxMoneyByDayOrNight.Checked ? "1" : "0", id, chargeType);
                    SaveOrEdit("limit_4_maxMoneyNoOpen", this.limit_4_maxMoneyNoOpen.Checked ? "1" : "0", id, chargeType);




                    int discount_4_type = 0;//0：逢进不逢出  1：逢进逢出
                    if (this.discount_4_type1.Checked)
                    {
                        discount_4_type = 0;
                    }
                    else if (this.discount_4_type2.Checked)
                    {
                        discount_4_type = 1;
                    }
                    SaveOrEdit("discount_4_type", discount_4_type.ToString(), id, chargeType);
                    // discount_4_type_open also enables or disables the two discount type buttons
                    // through discount_4_type_open_CheckedChanged. The chosen discount type is
                    // saved even when the option is off.
                    SaveOrEdit("discount_4_type_open", this.discount_4_type_open.Checked ? "1" : "0", id, chargeType);
                    #endregion

                    // The night settings mirror the day block field for field, including the a3
                    // group, the type index and the count-based amount.
                    SaveOrEdit("night_4_beginTime", night_4_beginTime.Text, id, chargeType);
                    SaveOrEdit("night_4_endTime", night_4_endTime.Text, id, chargeType);
                    SaveOrEdit("night_4_time3", ((int)(night_4_time3.Value)).ToString(), id, chargeType);
                    SaveOrEdit("night_4_time1", ((int)(night_4_time1.Value)).ToString(), id, chargeType);
                    SaveOrEdit("night_4_money1", (night_4_money1.Value).ToString(), id, chargeType);
                    SaveOrEdit("night_4_time2", ((int)(night_4_time2.Value)).ToString(), id, chargeType);
                    SaveOrEdit("night_4_money2", (night_4_money2.Value).ToString(), id, chargeType);
                    SaveOrEdit("night_4_money3", (night_4_money3.Value).ToString(), id, chargeType);
                    SaveOrEdit("night_4_a3_hour", ((int)(night_4_a3_hour.Value)).ToString(), id, chargeType);
                    SaveOrEdit("night_4_a3_time1", ((int)(night_4_a3_time1.Value)).ToString(), id, chargeType);
                    SaveOrEdit("night_4_a3_money1", (night_4_a3_money1.Value).ToString(), id, chargeType);
                    SaveOrEdit("night_4_a3_time2", ((int)(night_4_a3_time2.Value)).ToString(), id, chargeType);
                    SaveOrEdit("night_4_a3_money2", (night_4_a3_money2.Value).ToString(), id, chargeType);
                    // Same plus-one mapping as day_4_Type: the first entry is stored as 1 and no
                    // selection as 0.
                    int night_4_Type = this.comboBox_night_4_Type.SelectedIndex + 1;
                    SaveOrEdit("night_4_Type", night_4_Type.ToString(), id, chargeType);
                    SaveOrEdit("night_4_moneyByCount", (night_4_moneyByCount.Value).ToString(), id, chargeType);
                    // The four day/night switching flags are each stored as 1 or 0.
                    SaveOrEdit("day_4_DayInParkAlways", this.day_4_DayInParkAlways.Checked ? "1" : "0", id, chargeType);//白天进停车场(或在场前状态，至晚上12点)一直收白天
                    SaveOrEdit("day_4_NightToDay", this.day_4_NightToDay.Checked ? "1" : "0", id, chargeType);//晚改白
                    SaveOrEdit("day_4_DayToNight", this.day_4_DayToNight.Checked ? "1" : "0", id, chargeType);//白改晚
                    SaveOrEdit("day_4_KuaDuanOnlyFirstMoney", this.day_4_KuaDuanOnlyFirstMoney.Checked ? "1" : "0", id, chargeType);//白夜跨段只收一段钱
                    break;
                case 5:
                    // Type 5 stores 24 separate amounts, basic_5_money1 to basic_5_money24, plus a
                    // free time, a round-up flag, a cap and an add rule.
                    SaveOrEdit("basic_5_money1", (basic_5_money1.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money2", (basic_5_money2.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money3", (basic_5_money3.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money4", (basic_5_money4.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money5", (basic_5_money5.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money6", (basic_5_money6.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money7", (basic_5_money7.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money8", (basic_5_money8.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money9", (basic_5_money9.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money10", (basic_5_money10.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money11", (basic_5_money11.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money12", (basic_5_money12.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money13", (basic_5_money13.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money14", (basic_5_money14.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money15", (basic_5_money15.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money16", (basic_5_money16.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money17", (basic_5_money17.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money18", (basic_5_money18.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money19", (basic_5_money19.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money20", (basic_5_money20.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money21", (basic_5_money21.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money22", (basic_5_money22.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money23", (basic_5_money23.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_money24", (basic_5_money24.Value).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_freeTime", ((int)(basic_5_freeTime.Value)).ToString(), id, chargeType);
                    SaveOrEdit("basic_5_addMoney", this.checkBox_basic_5_addMoney.Checked ? "1" : "0", id, chargeType);//不满1小时的按小时收取
                    // The cap comes from numeric_basic_5_maxMoney and is stored as decimal text.
                    SaveOrEdit("basic_5_maxMoney", this.numeric_basic_5_maxMoney.Value.ToString(), id, chargeType);
                    // add_5_type1 gives 0 and add_5_type2 gives 1; with neither checked, 0 is
                    // stored.
                    int add_5_type = 0;//0.增量计费；1.直接计费
                    if (this.add_5_type1.Checked)
                    {
                        add_5_type = 0;
                    }
                    else if (this.add_5_type2.Checked)
                    {
                        add_5_type = 1;
                    }
                    SaveOrEdit("add_5_type", add_5_type.ToString(), id, chargeType);
                    SaveOrEdit("add_5_time", ((int)(add_5_time.Value)).ToString(), id, chargeType);
                    SaveOrEdit("add_5_money", (add_5_money.Value).ToString(), id, chargeType);
                    break;
            }
            // This is reached only when the header save succeeded and, for type 1, both basic
            // times were positive.
            MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal: it's becomes
        /// it''s. A null argument is returned as null, which concatenates into the query as an
        /// empty string.
        /// </summary>
        private static string SqlEscape(string text)
        {
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Upserts one setting, keyed by chargeStandardId plus the setting name in cName. A count
        /// query decides between inserting a new row and updating cValue and chargeType of the
        /// existing one. For example, saving basic_time1 = 30 for standard 5 inserts the row the
        /// first time, and later saves update that same row. Returns true when the database reports
        /// a positive result.
        /// </summary>
        private bool SaveOrEdit(string name, string value, int chargeId, int chargeType)
        {
            // For type 4, an empty day or night begin or end time returns false before touching
            // the database, so any previously stored time is kept.
            if (chargeType == 4)
            {
                if ("night_4_beginTime".Equals(name) && string.IsNullOrEmpty(value))
                {
                    return false;
                }
                if ("night_4_endTime".Equals(name) && string.IsNullOrEmpty(value))
                {
                    return false;
                }
                if ("night_4_beginTime".Equals(name) && string.IsNullOrEmpty(value))
                {
                    return false;
                }
                if ("day_4_beginTime".Equals(name) && string.IsNullOrEmpty(value))
                {
                    return false;
                }
                if ("day_4_endTime".Equals(name) && string.IsNullOrEmpty(value))
                {
                    return false;
                }
            }

            // recordStatus first holds the count of matching rows, then is reused for the write
            // result that decides the return value.
            int recordStatus = DBHelper.ExecuteScalar("select count(1) from Sys_Park_ChargeStandard_Detail where chargeStandardId=" + chargeId + " and cName='" + SqlEscape(name) + "'");
            if (!(recordStatus > 0))
            {
                recordStatus = DBHelper.ExecuteNonQuery("insert into Sys_Park_ChargeStandard_Detail(cName,cValue,chargeStandardId,chargeType) values('" + SqlEscape(name) + "','" + SqlEscape(value) + "'," + chargeId + "," + chargeType + ")");
            }
            else
            {
                // chargeType is rewritten as well, so an existing setting row takes the standard's
                // current type.
                recordStatus = DBHelper.ExecuteNonQuery("update Sys_Park_ChargeStandard_Detail set cValue='" + SqlEscape(value) + "',chargeType= " + chargeType + " where chargeStandardId=" + chargeId + " and cName='" + SqlEscape(name) + "' ");
            }
            return recordStatus > 0;
        }

        private void comboBox_chargeType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler runs only with a selection and a non-null value. A value that does not
            // parse to a positive integer leaves the tabs as they are.
            if (this.comboBox_chargeType.SelectedIndex >= 0 && this.comboBox_chargeType.SelectedValue != null)
            {
                int id = 0;
                int.TryParse(this.comboBox_chargeType.SelectedValue.ToString(), out id);
                if (id > 0)
                {
                    this.ShowTab(id);
                }
            }
        }

        /// <summary>
        /// Validates the name, vehicle type and charge type, copies them into the shared fields and
        /// runs the type-specific checks. It then saves through SaveByType and opens Form_Bill for
        /// chargeId.
        /// </summary>
        private void btn1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.textBox1.Text))
            {
                MessageBox.Show("请输入标准名称");
                return;
            }
            this.cName = this.textBox1.Text;
            if (this.comboBox_plateType.SelectedValue == null || this.comboBox_chargeType.SelectedValue == null)
            {
                MessageBox.Show("请选择车辆类型或收费标准类型");
                return;
            }
            // A SelectedValue that does not parse leaves 0 in plateType or chargeType, and that 0
            // is what SaveByType then receives.
            int.TryParse(this.comboBox_plateType.SelectedValue.ToString(), out this.plateType);
            int.TryParse(this.comboBox_chargeType.SelectedValue.ToString(), out this.chargeType);
            if (this.chargeType == 4)
            {
                DateTime day_4_beginTime;
                // Both times are prefixed with today's date so they compare as DateTime values:
                // 08:00 to 20:00 passes, while 20:00 to 08:00 is rejected. A text that fails to
                // parse becomes DateTime.MinValue, so two unparsable times compare equal and are
                // rejected.
                DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + this.day_4_beginTime.Text, out day_4_beginTime);

                DateTime day_4_endTime;
                DateTime.TryParse(DateTime.Now.ToString("yyyy-MM-dd") + " " + this.day_4_endTime.Text, out day_4_endTime);

                if (day_4_beginTime >= day_4_endTime)
                {
                    MessageBox.Show("白天段开始时间必须小于结束时间！");
                    return;
                }

                // The first and second period minute values must be positive for both day and
                // night.
                if (this.day_4_time1.Value <= 0M || this.day_4_time2.Value <= 0M || this.night_4_time1.Value <= 0M || this.night_4_time2.Value <= 0M)
                {
                    MessageBox.Show("时段分钟数 必须设置！");
                    return;
                }
                // A third period is optional. Only when its start value is positive must the
                // second minute value and the amount also be positive; the night block repeats the
                // rule.
                if ((this.day_4_time31.Value > 0M) && ((this.day_4_time32.Value <= 0M) || this.day_4_money33.Value <= 0M))
                {
                    MessageBox.Show("第三时段分钟数或金额 必须设置！");
                    return;
                }
                if ((this.night_4_time31.Value > 0M) && ((this.night_4_time32.Value <= 0M) || this.night_4_money33.Value <= 0M))
                {
                    MessageBox.Show("第三时段分钟数或金额 必须设置！");
                    return;
                }

            }
            if (this.chargeType == 1)
            {

                // The same optional-third-period rule applies to type 1, keyed on
                // basic_time2_parkHour.
                if ((this.basic_time2_parkHour.Value > 0M) && ((this.basic_time3.Value <= 0M) || this.basic_money3.Value <= 0M))
                {
                    MessageBox.Show("第三时段分钟数或金额 必须设置！");
                    return;
                }


            }

            // chargeId, set by SaveByType on success, is passed to Form_Bill. The bill form is
            // shown modally and disposed after it closes.
            this.SaveByType(chargeId, this.cName, this.chargeType, this.plateType);
            Form_Bill form_Bill = new Form_Bill(chargeId);
            form_Bill.ShowDialog();
            form_Bill.Dispose();
        }

        /// <summary>
        /// Opens Form_ChargeMoreDay, which needs a stored standard. When chargeId is not yet
        /// positive, the form is first saved with the same name and type checks as btn1_Click, but
        /// without the type-specific checks. The dialog opens only if that save produced a positive
        /// id.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (chargeId <= 0)
            {
                if (string.IsNullOrEmpty(this.textBox1.Text))
                {
                    MessageBox.Show("请输入标准名称");
                    return;
                }
                this.cName = this.textBox1.Text;
                if (this.comboBox_plateType.SelectedValue == null || this.comboBox_chargeType.SelectedValue == null)
                {
                    MessageBox.Show("请选择车辆类型或收费标准类型");
                    return;
                }
                int.TryParse(this.comboBox_plateType.SelectedValue.ToString(), out this.plateType);
                int.TryParse(this.comboBox_chargeType.SelectedValue.ToString(), out this.chargeType);
                this.SaveByType(chargeId, this.cName, this.chargeType, this.plateType);
            }
            if (chargeId > 0)
            {
                Form_ChargeMoreDay form_ChargeMoreDay = new Form_ChargeMoreDay(chargeId);
                form_ChargeMoreDay.ShowDialog();
                form_ChargeMoreDay.Dispose();
            }
        }




        /// <summary>
        /// Lets the user pick a .cs file and puts only its path in textBox_fileUrl. SaveByType
        /// stores that path as fileUrl for charge type 7. Cancelling the dialog leaves the text
        /// unchanged.
        /// </summary>
        private void skinButton1_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "cs计费文件|*.cs";
            DialogResult dr = fd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                this.textBox_fileUrl.Text = fd.FileName;
            }
        }



        /// <summary>
        /// The two discount type buttons can be used only while discount_4_type_open is checked.
        /// </summary>
        private void discount_4_type_open_CheckedChanged(object sender, EventArgs e)
        {
            this.discount_4_type1.Enabled = this.discount_4_type_open.Checked;
            this.discount_4_type2.Enabled = this.discount_4_type_open.Checked;
        }




        private void comboBox_day_4_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Setting Parent to null removes a page from its tab control, and assigning the
            // control re-adds it, so exactly one of the three day pages is shown. Index 0 or 1
            // picks the first or second page; any other index, including -1, shows the third.
            this.tabPage_day_4_Type1.Parent = null;
            this.tabPage_day_4_Type2.Parent = null;
            this.tabPage_day_4_Type3.Parent = null;
            switch (this.comboBox_day_4_Type.SelectedIndex)
            {
                case 0:
                    this.tabPage_day_4_Type1.Parent = this.tabControl_day_4_Type;
                    break;
                case 1:
                    this.tabPage_day_4_Type2.Parent = this.tabControl_day_4_Type;
                    break;
                default:
                    this.tabPage_day_4_Type3.Parent = this.tabControl_day_4_Type;
                    break;
            }
        }

        private void comboBox_night_4_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Night counterpart of the day handler, with the same index mapping onto its three
            // pages.
            this.tabPage_night_4_Type1.Parent = null;
            this.tabPage_night_4_Type2.Parent = null;
            this.tabPage_night_4_Type3.Parent = null;
            switch (this.comboBox_night_4_Type.SelectedIndex)
            {
                case 0:
                    this.tabPage_night_4_Type1.Parent = this.tabControl_night_4_Type;
                    break;
                case 1:
                    this.tabPage_night_4_Type2.Parent = this.tabControl_night_4_Type;
                    break;
                default:
                    this.tabPage_night_4_Type3.Parent = this.tabControl_night_4_Type;
                    break;
            }
        }

        private void comboBox_basicMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // There are only two pages here, so an index other than 0 or 1 leaves tabControl_basic
            // with neither page shown.
            this.tabPage_basic1.Parent = null;
            this.tabPage_basic2.Parent = null;
            switch (this.comboBox_basicMode.SelectedIndex)
            {
                case 0:
                    this.tabPage_basic1.Parent = this.tabControl_basic;
                    break;
                case 1:
                    this.tabPage_basic2.Parent = this.tabControl_basic;
                    break;
            }
        }

        /// <summary>
        /// Disposes the designer components container only when disposing is true and it exists,
        /// then lets the base form release its own resources.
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
