/*
 * Saves the person-and-plate form: it checks per-account limits, validates the inputs, builds a
 * Person with a nested Plate from the controls, and then either updates existing rows or creates
 * new ones. After the person, plate and permission-group writes succeed, it writes a charge record
 * and an operation record, runs several config-driven bulk SQL updates, fills the shared `list`
 * dictionary with receipt lines and refreshes the form's tables. The form fields plateId,
 * personID, personByEdit and checkBox1 decide which path runs. A successful add stores the new ids
 * in plateId and personID, so the next click on the same form takes the edit path unless checkBox1
 * is ticked.
 */
using CCWin;
using CCWin.SkinControl;
using DevExpress.Utils;
using Park_common;
using Park_common.entity.plate;
using Park_common.entity.system;
using Park_common.unit;
using Park_manage_dao.plate;
using Park_manage_dao.system;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Park_common.entity.park;
using Park_common.config;
using Newtonsoft.Json;
using Park_common.dao;
using Park_manage_dao.park;
using Park_common.entity.unit;

namespace Park_manage.plates
{
    public partial class Form_PersonAddOrEdit : Skin_DevExpress
    {
        /// <summary>
        /// Each failed check shows a message box and ends the handler. Validation happens before
        /// any write. Once writing starts, each DAO step runs in order (person, plate, permission
        /// group), and a failing step returns at once, leaving the rows already written by the
        /// earlier steps as they are.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            // The receipt dictionary from the previous click is emptied, so a click that stops
            // early leaves no old receipt lines. It is then replaced by a new dictionary further
            // down.
            if (list != null)
            {
                list.Clear();
            }
            Boolean flag = false;   //是否保存成功
            // Both limit settings are read per logged-in user id. If limitCarCount is missing or
            // not numeric, TryParse leaves the count at 0, and the count check below is skipped.
            String limitCarCountOpen = CommonDao.getCommonValue("limitCarCountOpen", 51000, Form_Main.user.id.ToString());
            String limitCarCount = CommonDao.getCommonValue("limitCarCount", 51000, Form_Main.user.id.ToString());

            int limitCarCount_cout = 0;

            int.TryParse(limitCarCount, out limitCarCount_cout);
            // This limit applies only to new plates (plateId <= 0), and only when the configured
            // user name equals the current user. For example, with a configured count of 100 and
            // 100 plates already created by this user, the check blocks the save.
            if(plateId<=0 && ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Open==1 && !String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName) && ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName.Equals(Form_Main.user.userName))
            {
                // Counts every plate whose createName is the current user, with single quotes
                // doubled so that a name containing a quote stays inside the literal.
                int checkPlateCountByLimitUser = DBHelper.ExecuteScalar("select count(1) from V_Park_PlateList_Query where createName='" + Form_Main.user.userName.Replace("'", "''") + "'");
                if(checkPlateCountByLimitUser>= ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Count)
                {
                    MessageBox.Show("此账号已经录入了"+ checkPlateCountByLimitUser+ "个车牌,不能再录入了！");
                    return;
                }
            }
            
            // This is the general per-user cap. It is active only when the open flag is exactly
            // "1" and the parsed limit is positive, and it uses the same >= comparison as the
            // check above, so a limit of 5 allows plates 1 to 5 and rejects the 6th.
            if (plateId <= 0 && "1".Equals(limitCarCountOpen) && limitCarCount_cout > 0)
            {
                //判断账号是否创建的车牌是否已经超过指定数量了
                int checkPlateCount = DBHelper.ExecuteScalar("select count(1) from V_Park_PlateList_Query where createName='" + Form_Main.user.userName.Replace("'", "''") + "'");
                if (checkPlateCount >= limitCarCount_cout)
                {
                    MessageBox.Show("此账号已经录入了" + checkPlateCount + "个车牌,不能再录入了！");
                    return;
                }
            }
            //判断账号是否创建的车牌是否超过指定时长了
            String limitCarTimeOpen = CommonDao.getCommonValue("limitCarTimeOpen", 51000, Form_Main.user.id.ToString());
            // The duration limit checks the chosen end time against now plus N units. It applies
            // to both new and edited plates.
            String limitCarTime = CommonDao.getCommonValue("limitCarTime", 51000, Form_Main.user.id.ToString());
            String limitCarTimeUnit = CommonDao.getCommonValue("limitCarTimeUnit", 51000, Form_Main.user.id.ToString());
            DateTime beginTime, endTime;
            // The date and time pickers are split, so the two texts are joined with a space before
            // parsing. If parsing fails, the value becomes DateTime.MinValue, which passes the
            // maximum-end check and the end-before-begin check when both fail.
            DateTime.TryParse(dtp_BeginDateYMD.Text + " " + dtp_BeginDateHMS.Text, out beginTime);
            DateTime.TryParse(dtp_EndDateYMD.Text + " " + dtp_EndDateHMS.Text, out endTime);

            int limitCarTime_hour=0;
            int limitCarTimeUnit_unit = 0;
            int.TryParse(limitCarTime, out limitCarTime_hour);
            int.TryParse(limitCarTimeUnit, out limitCarTimeUnit_unit);
            // Example: limitCarTime "3" with unit "1" gives maxEndTime = now + 3 days and the
            // message "3天". A unit other than 0, 1 or 2 leaves maxEndTime at now with an empty
            // unit text, so any end time later than now is rejected.
            if ("1".Equals(limitCarTimeOpen) && limitCarTime_hour > 0)
            {
                String limitCarTimeUnit_msg = "";
                DateTime maxEndTime = DateTime.Now;
                switch (limitCarTimeUnit_unit)
                {
                    case 0://小时
                        maxEndTime = DateTime.Now.AddHours(limitCarTime_hour);
                        limitCarTimeUnit_msg = limitCarTime_hour + "小时";
                        break;
                    case 1://天
                        maxEndTime = DateTime.Now.AddDays(limitCarTime_hour);
                        limitCarTimeUnit_msg = limitCarTime_hour + "天";
                        break;
                    case 2://月
                        maxEndTime = DateTime.Now.AddMonths(limitCarTime_hour);
                        limitCarTimeUnit_msg = limitCarTime_hour + "个月";
                        break;
                }

                if (endTime > maxEndTime)
                {
                    MessageBox.Show("此账号有效期最大只能为：" + limitCarTimeUnit_msg+",也就是最大有效期时间为："+ maxEndTime.ToString("yyyy-MM-dd HH:mm:ss"), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The new dictionary gets receipt lines only on a successful save. On the edit path it
            // is filled only when a charge record is written.
            list = new Dictionary<string, string>();
            Person person = new Person();


            // The else-if chain reports only the first missing field. When any branch matches,
            // nothing is saved and the method simply falls through to its end.
            if (string.IsNullOrEmpty(this.textBox_pName.Text))
            {
                MessageBox.Show("请填写人员姓名!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (string.IsNullOrEmpty(this.textBox_plateNumber.Text))
            {
                MessageBox.Show("请填写车牌号码!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (string.IsNullOrEmpty(textBox_departName.Text))
            {
                MessageBox.Show("请双击选择部门!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (string.IsNullOrEmpty(cbo_authGroupKeys.Text))
            {
                MessageBox.Show("请选择权限组!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (this.comboBox_plateType.SelectedIndex < 0 || this.comboBox_plateType.SelectedValue == null)
            {
                MessageBox.Show("请选择车辆型号!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (this.comboBox_authType.SelectedIndex < 0 || this.comboBox_authType.SelectedValue == null)
            {
                MessageBox.Show("请选择车辆类型!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (this.comboBox_ChargeStandard.SelectedIndex < 0 || this.comboBox_ChargeStandard.SelectedValue == null)
            {
                MessageBox.Show("请选择收费标准!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (endTime < beginTime)
            {
                MessageBox.Show("截止时间不能小于开始时间!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (this.comboBox_PlateStandard.SelectedValue == null)
            {
                MessageBox.Show("请选择月租标准!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                #region 初始化Person对象的属性值
                person.pName = textBox_pName.Text.Trim();
                int t_departId;
                // The department text box carries the department id in its Tag as text. A
                // non-numeric Tag gives departId 0.
                int.TryParse(textBox_departName.Tag.ToString(), out t_departId);

                person.departId = t_departId;
                person.departName = textBox_departName.Text;
                person.pAddress = textBox_pAddress.Text;

                person.address1 = textBox_address1.Text;
                person.address2 = textBox_address2.Text;
                person.address3 = textBox_address3.Text;

                person.pPhone = textBox_pPhone.Text;

                // The space count starts from the numeric control.
                person.pParkSpaceCount = (int)numeric_pParkSpaceCount.Value;
                //修正
                if (personID > 0 )
                {
                    // For an existing person, the sum of spaceCount in the area table replaces the
                    // value from the numeric control when that sum is positive. A zero sum keeps
                    // the control's value.
                    int countSpace = DBHelper.ExecuteScalar("select sum(spaceCount) from Sys_Park_Person_AreaNum where personId=" + personID);
                    if (countSpace > 0)
                        person.pParkSpaceCount = countSpace;
                }

                person.pSex = radioButton1.Checked ? "男" : "女";
                person.IDCardNumber = textBox_IDCardNumber.Text;
                // The person number is the current maximum plus one, read at save time. On the
                // edit path this new number is also assigned to person and written by
                // PersonDao.Update.
                person.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1).ToString();
                person.plate = new Plate();

                // The stored plate number is the prefix chosen in the combo box followed by the
                // typed text, trimmed and upper-cased. For example, prefix "X" with input " ab123
                // " gives "XAB123".
                person.plate.plateNumber = comboBox_plates.Text + this.textBox_plateNumber.Text.Trim().ToUpper();
                String tempPlate = this.textBox_plateNumber.Text.Trim().ToUpper();
                if (String.IsNullOrEmpty(tempPlate))
                {
                    MessageBox.Show("车牌号输入错误!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Rejects input that already contains the selected prefix, so the prefix is not
                // stored twice.
                if (!String.IsNullOrEmpty(comboBox_plates.Text) && tempPlate.Contains(comboBox_plates.Text))
                {
                    MessageBox.Show("车牌号输入错误!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }


                person.plate.plateParkingSpaceName = textBox_plateParkingSpaceName.Text;
                int t_plateType;
                // Non-numeric SelectedValue text parses to 0. The null cases were already rejected
                // in the validation chain.
                int.TryParse(comboBox_plateType.SelectedValue.ToString(), out t_plateType);
                person.plate.plateType = t_plateType;
                int t_authType;
                int.TryParse(comboBox_authType.SelectedValue.ToString(), out t_authType);
                person.plate.authType = t_authType;
                // Begin and end are stored on the plate as the joined date and time strings, not
                // as the DateTime values parsed above.
                person.plate.beginTime = dtp_BeginDateYMD.Text + " " + dtp_BeginDateHMS.Text;
                person.plate.endTime = dtp_EndDateYMD.Text + " " + dtp_EndDateHMS.Text;
                //定制：指定账号延期不能超过24小时
                if (ParkConfig.Dingzhi03_Open == 1 && ParkConfig.Dingzhi03_userName.Equals(Form_Main.user.userName))
                {
                    DateTime t_ExpTime;
                    DateTime.TryParse(person.plate.endTime, out t_ExpTime);
                    double t_day = (t_ExpTime - DateTime.Now).TotalMinutes;
                    if (t_day > (24 * 60))
                    {
                        MessageBox.Show("延期时长不能超过24小时!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // This is the start of the charged period. It begins as the form's begin time, and
                // on the edit path it is replaced by the plate's previous end time.
                string t_beginTime2 = dtp_BeginDateYMD.Text + " " + dtp_BeginDateHMS.Text;

                person.plate.pRemark = textBox_remark.Text;
                person.plate.cardNumber = textBox_cardNumber.Text.ToUpper();
                // The card number is upper-cased and then stripped of leading zeros. For example,
                // "000a12" becomes "A12", and an all-zero input becomes empty.
                person.plate.cardNumber = person.plate.cardNumber.TrimStart(new Char[] { '0' });
                int t_pChargeId;
                int.TryParse(comboBox_ChargeStandard.SelectedValue.ToString(), out t_pChargeId);
                person.plate.pChargeId = t_pChargeId;
                int t_plateStandard;
                int.TryParse(comboBox_PlateStandard.SelectedValue.ToString(), out t_plateStandard);
                person.plate.plateStandard = t_plateStandard;
                person.plate.createName = Form_Main.user.userName;
                int authTypeCode = 0;
                int t_authType2;
                int.TryParse(comboBox_authType.SelectedValue.ToString(), out t_authType2);
                // authTypeCodeList maps the selected type id to a code that decides which extra
                // value is stored. Code 2 stores a balance and code 5 stores free time. An id that
                // is missing from the map leaves authTypeCode at 0.
                if (t_authType2 > 0 && authTypeCodeList.ContainsKey(t_authType2))
                {
                    authTypeCode = authTypeCodeList[t_authType2];
                    if (authTypeCode == 2)
                    {
                        // On edit, the entered amount is added to the balance held in
                        // personByEdit. For example, a previous balance of 50 with 30 entered
                        // stores 80.
                        person.plate.balance = numeric_balance.Value;
                        if (plateId > 0 && personByEdit != null)
                        {
                            person.plate.balance += personByEdit.plate.balance;
                        }
                    }
                    if (authTypeCode == 5)
                    {
                        // Free time is the current value plus the amount added in the second
                        // control. For example, 120 + 60 gives 180.
                        person.plate.freeTime = (long)numeric_freeTimeCurr.Value + (long)numeric_freeTime.Value;
                    }
                }
                // When this config flag is on, free time is set from the same two controls
                // whatever the type code is, and it overrides any value from the code-5 branch.
                if (ParkConfig.FixLimitByHourOpen == 1)
                {
                    person.plate.freeTime = (long)numeric_freeTimeCurr.Value + (long)numeric_freeTime.Value;
                }
                person.plate.authTypeCode = authTypeCode;
                person.plate.parkHourMinutes = (long)parkHourMinutes.Value;
                #endregion

                //权限组
                string authGroupKeyStr = cbo_authGroupKeys.EditValue.ToString();
                // Spaces are stripped from the selected group keys. For example, "1, 2" becomes
                // "1,2" before it is passed to SaveAuthGroup.
                authGroupKeyStr = authGroupKeyStr.Replace(" ", "");
                person.groupName = cbo_authGroupKeys.Text;

                //非新增保存
                if (plateId > 0 && personID > 0 && !checkBox1.Checked)
                {
                    // From here on the charged period runs from the old end time to the new one,
                    // so on a renewal both the charge amount and the month count cover only the
                    // extension.
                    t_beginTime2 = personByEdit.plate.endTime;
                    // The duplicate check excludes the plate's own previous number, so saving
                    // without changing the number passes, while changing to a number used by
                    // another plate is refused.
                    if (DBHelper.ExecuteScalar("select count(1) from V_Park_PlateList_Query where  plateNumber='" + person.plate.plateNumber.Replace("'", "''") + "' and plateNumber<>'" + personByEdit.plate.plateNumber.Replace("'", "''") + "'  ") > 0)
                    {
                        MessageBox.Show("车牌不能重复,此车牌号码已存在");
                        return;
                    }
                    ResultVO result = null;
                    bool updateResult = true;
                    if (updateResult)
                    {   //车位操作成功
                        // Copying the stored ids makes the person and plate updates target the
                        // existing rows, and links the plate to its person.
                        person.id = personByEdit.id;
                        person.plate.id = personByEdit.plate.id;
                        person.plate.personId = personByEdit.id;
                    }
                    result = PersonDao.Update(person);
                    if (result.Code != 1)
                    {
                        MessageBox.Show("人员修改失败：" + result.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    result = PlateDao.Update(person.plate);
                    if (result.Code != 1)
                    {
                        MessageBox.Show("车牌修改失败：" + result.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    result = PersonDao.SaveAuthGroup(person.id, authGroupKeyStr);
                    if (result.Code != 1)
                    {
                        MessageBox.Show("权限组修改失败：" + result.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The new end and the charge start (the old end) are parsed again, and these
                    // two values decide whether a charge record is needed.
                    DateTime t_endTime;
                    DateTime.TryParse(person.plate.endTime, out t_endTime);
                    DateTime t_beginTime;
                    DateTime.TryParse(t_beginTime2, out t_beginTime);

                    //月租车时长发布
                    if (t_endTime > t_beginTime || person.plate.authTypeCode == 2 || person.plate.balance > 0 || person.plate.freeTime > 0)
                    {
                        //添加月租操作记录
                        PlateCharge charege = new PlateCharge();
                        charege.balance = person.plate.balance;
                        charege.freeTime = person.plate.freeTime;
                        charege.personId = person.id;
                        charege.personName = person.pName;
                        charege.personPhone = person.pPhone;
                        charege.personAddress = person.pAddress;
                        charege.plateNumber = person.plate.plateNumber;
                        charege.pParkSpaceCount = person.pParkSpaceCount;
                        charege.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                        charege.createName = Form_Main.user.userName;
                        charege.beginTime = person.plate.beginTime;
                        charege.endTime = person.plate.endTime;
                        charege.chargeType = 1;//月租收费
                        charege.authType = person.plate.authType;
                        //计算月租收费标准
                        int _plateStandard;
                        int.TryParse(comboBox_PlateStandard.SelectedValue.ToString(), out _plateStandard);
                        // The entered actual amount is the default. It is replaced by months × the
                        // standard's rate when the selected standard is in plateStandardList and
                        // the new end is later than the start.
                        charege.receiveMoney = numeric_FactMoney.Value;
                        if (_plateStandard > 0 && plateStandardList.ContainsKey(_plateStandard))
                        {
                            // When editing an existing plate, the month count starts at the old
                            // end time (t_beginTime2). Otherwise it starts at the form's begin
                            // time. For example, if DateUtil.toResult returns 3 as its first
                            // element and the rate is 100, receiveMoney becomes 300.
                            if (personByEdit != null && personByEdit.plate != null && plateId > 0)
                            {
                                DateTime t_beginTime3;
                                DateTime.TryParse(t_beginTime2, out t_beginTime3);
                                DateTime t_beginTime4;
                                DateTime.TryParse(dtp_EndDateYMD.Text + " " + dtp_EndDateHMS.Text, out t_beginTime4);
                                if (t_beginTime4 > t_beginTime3)
                                {
                                    int[] diff3 = DateUtil.toResult(t_beginTime3, t_beginTime4, DateUtil.diffResultFormat.month);
                                    int count3 = diff3[0];
                                    charege.receiveMoney = count3 * plateStandardList[_plateStandard];
                                }
                            }
                            else
                            {
                                DateTime t_beginTime3;
                                DateTime.TryParse(dtp_BeginDateYMD.Text + " " + dtp_BeginDateHMS.Text, out t_beginTime3);
                                DateTime t_beginTime4;
                                DateTime.TryParse(dtp_EndDateYMD.Text + " " + dtp_EndDateHMS.Text, out t_beginTime4);
                                if (t_beginTime4 > t_beginTime3)
                                {
                                    //有效期超过一个月
                                    int[] diff3 = DateUtil.toResult(t_beginTime3, t_beginTime4, DateUtil.diffResultFormat.month);
                                    int count3 = diff3[0];
                                    charege.receiveMoney = count3 * plateStandardList[_plateStandard];
                                }
                            }
                        }
                        charege.factMoney = numeric_FactMoney.Value;
                        // For type code 2, both receivable and actual amounts become the amount
                        // entered in numeric_balance, which is this click's top-up and not the
                        // total balance.
                        if (person.plate.authTypeCode == 2)
                        {
                            charege.receiveMoney = numeric_balance.Value;
                            charege.factMoney = numeric_balance.Value;
                        }
                        if (String.IsNullOrEmpty(textBox_remark.Text))
                        {
                            charege.remark = "修改车辆信息";
                        }
                        else
                        {
                            charege.remark = textBox_remark.Text;
                        }
                        
                        // The order number is "M" followed by the current time, from year down to
                        // seconds.
                        charege.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        // Overwrites the beginTime parsed at the top with the charge start, so
                        // payCount counts months from the old end to the new end. If parsing
                        // fails, beginTime becomes MinValue.
                        DateTime.TryParse(t_beginTime2, out beginTime);
                        if (endTime > beginTime)
                        {
                            //有效期超过一个月
                            int[] diff = DateUtil.toResult(beginTime, endTime, DateUtil.diffResultFormat.month);
                            int count = diff[0];
                            charege.payCount = count;
                        }
                        else
                        {
                            charege.payCount = 0;
                        }
                        charege.payUnit = "月";
                        PlateChargeDao.Save(charege);

                        //打印内容
                        list.Add("车场名称", ParkConfig.parkName);
                        list.Add("车牌号码", person.plate.plateNumber);
                        // The vehicle type name shown on the receipt is looked up by the authType
                        // id.
                        list.Add("车辆类型", DBHelper.ExecuteValue("select cName from V_Park_AuthType where id=" + person.plate.authType));
                        list.Add("有效期始", person.plate.beginTime);
                        list.Add("有效期止", person.plate.endTime);
                        // Rounded amounts lose a ".00" suffix, so 80.00 prints as "80元" while
                        // 12.50 keeps its decimals.
                        list.Add("卡内余额", Math.Round(person.plate.balance, 2).ToString().Replace(".00", "") + "元");
                        list.Add("应收金额", Math.Round(charege.receiveMoney, 2).ToString().Replace(".00", "") + "元");
                        list.Add("实收金额", Math.Round(charege.factMoney, 2).ToString().Replace(".00", "") + "元");
                        list.Add("车辆备注", person.plate.pRemark);
                        list.Add("打印时间", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }


                    //添加车辆操作记录
                    PlateOperationRecord record = new PlateOperationRecord();
                    record.personName = person.pName;
                    record.personPhone = person.pPhone;
                    record.personAddress = person.pAddress;
                    record.plateNumber = person.plate.plateNumber;
                    record.OpName = Form_Main.user.userName;
                    record.beginTime = person.plate.beginTime;
                    record.endTime = person.plate.endTime;
                    record.pSex = person.pSex;
                    record.departId = person.departId;
                    record.pParkSpaceCount = person.pParkSpaceCount;
                    record.pNumber = person.pNumber;
                    record.plateType = person.plate.plateType;
                    record.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                    record.authType = person.plate.authType;
                    record.pChargeId = person.plate.pChargeId;
                    record.plateStandard = person.plate.plateStandard;
                    record.balance = person.plate.balance;
                    record.cNumber = person.plate.cNumber;
                    record.pRemark = person.plate.pRemark;
                    record.cardNumber = person.plate.cardNumber;
                    record.groupName = person.groupName;
                    record.personId = person.id;
                    record.plateId = person.plate.id;
                    // Operation type 2 is used here for edits. The add path uses 1.
                    record.OpType = 2;
                    record.OpContent = "修改车辆信息";
                    PlateOperationRecordDao.Save(record);



                    //全局参数定制
                    SaveParameter(person.plate.plateNumber);

                    //重置月租车余额
                    if (ParkConfig.ParkFix_BalanceByPerson == 1)
                    {
                        // These updates apply to every plate row of this person, not just the
                        // edited one, giving them all the same balance and free time.
                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate set balance=" + person.plate.balance + " where personId =" + person.id);
                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate set freeTime=" + person.plate.freeTime + " where personId =" + person.id);
                    }
                    if (ParkConfig.ParkFix_SpaceTo1_XuQi == 1)
                    {

                        StringBuilder sql = new StringBuilder();
                        // For every plate of the person, this clears upload_third, resets
                        // upload_yun to 0, sets createTime to the database server time, and copies
                        // the dates, balance, charge id and standard from this save.
                        sql.Append("update Sys_Park_Plate set upload_third='',upload_yun=0,createTime=GetDate(),");
                        sql.Append("beginTime='" + person.plate.beginTime.Replace("'", "''") + "', endTime='" + person.plate.endTime.Replace("'", "''") + "',");
                        sql.Append("balance=" + person.plate.balance + ",pChargeId=" + person.plate.pChargeId + ",plateStandard=" + person.plate.plateStandard + " where personId=" + person.id);

                        DBHelper.ExecuteNonQuery(sql.ToString());
                    }
                    // This runs only for type code 2 when both config conditions hold. It then
                    // updates the records of vehicles with this plate number in
                    // Sys_Park_InParkRecords so they get the new type and charge standard.
                    if (ParkConfig.ParkFix_PlateAddToType == 1 && (ParkConfig.ParkTemp_FixChargeByTempCid == 0 && person.plate.authTypeCode == 2))
                    {
                        //刷新在场车辆的免费类型
                        StringBuilder sql = new StringBuilder();
                        sql.Append("update Sys_Park_InParkRecords set ");
                        sql.Append(" authType=" + person.plate.authType + ",ChargeStandardId=" + person.plate.pChargeId);
                        sql.Append(" where plateNumber='" + person.plate.plateNumber.Replace("'", "''") + "'");

                        DBHelper.ExecuteNonQuery(sql.ToString());
                    }

                    MessageBox.Show("修改成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    InitTable1(person.id);
                    InitTable2(person.id);

                    //扣款
                    if (person.plate.authTypeCode == 2)
                    {
                        // After a balance save, the stored total is kept in personByEdit and the
                        // top-up input is reset to 0. This way the next save adds only a fresh
                        // top-up to the correct previous balance, and numeric_balance2 shows the
                        // rounded total.
                        personByEdit.plate.balance = person.plate.balance;
                        numeric_balance.Value = 0;
                        numeric_balance2.Value = Math.Round(person.plate.balance);
                    }
                }
                else
                {   //新增
                    // The card sequence number is the current maximum plus one, read at save time.
                    person.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
                    // The name must be unique only when a brand-new person is created. The check
                    // is skipped when checkBox_personName or checkBox1 is ticked, or when a
                    // personID already exists.
                    if (!checkBox_personName.Checked && personID<=0 && !checkBox1.Checked && DBHelper.ExecuteScalar("select count(1) from Sys_Park_Person where pName='" + person.pName.Replace("'", "''") + "'") > 0)
                    {
                        MessageBox.Show("新增时人名不能重复,此人员姓名已存在");
                        return;
                    }
                    // On add, any existing plate with the same number blocks the save.
                    if (DBHelper.ExecuteScalar("select count(1) from V_Park_PlateList_Query where plateNumber='" + person.plate.plateNumber.Replace("'", "''") + "'") > 0)
                    {
                        MessageBox.Show("新增时车牌不能重复,此车牌号码已存在");
                        return;
                    }

                    // The default result with Code 0 ends in the failure message below if neither
                    // person branch assigns a new result. For example, this happens when checkBox1
                    // is ticked and personID > 0 but personByEdit has no id.
                    ResultVO result = new ResultVO();
                    result.Code = 0;
                    result.Message = "系统异常";
                    // An existing person (through personByEdit) is updated and reused for the new
                    // plate. When checkBox1 is ticked with no personID, a new person is saved
                    // instead.
                    if (checkBox1.Checked || personID > 0)
                    {
                        if (this.personByEdit != null && this.personByEdit.id > 0)
                        {
                            person.id = this.personByEdit.id;
                            result = PersonDao.Update(person);
                        }
                        else if (checkBox1.Checked && personID<=0)
                        {
                            result = PersonDao.Save(person);
                        }
                    }
                    else
                    {
                        result = PersonDao.Save(person);
                    }
            
                    if (result == null || result.Code != 1)
                    {
                        MessageBox.Show("人员新增失败：" + (result == null ? "" : result.Message), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The person id comes from the returned data object and is stored in personID
                    // and person.id, so the plate, group and later records all use it.
                    person.plate.personId = (result.data as Person).id;
                    personID = person.plate.personId;
                    person.id = person.plate.personId;

                    result = PlateDao.Save(person.plate);
                    if (result.Code != 1)
                    {
                        MessageBox.Show("车牌新增失败：" + result.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // Storing the new plateId, together with personID above, makes the next click
                    // on this form take the edit path.
                    plateId = (result.data as Plate).id;
                    person.plate.id = plateId;

                    result = PersonDao.SaveAuthGroup(person.id, authGroupKeyStr);
                    if (result.Code != 1)
                    {
                        MessageBox.Show("权限组新增失败：" + result.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }



                    //月租车时长发布
                    //添加月租操作记录
                    PlateCharge charege = new PlateCharge();
                    charege.balance = person.plate.balance;
                    charege.freeTime = person.plate.freeTime;
                    charege.personId = person.id;
                    charege.personName = person.pName;
                    charege.personPhone = person.pPhone;
                    charege.personAddress = person.pAddress;
                    charege.plateNumber = person.plate.plateNumber;
                    charege.pParkSpaceCount = person.pParkSpaceCount;
                    charege.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                    charege.createName = Form_Main.user.userName;
                    charege.beginTime = person.plate.beginTime;
                    charege.endTime = person.plate.endTime;
                    charege.chargeType = 1;//月租收费
                    charege.authType = person.plate.authType;
                    charege.receiveMoney = numeric_FactMoney.Value;
                    int _plateStandard;
                    int.TryParse(comboBox_PlateStandard.SelectedValue.ToString(), out _plateStandard);
                    if (_plateStandard > 0 && plateStandardList.ContainsKey(_plateStandard))
                    {
                        // On the add path, plateId was just set, so this branch runs whenever
                        // personByEdit and its plate are present. The count then starts at
                        // t_beginTime2, which equals the form's begin time here.
                        if (personByEdit != null && personByEdit.plate != null && plateId > 0)
                        {
                            DateTime t_beginTime3;
                            DateTime.TryParse(t_beginTime2, out t_beginTime3);
                            DateTime t_beginTime4;
                            DateTime.TryParse(dtp_EndDateYMD.Text + " " + dtp_EndDateHMS.Text, out t_beginTime4);
                            if (t_beginTime4 > t_beginTime3)
                            {
                                int[] diff3 = DateUtil.toResult(t_beginTime3, t_beginTime4, DateUtil.diffResultFormat.month);
                                int count3 = diff3[0];
                                charege.receiveMoney = count3 * plateStandardList[_plateStandard];
                            }
                        }
                        else
                        {
                            DateTime t_beginTime3;
                            DateTime.TryParse(dtp_BeginDateYMD.Text + " " + dtp_BeginDateHMS.Text, out t_beginTime3);
                            DateTime t_beginTime4;
                            DateTime.TryParse(dtp_EndDateYMD.Text + " " + dtp_EndDateHMS.Text, out t_beginTime4);
                            if (t_beginTime4 > t_beginTime3)
                            {
                                //有效期超过一个月
                                int[] diff3 = DateUtil.toResult(t_beginTime3, t_beginTime4, DateUtil.diffResultFormat.month);
                                int count3 = diff3[0];
                                charege.receiveMoney = count3 * plateStandardList[_plateStandard];
                            }
                        }
                    }
                    charege.factMoney = numeric_FactMoney.Value;
                    // As on the edit path, type code 2 records the entered top-up as both amounts.
                    if (person.plate.authTypeCode == 2)
                    {
                        charege.receiveMoney = numeric_balance.Value;
                        charege.factMoney = numeric_balance.Value;
                    }
                    if (String.IsNullOrEmpty(textBox_remark.Text))
                    {
                        charege.remark = "新增车辆信息";
                    }
                    else
                    {
                        charege.remark = textBox_remark.Text;
                    }
                    charege.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    // Here beginTime still holds the form's begin time parsed at the top, so
                    // payCount covers the whole new validity period.
                    if (endTime > beginTime)
                    {
                        //有效期超过一个月
                        int[] diff = DateUtil.toResult(beginTime, endTime, DateUtil.diffResultFormat.month);
                        int count = diff[0];
                        charege.payCount = count;
                    }
                    else
                    {
                        charege.payCount = 0;
                    }
                    charege.payUnit = "月";
                    PlateChargeDao.Save(charege);

                    //添加车辆操作记录
                    PlateOperationRecord record = new PlateOperationRecord();
                    record.personName = person.pName;
                    record.personPhone = person.pPhone;
                    record.personAddress = person.pAddress;
                    record.plateNumber = person.plate.plateNumber;
                    record.OpName = Form_Main.user.userName;
                    // Operation type 1 marks an add, paired with the content text.
                    record.OpType = 1;
                    record.OpContent = "新增车辆信息";
                    record.beginTime = person.plate.beginTime;
                    record.endTime = person.plate.endTime;
                    record.pSex = person.pSex;
                    record.departId = person.departId;
                    record.pParkSpaceCount = person.pParkSpaceCount;
                    record.pNumber = person.pNumber;
                    record.plateType = person.plate.plateType;
                    record.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                    record.authType = person.plate.authType;
                    record.pChargeId = person.plate.pChargeId;
                    record.plateStandard = person.plate.plateStandard;
                    record.balance = person.plate.balance;
                    record.cNumber = person.plate.cNumber;
                    record.pRemark = person.plate.pRemark;
                    record.cardNumber = person.plate.cardNumber;
                    record.groupName = person.groupName;
                    record.personId = person.id;
                    record.plateId = person.plate.id;
                    PlateOperationRecordDao.Save(record);

                    // personByEdit is reloaded from the new ids, so the later balance update and a
                    // following edit work on the stored row.
                    personByEdit = PersonDao.GetPersonByPlateId(plateId, person.id);

                    //全局参数定制
                    SaveParameter(person.plate.plateNumber);

                    //重置月租车余额
                    if (ParkConfig.ParkFix_BalanceByPerson == 1)
                    {
                        // These apply to every plate of the person, as on the edit path.
                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate set balance=" + person.plate.balance + " where personId =" + person.id);
                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate set freeTime=" + person.plate.freeTime + " where personId =" + person.id);
                    }
                    if (ParkConfig.ParkFix_SpaceTo1_XuQi == 1)
                    {

                        StringBuilder sql = new StringBuilder();
                        sql.Append("update Sys_Park_Plate set upload_third='',upload_yun=0,createTime=GetDate(),");
                        sql.Append("beginTime='" + person.plate.beginTime.Replace("'", "''") + "', endTime='" + person.plate.endTime.Replace("'", "''") + "',");
                        // Unlike the edit path, this statement also copies authType to all of the
                        // person's plates.
                        sql.Append("authType=" + person.plate.authType + ",balance=" + person.plate.balance + ",pChargeId=" + person.plate.pChargeId + ",plateStandard=" + person.plate.plateStandard + " where personId=" + person.id);

                        DBHelper.ExecuteNonQuery(sql.ToString());
                    }
                    // The same in-park refresh as on the edit path, with the same conditions.
                    if (ParkConfig.ParkFix_PlateAddToType == 1 && (ParkConfig.ParkTemp_FixChargeByTempCid == 0 && person.plate.authTypeCode == 2))
                    {
                        //刷新在场车辆的免费类型
                        StringBuilder sql = new StringBuilder();
                        sql.Append("update Sys_Park_InParkRecords set ");
                        sql.Append(" authType=" + person.plate.authType + ",ChargeStandardId=" + person.plate.pChargeId);
                        sql.Append(" where plateNumber='" + person.plate.plateNumber.Replace("'", "''") + "'");

                        DBHelper.ExecuteNonQuery(sql.ToString());
                    }

                    //打印小票
                    list.Add("车场名称", ParkConfig.parkName);
                    list.Add("车牌号码", person.plate.plateNumber);
                    list.Add("车辆类型", DBHelper.ExecuteValue("select cName from V_Park_AuthType where id=" + person.plate.authType));
                    list.Add("有效期始", person.plate.beginTime);
                    list.Add("有效期止", person.plate.endTime);
                    list.Add("卡内余额", Math.Round(person.plate.balance, 2).ToString().Replace(".00", "") + "元");
                    list.Add("应收金额", Math.Round(charege.receiveMoney, 2).ToString().Replace(".00", "") + "元");
                    list.Add("实收金额", Math.Round(charege.factMoney, 2).ToString().Replace(".00", "") + "元");
                    list.Add("车辆备注", person.plate.pRemark);
                    list.Add("打印时间", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));


                    MessageBox.Show("新增成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    //管理员新增 - 复选框恢复
                    checkBox1.Checked = false;

                    InitTable1(person.id);
                    InitTable2(person.id);
                    //扣款
                    if (person.plate.authTypeCode == 2)
                    {
                        // This relies on the reload at 635. The stored balance becomes the base
                        // for later top-ups, and the input is reset to 0 so the amount is not
                        // added a second time.
                        personByEdit.plate.balance = person.plate.balance;
                        numeric_balance.Value = 0;
                        numeric_balance2.Value = Math.Round(person.plate.balance);
                    }

                }
            }
        }
    }
}
