/*
 * Runs the dialog for adding or editing a vehicle owner and their plate. InIt loads the lookup
 * lists from the database (plate prefix, authority type, plate type, authority groups, recharge
 * standard, package standard and default department), and when an existing person is found it
 * copies the stored person and plate values into the controls. Three fields carry state between
 * InIt and the handlers: personByEdit, authTypeCodeList (authority type id to code type) and
 * plateStandardList (standard id to price per month). Choosing an authority type reloads the
 * package standards, and choosing a standard recomputes the end date and the fee from that monthly
 * price. Some configuration switches, tied to one configured user name, narrow the lists and
 * change the defaults.
 */
using CCWin;
using Park_common.entity.plate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Park_common.model;
using System.Data;
using Park_common.unit;
using Park_common.dao;
using Park_manage_dao.plate;
using Park_common.logs;
using Park_manage.setting.department;
using DevExpress.XtraEditors.Controls;
using Park_common.config;

namespace Park_manage.plates {
    public partial class Form_PersonAddOrEdit : Skin_DevExpress {

        /// <summary>
        /// Builds every list and default in a fixed order, because later blocks read personByEdit
        /// and the combos filled earlier. Setting comboBox_authType.SelectedIndex can raise
        /// comboBox_authType_SelectedIndexChanged, which replaces the package standard list. The
        /// package standard block near the end of this method then rebinds that list and reselects
        /// the stored standard, so its result is the one that stays.
        /// </summary>
        private void InIt(long plateId) {
            comboBox_paiFangDuan.SelectedIndex = 0;
            comboBox_fuelType.SelectedIndex = 0;
            // May return null. Every later block that uses personByEdit checks it for null first.
            personByEdit = PersonDao.GetPersonByPlateId(plateId, personID);
            comboBox_timeType.SelectedIndex = 0;
            //初始化车牌号
            DataTable ds_plates = null;
            // Plate prefixes merged with the database rows below. The list includes an empty
            // entry.
            string[] asciinumbers = { "京", "津", "冀", "晋", "蒙", "辽", "吉", "黑", "沪", "苏", "浙", "皖", "闽", "赣", "鲁", "豫", "鄂", "湘", "粤", "桂", "琼", "川", "贵", "黔", "云", "滇", "渝", "藏", "陕", "甘", "青", "宁", "新", "港", "澳", "台", "军", "警", "空", "使", "电", "WJ", "" };
            List<string> alphalist = new List<string>(asciinumbers);
            try {
                // Any exception is swallowed, so ds_plates stays null and the prefix combo is left
                // empty.
                ds_plates = DBHelper.ExecuteDataTable("select id,cName from V_Park_Chinese ");
            } catch (Exception ea) { }
            // DataSource must be cleared before Items.Clear, because WinForms refuses to modify
            // Items while the combo is data-bound.
            comboBox_plates.DataSource = null; comboBox_plates.Items.Clear();
            if (ds_plates != null && ds_plates.Rows.Count > 0) {
                #region 去除已经存在的汉字
                // Drops every prefix that the table already holds, so the array handed to Convert
                // contains only the ones the table lacks. For example, if the table has rows for 京
                // and 沪, neither of them is passed on.
                for (int i = 0; i < ds_plates.Rows.Count; i++) {
                    if (alphalist.Contains(ds_plates.Rows[i]["cName"].ToString())) {
                        alphalist.Remove(ds_plates.Rows[i]["cName"].ToString());
                    }
                }
                ds_plates = Convert("cName", alphalist.ToArray(), ds_plates);
                #endregion
            }
            if (ds_plates != null && ds_plates.Rows.Count > 0) {
                comboBox_plates.DataSource = ds_plates; comboBox_plates.DisplayMember = "cName";
                comboBox_plates.ValueMember = "cName";
                comboBox_plates.SelectedIndex = 0;
                if (null != personByEdit && null != personByEdit.plate && !string.IsNullOrEmpty(personByEdit.plate.plateNumber)) {
                    // Selects the prefix by the plate's first character. A plate such as WJ12345
                    // is then reselected by its first two characters, WJ.
                    comboBox_plates.SelectedValue = personByEdit.plate.plateNumber.Substring(0, 1);
                    if ("WJ".Equals(personByEdit.plate.plateNumber.Substring(0, 2))) {
                        comboBox_plates.SelectedValue = personByEdit.plate.plateNumber.Substring(0, 2);
                    }
                }
            }
            ds_plates = null;
            //初始化身份
            try {
                string whereSql = "";
                // whereSql is assigned here, not appended to. If both configuration switches match
                // the current user, the Dingzhi03 filter below replaces this one.
                if (ParkConfig.Dingzhi01_Open == 1 && null != Form_Main.user && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName)) {
                    whereSql = " and cCodeType!=10"; //外部车主，不允许选择该类型
                }
                if (ParkConfig.Dingzhi03_Open == 1 && ParkConfig.Dingzhi03_userName.Equals(Form_Main.user.userName)) {
                    whereSql = " and cName='酒店车辆' ";
                }
                // Skips ids of zero or less and the id 30000, and then applies whichever extra
                // filter was chosen above.
                ds_plates = DBHelper.ExecuteDataTable("select * from V_Park_AuthType where id>0 and id !=30000 "
                    + whereSql);
            } catch (Exception ea) {
                // The failure is logged and shown to the user. ds_plates stays null, so the
                // authority type combo and authTypeCodeList stay empty.
                Log.Error("V_Park_AuthType|异常：" + ea.Message);
                MessageBox.Show("身份类型加载失败：" + ea.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            comboBox_authType.DataSource = null; comboBox_authType.Items.Clear();
            // Rebuilt on every call. For a duplicate id the first code type is kept, and an id or
            // code that fails to parse becomes 0.
            authTypeCodeList.Clear();
            if (ds_plates != null && ds_plates.Rows.Count > 0) {
                for (int i = 0; i < ds_plates.Rows.Count; i++) {
                    int standardId;
                    int.TryParse(ds_plates.Rows[i]["id"].ToString(), out standardId);
                    int cCodeType;
                    int.TryParse(ds_plates.Rows[i]["cCodeType"].ToString(), out cCodeType);
                    if (!authTypeCodeList.ContainsKey(standardId)) {
                        authTypeCodeList.Add(standardId, cCodeType);
                    }
                }
                comboBox_authType.DataSource = ds_plates; comboBox_authType.DisplayMember = "cName"; comboBox_authType.ValueMember = "id";
                // Defaults to the second row whenever more than one row is present, and otherwise
                // to the only row.
                if (ds_plates.Rows.Count > 1) {
                    comboBox_authType.SelectedIndex = 1;
                } else {
                    comboBox_authType.SelectedIndex = 0;
                }
                // Only a stored type that is present in authTypeCodeList is selected, and only
                // then do its visibility rules apply.
                if (plateId > 0 && null != personByEdit && null != personByEdit.plate
                    && personByEdit.plate.authType > 0 && authTypeCodeList.ContainsKey(personByEdit.plate.authType)) {
                    comboBox_authType.SelectedValue = personByEdit.plate.authType;
                    // A stored authority type that was filtered out of the list loaded above keeps
                    // the default selection.
                    labelMonth.Visible = authTypeCodeList[personByEdit.plate.authType] != (int)AuthTypeCodeEnum.Value;
                    numeric_FactMoney.Visible = authTypeCodeList[personByEdit.plate.authType] != (int)AuthTypeCodeEnum.Value;
                    labelBalance.Visible = authTypeCodeList[personByEdit.plate.authType] == (int)AuthTypeCodeEnum.Value;
                    numeric_balance.Visible = authTypeCodeList[personByEdit.plate.authType] == (int)AuthTypeCodeEnum.Value;

                } else {
                    // With no usable stored type, the monthly fee field is shown and the balance
                    // fields are hidden.
                    labelMonth.Visible = true;
                    numeric_FactMoney.Visible = true;
                    labelBalance.Visible = false;
                    numeric_balance.Visible = false;
                }
            }
            ds_plates = null;
            //车牌类型
            try {
                // Load failures are ignored and leave the plate type combo empty.
                ds_plates = DBHelper.ExecuteDataTable("select id,cName from V_Park_PlateType");
            } catch (Exception ea) { }
            comboBox_plateType.DataSource = null; comboBox_plateType.Items.Clear();
            if (ds_plates != null && ds_plates.Rows.Count > 0) {
                comboBox_plateType.DataSource = ds_plates;
                comboBox_plateType.DisplayMember = "cName";
                comboBox_plateType.ValueMember = "id";
                comboBox_plateType.SelectedIndex = 0;
                if (plateId > 0 && null != personByEdit) {
                    // Runs only when editing an existing plate, and overrides the first-row
                    // default with the stored plate type.
                    comboBox_plateType.SelectedValue = personByEdit.plate.plateType;
                }
            }
            ds_plates = null;
            //权限组
            string isOpen = CommonDao.getCommonValue("limitCarAuthsOpen", (int)CommonTypeEnum.SETTINGS, Form_Main.user.id.ToString());
            string limitGroups = CommonDao.getCommonValue("limitCarAuths", (int)CommonTypeEnum.SETTINGS, Form_Main.user.id.ToString());//查询出的所有车辆的权限组
            // Keeps only entries that parse as integers, trimmed and joined by commas. For
            // example, " 3, x,5 " becomes "3,5". If no entry parses, the result is empty and the
            // unrestricted query below is used.
            limitGroups = string.Join(",", (limitGroups ?? "").Split(',').Select(s => s.Trim()).Where(s => { long n; return long.TryParse(s, out n); }));
            try {
                if (ParkConfig.Dingzhi01_Open == 1 && null != Form_Main.user && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName)) {
                    // The matching configured user sees only the group named after the configured
                    // department. EscapeSql doubles any quotes in that name for the literal.
                    ds_plates = DBHelper.ExecuteDataTable("select * from Sys_Park_AuthGroup where aName='" + EscapeSql(ParkConfig.Dingzhi01_deptName) + "'  and (isDel =0 or isDel is null) ORDER BY aOrder");
                } else if ("1".Equals(isOpen) && !string.IsNullOrEmpty(limitGroups)) {//如果后台有勾选该选项且该员工所属权限组不为空时
                    // The id list inserted here has already been reduced to integers by the line
                    // that builds limitGroups.
                    ds_plates = DBHelper.ExecuteDataTable("select * from Sys_Park_AuthGroup where 1=1  and (isDel =0 or isDel is null) and id in(" + limitGroups + ") ORDER BY aOrder");
                } else {
                    // Lists all groups that are not deleted, ordered by aOrder. A null isDel
                    // counts as not deleted.
                    ds_plates = DBHelper.ExecuteDataTable("select * from Sys_Park_AuthGroup where 1=1  and (isDel =0 or isDel is null) ORDER BY aOrder");
                }
            } catch (Exception ea) { }
            cbo_authGroupKeys.Properties.Items.Clear();
            if (ds_plates != null && ds_plates.Rows.Count > 0) {
                // Each item stores the group id as its value and aName as its text. The checks
                // below match on these.
                var keys = new CheckedListBoxItem[ds_plates.Rows.Count];
                for (int i = 0; i < ds_plates.Rows.Count; i++) {
                    keys[i] = new CheckedListBoxItem(ds_plates.Rows[i]["id"], ds_plates.Rows[i]["aName"].ToString());
                }
                cbo_authGroupKeys.Properties.Items.AddRange(keys);
                if (plateId > 0 && null != personByEdit) {
                    // When editing, checks every listed group that is linked to the person. Ids
                    // are compared as strings, so a group the restricted query left out is simply
                    // not shown.
                    List<string> ids = selectByAuthKey(personByEdit.id);
                    if (ids != null) {
                        for (int i = 0; i < cbo_authGroupKeys.Properties.Items.Count; i++) {
                            for (int k = 0; k < ids.Count; k++) {
                                CheckedListBoxItem boxItem = cbo_authGroupKeys.Properties.Items[i];
                                if (boxItem.Value.ToString() == ids[k]) {
                                    cbo_authGroupKeys.Properties.Items[i].CheckState = CheckState.Checked;
                                }
                            }
                        }
                    }
                } else {
                    // For a new entry, only one group is pre-checked: the configured department
                    // group for the matching user, or otherwise the group named 全部权限组.
                    if (ParkConfig.Dingzhi01_Open == 1 && null != Form_Main.user && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName)) {
                        foreach (CheckedListBoxItem boxItem in cbo_authGroupKeys.Properties.Items) {
                            if (boxItem.Description.ToString() == ParkConfig.Dingzhi01_deptName) {
                                boxItem.CheckState = CheckState.Checked;
                            } else {
                                boxItem.CheckState = CheckState.Unchecked;
                            }
                        }
                    } else {
                        foreach (CheckedListBoxItem boxItem in cbo_authGroupKeys.Properties.Items) {
                            if (boxItem.Description.ToString() == "全部权限组") {
                                boxItem.CheckState = CheckState.Checked;
                            } else {
                                boxItem.CheckState = CheckState.Unchecked;
                            }
                        }
                    }
                }
            }

            ds_plates = null;//充值标准
            try {
                // Recharge standards that are not deleted. A load failure leaves the combo empty.
                ds_plates = DBHelper.ExecuteDataTable("select id,cName from Sys_Park_ChargeStandard where 1=1 and (isDel=0 or isDel is null)");
            } catch (Exception ea) { }
            comboBox_ChargeStandard.DataSource = null; comboBox_ChargeStandard.Items.Clear();
            if (ds_plates != null && ds_plates.Rows.Count > 0) {
                comboBox_ChargeStandard.DataSource = ds_plates;
                comboBox_ChargeStandard.DisplayMember = "cName";
                comboBox_ChargeStandard.ValueMember = "id";
                comboBox_ChargeStandard.SelectedIndex = 0;
                if (plateId > 0 && null != personByEdit) {
                    // Selects the stored recharge standard in place of the first-row default.
                    comboBox_ChargeStandard.SelectedValue = personByEdit.plate.pChargeId;
                }
            }
            ds_plates = null;//包期标准

            try {
                // With a stored authority type, only the standards linked to that type through
                // Sys_Park_PlateStandardAndauthType are listed. All standards are listed when the
                // first query returns null or when there is no stored type.
                if (null != personByEdit && null != personByEdit.plate && personByEdit.plate.authType > 0) {
                    ds_plates = DBHelper.ExecuteDataTable("select ps.* from V_Park_PlateStandard ps INNER JOIN Sys_Park_PlateStandardAndauthType a"
                        + " on ps.id=a.standardId where 1=1 and a.authTypeId=" + personByEdit.plate.authType);
                    if (ds_plates == null) {
                        //默认全显示标准
                        ds_plates = DBHelper.ExecuteDataTable("select * from V_Park_PlateStandard  where 1=1"
                            );
                    }


                } else {
                    ds_plates = DBHelper.ExecuteDataTable("select * from V_Park_PlateStandard where 1=1");
                }
            } catch (Exception ea) { }
            // plateStandardList maps each standard id to its price per month, which is pMoney
            // divided by the unit's month count. For example, a yearly standard at 1200 gives 100,
            // and a quarterly standard at 300 also gives 100. An unrecognised unit keeps a divisor
            // of 1.
            plateStandardList.Clear();
            comboBox_PlateStandard.DataSource = null; comboBox_PlateStandard.Items.Clear();
            if (ds_plates != null && ds_plates.Rows.Count > 0) {
                for (int i = 0; i < ds_plates.Rows.Count; i++) {
                    int standardId;
                    int.TryParse(ds_plates.Rows[i]["id"].ToString(), out standardId);
                    decimal standardpMoney;
                    decimal.TryParse(ds_plates.Rows[i]["pMoney"].ToString(), out standardpMoney);
                    int multiple = 1;
                    switch (ds_plates.Rows[i]["unit"].ToString()) {
                        case "月": multiple = 1; break;
                        case "季": multiple = 3; break;
                        case "半年": multiple = 6; break;
                        case "年": multiple = 12; break;
                    }
                    plateStandardList.Add(standardId, standardpMoney / multiple);
                }
                comboBox_PlateStandard.DataSource = ds_plates;
                // The combo shows pName2 but binds id, which is the key into plateStandardList.
                comboBox_PlateStandard.DisplayMember = "pName2";
                comboBox_PlateStandard.ValueMember = "id";
                comboBox_PlateStandard.SelectedIndex = 0;
                if (null != personByEdit) {
                    // Reselects the stored standard after this rebinding, which has discarded any
                    // selection made earlier.
                    comboBox_PlateStandard.SelectedValue = personByEdit.plate.plateStandard;
                }
            }
            //默认区域
            if (ParkConfig.Dingzhi01_Open == 1 && null != Form_Main.user && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName)) {
                // The department name goes in Text and its id in Tag. Saving code reads the id
                // from Tag.
                textBox_departName.Text = DBHelper.ExecuteValue("select  TOP 1 dName from Sys_Park_Depart where dName='" + EscapeSql(ParkConfig.Dingzhi01_deptName) + "' "
                    + "  ORDER BY dOrder");
                textBox_departName.Tag = DBHelper.ExecuteValue("select  TOP 1 id from Sys_Park_Depart where dName='" + EscapeSql(ParkConfig.Dingzhi01_deptName) + "' ORDER BY dOrder");
            } else {
                // Otherwise the default is the first top-level department (no parent) in dOrder.
                textBox_departName.Text = DBHelper.ExecuteValue("select  TOP 1 dName from Sys_Park_Depart where dParentId is null ORDER BY dOrder");
                textBox_departName.Tag = DBHelper.ExecuteValue("select  TOP 1 id from Sys_Park_Depart where dParentId is null ORDER BY dOrder");
            }
            // Both halves reduce to personID > 0 with a loaded person, whatever plateId is. That
            // person's own department then replaces the default.
            if ((plateId > 0 && personID > 0 && null != personByEdit) || (plateId <= 0 && personID > 0 && null != personByEdit)) {
                textBox_departName.Text = personByEdit.departName;
                textBox_departName.Tag = personByEdit.departId;
            }
            // Resets the free-time, parking-minute and selection controls before any stored values
            // are copied in.
            numeric_freeTime.Value = 0; numeric_freeTimeCurr.Value = 0; parkHourMinutes.Value = 0;
            comboBox_plateColor.SelectedIndex = 0; comboBox_paiFangDuan.SelectedIndex = 0; comboBox_fuelType.SelectedIndex = 0;
            useCharacter.SelectedIndex = 0;
            // Editing an existing plate: fill every field from the stored person and plate.
            if (plateId > 0 && personID > 0 && null != personByEdit) {
                textBox_pName.Text = personByEdit.pName;
                if (!string.IsNullOrEmpty(personByEdit.plate.plateNumber)) {
                    // Removes the prefix that the prefix combo already shows. WJ12345 becomes
                    // 12345, and a one-character prefix loses only that character.
                    textBox_plateNumber.Text = personByEdit.plate.plateNumber.Substring(1);
                    if ("WJ".Equals(personByEdit.plate.plateNumber.Substring(0, 2))) {
                        textBox_plateNumber.Text = personByEdit.plate.plateNumber.Substring(2);
                    }
                }
                textBox_pPhone.Text = personByEdit.pPhone;
                textBox_IDCardNumber.Text = personByEdit.IDCardNumber;
                textBox_pAddress.Text = personByEdit.pAddress;
                textBox_address1.Text = personByEdit.address1;
                textBox_address2.Text = personByEdit.address2;
                textBox_address3.Text = personByEdit.address3;
                // Any stored value other than 男 checks radioButton2.
                if ("男".Equals(personByEdit.pSex)) {
                    radioButton1.Checked = true;
                } else {
                    radioButton2.Checked = true;
                }
                DateTime date;
                // A time that cannot be parsed stays at DateTime.MinValue, so the pickers keep
                // their current values.
                DateTime.TryParse(personByEdit.plate.beginTime, out date);
                if (date > DateTime.MinValue) {
                    dtp_BeginDateYMD.Text = date.ToString("yyyy-MM-dd");
                    dtp_BeginDateHMS.Text = date.ToString("HH:mm:ss");
                }
                DateTime date2;
                DateTime.TryParse(personByEdit.plate.endTime, out date2);
                if (date2 > DateTime.MinValue) {
                    dtp_EndDateYMD.Text = date2.ToString("yyyy-MM-dd");
                    dtp_EndDateHMS.Text = date2.ToString("HH:mm:ss");
                }
                // Raises a stored count of zero or less to 1. The change is also written back into
                // personByEdit.
                if (!(personByEdit.pParkSpaceCount > 0)) {
                    personByEdit.pParkSpaceCount = 1;
                }
                numeric_pParkSpaceCount.Value = personByEdit.pParkSpaceCount;
                textBox_plateParkingSpaceName.Text = personByEdit.plate.plateParkingSpaceName == null ? "" : personByEdit.plate.plateParkingSpaceName;
                textBox_remark.Text = personByEdit.plate.pRemark == null ? "" : personByEdit.plate.pRemark;
                textBox_cardNumber.Text = personByEdit.plate.cardNumber == null ? "" : personByEdit.plate.cardNumber;
                numeric_freeTimeCurr.Value = personByEdit.plate.freeTime;
                parkHourMinutes.Value = personByEdit.plate.parkHourMinutes;
                InitTable2(personByEdit.id);
                // Resets the plate colour, emission, fuel and usage selections again after
                // InitTable2 has run.
                comboBox_plateColor.SelectedIndex = 0; comboBox_paiFangDuan.SelectedIndex = 0; comboBox_fuelType.SelectedIndex = 0;
                useCharacter.SelectedIndex = 0;
                // The balance entry starts at zero. The stored balance, rounded to a whole number,
                // is shown in numeric_balance2 only for the value-type code.
                numeric_balance.Value = 0;
                if (personByEdit.plate.authTypeCode == (int)AuthTypeCodeEnum.Value) {
                    numeric_balance2.Value = Math.Round(personByEdit.plate.balance); ;
                }

            } else if (plateId <= 0 && personID > 0 && null != personByEdit) {
                textBox_pName.Text = personByEdit.pName;
                textBox_pPhone.Text = personByEdit.pPhone;
                textBox_pAddress.Text = personByEdit.pAddress;
                if ("男".Equals(personByEdit.pSex)) {
                    radioButton1.Checked = true;
                } else {
                    radioButton2.Checked = true;
                }
                dtp_BeginDateYMD.Text = DateTime.Now.ToString("yyyy-MM-dd");
                dtp_EndDateYMD.Text = DateTime.Now.AddMonths(1).ToString("yyyy-MM-dd");
                dtp_BeginDateHMS.Text = "00:00:00";
                dtp_EndDateHMS.Text = "23:59:59";
                // The matching Dingzhi03 user gets a period that ends at the end of today.
                if (ParkConfig.Dingzhi03_Open == 1 && ParkConfig.Dingzhi03_userName.Equals(Form_Main.user.userName)) {
                    dtp_EndDateYMD.Text = DateTime.Now.ToString("yyyy-MM-dd");
                    dtp_EndDateHMS.Text = "23:59:59";
                }
                numeric_pParkSpaceCount.Value = personByEdit.pParkSpaceCount;
                InitTable1(personByEdit.id);
                InitTable2(personByEdit.id);
            } else {
                // New person: the same default period as above, starting at midnight today and
                // ending at 23:59:59.
                dtp_BeginDateYMD.Text = DateTime.Now.ToString("yyyy-MM-dd");
                dtp_EndDateYMD.Text = DateTime.Now.AddMonths(1).ToString("yyyy-MM-dd");
                dtp_BeginDateHMS.Text = "00:00:00";
                dtp_EndDateHMS.Text = "23:59:59";
                if (ParkConfig.Dingzhi03_Open == 1 && ParkConfig.Dingzhi03_userName.Equals(Form_Main.user.userName)) {
                    dtp_EndDateYMD.Text = DateTime.Now.ToString("yyyy-MM-dd");
                    dtp_EndDateHMS.Text = "23:59:59";
                }
            }
        }

        /// <summary>
        /// Doubles every single quote so that the value fits inside a quoted SQL literal. For
        /// example, a'b becomes a''b. A null value becomes an empty string.
        /// </summary>
        private static string EscapeSql(string value) {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 包期标准
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_PlateStandard_SelectedIndexChanged(object sender, EventArgs e) {
            // Recomputes the fee from plateStandardList, and for a new plate also moves the end
            // date. Nothing changes unless the selected id is positive and present in the map.
            if (null != comboBox_PlateStandard.SelectedValue) {
                int standardId;
                int.TryParse(comboBox_PlateStandard.SelectedValue.ToString(), out standardId);
                string cUnit = comboBox_PlateStandard.Text;
                if (standardId > 0 && plateStandardList.ContainsKey(standardId)) {
                    int authTypeId = 0;
                    if (null != comboBox_authType.SelectedValue) {
                        int.TryParse(comboBox_authType.SelectedValue.ToString(), out authTypeId);
                    }
                    // Editing: the fee is the first element of the month-format difference between
                    // the stored end and the chosen end, multiplied by the monthly price. For
                    // example, 3 months at 100 gives 300. When the chosen end is not later than
                    // the stored end, the fee keeps its previous value.
                    if (null != personByEdit && null != personByEdit.plate && plateId > 0 && personID > 0) {
                        DateTime endTime;
                        DateTime.TryParse(personByEdit.plate.endTime, out endTime);
                        DateTime newTime;
                        DateTime.TryParse(dtp_EndDateYMD.Text + " " + dtp_EndDateHMS.Text, out newTime);
                        if (newTime > endTime) {
                            int[] us = Park_common.unit.DateUtil.toResult(endTime, newTime, Park_common.unit.DateUtil.diffResultFormat.month); ;

                            int totalMonth = us[0];
                            numeric_FactMoney.Value = totalMonth * plateStandardList[standardId];
                        }
                    } else {
                        // The unit is the display text after the last slash. For example, text
                        // ending in /季 gives 3, so the end date becomes the begin date plus 3
                        // months. Authority type 20000, or text without a slash, leaves the end
                        // date as it is.
                        if (cUnit.Contains("/") && authTypeId != 20000) {
                            try {
                                cUnit = cUnit.Substring(cUnit.LastIndexOf("/") + 1, cUnit.Length - cUnit.LastIndexOf("/") - 1);
                            } catch (Exception e1) {

                            }
                            int multiple = 1;
                            switch (cUnit) {
                                case "月": multiple = 1; break;
                                case "季": multiple = 3; break;
                                case "半年": multiple = 6; break;
                                case "年": multiple = 12; break;
                            }
                            if (null != personByEdit && null != personByEdit.plate && plateId > 0 && personID > 0) {
                                DateTime oldTime;
                                DateTime.TryParse(personByEdit.plate.endTime, out oldTime);
                                if (oldTime <= DateTime.MinValue) {
                                    oldTime = DateTime.Now;
                                }
                                dtp_EndDateYMD.Text = oldTime.AddMonths(multiple).ToString("yyyy-MM-dd");
                            } else {
                                // An empty or unreadable begin date falls back to now. Only the
                                // date part of the end is rewritten, and the end time picker is
                                // left unchanged.
                                DateTime newTime;
                                DateTime.TryParse(dtp_BeginDateYMD.Text, out newTime);
                                if (newTime <= DateTime.MinValue) {
                                    newTime = DateTime.Now;
                                }
                                dtp_EndDateYMD.Text = newTime.AddMonths(multiple).ToString("yyyy-MM-dd");
                            }
                        }

                        DateTime beginTime; DateTime.TryParse(dtp_BeginDateYMD.Text + " " + dtp_BeginDateHMS.Text, out beginTime);
                        DateTime endTime; DateTime.TryParse(dtp_EndDateYMD.Text + " " + dtp_EndDateHMS.Text, out endTime);
                        // The fee is set only when the end is after the begin. Otherwise the
                        // previous fee stays.
                        if (endTime > beginTime) {
                            int[] us = Park_common.unit.DateUtil.toResult(beginTime, endTime, Park_common.unit.DateUtil.diffResultFormat.month); ;

                            int totalMonth = us[0];
                            numeric_FactMoney.Value = totalMonth * plateStandardList[standardId];
                        }
                    }
                }
            }
        }


        #region 权限组
        /// <summary>
        /// Returns the ids of the person's authority groups as strings, in query order. Any failure
        /// yields an empty list rather than null.
        /// </summary>
        private List<string> selectByAuthKey(long key) {
            List<string> ids = new List<string>();
            string sql = "select authGroupId from Sys_Park_PersonAndAuthGroup where personId=" + key;
            try {
                DataTable dt = null;
                try {
                    dt = DBHelper.ExecuteDataTable(sql);
                } catch (Exception) {

                }
                if (dt != null && dt.Rows.Count > 0) {
                    for (int i = 0; i < dt.Rows.Count; i++)
                        ids.Add(dt.Rows[i]["authGroupId"].ToString());
                }
            } catch (Exception err) {
                Log.Error(sql + "|异常：" + err.Message);
            }
            return ids;
        }
        #endregion


        /// <summary>
        /// Shows help for checkBox1: the plate box is cleared, the other fields stay as they are,
        /// and saving adds the new plate.
        /// </summary>
        private void pictureBox_wenhao_Click(object sender, EventArgs e) {
            MessageBox.Show("勾选此项车牌框清空，其他内容不动，直接填写新的车牌，点击保存按钮即可添加!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 身份类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_authType_SelectedIndexChanged(object sender, EventArgs e) {
            // Updates which fields are visible for the chosen type, then reloads the package
            // standards that are linked to it.
            if (null == comboBox_authType.SelectedValue) {
                return;
            }
            int authTypeId;
            int.TryParse(comboBox_authType.SelectedValue.ToString(), out authTypeId);
            if (authTypeId > 0) {
                // The value code shows the balance fields and hides the monthly fee. Code 5 shows
                // the free-time fields. Ids that are missing from authTypeCodeList leave
                // visibility unchanged.
                if (null != authTypeCodeList && authTypeCodeList.ContainsKey(authTypeId)) {
                    int codeType = authTypeCodeList[authTypeId];
                    labelMonth.Visible = codeType != (int)AuthTypeCodeEnum.Value;
                    numeric_FactMoney.Visible = codeType != (int)AuthTypeCodeEnum.Value;
                    labelBalance.Visible = codeType == (int)AuthTypeCodeEnum.Value;
                    numeric_balance.Visible = codeType == (int)AuthTypeCodeEnum.Value;
                    label43.Visible = codeType == (int)AuthTypeCodeEnum.Value;
                    numeric_balance2.Visible = codeType == (int)AuthTypeCodeEnum.Value;
                    label33.Visible = codeType == 5;
                    numeric_freeTime.Visible = codeType == 5;
                    linkLabel2.Visible = codeType == 5;
                    label46.Visible = codeType == 5;
                    numeric_freeTimeCurr.Visible = codeType == 5;
                }
                //包期标准
                DataTable ds_standard = null;
                try {
                    ds_standard = DBHelper.ExecuteDataTable("select ps.* from V_Park_PlateStandard ps INNER JOIN Sys_Park_PlateStandardAndauthType a"
                        + " on ps.id=a.standardId where 1=1 and a.authTypeId=" + authTypeId);
                } catch (Exception) { }
                // Query errors are swallowed above. A null result falls back to every standard,
                // and this fallback query is not wrapped in a try.
                if (ds_standard == null) {
                    ds_standard = DBHelper.ExecuteDataTable("select * from V_Park_PlateStandard  where 1=1");
                }
                // The map is rebuilt with the same per-month division as in InIt, so the fee
                // lookup stays aligned with the rebound list. The standard stored on the edited
                // person is not reselected here.
                plateStandardList.Clear();
                comboBox_PlateStandard.DataSource = null; comboBox_PlateStandard.Items.Clear();
                if (ds_standard != null && ds_standard.Rows.Count > 0) {
                    for (int i = 0; i < ds_standard.Rows.Count; i++) {
                        int standardId;
                        int.TryParse(ds_standard.Rows[i]["id"].ToString(), out standardId);
                        decimal standardpMoney;
                        decimal.TryParse(ds_standard.Rows[i]["pMoney"].ToString(), out standardpMoney);
                        int multiple = 1;
                        switch (ds_standard.Rows[i]["unit"].ToString()) {
                            case "月": multiple = 1; break;
                            case "季": multiple = 3; break;
                            case "半年": multiple = 6; break;
                            case "年": multiple = 12; break;
                        }
                        plateStandardList.Add(standardId, standardpMoney / multiple);
                    }
                    comboBox_PlateStandard.DataSource = ds_standard;
                    comboBox_PlateStandard.DisplayMember = "pName2";
                    comboBox_PlateStandard.ValueMember = "id";
                    // Binding the list and selecting the first row lets
                    // comboBox_PlateStandard_SelectedIndexChanged recompute the fee for the new
                    // list.
                    comboBox_PlateStandard.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 选择区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_departName_DoubleClick(object sender, EventArgs e) {
            // The matching Dingzhi01 user stays fixed to the configured department.
            if (ParkConfig.Dingzhi01_Open == 1 && null != Form_Main.user && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName)) {
                return;
            }
            Form_DepartTree departTree = new Form_DepartTree();
            departTree.parentId = 0;
            departTree.id = 0;
            // The chosen node's name goes in Text and its id in Tag. Cancelling keeps the current
            // department.
            if (departTree.ShowDialog() == DialogResult.OK) {
                textBox_departName.Text = departTree.parentName;
                textBox_departName.Tag = departTree.parentId;
            }
            // The dialog is disposed explicitly, because a form shown with ShowDialog is not
            // disposed when it closes.
            departTree.Dispose();
        }

        /// <summary>
        /// Checking the box resets the prefix to the first entry and clears the number, so a new
        /// plate can be typed. Unchecking it does nothing.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e) {
            if (checkBox1.Checked) {
                comboBox_plates.SelectedIndex = 0;
                textBox_plateNumber.Text = "";
                textBox_plateNumber.Focus();
            }
        }

        /// <summary>
        /// 按时长延期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_hour_Click(object sender, EventArgs e) {
            // Extensions are disabled for the matching Dingzhi03 user, and a count of zero or less
            // is ignored.
            if (ParkConfig.Dingzhi03_Open == 1 && ParkConfig.Dingzhi03_userName.Equals(Form_Main.user.userName)) {
                return;
            }
            if (numeric_time.Value <= 0) {
                return;
            }
            int time = (int)numeric_time.Value;
            DateTime baseTime;
            // When editing, the extension counts from the stored end time. Otherwise it counts
            // from the begin date. If the date cannot be parsed, it starts from now.
            if (null != personByEdit && null != personByEdit.plate && plateId > 0 && personID > 0) {
                DateTime.TryParse(personByEdit.plate.endTime, out baseTime);
            } else {
                DateTime.TryParse(dtp_BeginDateYMD.Text, out baseTime);
            }
            if (baseTime <= DateTime.MinValue) {
                baseTime = DateTime.Now;
            }
            // Index 1 adds years, index 2 adds days, and any other index adds months. For example,
            // a count of 2 at index 1 gives an end two years after the base. Only the end date is
            // written, and the time picker keeps its value.
            switch (comboBox_timeType.SelectedIndex) {
                case 1: dtp_EndDateYMD.Text = baseTime.AddYears(time).ToString("yyyy-MM-dd"); break;
                case 2: dtp_EndDateYMD.Text = baseTime.AddDays(time).ToString("yyyy-MM-dd"); break;
                default: dtp_EndDateYMD.Text = baseTime.AddMonths(time).ToString("yyyy-MM-dd"); break;
            }
        }
    }
}
