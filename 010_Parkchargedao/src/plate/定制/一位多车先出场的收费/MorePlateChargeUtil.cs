/*
 * Applies the one-space, many-vehicles rule when a fixed vehicle enters. It counts in-park records
 * for all plates belonging to the same person. If that count is more than the person's space
 * count, the vehicle becomes a temporary one, with its charge standard taken from configuration
 * and billing starting from the latest of those entries, and both are written to its in-park
 * record. Otherwise the authorisation from the person's plate is restored.
 */
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.logs;
using Park_common.unit;
using System;
using System.Linq;

namespace Park_charge_dao.plate.定制.一位多车先出场的收费
{
    class MorePlateChargeUtil
    {
        /// <summary>
        /// 入场时判断谁先出场原则，后进来的车按免费进场和先进来的车的计费标准准备计费
        /// </summary>
        public static ParkPlateInfo receive(ParkPlateInfo park, ControlInfo control)
        {
            #region 某些授权车辆一位多车限制
            // Listed authTypes bypass the rule. The comparison is an exact string match against
            // park.authType, so entries with spaces do not match.
            if (ParkConfig.ParkFix_SpaceToOne_FailStopCidNoLitmit == 1 && !string.IsNullOrEmpty(ParkConfig.ParkFix_SpaceToOne_FailStopCids))
            {
                string[] carry = ParkConfig.ParkFix_SpaceToOne_FailStopCids.Split(',');
                if (carry != null && carry.Length > 0)
                {
                    for (int i = 0; i < carry.Length; i++)
                    {
                        if (carry[i].Equals(park.authType.ToString()))
                        {
                            Log.Debug(park.plateNumber + "|某些车辆类型不受一位多车规则限制：" + park.authTypeStr);
                            return park;
                        }
                    }
                }
            }
            #endregion
            if (park.plateState != EnumUtil.TPARK_PLATE_STATE.notcharge)
            {
                //非固定车辆纠正入场信息
                return park;
            }
            // A negative space count is treated as one space.
            if (park.personInfo.pParkSpaceCount < 0)
            {
                park.personInfo.pParkSpaceCount = 1;
            }
            int pCount = park.personInfo.pParkSpaceCount;
            string sql = "select count(1) from Sys_Park_InParkRecords WHERE ";
            sql += " plateNumber in (select plateNumber from V_Park_PlateList_Query vp where vp.personId=" + park.personInfo.id + ") ";
            // With ParkFix_InSmallParkCar set, only records that entered the inner area and have
            // not left it are counted.
            if (ParkConfig.ParkFix_InSmallParkCar == 1)
            {
                sql += " and (InParkControlName2 is not null and InParkControlName2<>'') and (OutParkControlName2 is null or OutParkControlName2='')";
            }
            int cnt = DBHelper.ExecuteScalar(sql);
            // The test is strictly greater: with 1 space, 2 counted records downgrade this
            // vehicle, while 1 record does not.
            if (cnt > pCount)
            {
                //符合定制车辆进场，恢复成临时车
                park.authType = 0;
                park.authTypeCode = 0;
                park.authTypeStr = "临时车";
                park.InParkRemark += "超过车位数,按临时车入场";
                park.plateState = EnumUtil.TPARK_PLATE_STATE.spaceTo1;
                switch (ParkConfig.ParkFix_SpaceTo1_Charge)
                {
                    case 1:
                        //入口的计费
                        park.ChargeStandardId = control.ChargeStandardId;
                        break;
                    case 2:
                        //一位多车规则先出场收费 -- 车牌计费标准
                        park.ChargeStandardId = park.personInfo.plate.pChargeId;
                        break;
                    default:
                        //采用系统设置计费标准
                        park.ChargeStandardId = ParkConfig.ParkFix_SpaceTo1_ChargeId;
                        break;
                }

                //计费规则，从其他定制车辆的入场时间算起
                sql = "select Top 1 InParkTime from Sys_Park_InParkRecords WHERE ";
                sql += " plateNumber in (select plateNumber from V_Park_PlateList_Query vp where vp.personId=" + park.personInfo.id + ") ";
                if (ParkConfig.ParkFix_InSmallParkCar == 1)
                {
                    sql += " and (InParkControlName2 is not null and InParkControlName2<>'') and (OutParkControlName2 is null or OutParkControlName2='')";
                }
                sql += " order by InParkTime desc";
                string time = DBHelper.ExecuteValue(sql);
                // If no time comes back or it does not parse, control falls through to the final
                // block. That block overwrites the temporary settings made above, though the text
                // appended to InParkRemark stays.
                if (!string.IsNullOrEmpty(time))
                {
                    DateTime inDate;
                    DateTime.TryParse(time, out inDate);
                    if (inDate > DateTime.MinValue)
                    {
                        park.SpaceTo1State = 3;
                        park.SpaceTo1Time = inDate;
                        Log.Debug(park.plateNumber + "|定制一位多车先出场的收费，从最近入场的车牌入场时间开始计费，开始计费时间：" + park.SpaceTo1Time.ToString("yyyy-MM-dd HH:mm:ss")+",ChargeStandardId="+ park.ChargeStandardId);

                        // Writes authType, charge standard, state and billing start to this
                        // vehicle's record, found by inParkId, before returning.
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set authType=" + park.authType + ",ChargeStandardId=" + park.ChargeStandardId + ",plateState=" + (int)park.plateState + ",SpaceTo1State=" + park.SpaceTo1State + ",SpaceTo1Time='" + park.SpaceTo1Time.ToString("yyyy-MM-dd HH:mm:ss") + "' where id=" + park.inParkId);
                        return park;
                    }
                }
            }
            //符合定制车辆进场
            park.authType = park.personInfo.plate.authType;
            park.authTypeCode = park.personInfo.plate.authTypeCode;
            park.authTypeStr = park.personInfo.plate.authTypeStr;
            park.plateState = EnumUtil.TPARK_PLATE_STATE.notcharge;
            park.plateState_In = EnumUtil.TPARK_PLATE_STATE.notcharge;
            park.SpaceTo1State = 0;
            return park;
        }
    }
}
