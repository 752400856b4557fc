/*
 * Decides whether a registered vehicle may keep its own vehicle type when one holder's several
 * plates share a limited number of spaces, or must be treated as a temporary vehicle. receive
 * counts the holder's other plates that have records in Sys_Park_InParkRecords. It compares that
 * count with an allowance taken from Sys_Park_Person_AreaNum or from personInfo.pParkSpaceCount,
 * then rewrites the state, type, remark and charge standard on the ParkPlateInfo. outSmallPark
 * handles a vehicle that has an inner-area exit time: it either restores the type saved before an
 * earlier downgrade, or measures the minutes spent outside the inner area and, past a threshold,
 * downgrades the vehicle and writes the new charging start to the record. Both methods act only
 * when ParkConfig.ParkFix_SpaceTo1 is 1, take every switch from ParkConfig, and return the same
 * ParkPlateInfo instance they were given.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.unit;
using Park_charge_dao;
using Park_common.entity.chargeSys;
using Park_common.logs;
using Park_common.config;
using Newtonsoft.Json.Converters;
using Park_common.entity;
using Park_common.entity.control;
using System.Data;
using Park_common.entity.plate;

namespace Park_charge_dao.plate.moreCar
{
    /// <summary>
    /// Holds no fields; all state lives in the ParkPlateInfo passed in, in ParkConfig switches and
    /// in database rows read or written by the two methods.
    /// </summary>
    class MoreCarDao
    {
       /// <summary>
       /// Mutates and returns the same park object; when the rule does not apply, park comes back
       /// unchanged. Once the rule block is entered, park.personInfo and control must be non-null.
       /// personInfo.plate is read only when a charge switch or final override picks pChargeId.
       /// currTime is compared with account validity windows, and IsBill matters only in the
       /// cParkType 2 branch, where it stops the immediate refusal of a person with no spaces.
       /// </summary>
       public static ParkPlateInfo receive(DateTime currTime, bool IsBill,ParkPlateInfo park, ControlInfo control)
        {
            // One variable is reused: each counting query built below is later turned into a
            // plate-listing query with the same WHERE clause.
            string sql = "";
            #region 一位多车规则
            // The rule covers 内部 and 过期车 plates, 未通过不需确认地址库 plates only when authType > 0, and
            // 通行车_错峰 only with the CuoFeng switch. 储值车_不允许压线 and 平台_内部出租车放行 both depend on the
            // ChuZhi switch. Every other state skips the whole block.
            if (ParkConfig.ParkFix_SpaceTo1 == 1 && (park.plateState == EnumUtil.TPARK_PLATE_STATE.内部 || park.plateState == EnumUtil.TPARK_PLATE_STATE.过期车 || (park.authType > 0 && park.plateState == EnumUtil.TPARK_PLATE_STATE.未通过不需确认地址库) || (ParkConfig.ParkFix_SpaceTo1_CuoFeng == 1 && park.plateState == EnumUtil.TPARK_PLATE_STATE.通行车_错峰) || ((ParkConfig.ParkFix_SpaceTo1_ChuZhi == 1) && park.plateState == EnumUtil.TPARK_PLATE_STATE.储值车_不允许压线)
                || ((ParkConfig.ParkFix_SpaceTo1_ChuZhi == 1) && park.plateState == EnumUtil.TPARK_PLATE_STATE.平台_内部出租车放行)))
            {

                #region 某些车辆类型不受一位多车规则限制
                // Exempt vehicle types are a comma-separated list of authType numbers compared as
                // exact strings, so an entry written as " 5" with a space does not match authType
                // 5.
                if (ParkConfig.ParkFix_SpaceToOne_FailStopCidNoLitmit == 1 && !string.IsNullOrEmpty(ParkConfig.ParkFix_SpaceToOne_FailStopCids))
                {
                    string[] arr = ParkConfig.ParkFix_SpaceToOne_FailStopCids.Split(',');
                    if (arr != null && arr.Length > 0)
                    {
                        for (int i = 0; i < arr.Length; i++)
                        {
                            if (arr[i].Equals(park.authType.ToString()))
                            {
                                Log.Debug(park.plateNumber + "|某些车辆类型不受一位多车规则限制：" + park.authTypeStr);
                                // Leaves before InParkRemark is cleared, so any remark already on
                                // park survives for exempt types.
                                return park;
                            }
                        }
                       
                    }

                }
                #endregion

                // Saved because plateState is overwritten in the branches below; the charge
                // override at the end of the method decides from this pre-rule state.
                EnumUtil.TPARK_PLATE_STATE SpaceTo1OldState = park.plateState;
                // Branches below either append to this empty remark or replace it outright.
                park.InParkRemark = "";
                // A negative allowance becomes 1; zero is left as is, and the person-wide
                // comparisons at 78 and 400 also require an allowance above zero, so zero imposes
                // no limit there.
                if (park.personInfo.pParkSpaceCount < 0)
                {
                    park.personInfo.pParkSpaceCount = 1;//默认为1
                }

                #region 楼宇停车车位控制
                // Type 1 controls with per-area space control switched on. Rows in
                // Sys_Park_Person_AreaNum for this person and area choose between the person-wide
                // allowance and the per-area spaceCount.
                if (ParkConfig.ParkFix_InBigParkSpaceNum == 1 && control.cParkType == 1)
                {
                    // Number of account rows for this person in this area; zero or less means the
                    // person has no per-area account.
                    int areaAccounts = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Person_AreaNum where personId=" + park.personInfo.id + " and cParkAreaId=" + control.cParkAreaId);
                    if (areaAccounts <= 0)
                    {
                        #region//楼宇停车没有设置权限 可以进入 pParkSpaceCount 控制
                        // With no account, this switch falls back to the person-wide
                        // pParkSpaceCount; with the switch off, the else at 137 downgrades the
                        // vehicle without counting anything.
                        if (ParkConfig.ParkFix_InBigParkSpaceNum_pParkSpaceCount == 1)
                        {
                            // Counts records of the same person's other plates with authType > 0;
                            // the current plate is excluded so its own record is not counted. This
                            // count has no areaId filter.
                            sql = "select count(1) from Sys_Park_InParkRecords WHERE ";
                            sql += "plateNumber in (select plateNumber from V_Park_PlateList_Query vp where vp.personId=" + park.personInfo.id + ") ";
                            // EscapeSql doubles any single quote in the plate before it is placed
                            // inside the quoted literal.
                            sql += "and authType>0 and plateNumber<>'" + EscapeSql(park.plateNumber) + "'";
                            // With ParkFix_InSmallParkCar on, only records that have a non-empty
                            // InParkControlName2 and an empty OutParkControlName2 are counted.
                            if (ParkConfig.ParkFix_InSmallParkCar == 1)
                            {//只有大门进出计数
                                sql += "and (InParkControlName2 is not null and InParkControlName2<>'') and (OutParkControlName2 is null or OutParkControlName2='')";
                            }
                            if (park.personInfo.pParkSpaceCount < 0)
                            {
                                park.personInfo.pParkSpaceCount = 1;//默认为1
                            }
                            int pParkSpaceCount = DBHelper.ExecuteScalar(sql);
                            // Example: allowance 2 and two other plates counted gives 2 >= 2, so
                            // the spaces are taken; with one plate counted the check fails and
                            // park keeps its state.
                            if (pParkSpaceCount >= park.personInfo.pParkSpaceCount && park.personInfo.pParkSpaceCount > 0)
                            {
                                // Swapping count(1) for plateNumber lists the very rows that were
                                // just counted, so the remark names a plate matched by the same
                                // filters.
                                sql = sql.Replace("count(1)", "plateNumber");
                                DataTable dtLprList = Park_common.unit.DBHelper.ExecuteDataTable(sql);
                                string lpr = "";
                                if (dtLprList != null && dtLprList.Rows.Count > 0)
                                {
                                    // The loop bound of 1 means only the first returned row's
                                    // plate is named; the query has no ORDER BY, so which of
                                    // several plates appears is not fixed.
                                    for (int i = 0; i < 1; i++)
                                    {
                                        if (!string.IsNullOrEmpty(lpr))
                                        {
                                            lpr += ",";
                                        }
                                        lpr += dtLprList.Rows[i]["plateNumber"].ToString();
                                    }
                                }
                                // Expired plates get a prefix; for other states the remark still
                                // starts empty from 51.
                                if (park.plateState == EnumUtil.TPARK_PLATE_STATE.过期车)
                                {
                                    park.InParkRemark = "车辆已过期,";
                                }
                                park.InParkRemark += "车位已被" + lpr + "占用";
                                // The state is downgraded whatever InWay says; InWay then decides
                                // whether the type and charge standard change as well, or only the
                                // remark.
                                park.plateState = EnumUtil.TPARK_PLATE_STATE.临时车_小车位;
                                //所有规则 均按临时车入场
                                if (ParkConfig.ParkFix_SpaceTo1_InWay == 1 || ParkConfig.ParkFix_SpaceTo1_InWay == 3 || ParkConfig.ParkFix_SpaceTo1_InWay_BigPark == 1)
                                {
                                    park.authType = 0;
                                    park.authTypeCode = 0;
                                    park.authTypeStr = "临时车";
                                    park.InParkRemark += ",按临时车入场";
                                    // Charge switch: 1 takes the gate's control.ChargeStandardId,
                                    // 2 takes the plate's own pChargeId, and any other value takes
                                    // the fixed ParkFix_SpaceTo1_ChargeId. The same choice recurs
                                    // in every downgrade below.
                                    switch (ParkConfig.ParkFix_SpaceTo1_Charge)
                                    {
                                        case 1:
                                            park.ChargeStandardId = control.ChargeStandardId;//进口
                                            break;
                                        case 2:
                                            park.ChargeStandardId = park.personInfo.plate.pChargeId;//免费
                                            break;
                                        default:
                                            park.ChargeStandardId = ParkConfig.ParkFix_SpaceTo1_ChargeId;
                                            break;
                                    }
                                }
                                else if (ParkConfig.ParkFix_SpaceTo1_InWay == 2)
                                {
                                    park.InParkRemark += ",禁止入场";
                                }
                                else if (ParkConfig.ParkFix_SpaceTo1_InWay == 4)
                                {
                                    park.InParkRemark += ",请入场";
                                }
                                else if (ParkConfig.ParkFix_SpaceTo1_InWay == 5)
                                {
                                    park.InParkRemark += ",请等待确认";
                                }
                            }
                        }
                        #endregion
                        else
                        {
                            // Switch off and no account: the downgrade and charge choice happen
                            // with no occupancy count and without consulting InWay.
                            park.plateState = EnumUtil.TPARK_PLATE_STATE.临时车_小车位;
                            park.InParkRemark += "无地面车位,按临时车入场";
                            park.authType = 0;
                            park.authTypeCode = 0;
                            park.authTypeStr = "临时车";
                            switch (ParkConfig.ParkFix_SpaceTo1_Charge)
                            {
                                case 1:
                                    park.ChargeStandardId = control.ChargeStandardId;//进口
                                    break;
                                case 2:
                                    park.ChargeStandardId = park.personInfo.plate.pChargeId;//免费
                                    break;
                                default:
                                    park.ChargeStandardId = ParkConfig.ParkFix_SpaceTo1_ChargeId;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Set to false when the account's validity window has lapsed, so the
                        // occupancy count below is skipped.
                        bool isEnter = true;
                        #region//车位账户时间控制
                        if (ParkConfig.ParkFix_InParkSpaceNumVaild == 1)
                        {
                            // Two separate queries read the window, and only from rows where both
                            // times are set; if either comes back empty, no window check takes
                            // place.
                            string endTime = DBHelper.ExecuteValue("select endTime from Sys_Park_Person_AreaNum where beginTime is not null and endTime is not null and  personId=" + park.personInfo.id + " and cParkAreaId=" + control.cParkAreaId);
                            string beginTime = DBHelper.ExecuteValue("select beginTime from Sys_Park_Person_AreaNum where beginTime is not null and endTime is not null and  personId=" + park.personInfo.id + " and cParkAreaId=" + control.cParkAreaId);
                            if (!string.IsNullOrEmpty(beginTime) && !string.IsNullOrEmpty(endTime))
                            {
                                DateTime pEndTime;
                                // A value that fails to parse stays DateTime.MinValue; an
                                // unparsable endTime therefore puts every currTime after the
                                // window, and the vehicle is treated as out of date.
                                DateTime.TryParse(endTime, out pEndTime);
                                DateTime pBeginTime;
                                DateTime.TryParse(beginTime, out pBeginTime);
                                // The window is copied onto park even when currTime lies inside
                                // it.
                                park.visitorBeginTime = pBeginTime;
                                park.visitorEndTime = pEndTime;
                                // Both bounds are inclusive: currTime equal to beginTime or
                                // endTime counts as valid.
                                if (!(currTime >= pBeginTime && currTime <= pEndTime))
                                {//不在有效期之内
                                    // Replaces any earlier remark; on this path nothing is
                                    // appended for any InWay value.
                                    park.InParkRemark = "地面车位已过有效期 " + pEndTime.ToString("yyyy年MM月dd日");
                                    park.plateState = EnumUtil.TPARK_PLATE_STATE.临时车_小车位;
                                    //所有规则 均按临时车入场
                                    if (ParkConfig.ParkFix_SpaceTo1_InWay == 1 || ParkConfig.ParkFix_SpaceTo1_InWay == 3 || ParkConfig.ParkFix_SpaceTo1_InWay_BigPark == 1)
                                    {
                                        park.authType = 0;
                                        park.authTypeCode = 0;
                                        park.authTypeStr = "临时车";
                                        switch (ParkConfig.ParkFix_SpaceTo1_Charge)
                                        {
                                            case 1:
                                                park.ChargeStandardId = control.ChargeStandardId;//进口
                                                break;
                                            case 2:
                                                park.ChargeStandardId = park.personInfo.plate.pChargeId;//免费
                                                break;
                                            default:
                                                park.ChargeStandardId = ParkConfig.ParkFix_SpaceTo1_ChargeId;
                                                break;
                                        }
                                    }
                                    isEnter = false;


                                }
                            }
                        }
                        #endregion
                        if (isEnter)
                        {
                            // Per-area allowance from the account row, used here in place of
                            // pParkSpaceCount.
                            int spaceCount = DBHelper.ExecuteScalar("select spaceCount from Sys_Park_Person_AreaNum where personId=" + park.personInfo.id + " and cParkAreaId=" + control.cParkAreaId);
                            sql = "select count(1) from Sys_Park_InParkRecords WHERE ";
                            sql += " plateNumber in (select plateNumber from V_Park_PlateList_Query vp where vp.personId=" + park.personInfo.id + ") ";
                            sql += " and authType>0 and plateNumber<>'" + EscapeSql(park.plateNumber) + "'";
                            // Unlike the person-wide count, only plates recorded in this same area
                            // are counted.
                            sql += " and areaId=" + control.cParkAreaId;
                            int pParkSpaceCount = DBHelper.ExecuteScalar(sql);
                            // Example: spaceCount 1 with one other plate in this area gives 1 >=
                            // 1, so the space is taken; spaceCount 0 never triggers.
                            if (pParkSpaceCount >= spaceCount && spaceCount > 0)
                            {
                                sql = sql.Replace("count(1)", "plateNumber");
                                DataTable dtLprList = Park_common.unit.DBHelper.ExecuteDataTable(sql);
                                string lpr = "";
                                if (dtLprList != null && dtLprList.Rows.Count > 0)
                                {
                                    for (int i = 0; i < 1; i++)
                                    {
                                        if (!string.IsNullOrEmpty(lpr))
                                        {
                                            lpr += ",";
                                        }
                                        lpr += dtLprList.Rows[i]["plateNumber"].ToString();
                                    }
                                }
                                // Replaces the remark with =, unlike the person-wide branch, which
                                // appends.
                                park.InParkRemark = "地面车位已被" + lpr + "占用";
                                park.plateState = EnumUtil.TPARK_PLATE_STATE.临时车_小车位;
                                //所有规则 均按临时车入场
                                if (ParkConfig.ParkFix_SpaceTo1_InWay == 1 || ParkConfig.ParkFix_SpaceTo1_InWay == 3 || ParkConfig.ParkFix_SpaceTo1_InWay_BigPark == 1)
                                {
                                    park.authType = 0;
                                    park.authTypeCode = 0;
                                    park.authTypeStr = "临时车";
                                    park.InParkRemark += ",按临时车入场";
                                    switch (ParkConfig.ParkFix_SpaceTo1_Charge)
                                    {
                                        case 1:
                                            park.ChargeStandardId = control.ChargeStandardId;//进口
                                            break;
                                        case 2:
                                            park.ChargeStandardId = park.personInfo.plate.pChargeId;//免费
                                            break;
                                        default:
                                            park.ChargeStandardId = ParkConfig.ParkFix_SpaceTo1_ChargeId;
                                            break;
                                    }
                                }
                                else if (ParkConfig.ParkFix_SpaceTo1_InWay == 2)
                                {
                                    park.InParkRemark += ",禁止入场";
                                }
                                else if (ParkConfig.ParkFix_SpaceTo1_InWay == 4)
                                {
                                    park.InParkRemark += ",请入场";
                                }
                                else if (ParkConfig.ParkFix_SpaceTo1_InWay == 5)
                                {
                                    park.InParkRemark += ",请等待确认";
                                }
                            }
                        }
                    }
                }
                #endregion
                #region 地库车位控制
                else if (ParkConfig.ParkFix_InSmallParkSpaceNum == 1 && control.cParkType == 2)
                {
                    // Type 2 controls with the small-area switch: the account row count and
                    // spaceCount are both read for this person and area.
                    int areaAccounts = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Person_AreaNum where personId=" + park.personInfo.id + " and cParkAreaId=" + control.cParkAreaId);
                    int spaceCount = DBHelper.ExecuteScalar("select spaceCount from Sys_Park_Person_AreaNum where personId=" + park.personInfo.id + " and cParkAreaId=" + control.cParkAreaId);
                    // With no account and no spaceCount, this switch lets the person-wide
                    // allowance stand in; e.g. pParkSpaceCount 2 becomes spaceCount 2.
                    if (areaAccounts <= 0 && spaceCount <= 0 && ParkConfig.ParkFix_InSmallParkSpaceNum_pParkSpaceCount == 1)
                    {
                        spaceCount = park.personInfo.pParkSpaceCount;
                    }
                    // No space at all refuses entry with 全车位禁止入场 and returns at once, skipping the
                    // log and the charge override at the end. With IsBill true the method goes on,
                    // but spaceCount <= 0 then never passes the occupancy test at 328.
                    if (spaceCount <= 0 && !IsBill)
                    {
                        park.InParkRemark = "此车库无车位禁止入场";
                        park.plateState = EnumUtil.TPARK_PLATE_STATE.全车位禁止入场;
                        return park;
                    }
                    bool isEnter = true;
                    // The validity window is checked only when the person has account rows for
                    // this area.
                    if (areaAccounts > 0 && ParkConfig.ParkFix_InParkSpaceNumVaild == 1)//车位按时间有效
                    {
                        string endTime = DBHelper.ExecuteValue("select endTime from Sys_Park_Person_AreaNum where beginTime is not null and endTime is not null and  personId=" + park.personInfo.id + " and cParkAreaId=" + control.cParkAreaId);
                        string beginTime = DBHelper.ExecuteValue("select beginTime from Sys_Park_Person_AreaNum where beginTime is not null and endTime is not null and  personId=" + park.personInfo.id + " and cParkAreaId=" + control.cParkAreaId);
                        if (!string.IsNullOrEmpty(beginTime) && !string.IsNullOrEmpty(endTime))
                        {
                            DateTime pEndTime;
                            DateTime.TryParse(endTime, out pEndTime);
                            DateTime pBeginTime;
                            DateTime.TryParse(beginTime, out pBeginTime);
                            park.visitorBeginTime = pBeginTime;
                            park.visitorEndTime = pEndTime;
                            if (!(currTime >= pBeginTime && currTime <= pEndTime))
                            {//不在有效期之内
                                park.InParkRemark = "地库车位已过有效期 " + pEndTime.ToString("yyyy年MM月dd日");
                                park.plateState = EnumUtil.TPARK_PLATE_STATE.临时车_小车位;
                                //所有规则 均按临时车入场
                                if (ParkConfig.ParkFix_SpaceTo1_InWay == 1 || ParkConfig.ParkFix_SpaceTo1_InWay == 3)
                                {
                                    park.authType = 0;
                                    park.authTypeCode = 0;
                                    park.authTypeStr = "临时车";
                                    switch (ParkConfig.ParkFix_SpaceTo1_Charge)
                                    {
                                        case 1:
                                            park.ChargeStandardId = control.ChargeStandardId;//进口
                                            break;
                                        case 2:
                                            park.ChargeStandardId = park.personInfo.plate.pChargeId;//免费
                                            break;
                                        default:
                                            park.ChargeStandardId = ParkConfig.ParkFix_SpaceTo1_ChargeId;
                                            break;
                                    }
                                }
                                isEnter = false;

                            }
                        }
                    }
                    if (isEnter)
                    {
                        // Counts the person's other plates recorded in this area, as in the type 1
                        // account path.
                        sql = "select count(1) from Sys_Park_InParkRecords WHERE ";
                        sql += " plateNumber in (select plateNumber from V_Park_PlateList_Query vp where vp.personId=" + park.personInfo.id + ") ";
                        sql += " and authType>0 and plateNumber<>'" + EscapeSql(park.plateNumber) + "'";
                        sql += " and areaId=" + control.cParkAreaId;
                        int pParkSpaceCount = DBHelper.ExecuteScalar(sql);
                        // Example: spaceCount 2 with two other plates in the area means occupied;
                        // the current plate's own record was excluded from the count.
                        if (pParkSpaceCount >= spaceCount && spaceCount > 0)
                        {
                            sql = sql.Replace("count(1)", "plateNumber");
                            DataTable dtLprList = Park_common.unit.DBHelper.ExecuteDataTable(sql);
                            string lpr = "";
                            if (dtLprList != null && dtLprList.Rows.Count > 0)
                            {
                                for (int i = 0; i < 1; i++)
                                {
                                    if (!string.IsNullOrEmpty(lpr))
                                    {
                                        lpr += ",";
                                    }
                                    lpr += dtLprList.Rows[i]["plateNumber"].ToString();
                                }
                            }
                            park.InParkRemark = "地库车位已被" + lpr + "占用";
                            park.plateState = EnumUtil.TPARK_PLATE_STATE.临时车_小车位;
                            //所有规则 均按临时车入场
                            if (ParkConfig.ParkFix_SpaceTo1_InWay == 1 || ParkConfig.ParkFix_SpaceTo1_InWay == 3)
                            {
                                park.authType = 0;
                                park.authTypeCode = 0;
                                park.authTypeStr = "临时车";
                                park.InParkRemark += ",按临时车入场";
                                switch (ParkConfig.ParkFix_SpaceTo1_Charge)
                                {
                                    case 1:
                                        park.ChargeStandardId = control.ChargeStandardId;//进口
                                        break;
                                    case 2:
                                        park.ChargeStandardId = park.personInfo.plate.pChargeId;//免费
                                        break;
                                    default:
                                        park.ChargeStandardId = ParkConfig.ParkFix_SpaceTo1_ChargeId;
                                        break;
                                }
                            }
                            // These are separate ifs, but InWay holds one value, so at most one
                            // remark suffix is added.
                            if (ParkConfig.ParkFix_SpaceTo1_InWay == 2)
                            {
                                park.InParkRemark += ",禁止入场";
                            }
                            if (ParkConfig.ParkFix_SpaceTo1_InWay == 4)
                            {
                                park.InParkRemark += ",请入场";
                            }
                            if (ParkConfig.ParkFix_SpaceTo1_InWay == 5)
                            {
                                park.InParkRemark += ",请等待确认";
                            }
                        }
                    }


                }
                #endregion

                #region 除处出处车有效时间不再此验证
                else if ((ParkConfig.ParkFix_InSmallParkCar == 1 && control.cParkType == 2) || (ParkConfig.ParkFix_InSmallParkCar == 0 && control.cParkType == 1))
                {
                    // Reached when the two area-specific branches did not apply, and only for
                    // InSmallParkCar 1 at type 2 controls or InSmallParkCar 0 at type 1 controls.
                    // It counts across the whole lot against the person-wide allowance.
                    sql = "select count(1) from Sys_Park_InParkRecords WHERE ";
                    sql += "plateNumber in (select plateNumber from V_Park_PlateList_Query vp where vp.personId=" + park.personInfo.id + ") ";
                    sql += "and authType>0 and plateNumber<>'" + EscapeSql(park.plateNumber) + "'";
                    // Same in-area filter as at 69, applied whenever InSmallParkCar is 1.
                    if (ParkConfig.ParkFix_InSmallParkCar == 1)
                    {//只有大门进出计数
                        sql += "and (InParkControlName2 is not null and InParkControlName2<>'') and (OutParkControlName2 is null or OutParkControlName2='')";
                    }
                    if (park.personInfo.pParkSpaceCount < 0)
                    {
                        park.personInfo.pParkSpaceCount = 1;//默认为1
                    }
                    int pParkSpaceCount = DBHelper.ExecuteScalar(sql);
                    // Example: allowance 1 and one other plate counted gives 1 >= 1, so the
                    // current vehicle is downgraded.
                    if (pParkSpaceCount >= park.personInfo.pParkSpaceCount && park.personInfo.pParkSpaceCount > 0)
                    {
                        sql = sql.Replace("count(1)", "plateNumber");
                        DataTable dtLprList = Park_common.unit.DBHelper.ExecuteDataTable(sql);
                        string lpr = "";
                        if (dtLprList != null && dtLprList.Rows.Count > 0)
                        {
                            for (int i = 0; i < 1; i++)
                            {
                                if (!string.IsNullOrEmpty(lpr))
                                {
                                    lpr += ",";
                                }
                                lpr += dtLprList.Rows[i]["plateNumber"].ToString();
                            }
                        }
                        // Expired plates get the prefix before the occupant's plate is named.
                        if (park.plateState == EnumUtil.TPARK_PLATE_STATE.过期车)
                        {
                            park.InParkRemark = "车辆已过期,";
                        }
                        park.InParkRemark += "车位已被" + lpr + "占用";
                        park.plateState = EnumUtil.TPARK_PLATE_STATE.临时车_小车位;
                        //所有规则 均按临时车入场
                        if (ParkConfig.ParkFix_SpaceTo1_InWay == 1 || ParkConfig.ParkFix_SpaceTo1_InWay == 3)
                        {
                            park.authType = 0;
                            park.authTypeCode = 0;
                            park.authTypeStr = "临时车";
                            park.InParkRemark += ",按临时车入场";
                            switch (ParkConfig.ParkFix_SpaceTo1_Charge)
                            {
                                case 1:
                                    park.ChargeStandardId = control.ChargeStandardId;//进口
                                    break;
                                case 2:
                                    park.ChargeStandardId = park.personInfo.plate.pChargeId;//免费
                                    break;
                                default:
                                    park.ChargeStandardId = ParkConfig.ParkFix_SpaceTo1_ChargeId;
                                    break;
                            }
                        }
                        if (ParkConfig.ParkFix_SpaceTo1_InWay == 2)
                        {
                            park.InParkRemark += ",禁止入场";
                        }
                        if (ParkConfig.ParkFix_SpaceTo1_InWay == 4)
                        {
                            park.InParkRemark += ",请入场";
                        }
                        if (ParkConfig.ParkFix_SpaceTo1_InWay == 5)
                        {
                            park.InParkRemark += ",请等待确认";
                        }
                    }
                }
                #endregion
                else if (control.cParkType == 2 && park.plateState_In == EnumUtil.TPARK_PLATE_STATE.临时车_小车位)
                {//处出处入 否则按临时车入场
                    // At a type 2 control, a vehicle whose entry state was already 临时车_小车位 gets
                    // that state back; InWay 1 or 3 also resets its type, and the charge standard
                    // is left to the override below.
                    park.plateState = park.plateState_In;
                    if (ParkConfig.ParkFix_SpaceTo1_InWay == 1 || ParkConfig.ParkFix_SpaceTo1_InWay == 3)
                    {
                        park.InParkRemark = "一位多车转临时车";
                        park.authType = 0;
                        park.authTypeCode = 0;
                        park.authTypeStr = "临时车";
                    }
                }
                // Logged for every path that reaches here, including vehicles that keep their type
                // with an empty remark.
                Log.Debug(park.plateNumber + "|一位多车判断：" + park.InParkRemark);
                // Runs after every branch, so it replaces whatever charge standard the branch
                // chose. Example: old state 通行车_错峰 with CuoFengCid 1, InWay 1 and Charge switch 1
                // first sets the gate's standard, which is then replaced by the plate's pChargeId.
                if (park.plateState == EnumUtil.TPARK_PLATE_STATE.临时车_小车位)
                {
                    if (ParkConfig.ParkFix_SpaceTo1_CuoFengCid == 1 && SpaceTo1OldState == EnumUtil.TPARK_PLATE_STATE.通行车_错峰)
                    {
                        park.ChargeStandardId = park.personInfo.plate.pChargeId;
                    }
                    else if (ParkConfig.ParkFix_SpaceTo1_ChuZhiCid == 1 && SpaceTo1OldState == EnumUtil.TPARK_PLATE_STATE.储值车_不允许压线)
                    {
                        park.ChargeStandardId = park.personInfo.plate.pChargeId;
                    }
                    else if (ParkConfig.ParkFix_SpaceTo1_ChuShiCid == 1 && SpaceTo1OldState == EnumUtil.TPARK_PLATE_STATE.平台_内部出租车放行)
                    {
                        park.ChargeStandardId = park.personInfo.plate.pChargeId;
                    }
                }
            }
            #endregion
            // Same instance as passed in, whether or not any branch changed it.
            return park;
        }
       /// <summary>
       /// 移动小车位时间到大门
       /// </summary>
       public static ParkPlateInfo outSmallPark(DateTime currTime, bool IsBill, ParkPlateInfo park, ControlInfo control)
       {           
           #region 一位多车规则
           // Same entry states as receive, except that 未通过不需确认地址库 is not included.
           if (ParkConfig.ParkFix_SpaceTo1 == 1 && (park.plateState == EnumUtil.TPARK_PLATE_STATE.内部 || park.plateState == EnumUtil.TPARK_PLATE_STATE.过期车 || (ParkConfig.ParkFix_SpaceTo1_CuoFeng == 1 && park.plateState == EnumUtil.TPARK_PLATE_STATE.通行车_错峰) || ((ParkConfig.ParkFix_SpaceTo1_ChuZhi == 1) && park.plateState == EnumUtil.TPARK_PLATE_STATE.储值车_不允许压线)
               || ((ParkConfig.ParkFix_SpaceTo1_ChuZhi == 1) && park.plateState == EnumUtil.TPARK_PLATE_STATE.平台_内部出租车放行)))
           {

               #region 某些车辆类型不受一位多车规则限制
               // Same exempt-type list as in receive, compared as exact strings.
               if (ParkConfig.ParkFix_SpaceToOne_FailStopCidNoLitmit == 1 && !string.IsNullOrEmpty(ParkConfig.ParkFix_SpaceToOne_FailStopCids))
               {
                   string[] arr = ParkConfig.ParkFix_SpaceToOne_FailStopCids.Split(',');
                   if (arr != null && arr.Length > 0)
                   {
                       for (int i = 0; i < arr.Length; i++)
                       {
                           if (arr[i].Equals(park.authType.ToString()))
                           {
                               Log.Debug(park.plateNumber + "|某些车辆类型不受一位多车规则限制：" + park.authTypeStr);
                               return park;
                           }
                       }

                   }

               }
               #endregion
               string sql = "";
               // Must come before the space checks: the minute arithmetic below starts from
               // OutParkTime2 when the inner-area table yields no time.
               if(park.OutParkTime2<=DateTime.MinValue)
               {
                   //非移动车车位直接返回
                   return park;
               }
               #region 楼宇停车车位控制
               sql = "";
               // true means the vehicle must be timed: allowance exceeded, window lapsed, no
               // account with the fallback switch off, or a control that is not a type 1 area with
               // per-area control on. false means the allowance is still met.
               bool isCheck = false;
               if (ParkConfig.ParkFix_InBigParkSpaceNum == 1 && control.cParkType == 1)
               {
                   int areaAccounts = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Person_AreaNum where personId=" + park.personInfo.id + " and cParkAreaId=" + control.cParkAreaId);
                   if (areaAccounts<=0)
                   {
                       #region//楼宇停车没有设置权限 可以进入 pParkSpaceCount 控制
                       if (ParkConfig.ParkFix_InBigParkSpaceNum_pParkSpaceCount == 1)
                       {
                           sql = "select count(1) from Sys_Park_InParkRecords WHERE ";
                           sql += "plateNumber in (select plateNumber from V_Park_PlateList_Query vp where vp.personId=" + park.personInfo.id + ") ";
                           sql += "and authType>0 and plateNumber<>'" + EscapeSql(park.plateNumber) + "'";
                           // Unlike the matching count in receive, this one is limited to the area
                           // and has no InParkControlName2 filter.
                           sql += " and areaId=" + control.cParkAreaId;
                           if (park.personInfo.pParkSpaceCount < 0)
                           {
                               park.personInfo.pParkSpaceCount = 1;//默认为1
                           }
                           int pParkSpaceCount = DBHelper.ExecuteScalar(sql);
                           // Example: allowance 1 and one other plate in the area gives 1 >= 1, so
                           // the vehicle is timed.
                           if (pParkSpaceCount >= park.personInfo.pParkSpaceCount && park.personInfo.pParkSpaceCount > 0)
                           {
                               isCheck = true;
                           }
                       }
                       #endregion
                       else
                       {
                           // No account and the fallback switch off: the vehicle is always timed.
                           isCheck = true;
                       }
                   }
                   else
                   {
                       #region//车位账户时间控制
                       if (ParkConfig.ParkFix_InParkSpaceNumVaild == 1)
                       {
                           string endTime = DBHelper.ExecuteValue("select endTime from Sys_Park_Person_AreaNum where beginTime is not null and endTime is not null and  personId=" + park.personInfo.id + " and cParkAreaId=" + control.cParkAreaId);
                           string beginTime = DBHelper.ExecuteValue("select beginTime from Sys_Park_Person_AreaNum where beginTime is not null and endTime is not null and  personId=" + park.personInfo.id + " and cParkAreaId=" + control.cParkAreaId);
                           if (!string.IsNullOrEmpty(beginTime) && !string.IsNullOrEmpty(endTime))
                           {
                               DateTime pEndTime;
                               DateTime.TryParse(endTime, out pEndTime);
                               DateTime pBeginTime;
                               DateTime.TryParse(beginTime, out pBeginTime);
                               park.visitorBeginTime = pBeginTime;
                               park.visitorEndTime = pEndTime;
                               if (!(currTime >= pBeginTime && currTime <= pEndTime))
                               {//不在有效期之内
                                    // A lapsed window marks the vehicle for timing, and the
                                    // occupancy count below is skipped.
                                    isCheck = true;
                               }
                           }
                       }
                       #endregion
                       if (!isCheck)
                       {
                           int spaceCount = DBHelper.ExecuteScalar("select spaceCount from Sys_Park_Person_AreaNum where personId=" + park.personInfo.id + " and cParkAreaId=" + control.cParkAreaId);
                           sql = "select count(1) from Sys_Park_InParkRecords WHERE ";
                           sql += " plateNumber in (select plateNumber from V_Park_PlateList_Query vp where vp.personId=" + park.personInfo.id + ") ";
                           sql += " and authType>0 and plateNumber<>'" + EscapeSql(park.plateNumber) + "'";
                           sql += " and areaId=" + control.cParkAreaId;
                           int pParkSpaceCount = DBHelper.ExecuteScalar(sql);
                           // Example: spaceCount 2 and one other plate in the area gives 1 < 2, so
                           // isCheck stays false and the vehicle keeps or regains its type.
                           if (pParkSpaceCount >= spaceCount && spaceCount > 0)
                           {
                               isCheck = true;
                           }
                       }                      
                   }
               }
               else
               {
                   // Any control other than a type 1 area with BigParkSpaceNum on is always timed.
                   isCheck = true;
               }

               #endregion
               #region//满足车位计数规则 直接返回
               // Allowance met: only a vehicle downgraded earlier (SpaceTo1State 2) is restored;
               // any other vehicle is returned unchanged.
               if (!isCheck)
               {
                   if (park.SpaceTo1State == 2)
                   {
                       //重置原来的车辆类型
                       park.authType = park.personInfo.plate.authType;
                       park.authTypeStr = park.personInfo.plate.authTypeStr;
                       park.plateState = EnumUtil.TPARK_PLATE_STATE.内部;
                       park.ChargeStandardId = park.personInfo.plate.pChargeId;
                       // A stored-value plate gets 储值车_不允许压线 here only when
                       // ParkChuZhi_OverCheckOpen is 0 and this is not a type 2 control with
                       // ChuZhiOverTime on; otherwise it falls through to the VIP and date checks
                       // below.
                       if (park.personInfo.plate.authTypeCode == (int)EnumUtil.TPARK_AUTH_TYPE.储值车 && ParkConfig.ParkChuZhi_OverCheckOpen == 0 && !(ParkConfig.ParkFix_ChuZhiOverTime == 1 && control.cParkType == 2))
                       {
                           park.plateState = EnumUtil.TPARK_PLATE_STATE.储值车_不允许压线;
                       }
                       else if (park.personInfo.plate.authTypeCode == (int)EnumUtil.TPARK_AUTH_TYPE.内部出租车)
                       {
                           park.plateState = EnumUtil.TPARK_PLATE_STATE.平台_内部出租车放行;
                       }
                       else if (park.personInfo.plate.authTypeCode == (int)EnumUtil.TPARK_AUTH_TYPE.通行车_错峰)
                       {
                           park.plateState = EnumUtil.TPARK_PLATE_STATE.通行车_错峰;
                       }
                       else
                       {
                           // VIP plates become 内部 without any date check.
                           if (park.isVIP)
                           {
                               park.plateState = EnumUtil.TPARK_PLATE_STATE.内部;
                           }
                           else
                           {
                               // The plate's validity gets ParkFix_overDay days of grace; with
                               // overDay 3, a plate that ended two days ago still counts as valid.
                               if (currTime >= park.personInfo.plate.beginTimeD && currTime <= park.personInfo.plate.endTimeD.AddDays(ParkConfig.ParkFix_overDay))
                               {
                                   park.plateState = EnumUtil.TPARK_PLATE_STATE.内部;
                                   // Reads park.authTypeCode, the value currently on park, not the
                                   // plate's code.
                                   if (park.authTypeCode == (int)EnumUtil.TPARK_AUTH_TYPE.通行车_错峰)
                                   {
                                       park.plateState = EnumUtil.TPARK_PLATE_STATE.通行车_错峰;
                                   }
                                   else if (park.authTypeCode == (int)EnumUtil.TPARK_AUTH_TYPE.储值车)
                                   {
                                       park.plateState = EnumUtil.TPARK_PLATE_STATE.储值车_不允许压线;
                                   }
                               }
                               else
                               {
                                   // Expired plates become 过期车 unless park.authTypeCode marks
                                   // 通行车_错峰, which keeps that state.
                                   park.plateState = EnumUtil.TPARK_PLATE_STATE.过期车;
                                   if (park.authTypeCode == (int)EnumUtil.TPARK_AUTH_TYPE.通行车_错峰)
                                   {
                                       park.plateState = EnumUtil.TPARK_PLATE_STATE.通行车_错峰;
                                   }
                               }
                           }
                       }
                       // plateState_In is aligned with the restored state, and the downgrade
                       // markers are cleared so a later call does not restore again.
                       park.plateState_In = park.plateState;
                       park.SpaceTo1State = 0;
                       park.SpaceTo1Time = DateTime.MinValue;
                       park.InParkRemark = "";
                       // 1：一位多车  2：地面车位别停满时车辆从小车库出来入场  3|一位多车等待开位
                       DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set authType=" + park.authType + ",ChargeStandardId=" + park.ChargeStandardId + ",plateState=" + (int)park.plateState + ",SpaceTo1State=0,SpaceTo1Time=null  where id=" + park.inParkId);                     
                   }
                   // Returns without any timing once the allowance is met.
                   return park;
               }
               #endregion
               #region//移动小车位时间到大门
               if (isCheck)
               {
                   long ss = 0;
                   // Default span: gate exit time minus the OutParkTime2 already on park.
                   TimeSpan ts = park.OutParkTime - park.OutParkTime2;
                   // The latest cIOType=2 row for this record replaces OutParkTime2 as the start
                   // of the span when its text parses.
                   string innerExitTimeText = DBHelper.ExecuteValue("Select Top 1 InOutTime from Sys_Park_InParkRecords_small  where InParkRecordId=" + park.inParkId+" and cIOType=2 order by InOutTime desc ");
                   DateTime OutParkTime2;
                   DateTime.TryParse(innerExitTimeText, out OutParkTime2);
                   if (OutParkTime2 > DateTime.MinValue)
                   {
                       ts = park.OutParkTime - OutParkTime2;
                   }
                   else
                   {
                       OutParkTime2 = park.OutParkTime2;
                   }
                   // Truncated to whole minutes, so 44.9 minutes counts as 44.
                   ss = (long)ts.TotalMinutes;

                   // When the latest span is within the threshold, ss is replaced by the sum of
                   // the earlier gaps computed below, whether that sum is larger or smaller.
                   if (ss <= ParkConfig.ParkFix_InSmallParkSpaceNum_OverTime)
                   {
                       StringBuilder CheckTimeSql = new StringBuilder();
                       CheckTimeSql.Append("select sum(diffmin) from (");
                       CheckTimeSql.Append("SELECT  datediff(minute,a.InOutTime,b.InOutTime) as 'diffmin'");
                       // Each cIOType=2 row is ranked by time and joined to the cIOType=1 row
                       // ranked one higher. Example: type 2 at 10:00 and 12:00, type 1 at 9:00 and
                       // 10:40; rank 1 (10:00) pairs with rank 2 (10:40) for 40 minutes, and rank
                       // 2 (12:00) has no rank 3 partner, so its null gap is dropped by diffmin >
                       // 0.
                       CheckTimeSql.Append(" FROM (select row_number()over(order by InOutTime) as id,InOutTime from Sys_Park_InParkRecords_small where InParkRecordId=" + park.inParkId + " and cIOType=2) as a");
                       CheckTimeSql.Append(" LEFT JOIN (select row_number()over(order by InOutTime) as id,InOutTime from Sys_Park_InParkRecords_small where InParkRecordId=" + park.inParkId + " and cIOType=1) as b");
                       CheckTimeSql.Append(" ON a.id = b.id - 1 ) c where c.diffmin>0");
                       ss = DBHelper.ExecuteLongValue(CheckTimeSql.ToString());                       
                   }

                   // Example with threshold 30: a 20-minute final span triggers the sum above; a
                   // 40-minute sum exceeds 30, so the vehicle is charged as temporary.
                   if (ss > ParkConfig.ParkFix_InSmallParkSpaceNum_OverTime)
                   {                     
                       park.authType = 0;
                       park.authTypeCode = 0;
                       park.SpaceTo1State = 2;
                       // Charging starts ss minutes before the gate exit; an exit at 15:00 with ss
                       // 45 gives 14:15.
                       park.SpaceTo1Time = park.OutParkTime.AddMinutes(-1 * ss);//开始收费的时间
                       park.authTypeStr = "临时车";
                       park.InParkRemark += "出地库后超时离场,按临时车收费";
                       park.plateState = EnumUtil.TPARK_PLATE_STATE.临时车_小车位;
                       // Same charge-standard choice as in receive's downgrades.
                       switch (ParkConfig.ParkFix_SpaceTo1_Charge)
                       {
                           case 1:
                               park.ChargeStandardId = control.ChargeStandardId;//进口
                               break;
                           case 2:
                               park.ChargeStandardId = park.personInfo.plate.pChargeId;//免费
                               break;
                           default:
                               park.ChargeStandardId = ParkConfig.ParkFix_SpaceTo1_ChargeId;
                               break;
                       }
                       Log.Debug(park.plateNumber + "|一位多车出地库后超时" + ss + "分钟离场,按临时车收费,地面出场时间前推" + ss + "分钟为开始计费时间："+ park.SpaceTo1Time.ToString("yyyy-MM-dd HH:mm:ss")+",ChargeStandardId="+ park.ChargeStandardId);
                       // Persists the downgrade so a later restore can find SpaceTo1State 2; the
                       // start time is written as a quoted yyyy-MM-dd HH:mm:ss literal.
                       DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set authType=" + park.authType + ",ChargeStandardId=" + park.ChargeStandardId + ",plateState=" + (int)park.plateState + ",SpaceTo1State=" + park.SpaceTo1State + ",SpaceTo1Time='" + park.SpaceTo1Time.ToString("yyyy-MM-dd HH:mm:ss")+"' where id=" + park.inParkId);
                   }
               }
               #endregion
           }
           #endregion
           // Also returned unchanged when the rule does not apply.
           return park;
       }

       /// <summary>
       /// Doubles each single quote so a plate can sit inside a quoted SQL literal, e.g. A'B
       /// becomes A''B; null stays null. Only plate numbers pass through it.
       /// </summary>
       private static string EscapeSql(string value)
       {
           return value == null ? null : value.Replace("'", "''");
       }
    }
}
