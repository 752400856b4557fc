/*
 * Assigns a charge standard to park entry and exit records by matching vehicle profiles against
 * car passages, then writes the link back to the database. Two shared static dictionaries, both
 * keyed "laneType_plate", are filled outside this class: ReadCardDetailList holds vehicle profiles
 * and InOutCarList holds car passages. CheckPlate starts from a car and searches the profiles, and
 * CheckCarDetail starts from a profile and looks for its car. Both accept a pair only when the
 * lane types match, the plate tails match and the pass times are within 60 minutes, and then
 * update Sys_Park_InParkRecords or Sys_Park_OutParkRecords. checkChargeStandard picks the standard
 * id: first a green-plate shortcut, then the stored plate history, then axle-count shortcuts, and
 * last the first fitting rule in the list loaded by Init. Init must have loaded rules before rule
 * matching can return anything; the shortcuts and history lookups work without it.
 */
using Newtonsoft.Json;
using Park_bill.entity;
using Park_common.config;
using Park_common.entity.park;
using Park_common.entity.unit;
using Park_common.logs;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;


namespace Park_charge_dao.other
{
    /// <summary>
    /// Every member is static, so the two dictionaries and the rule list are shared by all callers
    /// in the process.
    /// </summary>
    public class CarDetailChargeDao
    {

        /// <summary>
        /// 车型数据，从内存读取，缓存30分钟
        /// </summary>
        public static Dictionary<string, CarDetailChargeStandardInfo> ReadCardDetailList = null;

        //对于需要写缓存的车，放这个字典
        public static Dictionary<string, CarDetailByPlate> InOutCarList = null;

        /// <summary>
        /// 判断入场车辆是否符合车型特殊设置,符合返回收费标准Id，不符合返回空
        /// </summary>
        /// <returns></returns>
        public static int CheckPlate(string key, bool isInOut, CarDetailByPlate car)
        {
            // A result of 0 means no standard was chosen. It is returned when nothing matched,
            // when a match produced no standard, and when an exit record was linked.
            int chargeStandardId = 0;
            //开启判断，
            if (ReadCardDetailList != null && ReadCardDetailList.Count > 0 && (InOutCarList.ContainsKey(key) || isInOut == false))
            {
                // The body runs only when profiles are cached and either isInOut is false, so the
                // caller's car is used, or key is present in InOutCarList. Otherwise the method
                // returns 0 without touching the database.
                try
                {
                    if (isInOut)
                    {
                        // With isInOut true, the cached passage for key replaces the car argument,
                        // so any value the caller passed is ignored.
                        car = InOutCarList[key];
                    }

                    //key=laneType+"_"+plateNumber;
                    string[] arrstr = key.Split('_');
                    // The key is split on '_': "2_X12345" gives lane type 2 and plate "X12345". A
                    // lane part that is not numeric parses to 0. A key with no underscore throws
                    // on arrstr[1], and the catch below logs it.
                    int laneTypeNew = 0;
                    int.TryParse(arrstr[0], out laneTypeNew);
                    string plateNumber = arrstr[1];
                    string queryKey = "";
                    if (!string.IsNullOrEmpty(plateNumber))
                    {
                        // Plates are compared only from ParkConfig.ParkPlateStartIndex onward.
                        // With an index of 1, "X12345" and "Y12345" both reduce to "12345" and
                        // count as the same plate. A plate shorter than the index throws, and the
                        // exception is logged by the catch.
                        queryKey = plateNumber.Substring(ParkConfig.ParkPlateStartIndex);

                        //先通过车道类型+车牌号进行筛选
                        foreach (var item in ReadCardDetailList)
                        {
                            //key = laneTypeNew + "_" + plateNo;
                            string[] itemKeyParts = item.Key.Split('_');
                            // Each profile key is parsed the same way as the car key, so both
                            // sides are compared as a lane-type number and a trimmed plate tail.
                            int itemLaneType = 0;
                            int.TryParse(itemKeyParts[0], out itemLaneType);
                            string itemPlateNumber = itemKeyParts[1];
                            //判断车牌号是否匹配，并且车道类型相同
                            string itemQueryKey = itemPlateNumber.Substring(ParkConfig.ParkPlateStartIndex);
                            //检测时间差，如果时间差超过60分钟，就跳过，在处理InOutCarList中的车辆的时候已经清理过了，不会发生的，如果发生时间差超过60分钟，则不自动更改以免造成错误
                            double s = 0;
                            // s is the absolute gap in minutes between the two pass times,
                            // whichever came first. A car at 10:05 and a profile at 09:50 give s =
                            // 15.
                            if (car.passTime >= item.Value.passTime)
                            {
                                s = (car.passTime - item.Value.passTime).TotalMinutes;//两个时间差值
                            }
                            else
                            {
                                s = (item.Value.passTime - car.passTime).TotalMinutes;//两个时间差值
                            }
                            // A profile is accepted only if the lane type is equal, the plate tail
                            // is equal and the gap is 60 minutes or less. Because of the break
                            // below, the first accepted profile in dictionary enumeration order is
                            // the only one used.
                            if (laneTypeNew == itemLaneType && queryKey.Equals(itemQueryKey) && s <= 60)
                            {

                                //满足车道类型和剩余车牌匹配的，然后对车型进行判断
                                //如果不为空就赋值
                                if (isInOut)
                                {
                                    // An ioType of 1 is the entry path: a standard is computed and
                                    // the entry record is updated. Any other ioType updates the
                                    // exit record with CarDetailId alone, and chargeStandardId
                                    // stays 0.
                                    if (car.ioType == 1)//入场的话，这里面的南吧不会为空的
                                    {
                                        // The profile is passed together with the camera's carType
                                        // and plate colour string, which checkChargeStandard uses
                                        // for its shortcuts before it tries the rules.
                                        chargeStandardId = checkChargeStandard(item.Value, car.carType, car.plateColor);
                                        string cstid = "";
                                        if (chargeStandardId > 0)
                                        {
                                            // The ChargeStandardId clause is appended only for a
                                            // positive id, so a 0 result leaves the record's
                                            // existing ChargeStandardId unchanged and sets only
                                            // CarDetailId. For example, an id of 7 gives "
                                            // ,ChargeStandardId=7".
                                            cstid = " ,ChargeStandardId=" + chargeStandardId;
                                        }
                                        // The statement is built by joining the numeric ids into
                                        // the SQL text. car.id selects the single entry record to
                                        // update.
                                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set CarDetailId=" + item.Value.id + cstid + " where id=" + car.id);
                                    }
                                    else
                                    {
                                        // Exit records get only the profile link; no charge
                                        // standard is looked up for them.
                                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set CarDetailId=" + item.Value.id + " where id=" + car.id);
                                    }
                                }
                                else
                                {
                                    // With isInOut false, the car is treated as an entry whatever
                                    // its ioType is, and Sys_Park_InParkRecords is always the
                                    // table updated.
                                    chargeStandardId = checkChargeStandard(item.Value, car.carType, car.plateColor);
                                    string cstid = "";
                                    //获取判断的收费标准
                                    if (chargeStandardId > 0)
                                    {
                                        cstid = " ,ChargeStandardId=" + chargeStandardId;
                                    }
                                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set CarDetailId=" + item.Value.id + cstid + " where id=" + car.id);
                                }

                                // The scan stops at the first accepted profile, so at most one
                                // record update happens per call.
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged with the key and then swallowed. The return value is
                    // whatever chargeStandardId held at that moment, so it can be non-zero if the
                    // failure happened during the UPDATE.
                    Log.Info("CheckPlate异常，key=" + key + "|" + ex.ToString());
                }
            }
            // Callers receive the standard id that was chosen, or 0.
            return chargeStandardId;
        }

        /// <summary>
        /// Works in the opposite direction to CheckPlate: key names a profile in
        /// ReadCardDetailList, and the matching passage is either the carDetail argument or is
        /// found by scanning InOutCarList.
        /// </summary>
        public static int CheckCarDetail(string key, bool isInOut, CarDetailByPlate carDetail)
        {
            // As in CheckPlate, 0 is returned when nothing matched, for exit records and when no
            // standard fits.
            int chargeStandardId = 0;
            //开启判断，
            if ((InOutCarList != null && InOutCarList.Count > 0 || carDetail != null) && ReadCardDetailList.ContainsKey(key))
            {
                // Because && binds tighter than ||, the guard reads as (InOutCarList has entries
                // OR carDetail is given) AND the profile key exists. When the guard fails, only
                // the log line in the else branch runs.
                try
                {
                    // The profile is fetched directly by key. Its passTime is the reference point
                    // for the 60-minute window.
                    CarDetailChargeStandardInfo chargeStandardInfo = ReadCardDetailList[key];
                    //car为对方车辆信息
                    //chargeStandardInfo为车型配置信息
                    //key=laneType+"_"+plateNumber;
                    string[] arrstr = key.Split('_');
                    // The profile key is parsed into a lane type and plate, with the same
                    // split-on-'_' rules as CheckPlate.
                    int laneTypeNew = 0;
                    int.TryParse(arrstr[0], out laneTypeNew);
                    string plateNumber = arrstr[1];
                    string queryKey = "";
                    if (!string.IsNullOrEmpty(plateNumber))
                    {
                        // The same ParkConfig.ParkPlateStartIndex trimming is applied here, so
                        // only plate tails are compared.
                        queryKey = plateNumber.Substring(ParkConfig.ParkPlateStartIndex);
                        // When a carDetail is supplied, only that one passage is compared and
                        // InOutCarList is not read.
                        if (carDetail != null)
                        {
                            Log.Info("遍历车型缓存，carDetail !=null ：" + key);
                            //先通过车道类型+车牌号进行筛选
                            //key = laneTypeNew + "_" + plateNo;
                            int itemLaneType = laneTypeNew;
                            // itemLaneType is copied from the profile's own lane type, so in this
                            // branch the lane test always passes. The plate is taken from
                            // carDetail.plateNumber rather than from any key, so the plate tail
                            // and the time gap decide the match.
                            string itemPlateNumber = carDetail.plateNumber;
                            //判断车牌号是否匹配，并且车道类型相同
                            string itemQueryKey = itemPlateNumber.Substring(ParkConfig.ParkPlateStartIndex);
                            //检测时间差，如果时间差超过60分钟，就跳过，在处理InOutCarList中的车辆的时候已经清理过了，不会发生的，如果发生时间差超过60分钟，则不自动更改以免造成错误
                            double s = 0;
                            // The absolute gap in minutes is computed the same way as in
                            // CheckPlate. A profile at 11:00 and a car at 11:45 give 45, which
                            // passes.
                            if (chargeStandardInfo.passTime >= carDetail.passTime)
                            {
                                s = (chargeStandardInfo.passTime - carDetail.passTime).TotalMinutes;//两个时间差值
                            }
                            else
                            {
                                s = (carDetail.passTime - chargeStandardInfo.passTime).TotalMinutes;//两个时间差值
                            }
                            // If the plate tails differ or the gap is over 60 minutes, nothing is
                            // written and 0 is returned.
                            if (laneTypeNew == itemLaneType && queryKey.Equals(itemQueryKey) && s <= 60)
                            {
                                //满足车道类型和剩余车牌匹配的，然后对车型进行判断
                                //如果不为空就赋值
                                if (isInOut)
                                {
                                    // For entries (ioType 1) a standard is computed and written.
                                    // For other ioType values only the exit record's CarDetailId
                                    // is set.
                                    if (carDetail.ioType == 1)//入场的话，这里面的南吧不会为空的
                                    {
                                        chargeStandardId = checkChargeStandard(chargeStandardInfo, carDetail.carType, carDetail.plateColor);
                                        string cstid = "";
                                        if (chargeStandardId > 0)
                                        {
                                            cstid = " ,ChargeStandardId=" + chargeStandardId;
                                        }
                                        // The entry record is chosen by carDetail.id, and it is
                                        // linked to the profile's id.
                                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set CarDetailId=" + chargeStandardInfo.id + cstid + " where id=" + carDetail.id);
                                    }
                                    else
                                    {
                                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set CarDetailId=" + chargeStandardInfo.id + " where id=" + carDetail.id);
                                    }
                                }
                                else
                                {
                                    // With isInOut false, the supplied car is treated as an entry
                                    // regardless of its ioType.
                                    chargeStandardId = checkChargeStandard(chargeStandardInfo, carDetail.carType, carDetail.plateColor);
                                    string cstid = "";
                                    //获取判断的收费标准
                                    if (chargeStandardId > 0)
                                    {
                                        cstid = " ,ChargeStandardId=" + chargeStandardId;
                                    }
                                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set CarDetailId=" + chargeStandardInfo.id + cstid + " where id=" + carDetail.id);
                                }
                            }
                        }
                        else
                        {
                            // Without a carDetail, every cached passage is scanned, and the first
                            // one that meets the lane, plate-tail and time rules is linked.
                            Log.Info("遍历车型缓存，carDetail=null ：" + key);
                            foreach (var item in InOutCarList)
                            {

                                //key = laneTypeNew + "_" + plateNo;
                                string[] itemKeyParts = item.Key.Split('_');
                                // Passage keys use the same "laneType_plate" layout. A key without
                                // '_' throws, and the outer catch logs it.
                                int itemLaneType = 0;
                                int.TryParse(itemKeyParts[0], out itemLaneType);
                                string itemPlateNumber = itemKeyParts[1];
                                //判断车牌号是否匹配，并且车道类型相同
                                string itemQueryKey = itemPlateNumber.Substring(ParkConfig.ParkPlateStartIndex);
                                //检测时间差，如果时间差超过60分钟，就跳过，在处理InOutCarList中的车辆的时候已经清理过了，不会发生的，如果发生时间差超过60分钟，则不自动更改以免造成错误
                                double s = 0;
                                // The gap is measured from the profile's passTime to each
                                // passage's passTime, so a profile can link to a passage up to an
                                // hour before or after it.
                                if (chargeStandardInfo.passTime >= item.Value.passTime)
                                {
                                    s = (chargeStandardInfo.passTime - item.Value.passTime).TotalMinutes;//两个时间差值
                                }
                                else
                                {
                                    s = (item.Value.passTime - chargeStandardInfo.passTime).TotalMinutes;//两个时间差值
                                }
                                // All three conditions are required. If no passage satisfies them,
                                // the loop ends with no update and the method returns 0.
                                if (laneTypeNew == itemLaneType && queryKey.Equals(itemQueryKey) && s <= 60)
                                {
                                    //满足车道类型和剩余车牌匹配的，然后对车型进行判断
                                    //如果不为空就赋值
                                    if (isInOut)
                                    {
                                        // The ioType of the matched passage decides between the
                                        // entry table and the exit table.
                                        if (item.Value.ioType == 1)//入场的话，这里面的南吧不会为空的
                                        {
                                            chargeStandardId = checkChargeStandard(chargeStandardInfo, item.Value.carType, item.Value.plateColor);
                                            string cstid = "";
                                            if (chargeStandardId > 0)
                                            {
                                                cstid = " ,ChargeStandardId=" + chargeStandardId;
                                            }
                                            // The update targets the passage's record id, taken
                                            // from the dictionary value and not from the key.
                                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set CarDetailId=" + chargeStandardInfo.id + cstid + " where id=" + item.Value.id);
                                        }
                                        else
                                        {
                                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set CarDetailId=" + chargeStandardInfo.id + " where id=" + item.Value.id);
                                        }
                                    }
                                    else
                                    {
                                        // With isInOut false, the scanned passage is linked as an
                                        // entry record.
                                        chargeStandardId = checkChargeStandard(chargeStandardInfo, item.Value.carType, item.Value.plateColor);
                                        string cstid = "";
                                        //获取判断的收费标准
                                        if (chargeStandardId > 0)
                                        {
                                            cstid = " ,ChargeStandardId=" + chargeStandardId;
                                        }
                                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set CarDetailId=" + chargeStandardInfo.id + cstid + " where id=" + item.Value.id);
                                    }

                                    // Only the first fitting passage is linked, even when several
                                    // passages with the same plate tail are within the hour.
                                    break;
                                }
                            }

                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions such as a short plate or a malformed key are logged with the
                    // profile key, and the current chargeStandardId is returned.
                    Log.Info("CheckCarDetail异常，key=" + key + "|" + ex.ToString());
                }
            }
            else
            {
                // This runs when there are no passages to compare or the profile key is not
                // cached.
                Log.Info("遍历车型缓存else");
            }
            // The result is the standard id that was written to the entry record, or 0.
            return chargeStandardId;
        }
        /// <summary>
        /// Rule rows are read from Sys_Park_CarDetail_ChargeStandard. The list is null until Init
        /// has loaded at least one row, and both matching methods skip rule matching while it is
        /// null or empty.
        /// </summary>
        static List<CarDetailChargeStandardInfo> list = null;
        /// <summary>
        /// Call this before charge standards are matched, and call it again to reload the rules
        /// from the table.
        /// </summary>
        public static void Init()
        {
            // A failed query is swallowed and leaves dt null. In that case, and when the table is
            // empty, the earlier list is kept, because it is replaced only when rows are returned.
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_CarDetail_ChargeStandard");
            }
            catch (Exception ex)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {

                // A new list is assigned before the rows are added, so rule rows that were removed
                // from the table disappear on reload.
                list = new List<CarDetailChargeStandardInfo>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    CarDetailChargeStandardInfo info = new CarDetailChargeStandardInfo();

                    // String columns are copied with ToString. A database NULL becomes an empty
                    // string, which the matcher treats as "no condition".
                    info.title = dt.Rows[i]["title"].ToString();

                    int chargeStandardId = 0;
                    // Each number is parsed with TryParse, so NULL or text that is not numeric
                    // becomes 0. A rule with ChargeStandardId 0 is skipped entirely during
                    // matching.
                    int.TryParse(dt.Rows[i]["ChargeStandardId"].ToString(), out chargeStandardId);
                    info.ChargeStandardId = chargeStandardId;

                    info.plateType = dt.Rows[i]["plateType"].ToString();
                    info.tailPlateType = dt.Rows[i]["tailPlateType"].ToString();

                    // A plateColor of 0 means the rule places no condition on plate colour. A
                    // positive value must equal the profile's colour exactly.
                    int plateColor = 0;
                    int.TryParse(dt.Rows[i]["plateColor"].ToString(), out plateColor);
                    info.plateColor = plateColor;

                    int tailPlateColor = 0;
                    int.TryParse(dt.Rows[i]["tailPlateColor"].ToString(), out tailPlateColor);
                    info.tailPlateColor = tailPlateColor;

                    // vehicleTypeBySide takes part in matching only when it is positive.
                    int vehicleTypeBySide = 0;
                    int.TryParse(dt.Rows[i]["vehicleTypeBySide"].ToString(), out vehicleTypeBySide);
                    info.vehicleTypeBySide = vehicleTypeBySide;

                    info.vehicleType = dt.Rows[i]["vehicleType"].ToString();
                    // axleCount and axleCount2 are the lower and upper bounds of an inclusive
                    // range. A value of 3 and a value of 4 accept 3 or 4 axles.
                    int axleCount = 0;
                    int.TryParse(dt.Rows[i]["axleCount"].ToString(), out axleCount);
                    info.axleCount = axleCount;

                    // If either bound parses to 0, the axle range is ignored for this rule.
                    int axleCount2 = 0;
                    int.TryParse(dt.Rows[i]["axleCount2"].ToString(), out axleCount2);
                    info.axleCount2 = axleCount2;

                    // axleDist and axleDist2 form an inclusive decimal range and apply only when
                    // both are positive.
                    decimal axleDist = 0;
                    decimal.TryParse(dt.Rows[i]["axleDist"].ToString(), out axleDist);
                    info.axleDist = axleDist;

                    decimal axleDist2 = 0;
                    decimal.TryParse(dt.Rows[i]["axleDist2"].ToString(), out axleDist2);
                    info.axleDist2 = axleDist2;

                    // wheelCount and wheelCount2 form an inclusive range with the same
                    // both-positive rule.
                    int wheelCount = 0;
                    int.TryParse(dt.Rows[i]["wheelCount"].ToString(), out wheelCount);
                    info.wheelCount = wheelCount;

                    int wheelCount2 = 0;
                    int.TryParse(dt.Rows[i]["wheelCount2"].ToString(), out wheelCount2);
                    info.wheelCount2 = wheelCount2;

                    // The carriage-length range applies only when both bounds are positive. The
                    // decimal parse uses the current culture's number format.
                    decimal vehicleCarriageLength = 0;
                    decimal.TryParse(dt.Rows[i]["vehicleCarriageLength"].ToString(), out vehicleCarriageLength);
                    info.vehicleCarriageLength = vehicleCarriageLength;

                    decimal vehicleCarriageLength2 = 0;
                    decimal.TryParse(dt.Rows[i]["vehicleCarriageLength2"].ToString(), out vehicleCarriageLength2);
                    info.vehicleCarriageLength2 = vehicleCarriageLength2;

                    // These bounds are compared with the profile length after it is rounded to two
                    // decimals in checkChargeStandard.
                    decimal vehicleLengthMeter = 0;
                    decimal.TryParse(dt.Rows[i]["vehicleLengthMeter"].ToString(), out vehicleLengthMeter);
                    info.vehicleLengthMeter = vehicleLengthMeter;

                    decimal vehicleLengthMeter2 = 0;
                    decimal.TryParse(dt.Rows[i]["vehicleLengthMeter2"].ToString(), out vehicleLengthMeter2);
                    info.vehicleLengthMeter2 = vehicleLengthMeter2;

                    // The axle type, brand and colour strings are compared exactly, including
                    // case, against the profile's values.
                    info.axleType = dt.Rows[i]["axleType"].ToString();
                    info.axleTypeNew = dt.Rows[i]["axleTypeNew"].ToString();
                    info.vehicleBand = dt.Rows[i]["vehicleBand"].ToString();
                    info.vehicleColor = dt.Rows[i]["vehicleColor"].ToString();

                    // vehicleDG takes part in matching only when the rule sets it to a positive
                    // value.
                    int vehicleDG = 0;
                    int.TryParse(dt.Rows[i]["vehicleDG"].ToString(), out vehicleDG);
                    info.vehicleDG = vehicleDG;


                    // Rows are kept in table order, and matching stops at the first rule that
                    // fits, so row order decides which standard wins when several rules fit.
                    list.Add(info);
                }
            }
        }

        /// <summary>
        /// 车型预设车型收费标准比较
        /// </summary>
        /// <returns></returns>
        public static int checkChargeStandard(CarDetailChargeStandardInfo info, int carType, string plateColor)
        {
            // A missing profile gives 0 straight away, and no database lookup is made.
            if (info == null)
            {
                Log.Info("车型数据为空。。。");
                return 0;
            }
            // The cached profile's length is rounded in place to two decimals, using Math.Round's
            // default round-half-to-even: 9.875 becomes 9.88 and 9.865 becomes 9.86. The rounded
            // value is used for range matching and is stored in the history.
            info.vehicleLengthMeter = Math.Round(info.vehicleLengthMeter, 2);
            int chargeStandardId = 0;
            // The camera's carType and plate colour string are logged next to the profile's
            // numeric colour, because the two come from different sources.
            Log.Info(info.plateNo + "|车型收费标准判断，carType=" + carType + "|轴数：" + info.axleCount + "|车型识别车牌颜色：" + info.plateColor + "|相机识别车牌颜色：" + plateColor + "|车长：" + Math.Round(info.vehicleLengthMeter, 2) + "==================================");

            //新能源车匹配
            if ("绿色".Equals(plateColor) && ParkConfig.ParkPlate_SpecialPlate_GreenCarDetailNo == 1)
            {
                // A camera colour of "绿色" with the green flag set to 1 is final. The id of the
                // standard named "新能源" is returned, or 0 if it is missing, and no further checks
                // run.
                Log.Info(info.plateNo + "|相机识别是绿牌，" + plateColor + "|判断为新能源车");
                //获取新能源车的参数，然后判断收费标准并直接返回
                int seId = DBHelper.ExecuteScalar("select id from Sys_Park_ChargeStandard where cName='新能源'");
                if (seId > 0)
                {
                    chargeStandardId = seId;
                    // The name is read again only so it can be logged.
                    string cName = DBHelper.ExecuteValue("select cName from Sys_Park_ChargeStandard where id=" + chargeStandardId);
                    Log.Info(info.plateNo + "|新能源车|对比成功：收费标准Id=" + chargeStandardId + "|收费标准：" + cName);
                    return chargeStandardId;
                }
                else
                {
                    Log.Info(info.plateNo + "|新能源车，不参与车型收费标准判断，plateColor=" + plateColor);
                    return 0;
                }
            }

            //初始化历史车牌分析表数据
            if (ParkConfig.ParkCamera_BigCar_OldPlateCheck == 1)
            {
                // With the history feature on and NoCidCheck set to 0, a standard stored for this
                // plate may be returned at once, before the axle shortcuts and the rules.
                if (ParkConfig.ParkCamera_BigCar_OldPlateCheck_NoCidCheck == 0)
                {
                    // The probe carries the plate, axle count and colour that queryCarPlateInfo
                    // uses for its colour and axle gates.
                    CarPlateInfo oldinfo = new CarPlateInfo();
                    oldinfo.plateNumber = info.plateNo;
                    oldinfo.axleCount = info.axleCount;
                    oldinfo.vehicleLengthMeter = info.vehicleLengthMeter;
                    oldinfo.plateColor = info.plateColor;

                    // A positive id from the history ends matching. If the result is 0, matching
                    // continues with the axle shortcuts.
                    int chargeId = queryCarPlateInfo(oldinfo);//无车牌信息
                    if (chargeId > 0)
                    {
                        chargeStandardId = chargeId;
                        //chargeId有符合的收费标准，直接返回
                        string cName = DBHelper.ExecuteValue("select cName from Sys_Park_ChargeStandard where id=" + chargeStandardId);
                        Log.Info(info.plateNo + "|历史车牌分析对比|对比成功：收费标准Id=" + chargeId + "|收费标准：" + cName);
                        return chargeStandardId;
                    }
                }
                else
                {
                    // When NoCidCheck is not 0, the history supplies only an axle count. It
                    // overwrites the cached profile's axleCount, which every later check and any
                    // later history save then use.
                    CarPlateInfo oldinfo = queryByPlate(info.plateNo);
                    if (oldinfo != null)
                    {
                        info.axleCount = oldinfo.axleCount;
                        Log.Info(info.plateNo + "|历史车牌分析对比|车轴匹配成功：车轴数=" + info.axleCount);
                    }
                }
            }


            //小货车2轴 舍弃

            if (carType == 1 || carType == 2 || carType == 3)
            {
                // For carType 1 to 3, which the log calls small cars, a 2-axle profile gives 0
                // with no rule matching. Other axle counts go on to the rules.
                if (info.axleCount == 2)
                {
                    Log.Info(info.plateNo + "|相机识别是小车并且是2轴，不参与车型收费标准判断，carType=" + carType);
                    //小车2轴，不参与车型收费标准判断
                    return 0;
                }
            }

            // For carType above 3 with 2 axles, the standard named "10米以下" is used when it exists.
            // If it does not exist, the code falls through to the rule matching.
            if (info != null && carType > 3 && info.axleCount == 2)
            {
                Log.Info(info.plateNo + "|相机识别是大车，，carType=" + carType + "|并且是2轴，判断为2轴+小货车");

                // This is a lookup by exact name, so it depends on that row being present in
                // Sys_Park_ChargeStandard.
                int seId = DBHelper.ExecuteScalar("select id from Sys_Park_ChargeStandard where cName='10米以下'");
                if (seId > 0)
                {
                    chargeStandardId = seId;
                    string cName = DBHelper.ExecuteValue("select cName from Sys_Park_ChargeStandard where id=" + chargeStandardId);
                    Log.Info(info.plateNo + "|2轴+小货车|对比成功：ChargeStandardId=" + chargeStandardId + "|名称：" + cName);
                    return chargeStandardId;
                }
            }


            //检测所有的字段信息是否全匹配
            if (list != null && list.Count > 0)
            {
                //这里是全部配置里面的信息，然后做对比
                for (int i = 0; i < list.Count; i++)
                {
                    // Each rule tests only the criteria it sets, and any failed criterion moves on
                    // to the next rule. Example: a rule with plateColor 4 and axles 3 to 4 accepts
                    // a profile with colour 4 and 3 axles, and rejects one with 5 axles.
                    bool matched = false;
                    // A rule that names no standard cannot produce a result, so it is skipped
                    // without testing anything.
                    if (list[i].ChargeStandardId <= 0)//没有车型收费标准，则直接跳过
                    {
                        continue;
                    }

                    // Plate colour is compared as an integer code taken from the profile, not the
                    // camera's colour string.
                    if (list[i].plateColor > 0)
                    {
                        matched = info.plateColor == list[i].plateColor;
                        Log.Info(info.plateNo + "|匹配车牌颜色：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }

                    //都不为空的在匹配
                    if (!string.IsNullOrEmpty(list[i].plateType))
                    {
                        // string.Equals is ordinal and case-sensitive. A null plateType on the
                        // profile makes this test fail.
                        matched = list[i].plateType.Equals(info.plateType);
                        Log.Info(info.plateNo + "|匹配车牌类型：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }

                    // Tail plate colour and tail plate type are tested separately from the front
                    // plate, under the same rules.
                    if (list[i].tailPlateColor > 0)
                    {
                        matched = info.tailPlateColor == list[i].tailPlateColor;
                        Log.Info(info.plateNo + "|匹配车尾车牌颜色：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }

                    if (!string.IsNullOrEmpty(list[i].tailPlateType))
                    {
                        matched = list[i].tailPlateType.Equals(info.tailPlateType);
                        Log.Info(info.plateNo + "|匹配车尾车牌类型：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }

                    // vehicleType is compared as text, whereas vehicleTypeBySide below is compared
                    // as a number.
                    if (!string.IsNullOrEmpty(list[i].vehicleType))
                    {
                        matched = list[i].vehicleType.Equals(info.vehicleType);
                        Log.Info(info.plateNo + "|匹配收费车型：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }

                    if (list[i].vehicleTypeBySide > 0)
                    {
                        matched = info.vehicleTypeBySide == list[i].vehicleTypeBySide;
                        Log.Info(info.plateNo + "|匹配细分车型：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }

                    // Range criteria need both bounds to be positive, and both ends are inclusive.
                    // For bounds 5 to 8, a carriage length of 8 passes and 8.01 fails.
                    if (list[i].vehicleCarriageLength > 0 && list[i].vehicleCarriageLength2 > 0)
                    {
                        matched = info.vehicleCarriageLength >= list[i].vehicleCarriageLength && info.vehicleCarriageLength <= list[i].vehicleCarriageLength2;
                        Log.Info(info.plateNo + "|匹配车厢长度：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }
                    if (list[i].axleCount > 0 && list[i].axleCount2 > 0)
                    {
                        // The axle count tested here can be the value copied from the plate
                        // history above rather than the detected value.
                        matched = info.axleCount >= list[i].axleCount && info.axleCount <= list[i].axleCount2;
                        Log.Info(info.plateNo + "|匹配车辆轴数：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }
                    // axleType and axleTypeNew are two separate exact-match text criteria; a rule
                    // can set either one, both or neither.
                    if (!string.IsNullOrEmpty(list[i].axleType))
                    {
                        matched = list[i].axleType.Equals(info.axleType);
                        Log.Info(info.plateNo + "|匹配轴型1：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }
                    if (!string.IsNullOrEmpty(list[i].axleTypeNew))
                    {
                        matched = list[i].axleTypeNew.Equals(info.axleTypeNew);
                        Log.Info(info.plateNo + "|匹配轴型2：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }
                    // A wheel count of 0 on the profile fails any rule that sets a wheel range,
                    // because both bounds are positive.
                    if (list[i].wheelCount > 0 && list[i].wheelCount2 > 0)
                    {
                        matched = info.wheelCount >= list[i].wheelCount && info.wheelCount <= list[i].wheelCount2;
                        Log.Info(info.plateNo + "|匹配车轮数量：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }
                    // The axle distance range follows the same both-bounds-positive, inclusive
                    // rule as the other ranges.
                    if (list[i].axleDist > 0 && list[i].axleDist2 > 0)
                    {
                        matched = info.axleDist >= list[i].axleDist && info.axleDist <= list[i].axleDist2;
                        Log.Info(info.plateNo + "|匹配车辆轴距：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }
                    if (list[i].vehicleLengthMeter > 0 && list[i].vehicleLengthMeter2 > 0)
                    {
                        // The profile length was rounded above, so for bounds 0.01 to 10 a length
                        // of 10.004 becomes 10.00 and passes.
                        matched = info.vehicleLengthMeter >= list[i].vehicleLengthMeter && info.vehicleLengthMeter<= list[i].vehicleLengthMeter2;
                        Log.Info(info.plateNo + "|匹配车辆长度：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }
                    // A positive vehicleDG in the rule must equal the profile's value exactly.
                    if (list[i].vehicleDG > 0)
                    {
                        matched = info.vehicleDG == list[i].vehicleDG;
                        Log.Info(info.plateNo + "|匹配危化品车：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }

                    }
                    // Brand and colour are exact text matches and apply only when the rule fills
                    // them in.
                    if (!string.IsNullOrEmpty(list[i].vehicleBand))
                    {
                        matched = list[i].vehicleBand.Equals(info.vehicleBand);
                        Log.Info(info.plateNo + "|匹配车辆品牌：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }
                    if (!string.IsNullOrEmpty(list[i].vehicleColor))
                    {
                        matched = list[i].vehicleColor.Equals(info.vehicleColor);
                        Log.Info(info.plateNo + "|匹配车辆颜色：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }


                    //如果数据是空的，比如隔一辆车才有数据，则可能没进入循环，直接赋值了，这里判断弥补一下
                    if (matched)
                    {
                        // The first fitting rule's standard is taken. The name is read only so it
                        // can be logged.
                        chargeStandardId = list[i].ChargeStandardId;
                        string cName = DBHelper.ExecuteValue("select cName from Sys_Park_ChargeStandard where id=" + chargeStandardId);
                        Log.Info(info.plateNo + "|对比成功：收费标准ID=" + chargeStandardId + "|收费标准：" + cName);


                        //记录大车的信息
                       if (ParkConfig.ParkCamera_BigCar_OldPlateCheck == 1)
                       {
                           // With the history feature on, the result and the profile's pass id and
                           // image fields are saved for this plate. saveCarPlateInfo keeps an
                           // existing row, so the first saved standard for a plate stays.
                           CarPlateInfo oldinfo = new CarPlateInfo();
                           oldinfo.plateNumber = info.plateNo;
                           oldinfo.chargeStandardId = chargeStandardId;
                           oldinfo.axleCount = info.axleCount;
                           oldinfo.vehicleLengthMeter = info.vehicleLengthMeter;
                           oldinfo.plateColor = info.plateColor;
                           oldinfo.passID = info.passID;
                           oldinfo.headImg = info.headImg;
                           oldinfo.sideImg = info.sideImg;
                           oldinfo.tailImg = info.tailImg;
                           saveCarPlateInfo(oldinfo);
                       }
                       // Matching stops at the first fitting rule.
                       break;
                    }
                }
            }

            // 0 means that no shortcut, history entry or rule produced a standard.
            return chargeStandardId;
        }




        /// <summary>
        /// 车型预设车型收费标准比较
        /// </summary>
        /// <returns></returns>
        public static int checkChargeStandardByAxleCount(string plateNo, int plateColor, int axleCount)
        {
            // Same flow as checkChargeStandard, reduced to a plate, a numeric plate colour and an
            // axle count. It has no green-plate or carType shortcuts.
            int chargeStandardId = 0;

            // Only the axle count is logged, because it is the main input to the rule test here.
            Log.Info(plateNo + "|根据车轴匹配收费标准|轴数：" + axleCount);

            // The plate history is consulted exactly as in checkChargeStandard, but the probe
            // carries no vehicle length.
            if (ParkConfig.ParkCamera_BigCar_OldPlateCheck == 1)
            {
                if (ParkConfig.ParkCamera_BigCar_OldPlateCheck_NoCidCheck == 0)
                {
                    CarPlateInfo oldinfo = new CarPlateInfo();
                    oldinfo.plateNumber = plateNo;
                    oldinfo.axleCount = axleCount;
                    oldinfo.plateColor = plateColor;


                    // A positive stored standard is returned before any rule is tried.
                    int chargeId = queryCarPlateInfo(oldinfo);//无车牌信息
                    if (chargeId > 0)
                    {
                        chargeStandardId = chargeId;

                        //chargeId有符合的收费标准，直接返回
                        string cName = DBHelper.ExecuteValue("select cName from Sys_Park_ChargeStandard where id=" + chargeStandardId);
                        Log.Info(plateNo + "|历史车牌分析对比|对比成功：收费标准Id=" + chargeId + "|收费标准：" + cName);
                        return chargeStandardId;
                    }
                }
                else
                {
                    // When NoCidCheck is not 0, a stored row replaces the axleCount argument for
                    // the rest of the method.
                    CarPlateInfo oldinfo = queryByPlate(plateNo);
                    if (oldinfo != null)
                    {
                        axleCount = oldinfo.axleCount;
                        Log.Info(plateNo + "|历史车牌分析对比|车轴匹配成功：车轴数=" + axleCount);
                    }
                }
            }

            //检测所有的字段信息是否全匹配
            if (list != null && list.Count > 0)
            {
                //这里是全部配置里面的信息，然后做对比
                for (int i = 0; i < list.Count; i++)
                {
                    // Rules are tested here only on plate colour and the axle range; every other
                    // criterion in the rule is ignored. So a rule limited by length or plate type
                    // can still match on colour and axles alone.
                    bool matched = false;
                    if (list[i].ChargeStandardId <= 0)//没有车型收费标准，则直接跳过
                    {
                        continue;
                    }

                    // As in checkChargeStandard, a rule with colour 0 accepts any colour.
                    if (list[i].plateColor > 0)
                    {
                        matched = plateColor == list[i].plateColor;
                        Log.Info(plateNo + "|匹配车牌颜色：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }
                    if (list[i].axleCount > 0 && list[i].axleCount2 > 0)
                    {
                        // Example: for a rule with axles 4 to 6, an axleCount of 6 passes and 7
                        // fails.
                        matched = axleCount >= list[i].axleCount && axleCount <= list[i].axleCount2;
                        Log.Info(plateNo + "|匹配车辆轴数：" + (matched ? "匹配成功" : "匹配失败"));
                        if (!matched)
                        {
                            continue;
                        }
                    }
                    //如果数据是空的，比如隔一辆车才有数据，则可能没进入循环，直接赋值了，这里判断弥补一下
                    if (matched)
                    {
                        // The first rule passing both tests supplies the id. Its name is read only
                        // so it can be logged.
                        chargeStandardId = list[i].ChargeStandardId;
                        string cName = DBHelper.ExecuteValue("select cName from Sys_Park_ChargeStandard where id=" + chargeStandardId);
                        Log.Info(plateNo + "|对比成功：收费标准ID=" + chargeStandardId + "|收费标准：" + cName);

                        //记录大车的信息
                       if (ParkConfig.ParkCamera_BigCar_OldPlateCheck == 1)
                       {
                           // The saved history row has no pass id or images. Null strings are
                           // joined into the SQL as empty text, so those columns receive '' and
                           // the length column receives 0.
                           CarPlateInfo oldinfo = new CarPlateInfo();
                           oldinfo.plateNumber = plateNo;
                           oldinfo.chargeStandardId = chargeStandardId;
                           oldinfo.axleCount = axleCount;
                           oldinfo.plateColor = plateColor;
                           saveCarPlateInfo(oldinfo);
                       }

                       // Only one rule is applied; later rules are not examined.
                       break;
                    }
                }
            }

            // The result is the chosen standard id, or 0.
            return chargeStandardId;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Each single quote is doubled so the value can sit inside a quoted SQL literal: "A'B"
            // becomes "A''B". Null stays null, which string concatenation turns into an empty
            // literal ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 保存车牌历史信息
        /// </summary>
        /// <param name="info"></param>
        private static void saveCarPlateInfo(CarPlateInfo info)
        {

            //是否已经记录了
            int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_CarDetailPlates where  plateNumber='" + SqlText(info.plateNumber) + "'");
            // One history row per plate is kept: if a row already exists, nothing is written and
            // the stored values stay as they are.
            if (count > 0)
            {
                return;
            }

            // Numbers are inserted unquoted from their ToString form, and text fields are quoted
            // after SqlText. createTime is set by the database server's GetDate().
            DBHelper.ExecuteNonQuery("insert into Sys_Park_CarDetailPlates(plateNumber,chargeStandardId,axleCount,createTime,vehicleLengthMeter,plateColor,passID,headImg,sideImg,tailImg) values('" + SqlText(info.plateNumber) + "'," + info.chargeStandardId + "," + info.axleCount + ",GetDate()," + info.vehicleLengthMeter + "," + info.plateColor + ",'" + SqlText(info.passID) + "','" + SqlText(info.headImg) + "','" + SqlText(info.sideImg) + "','" + SqlText(info.tailImg) + "')");
 
        }

        /// <summary>
        /// 车型预设车型收费标准比较
        /// </summary>
        /// <returns></returns>
        private static int queryCarPlateInfo(CarPlateInfo info)
        {
            // The history row for this plate is read first. A stored row with 2 or 3 axles, colour
            // 4 and a positive standard is returned regardless of the colour and axle gates below.
            // These tests use the stored row's axles and colour, not the probe's.
            CarPlateInfo ns = queryByPlate(info.plateNumber);
            if(ns!=null&&(ns.axleCount==2||ns.axleCount==3)&&ns.plateColor==4){
                int chargeId = ns.chargeStandardId;
                if (chargeId > 0)
                {
                    Log.Info(info.plateNumber + "|车轴数：" + ns.axleCount + "|车牌颜色=" + ns.plateColor + "|历史数据里面的黄牌2-3轴直接返回收费标准Id："+chargeId );
                    return chargeId;
                }
            }


            //检查时不符合历史车牌分析检查，则直接跳过
            bool plateCheck = false;
            // The colour gates come next, and at least one enabled gate must accept the probe's
            // numeric plate colour; otherwise 0 is returned. The log text pairs 4, 5, 6 and 3 with
            // yellow, green, yellow-green and blue.
            if (ParkConfig.ParkCamera_BigCar_OldPlateCheck_Yellow == 1 && info.plateColor == 4)
            {
                plateCheck = true;
                Log.Info(info.plateNumber + "|车牌颜色=" + info.plateColor + "|仅限黄牌参与历史车牌分析对比");
            }

            if (ParkConfig.ParkCamera_BigCar_OldPlateCheck_Green == 1 && info.plateColor == 5)
            {
                plateCheck = true;
                Log.Info(info.plateNumber + "|车牌颜色=" + info.plateColor + "|仅限绿牌参与历史车牌分析对比");
            }
            if (ParkConfig.ParkCamera_BigCar_OldPlateCheck_YellowGreen == 1 && info.plateColor == 6)
            {
                plateCheck = true;
                Log.Info(info.plateNumber + "|车牌颜色=" + info.plateColor + "|仅限黄绿牌参与历史车牌分析对比");
            }

            if (ParkConfig.ParkCamera_BigCar_OldPlateCheck_Blue == 1 && info.plateColor == 3)
            {
                plateCheck = true;
                Log.Info(info.plateNumber + "|车牌颜色=" + info.plateColor + "|仅限蓝牌参与历史车牌分析对比");
            }
            // A probe whose colour has no enabled gate ends here with 0, and the caller goes on to
            // its rules.
            if (!plateCheck)
            {
                Log.Info(info.plateNumber + "|车牌颜色不符合|不能参与历史车牌分析对比");
                return 0;
            }

            bool axleCheck = false;
            // The axle gates select 2–3, 4, 5, or 6 and more axles. One enabled gate must accept
            // the probe's axle count, so a 1-axle or 0-axle probe never passes.
            if (ParkConfig.ParkCamera_BigCar_OldPlateCheck_axle2 == 1 && (2 == info.axleCount || 3 == info.axleCount))
            {
                axleCheck = true;
                Log.Info(info.plateNumber + "|车轴数量=" + info.axleCount + "|参与历史车牌分析车轴数：2-3");
            }

            if (ParkConfig.ParkCamera_BigCar_OldPlateCheck_axle4 == 1 && 4 == info.axleCount)
            {
                axleCheck = true;
                Log.Info(info.plateNumber + "|车轴数量=" + info.axleCount + "|参与历史车牌分析车轴数：4");
            }

            if (ParkConfig.ParkCamera_BigCar_OldPlateCheck_axle5 == 1 && 5 == info.axleCount)
            {
                axleCheck = true;
                Log.Info(info.plateNumber + "|车轴数量=" + info.axleCount + "|参与历史车牌分析车轴数：5");
            }

            // This gate uses 6 <= axleCount, so 7 or 8 axles also pass it.
            if (ParkConfig.ParkCamera_BigCar_OldPlateCheck_axle6 == 1 && 6 <= info.axleCount)
            {
                axleCheck = true;
                Log.Info(info.plateNumber + "|车轴数量=" + info.axleCount + "|参与历史车牌分析车轴数：6");
            }
            // Failing the axle gates returns 0 even when the colour gate passed.
            if (!axleCheck)
            {
                Log.Info(info.plateNumber + "|车轴数不符合|不能参与历史车牌分析对比");
                return 0;
            }


            if (plateCheck && axleCheck)
            {
                // The plate table is queried again, this time for its stored standard alone. A
                // stored 0 gives 0, and the caller then falls through to its rules.
                StringBuilder sb = new StringBuilder();
                sb.Append("select chargeStandardId from Sys_Park_CarDetailPlates where ");
                sb.Append( " plateNumber='" + SqlText(info.plateNumber)+"'");

                int chargeStandardId = DBHelper.ExecuteScalar(sb.ToString());
               
                // The value returned is whatever ExecuteScalar gives for this plate's history row.
                return chargeStandardId;
            }
            else
            {
                return 0;
            }
        }

        private static CarPlateInfo queryByPlate(string plateNumber)
        {
            DataTable dt = null;
            try
            {
                // Query errors are swallowed and leave dt null, so the method returns null.
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_CarDetailPlates where plateNumber='" + SqlText(plateNumber)+"'");
            }
            catch (Exception ex)
            {
            }
            // Only the first row is read; saveCarPlateInfo keeps at most one row per plate when it
            // writes.
            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    CarPlateInfo result = new CarPlateInfo();
                    // Only the plate, standard, colour, axle count and length are filled in; pass
                    // id and image fields stay unset.
                    result.plateNumber = dt.Rows[0]["plateNumber"].ToString();
                    int chargeStandardIds = 0;
                    // Each number is parsed with TryParse, so NULL or text that is not numeric
                    // becomes 0, which fails the positive-id and axle tests in the callers.
                    int.TryParse(dt.Rows[0]["chargeStandardId"].ToString(), out chargeStandardIds);
                    result.chargeStandardId = chargeStandardIds;

                    int plateColor = 0;
                    int.TryParse(dt.Rows[0]["plateColor"].ToString(), out plateColor);
                    result.plateColor = plateColor;

                    int axleCount = 0;
                    int.TryParse(dt.Rows[0]["axleCount"].ToString(), out axleCount);
                    result.axleCount = axleCount;

                    decimal vehicleLengthMeter = 0;
                    decimal.TryParse(dt.Rows[0]["vehicleLengthMeter"].ToString(), out vehicleLengthMeter);
                    result.vehicleLengthMeter = vehicleLengthMeter;
                    // The row's values are returned as a new object, separate from any cached
                    // profile.
                    return result;
                }
                catch (Exception)
                {
                    
                }
            }
            // Null means no row was found, the query failed or the row could not be read. Callers
            // then use their own values.
            return null;
        }
    }
}
