/*
 * Turns one plate or card read at a lane controller into a ParkPlateInfo: plateState, permit
 * identity, tariff id, entry or exit stamps and, on exit, the fee. Unreadable, special, inWay 19
 * and blacklisted reads return early. Otherwise the newest entry record and any permit are found,
 * and lane permission is checked. Pre-pay lanes and arrears orders can change the effective
 * direction held in controlIOType, which selects either the entry rules or the exit billing that
 * ends in GetMoneyInfo. Static ParkConfig switches, AuthTimeList and HolidayDao.holidayList steer
 * the stages, and several steps insert, update or delete rows through DBHelper.
 */
using Park_charge_dao.other;
using Park_charge_dao.plate.data;
using Park_charge_dao.plate.deptSpace;
using Park_charge_dao.plate.holiday;
using Park_charge_dao.plate.moreCar;
using Park_charge_dao.plate.定制;
using Park_charge_dao.plate.定制.查询其他数据库判断车牌有效期;
using Park_charge_dao.plate.定制.一位多车先出场的收费;
using Park_charge_dao.plate.visitor;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.inAuthTime;
using Park_common.entity.park;
using Park_common.logs;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Park_charge_dao.plate
{
    public partial class ParkPlateDao
    {
  /// <summary>
        /// 普通出入口识别
        /// </summary>
        /// <param name="control">控制器ID</param>
        /// <param name="plateInfo">识别到的车辆信息</param>
        /// <returns></returns>
        public static ParkPlateInfo GetPlateInfo(ControlInfo control, PlateInfo plateInfo, string userName, bool IsBill,int chargeId,bool IsfreeTime,decimal StopTimeMoney)
        {
            // The result object is built up step by step and returned on every path, including
            // after a caught exception. Later steps read fields that earlier ones wrote, chiefly
            // inParkId, personInfo, authType and plateState. Moving a block therefore changes what
            // the blocks after it see, so keep the order unless each later reader has been
            // checked.
            ParkPlateInfo pp = new ParkPlateInfo();

            //默认是临时车
            pp.authType = 0;
            // Every vehicle starts as temporary. A matching permit or a visitor booking replaces
            // this later.
            pp.authTypeStr = "临时车";

            // The lane and the raw read are attached before the try block, so even a result
            // returned after a logged exception still carries them. The Log.Debug just below
            // dereferences plateInfo outside the try, so a null plateInfo reaches the caller as an
            // exception instead of being logged and swallowed.
            pp.controlInfo = control;
            pp.info = plateInfo;
            Log.Debug(plateInfo.VNumber + "|"+plateInfo.ImgUrl);
            if (string.IsNullOrEmpty(plateInfo.PlateColor))
            {
                // The default colour lets later colour comparisons run without a null check.
                plateInfo.PlateColor = "未知";
            }

            try
            {
                // The same variable is reused for the successive entry-record lookups. Each
                // Log.Debug reports the statement it held at that moment, next to the id that
                // statement returned.
                string sql = "";

                //无牌车不处理
                plateInfo.VNumber = plateInfo.VNumber == null ? null : plateInfo.VNumber.ToUpper();
                // Unread, placeholder or too-short plates (3 characters or fewer) end here as
                // 未识别到车牌. inWay 19 and the JieKou25 setting bypass this early exit.
                if ((string.IsNullOrEmpty(plateInfo.VNumber) || "无牌车".Equals(plateInfo.VNumber) || plateInfo.VNumber.Contains("_无_") || "_无_".Equals(plateInfo.VNumber) || "加密".Equals(plateInfo.VNumber) || plateInfo.VNumber.Length <= 3) && plateInfo.inWay != 19 && ParkConfig.ParkServer_DingZhi_JieKou25_Open != 1 )
                {
                    // The early return fills only plateState, inWay, plateNumber, plateType and
                    // plateColor, with authType still 0. No times, controller names or tariff are
                    // set, so a caller that gets 未识别到车牌 from here has nothing to bill. With
                    // JieKou25 on, placeholder reads such as 无牌车 instead continue through the
                    // whole method, using that text as the plate number.
                    pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.未识别到车牌;
                    pp.inWay = plateInfo.inWay;
                    pp.plateNumber = plateInfo.VNumber;
                    // plateType 1 pairs with the 小型车 text used further down. The value 2 is used
                    // when carType is above 3.
                    pp.plateType = 1;
                    pp.plateColor = plateInfo.PlateColor;
                    return pp;
                }

                //赋值常用数据
                pp.inWay = plateInfo.inWay;
                // These fields are filled before CheckSpecialPlate. That method receives pp and
                // returns the object that replaces it, so it sees the upper-cased plate and the
                // defaulted colour.
                pp.plateNumber = plateInfo.VNumber;
                pp.plateType = 1;
                pp.plateColor = plateInfo.PlateColor;

                // The special-plate check is skipped for inWay 5 and 19. It can itself mark the
                // plate unread, in which case processing stops.
                if (plateInfo.inWay != 5 && !(plateInfo.inWay == 19))
                {
                    //检查军警消教学武警绿牌都要免费
                    pp = CheckSpecialPlate(pp);
                    if (pp.plateState == Park_common.unit.EnumUtil.TPARK_PLATE_STATE.未识别到车牌)
                    {
                        return pp;
                    }
                }

                DateTime nowDate;
                // The database clock is used so that nowDate agrees with the GetDate() comparisons
                // in the SQL. If the value cannot be parsed it stays MinValue and the local clock
                // is used instead.
                DateTime.TryParse(DBHelper.ExecuteValue("select GetDate() "), out nowDate);

                if (nowDate <= DateTime.MinValue)
                {
                    // nowDate stamps entry and exit times and is compared with time windows and
                    // permit dates. Several other checks use the local DateTime.Now instead: the
                    // two-hour pre-pay search, the weekday for time windows, the ten-minute
                    // paid-exit check, the paid-at-entry window and the overtime calculation. If
                    // the database and local clocks differ, those checks measure against a
                    // different moment from the stamped times.
                    nowDate = DateTime.Now;
                }

                // noLicenceUserId is copied straight from the read. It is copied again in the
                // inner-lane entry path when present, and nothing in this method derives it.
                pp.noLicenceUserId = plateInfo.noLicenceUserId;

                // 临时时间计费 is the baseline state. Permit, blacklist, visitor and other rules
                // overwrite it. The pre-pay condition and the no-entry-record arrears condition
                // both test for it among the other billable states, so a vehicle that no rule
                // touched counts as billable.
                pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.临时时间计费;
                pp.cParkType = control.cParkType;
                pp.inWay = plateInfo.inWay;
                // cardNumber drives the card-based entry lookups below: for inWay 5 reads, and for
                // bill queries on plates containing 卡. A permit later replaces it with the
                // permit's own card.
                pp.cardNumber = plateInfo.cardNumber;
                pp.carType = plateInfo.carType;
                pp.codeColor = plateInfo.codeColor;
                pp.codeColorStr = plateInfo.codeColorStr;
                pp.codeDBID = plateInfo.codeDBID;

                pp.plateType = 1;
                pp.plateTypeStr = "小型车";
                pp.plateColor = plateInfo.PlateColor;
                // carType above 3 is classed as a large vehicle and anything else as small. A
                // permit's own plate type overrides this later.
                if (pp.carType > 3)
                {
                    pp.plateType = 2;
                    pp.plateTypeStr = "大型车";
                }
                // For inWay 19 only the lane, time and tariff are filled in. The blacklist, permit
                // and fee logic is skipped.
                if (pp.inWay == 19)
                {
                    // Throughout the method, cIOType 1 is treated as an entry lane and every other
                    // value as an exit. On this inWay 19 path no entry record, permit or
                    // plateNumberChar is set. The returned state is 临时时间计费 with the lane's tariff
                    // on whichever side is stamped.
                    if (control.cIOType == 1)
                    {
                        pp.InParkTime = nowDate;
                        pp.InParkControlName = control.cName;
                        pp.InParkControlNumber = control.cNumber;
                        pp.InParkUserName = userName;
                        pp.plateState = EnumUtil.TPARK_PLATE_STATE.临时时间计费;

                        pp.ChargeStandardId = control.ChargeStandardId;
                    }
                    else
                    {
                        pp.OutParkTime = nowDate;
                        pp.OutParkControlName = control.cName;
                        pp.OutParkControlNumber = control.cNumber;
                        pp.OutParkUserName = userName;

                        pp.plateState = EnumUtil.TPARK_PLATE_STATE.临时时间计费;
                        pp.ChargeStandardId = control.ChargeStandardId;
                    }
                    // Returning here skips the blacklist, the entry-record lookup, the permit
                    // checks and all fee logic, so inParkId and personInfo keep whatever the new
                    // ParkPlateInfo started with.
                    return pp;
                }

                // The C# Substring is 0-based, which is why the SQL query above adds 1 to the same
                // index.
                pp.plateNumberChar = pp.plateNumber.Substring(ParkConfig.ParkPlateStartIndex);
                //是否允许记录车辆颜色出场车体颜色
                if (ParkConfig.ParkCameraCarColorOpen == 1)
                {
                    // Car colour and brand are copied only when ParkCameraCarColorOpen is 1.
                    // Otherwise they keep the values a new ParkPlateInfo starts with.
                    pp.carColor = plateInfo.carColor;
                    pp.carBrand = plateInfo.carBrand;
                }

                //黑名单
                bool isBlackCheck = true;
                // With JieKou49 on, the blacklist is not checked at exit lanes, so a listed
                // vehicle already inside can still leave.
                if (control.cIOType == 2 && ParkConfig.ParkServer_DingZhi_JieKou49_Open == 1)
                {
                    isBlackCheck = false;
                }
                // A blacklist row counts if it is not deleted and either has no beginTime or has
                // both bounds around the current time. A row with beginTime set and endTime null
                // never matches. Bill queries (IsBill) skip this check.
                if (!IsBill && isBlackCheck && DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate  where (isDel is null or isDel=0)   and ((beginTime is not null and endTime is not null and  GetDate() between beginTime and endTime) or beginTime is null) and plateNumber='" + SqlText(pp.plateNumber) + "'") > 0)
                {
                    //赋值常用数据
                    if (control.cIOType == 1)
                    {
                        // A blacklisted vehicle still gets the lane, operator, time and lane
                        // tariff stamped on the matching entry or exit side, so the refusal can be
                        // shown with full lane data. The entry-record lookup comes later in the
                        // method, so no inParkId is found for it.
                        pp.InParkTime = nowDate;
                        pp.InParkControlName = control.cName;
                        pp.InParkControlNumber = control.cNumber;
                        pp.InParkUserName = userName;
                        pp.ChargeStandardId = control.ChargeStandardId;
                    }
                    else
                    {
                        pp.OutParkTime = nowDate;
                        pp.OutParkControlName = control.cName;
                        pp.OutParkControlNumber = control.cNumber;
                        pp.OutParkUserName = userName;
                        pp.ChargeStandardId = control.ChargeStandardId;
                    }
                    // The remark query repeats the count query's filter, so the text comes from a
                    // row that is active right now, not from an expired or deleted one.
                    string remark = DBHelper.ExecuteValue("select remark from Sys_Park_BlackPlate   where (isDel is null or isDel=0)   and ((beginTime is not null and endTime is not null and  GetDate() between beginTime and endTime) or beginTime is null) and plateNumber='" + SqlText(pp.plateNumber) + "'");
                    if (!string.IsNullOrEmpty(remark))
                    {
                        // Only a remark containing "超时出场" sets a specific pass message. The
                        // vehicle is blacklisted either way.
                        if (remark.Contains("超时出场"))
                        {
                            // The message goes into InParkRemark on entry and exit lanes alike.
                            // Any other remark text leaves InParkRemark untouched.
                            pp.InParkRemark = "超时停放,禁止通行";
                        }
                    }
                    // Returning here skips the entry-record lookup, permit resolution and fee
                    // logic. A blacklisted vehicle therefore never gets inParkId, personInfo or a
                    // fee from this call, and the special-plate and free-plate checks at the end
                    // do not run for it.
                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.黑名单车辆;
                    return pp;
                }

                

                //根据车辆查找出场通道
                if (IsBill)
                {
                    // Bill queries match the full plate exactly and take the newest entry by
                    // InParkTime. The partial-plate match below is used only for live reads that
                    // are not card passes.
                    sql = "SELECT Top 1 id FROM Sys_Park_InParkRecords WHERE plateNumber={0} order by InParkTime desc";
                    sql = string.Format(sql, "'" + SqlText(pp.plateNumber) + "'");
                    // For bill queries on card-based plates containing "卡", the entry record is
                    // found by card number, as it is for inWay 5 below.
                    if (pp.plateNumber.Contains("卡") && !string.IsNullOrEmpty(pp.cardNumber))
                    {
                        sql = "SELECT Top 1 id FROM Sys_Park_InParkRecords WHERE cardNumber={0} order by InParkTime desc";
                        sql = string.Format(sql, "'" + SqlText(pp.cardNumber) + "'");
                    }
                }
                else
                {
                    // A card pass at inWay 5 finds its entry record by card number. A card-held
                    // vehicle is then matched even when its plate read differs from the one stored
                    // at entry.
                    if (pp.inWay == 5 && !string.IsNullOrEmpty(pp.cardNumber))
                    {
                        sql = "SELECT Top 1 id FROM Sys_Park_InParkRecords WHERE cardNumber={0} order by InParkTime desc";
                        sql = string.Format(sql, "'" + SqlText(pp.cardNumber) + "'");
                    }
                    else
                    {
                        // Plates are matched from ParkPlateStartIndex onward, so a read that
                        // differs only in the leading characters still finds the entry record. SQL
                        // SUBSTRING is 1-based, hence the +1, and 20 characters covers the rest of
                        // the plate.
                        sql = "SELECT Top 1 id FROM Sys_Park_InParkRecords WHERE  SUBSTRING(plateNumber,{0},{1})={2}  order by InParkTime desc";
                        // For example, with ParkPlateStartIndex 1 a read of AB12345 gives
                        // plateNumberChar B12345. The query compares SUBSTRING(plateNumber,2,20)
                        // with that text, so an entry stored with a different first character
                        // still matches, and the newest such record wins.
                        sql = string.Format(sql, ParkConfig.ParkPlateStartIndex + 1, 20, "'" + SqlText(pp.plateNumberChar) + "'");
                    }
                }

                //出场找入场记录
                pp.inParkId = DBHelper.ExecuteLongValue(sql);
                // Any result that is not above zero is treated as no entry record, both by the
                // exact-plate fallback just below and by the later inParkId tests.
                Log.Debug(pp.plateNumber+"|查询场内车辆："+sql+"|结果="+ pp.inParkId);

                // If the partial-plate or card lookup finds nothing, this falls back to an exact
                // plate match before treating the vehicle as having no entry record.
                if(!(pp.inParkId>0))
                {
                    sql = "SELECT Top 1 id FROM Sys_Park_InParkRecords WHERE plateNumber={0} order by InParkTime desc";
                    sql = string.Format(sql, "'" + SqlText(pp.plateNumber) + "'");

                    //出场找入场记录
                    pp.inParkId = DBHelper.ExecuteLongValue(sql);
                    Log.Debug(pp.plateNumber + "|重新查询场内车辆：" + sql + "|结果=" + pp.inParkId);
                }

                if (pp.inWay != 19)
                {
                    // A null result means no permit. A result whose plate is null is also handled
                    // as no permit by the test that follows, although a few later checks look only
                    // at personInfo being non-null.
                    pp.personInfo = GetPersonByPlateNumber(pp, IsBill);

                    //出场收费时，固定车和非固定车切换判断
                    if (pp.personInfo == null && control.cIOType == 2)
                    {
                        if (pp.inParkId > 0)
                        {
                            // This retry runs only at exit lanes, only when no permit was found
                            // for the plate as read, and only when a partial or card lookup did
                            // find an entry record to compare against.
                            string InPlateNumber = DBHelper.ExecuteValue("select plateNumber FROM Sys_Park_InParkRecords WHERE id=" + pp.inParkId);
                            // When the plate read at the exit differs from the plate on the
                            // matched entry record, the entry plate is adopted and the permit
                            // lookup is retried. This lets a misread fixed vehicle still be
                            // recognised as fixed.
                            if (!pp.plateNumber.Equals(InPlateNumber))
                            {
                                pp.plateNumber = InPlateNumber;
                                Log.Debug(pp.plateNumber + "|查询固定车信息：" + InPlateNumber);
                                pp.personInfo = GetPersonByPlateNumber(pp, IsBill);
                            }
                        }
                    }
                }

                if (pp.personInfo != null && pp.personInfo.plate != null)
                {
                    // From here on, the permit's plate number and card replace the read values.
                    // Later SQL keyed on pp.plateNumber, such as the arrears, ledger, pre-pay and
                    // exit-history lookups, therefore uses the permit's spelling.
                    pp.plateNumber = pp.personInfo.plate.plateNumber;
                    pp.cardNumber = pp.personInfo.plate.cardNumber;
                    pp.personName = pp.personInfo.pName;
                    pp.personPhone = pp.personInfo.pPhone;
                    pp.ChargeStandardId = pp.personInfo.plate.pChargeId;
                    // A permit with no tariff uses the lane's tariff, except for bill queries,
                    // which keep the value as it is.
                    if (pp.ChargeStandardId <= 0 && !IsBill)
                    {
                        // For bill queries a zero or negative permit tariff is kept here. On the
                        // entry path the final fallback still replaces it with the lane's tariff,
                        // because that fallback does not exclude bills.
                        pp.ChargeStandardId = control.ChargeStandardId;
                        Log.Debug(pp.plateNumber+"|固定车辆找不到收费标准，自动切换成出口收费标准");
                    }

                    // A non-zero authType marks a permit holder for the rest of the method. The
                    // visitor rules, special-plate check, free-plate check and no-in-out check
                    // apply only while authType is 0.
                    pp.authType = pp.personInfo.plate.authType;
                    // authType 20000 or authTypeCode 10 marks the vehicle as VIP. Several later
                    // rules then skip it.
                    if (pp.authType == 20000 || pp.personInfo.plate.authTypeCode == 10)
                    {
                        pp.isVIP = true;
                    }

                    pp.authTypeStr = pp.personInfo.plate.authTypeStr;
                    pp.authTypeCode = pp.personInfo.plate.authTypeCode;
                    pp.plateType = pp.personInfo.plate.plateType;
                    pp.plateTypeStr = pp.personInfo.plate.plateTypeStr;
                    // checkAuthCount above zero means the permit is valid for this lane. Bill
                    // queries, VIPs, and the ParkFix_Auth=0 setting skip the lookup by setting it
                    // to 1.
                    int checkAuthCount = 0;
                    //是否检测权限
                    if (IsBill)
                    {
                        // Bill queries never evaluate lane permission and are treated as
                        // permitted, so a bill never ends in 固定无权限.
                        checkAuthCount = 1;
                    }
                    else
                    {
                        // ParkFix_Auth 1 enables the permission lookup. Any other value reaches
                        // the else branch further down, where every permit counts as permitted on
                        // every lane.
                        if (ParkConfig.ParkFix_Auth == 1)
                        {
                            if (pp.isVIP)
                            {
                                checkAuthCount = 1;
                            }
                            else
                            {

                                // The count is above zero when any non-deleted authorisation group
                                // of this person contains a controller whose name equals this
                                // lane's name. The match is by cName, not controller id, so any
                                // controller sharing that name grants access. The DISTINCT column
                                // list only shapes the rows being counted.
                                StringBuilder authsql = new StringBuilder();

                                authsql.Append(" Select Count(1) From  (SELECT DISTINCT aag.personId,ag.aName,");

                                authsql.Append(" c.cName,c.cNumber,c.cParkType,c.cParkTypeStr,c.id as cid,");

                                // parkLevel is raised to at least 1 for each row. Only whether the
                                // count is positive matters below, so this normalisation does not
                                // change the outcome.
                                authsql.Append(" case when a.parkLevel is null or a.parkLevel<=0 then 1 else a.parkLevel end as parkLevel");

                                authsql.Append(" FROM (select * from Sys_Park_PersonAndAuthGroup where personId=" + pp.personInfo.id + ") aag ");

                                authsql.Append(" INNER JOIN Sys_Park_AuthGroup ag ON aag.authGroupId = ag.id");

                                authsql.Append(" INNER JOIN Sys_Park_AuthGroup_Control agc on ag.id=agc.groupId");

                                authsql.Append(" INNER JOIN V_Park_Control c on  agc.controlId=c.id");

                                authsql.Append(" INNER JOIN Sys_Park_Area a on c.cParkAreaId=a.id");

                                //获取权限信息数
                                authsql.Append(" where (ag.isDel=0 or ag.isDel is null) and c.cName='"+SqlText(control.cName)+"') c");

                                // The count returned by ExecuteScalar is logged with the plate
                                // before the JieKou8 fallback can change it.
                                checkAuthCount = DBHelper.ExecuteScalar(authsql.ToString());
                                Log.Debug(pp.plateNumber + "|查询数据库的权限信息：" + checkAuthCount);

                                // With JieKou8 on, a zero group count falls back to
                                // Sys_Park_Plate_auth. That table grants by exact plate number and
                                // this controller's id, not by group membership.
                                if(checkAuthCount<=0&& ParkConfig.ParkServer_DingZhi_JieKou8_Open==1)
                                {
                                    //车牌识别固定车出入口，没有客户端
                                    checkAuthCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate_auth where plateNumber='" + SqlText(pp.plateNumber)+ "' and controlId="+ control.id);
                                }
                            }
                        }
                        else
                        {
                            checkAuthCount = 1;
                        }
                    }

                    //再次加载权限信息

                    if (checkAuthCount<=0)
                    {
                        // The group count is issued again whenever the result is still zero or
                        // less, including after the JieKou8 fallback returned zero, and this
                        // second result alone decides between 固定无权限 and the validity checks. For
                        // VIPs, bills and ParkFix_Auth values other than 1 the count is already 1,
                        // so this never runs for them.
                        StringBuilder authsql = new StringBuilder();

                        authsql.Append(" Select Count(1) From  (SELECT DISTINCT aag.personId,ag.aName,");

                        authsql.Append(" c.cName,c.cNumber,c.cParkType,c.cParkTypeStr,c.id as cid,");

                        authsql.Append(" case when a.parkLevel is null or a.parkLevel<=0 then 1 else a.parkLevel end as parkLevel");

                        authsql.Append(" FROM (select * from Sys_Park_PersonAndAuthGroup where personId=" + pp.personInfo.id + ") aag ");

                        authsql.Append(" INNER JOIN Sys_Park_AuthGroup ag ON aag.authGroupId = ag.id");

                        authsql.Append(" INNER JOIN Sys_Park_AuthGroup_Control agc on ag.id=agc.groupId");

                        authsql.Append(" INNER JOIN V_Park_Control c on  agc.controlId=c.id");

                        authsql.Append(" INNER JOIN Sys_Park_Area a on c.cParkAreaId=a.id");

                        //获取权限信息数
                        authsql.Append(" where (ag.isDel=0 or ag.isDel is null) and c.cName='" + SqlText(control.cName) + "') c");

                        checkAuthCount = DBHelper.ExecuteScalar(authsql.ToString());
                        Log.Debug(pp.plateNumber + "|再次查询数据库的权限信息：" + checkAuthCount);
                    }

                    if (checkAuthCount <= 0)
                    {
                        // The permit data stays on pp while the state says no permission. Entry
                        // lanes may later downgrade the vehicle to temporary through InPark1_Way
                        // or InPark2_Way. At exit, a 固定无权限 state saved on the entry record is
                        // restored over the current one.
                        pp.plateState = EnumUtil.TPARK_PLATE_STATE.固定无权限;
                    }
                    else
                    {

                        // Stored-value permits (code 2) pass without an expiry check unless the
                        // overrun check is on, or the small-park overtime setting applies at a
                        // cParkType 2 lane.
                        if (pp.personInfo.plate.authTypeCode == 2 && ParkConfig.ParkChuZhi_OverCheckOpen == 0 && !(ParkConfig.ParkFix_ChuZhiOverTime == 1 && control.cParkType == 2))
                        {
                            pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.触值允许通行;
                        }
                        else
                        if (pp.personInfo.plate.authTypeCode == 5)
                        {
                            // authTypeCode 5 and 4 map straight to their states before any date
                            // check, so these permits are never judged expired at this point.
                            pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.子母车_长时间不来以固定车身份进出;
                        }
                        else
                        if (pp.personInfo.plate.authTypeCode == 4)
                        {
                            pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.欠费;
                        }
                        else
                        {
                            //VIP车辆
                            if (pp.isVIP) 
                            {
                                // VIP permits pass without any date check, whatever their
                                // beginTimeD and endTimeD hold.
                                pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.VIP固定车;
                            }
                            else
                            if(nowDate >= pp.personInfo.plate.beginTimeD && nowDate <= pp.personInfo.plate.endTimeD.AddDays(ParkConfig.ParkFix_overDay))
                            {
                                //为了显示剩余时间
                                pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.VIP固定车;
                                // Reaching this branch means nowDate lies between beginTimeD and
                                // endTimeD plus ParkFix_overDay days. With ParkFix_overDay 3, a
                                // permit whose endTimeD is midnight of some day still counts as
                                // valid until midnight three days later. One second past that, it
                                // falls to 固定车已过期需缴费, as does any time before beginTimeD.
                                if (pp.authTypeCode == 4)
                                {
                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.欠费;
                                }
                                else if (pp.authTypeCode == 2)
                                {
                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.触值允许通行;
                                }
                            }
                            else
                            {
                                //临时车
                                pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.固定车已过期需缴费;
                                if (pp.authTypeCode == 4)
                                {
                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.欠费;
                                }
                            }
                        }
                    }
                }
                else
                {
                    //判断系统配置下，只要是卡片进出就放行
                    if (ParkConfig.ParkPlate_ControlCard_Open == 1
                        && ParkConfig.ParkPlate_ControlCardCheck == 2
                        && pp.inWay == 15)
                    {
                        //赋值常用数据
                        if (control.cIOType == 1)
                        {
                            // With card control on and ControlCardCheck 2, a vehicle without a
                            // permit passing by card at inWay 15 is returned at once as 未识别到车牌. It
                            // carries the lane stamps and image and skips the tariff, arrears and
                            // fee logic. Permit holders never reach this branch.
                            pp.InParkTime = nowDate;
                            pp.InParkControlName = control.cName;
                            pp.InParkControlNumber = control.cNumber;
                            pp.InParkUserName = userName;
                            pp.InParkControlImageName = plateInfo.ImgUrl;
                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.未识别到车牌;
                        }
                        else
                        {
                            pp.OutParkTime = nowDate;
                            pp.OutParkControlName = control.cName;
                            pp.OutParkControlNumber = control.cNumber;
                            pp.OutParkUserName = userName;
                            pp.OutParkControlImageName = plateInfo.ImgUrl;
                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.未识别到车牌;
                        }
                        return pp;
                    }
                }

                // inPayed stays 0 when no settings apply. That happens when the current lane has
                // its own settings but is an exit, or when it has none and no entry record was
                // found. Only a value of 1 opens the pre-pay path below.
                int inPayed = 0;
                int inPayOutType = 0;
                // Whether the entry lane charges up front comes from the entry controller's
                // other-settings row, found by the lane name stored on the entry record. If the
                // current lane has its own settings, they are used only when it is an entry lane.
                if (control.controlOther == null)
                {
                    if (pp.inParkId > 0)
                    {
                        // The entry record keeps only the entry lane's name. The settings row is
                        // therefore found by joining entry-type controllers with that name to
                        // Sys_Park_Control_Other.
                        string InParkControlName = DBHelper.ExecuteValue("select InParkControlName from Sys_Park_InParkRecords where id=" + pp.inParkId);
                        inPayed = DBHelper.ExecuteScalar("select t.inControlPayCharge from V_Park_Control c INNER JOIN Sys_Park_Control_Other t on c.id=t.controlId where c.cIOType=1 and c.cName='" + SqlText(InParkControlName) + "'");
                        inPayOutType = DBHelper.ExecuteScalar("select t.inControlPayCharge_Type from V_Park_Control c INNER JOIN Sys_Park_Control_Other t on c.id=t.controlId where c.cIOType=1 and c.cName='" + SqlText(InParkControlName) + "'");
                    }
                }
                else
                {
                    // When the current controller has its own settings, they are read only at an
                    // entry lane. An exit lane with settings never takes the pre-pay path.
                    if (control.cIOType == 1)
                    {
                        inPayed = control.controlOther.old_inControlPayCharge;
                        inPayOutType = control.controlOther.inControlPayCharge_Type;
                    }
                }

                // controlIOType is the effective direction that picks the entry or exit branch
                // below. It starts as the lane's type. Many checks further on still test
                // control.cIOType directly, so the two can disagree after the pre-pay or arrears
                // switches.
                int controlIOType = control.cIOType;
                //还车入 收费的车直接允许通行
                if (inPayed == 1 && (!(
                    pp.plateState != EnumUtil.TPARK_PLATE_STATE.临时时间计费
                    && pp.plateState != EnumUtil.TPARK_PLATE_STATE.触值允许通行
                    && pp.plateState != EnumUtil.TPARK_PLATE_STATE.子母车_长时间不来以固定车身份进出
                    && pp.plateState != EnumUtil.TPARK_PLATE_STATE.预约车辆
                    && pp.plateState != EnumUtil.TPARK_PLATE_STATE.欠费
                    && pp.plateState != EnumUtil.TPARK_PLATE_STATE.子母车_长时间不来以临时身份进出
                    && pp.plateState != EnumUtil.TPARK_PLATE_STATE.固定车已过期需缴费)
                    || pp.plateState == EnumUtil.TPARK_PLATE_STATE.固定无权限))
                {
                    // The pre-pay path applies when inPayed is 1 and the state is one of the
                    // billable states listed or 固定无权限. The billable states are temporary, stored
                    // value, both 子母车 states, visitor, arrears and expired permit. VIP固定车 is not
                    // in the list, so VIPs keep the lane's own direction.
                    if (pp.inParkId > 0)
                    {
                        // An existing entry record turns this entry read into an exit for billing.
                        controlIOType = 2;
                    }
                    if (controlIOType == 1)
                    {
                        // The entry time is moved back one second, so a charge and a later record
                        // at the same instant do not share a timestamp.
                        nowDate = nowDate.AddSeconds(-1);
                    }

                    // With InPayMode 1, a 车主先缴费再入场 payment within the last two hours that is not
                    // yet tied to an entry record turns this read back into an entry. For example,
                    // a read at 14:00 local time searches from 12:00:00. This can undo the switch
                    // to exit made just above.
                    if (ParkConfig.ParkPayForm_InPayMode == 1 && !string.IsNullOrEmpty(pp.plateNumber) && !pp.isVIP)
                    {
                        //查询前2小时的记录
                        string old_time = DateTime.Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss");
                        StringBuilder oldInWaySql = new StringBuilder();
                        oldInWaySql.Append("select Top 1 id from Sys_Park_OutParkRecords_PayDetails where ");
                        oldInWaySql.Append(" plateNumber='" + SqlText(pp.plateNumber) + "' ");
                        oldInWaySql.Append(" and ChargeName='车主先缴费再入场' and InParkID is null ");
                        oldInWaySql.Append(" and ChargeTime>='" + old_time + "'");

                        int id = DBHelper.ExecuteScalar(oldInWaySql.ToString());
                        if (id > 0)
                        {
                            controlIOType = 1;
                            // preId holds the id of that payment row. controlIOType 1 sends the
                            // vehicle down the entry branch even when it still has an open entry
                            // record.
                            pp.preId = id;
                        }
                    }
                }
                //欠费检查
                bool blackCheck = true;

                if (!pp.isVIP && ParkConfig.park_arrearsOpen == 1 && ParkConfig.park_arrearsOpen2 == 1 && pp.inParkId > 0 && control.cIOType == 2)
                {
                    //单向通行
                    int inInWay = DBHelper.ExecuteScalar("select inWay from Sys_Park_InParkRecords where id=" + pp.inParkId);
                    // When both arrears switches are on, arrears are checked at the exit only if
                    // the entry record has inWay 9. Other exits skip the check.
                    if (inInWay != 9)
                    {
                        blackCheck = false;
                    }
                }
                // The arrears lookup runs for non-VIPs with both arrears switches on. It covers
                // entry lanes, exit lanes without an entry record, and exit lanes whose entry
                // record has inWay 9. If neither type switch below is set, no lookup happens.
                if (!pp.isVIP && blackCheck && ParkConfig.park_arrearsOpen == 1 && ParkConfig.park_arrearsOpen2 == 1)
                {
                    //查询欠费数据
                    ArrearsInfo arrearsInfo = null;
                    string arrearWhere="";
                    if (ParkConfig.park_arrearsType1 == 1)
                    {
                        // The arrears types to check come from the switches. For example, both on
                        // builds "1,10,", and the trailing comma is trimmed to " and arrearsType
                        // in (1,10)". With neither switch on, no lookup runs.
                        arrearWhere += "1,";
                    }
                    if (ParkConfig.park_arrearsType5 == 1)
                    {
                        arrearWhere += "10,";
                    }
                    if (!string.IsNullOrEmpty(arrearWhere))
                    {
                        arrearWhere = arrearWhere.Substring(0, arrearWhere.Length - 1);
                        arrearWhere = " and arrearsType in (" + arrearWhere + ")";
                        
                        // A non-null result means an open order of the chosen types exists for
                        // this plate, and it takes over the times and tariff.
                        arrearsInfo = ArrearsDao.checkPlate(pp.plateNumber, arrearWhere);
                        if (arrearsInfo != null)
                        {
                            //是否有欠费情况
                            DateTime inTime;
                            // A time string that fails to parse leaves DateTime.MinValue in
                            // InParkTime or OutParkTime. The duration code on the exit path skips
                            // any entry time that is not above MinValue.
                            DateTime.TryParse(arrearsInfo.inTime, out inTime);
                            pp.InParkTime = inTime;
                            DateTime outTime;
                            DateTime.TryParse(arrearsInfo.outTime, out outTime);
                            pp.OutParkTime = outTime;
                            int ChargeStandardId = arrearsInfo.chargeStandardId;
                            if (ChargeStandardId <= 0)
                            {
                                ChargeStandardId = control.ChargeStandardId;
                            }
                            pp.ChargeStandardId = ChargeStandardId;
                            // A matching arrears order replaces the times and tariff with those of
                            // the order and marks the record inWay 9. It is then billed as an
                            // exit, even at an entry lane.
                            pp.inWay = 9;
                            pp.InParkRemark = "欠费追缴";
                            pp.payResume = pp.InParkRemark;
                            if (pp.inParkId <= 0)
                            {
                                // If there is no entry record, one is created so the arrears
                                // charge has a row to settle against. Otherwise the existing row
                                // is relabelled inWay 9.
                                pp.inParkId = InParkRecordDao.save(pp, control, userName);
                            }
                            else
                            {
                                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set inWay=9 where id=" + pp.inParkId);
                            }
                            // isInPay marks that the order is being settled in this pass. The exit
                            // branch checks it to keep the order's OutParkTime instead of nowDate,
                            // and to stamp both the entry and exit controller names with this
                            // lane.
                            arrearsInfo.isInPay = true;
                            pp.arrearsInfo = arrearsInfo;
                            controlIOType = 2;
                        }
                    }
                }

                //入场
                if (controlIOType == 1)
                {
                    // Entry branch. The full image and the plate-crop image of this read become
                    // the entry images on both lane types.
                    pp.InParkControlImageName = plateInfo.ImgUrl;
                    pp.InParkControlPlateImageName = plateInfo.smallImgUrl;
                    // cParkType 1 lanes handle the first entry, with stale-record clean-up and
                    // minimum-gap checks. Other values take the inner-lane path, which expects an
                    // existing entry record unless ParkInSmallAuth creates one or the ChargeStand
                    // setting lets it pass.
                    if (control.cParkType == 1)
                    {

                        // The outer entry time is nowDate. On the pre-pay path, when this read
                        // stays an entry, nowDate has already been moved back one second.
                        pp.InParkTime = nowDate;
                        pp.InParkControlName = control.cName;
                        pp.InParkControlNumber = control.cNumber;
                        pp.InParkUserName = userName;

                        //有出入记录，先删除
                        if (pp.inParkId > 0 && pp.plateState != EnumUtil.TPARK_PLATE_STATE.固定无权限)
                        {
                            //出场删除入场记录
                            if (ParkConfig.ParkFix_exist_AuDel == 1 && pp.personInfo != null && pp.personInfo.plate != null)
                            {
                                // Deleting the stale record and zeroing inParkId makes the rest of
                                // this call treat the vehicle as having no record. Later checks
                                // that need inParkId above zero, such as the 子母车 carry-over, then
                                // do nothing.
                                DBHelper.ExecuteNonQuery("delete from Sys_Park_InParkRecords where id=" + pp.inParkId);
                                pp.inParkId = 0;
                                Log.Debug(pp.plateNumber + "|删除场内旧记录");
                            }
                            else if (ParkConfig.ParkTemp_exist_AuDel == 1 && pp.personInfo == null)
                            {
                                DBHelper.ExecuteNonQuery("delete from Sys_Park_InParkRecords where id=" + pp.inParkId);
                                pp.inParkId = 0;
                                Log.Debug(pp.plateNumber + "|删除场内旧记录");
                            }
                            else
                            {
                                //如果已经是未入场车
                                int oldInWay = DBHelper.ExecuteScalar("select inWay from Sys_Park_InParkRecords where id=" + pp.inParkId);
                                // inWay 7 is what the exit path writes for vehicles billed without
                                // a real entry record, so such a record is replaced freely. Any
                                // other open record means the vehicle is still inside, and the
                                // entry is refused with 临时车禁止进场, permit holders included.
                                if (oldInWay == 7)
                                {
                                    //已经是未入场车不变更入场计费
                                    DBHelper.ExecuteNonQuery("delete from Sys_Park_InParkRecords where id=" + pp.inParkId);
                                    pp.inParkId = 0;
                                    Log.Debug(pp.plateNumber + "|删除场内旧记录-未入场车收费");
                                }
                                else
                                {
                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.临时车禁止进场;
                                }
                            }
                        }
                        // When an earlier step deleted the old record, inParkId is 0 and this
                        // carry-over does nothing. 固定无权限 vehicles and VIPs are excluded as well.
                        if (ParkConfig.ParkFix_SpaceTo1 == 1 && ParkConfig.ParkFix_SpaceTo1_OldAuth == 1 && pp.inParkId > 0 && pp.personInfo != null && !pp.isVIP && pp.plateState != EnumUtil.TPARK_PLATE_STATE.固定无权限)
                        {
                            // plateState 8 on the old record marks this vehicle as having come in
                            // on temporary terms. Its old authType is carried over.
                            int oldInWay = DBHelper.ExecuteScalar("select plateState from Sys_Park_InParkRecords where id=" + pp.inParkId);
                            if (oldInWay == 8)
                            {
                                int old_authType = DBHelper.ExecuteScalar("select authType from Sys_Park_InParkRecords where id=" + pp.inParkId);
                                pp.plateState = EnumUtil.TPARK_PLATE_STATE.子母车_长时间不来以临时身份进出;
                                pp.authType = old_authType;
                            }
                        }

                        // The lane's tariff is the default for an outer entry. Permit holders get
                        // their own tariff in the block further down, and a value of zero or less
                        // is caught by the final fallback.
                        pp.ChargeStandardId = control.ChargeStandardId;

                        // The order key is a 32-character hex GUID, created only when none is
                        // already set.
                        if (string.IsNullOrEmpty(pp.parkInOutOrder))
                        {
                            pp.parkInOutOrder = Guid.NewGuid().ToString("N");
                        }
                        if (!IsBill)
                        {
                            // The minimum-gap check uses the fixed threshold for permit holders
                            // and the temporary threshold for all others.
                            if(pp.personInfo!=null && pp.personInfo.plate!=null && pp.authType>0)
                            {
                                if (ParkConfig.ParkFix_MinParkHour > 0)
                                {
                                    //2025-04-17新功能 通道热换
                                    string qrySql = "select TOP 1 OutParkTime from Sys_Park_OutParkRecords where  SUBSTRING(plateNumber,{0},{1})={2} ORDER BY OutParkTime desc";
                                    qrySql = string.Format(qrySql, ParkConfig.ParkPlateStartIndex + 1, 20, "'" + SqlText(pp.plateNumberChar) + "'");
                                    // A missing or unparsable exit time leaves oldOut at
                                    // DateTime.MinValue, and the gap check is skipped, so a plate
                                    // with no exit history is never blocked here.
                                    string oldOutParkTime = DBHelper.ExecuteValue(qrySql);
                                    DateTime oldOut;
                                    DateTime.TryParse(oldOutParkTime, out oldOut);
                                    if (oldOut > DateTime.MinValue)
                                    {
                                        double only = (pp.InParkTime - oldOut).TotalSeconds;
                                        // ParkFix_MinParkHour is compared with seconds. A value of
                                        // 300 blocks re-entry within 300 s of this plate's last
                                        // exit. InParkTime was set to nowDate just above, so this
                                        // measures the gap since that exit.
                                        if (ParkConfig.ParkFix_MinParkHour > only)
                                        {
                                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.禁止进出;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Every vehicle that failed the permit test above uses the
                                // temporary threshold, with the same partial-plate lookup of the
                                // last exit.
                                if (ParkConfig.ParkTemp_MinParkHour > 0)
                                {
                                    //2025-04-17新功能 通道热换
                                    string qrySql = "select TOP 1 OutParkTime from Sys_Park_OutParkRecords where  SUBSTRING(plateNumber,{0},{1})={2} ORDER BY OutParkTime desc";
                                    qrySql = string.Format(qrySql, ParkConfig.ParkPlateStartIndex + 1, 20, "'" + SqlText(pp.plateNumberChar) + "'");
                                    string oldOutParkTime = DBHelper.ExecuteValue(qrySql);
                                    DateTime oldOut;
                                    DateTime.TryParse(oldOutParkTime, out oldOut);
                                    if (oldOut > DateTime.MinValue)
                                    {
                                        double only = (pp.InParkTime - oldOut).TotalSeconds;
                                        if (ParkConfig.ParkTemp_MinParkHour > only)
                                        {
                                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.禁止进出;
                                        }
                                    }
                                }
                            }
                            // Returning here keeps the lane's tariff and skips the time-window,
                            // visitor, ledger, special-plate and free-plate steps. A blocked
                            // vehicle is reported only as 禁止进出.
                            if (pp.plateState == EnumUtil.TPARK_PLATE_STATE.禁止进出)
                            {
                                return pp;
                            }
                            
                        }
                    }
                    else
                    {

                        // For a cParkType 2 lane with no entry record, and with ParkInSmallAuth
                        // on, a record is created on the spot. Its outer entry time is five
                        // minutes before now and its inner entry time is now.
                        if (pp.inParkId <= 0 && pp.plateState != EnumUtil.TPARK_PLATE_STATE.固定无权限 && ParkConfig.ParkInSmallAuth == 1)
                        {
                            if (string.IsNullOrEmpty(pp.parkInOutOrder))
                            {
                                pp.parkInOutOrder = Guid.NewGuid().ToString("N");
                            }

                            pp.InParkTime = nowDate;

                            StringBuilder pp_InOrderSql = new StringBuilder();
                            // The inserted row records this vehicle as temporary, small and
                            // locally entered, regardless of any permit. It carries the lane's
                            // tariff and the remark 地库入场. Text values go through SqlText, while
                            // numbers and formatted times are concatenated directly.
                            pp_InOrderSql.Append("insert into Sys_Park_InParkRecords(inWay,plateNumber,parkInOutOrder,authType,plateType,plateColor,InParkTime,InParkControlName,InParkControlImageName,InParkControlNumber,InParkUserName,");
                            pp_InOrderSql.Append("InParkTime2,InParkControlName2,InParkControlImageName2,InParkControlNumber2,InParkUserName2,");
                            pp_InOrderSql.Append("ChargeStandardId,personName,InParkRemark) values(" + (int)EnumUtil.TPARK_INWAY.本地入场入库 + ",'" + SqlText(pp.plateNumber) + "','" + SqlText(pp.parkInOutOrder) + "'," + (int)EnumUtil.TPARK_AUTH.临时 + "," + (int)EnumUtil.TPARK_PLATE_TYPE.小型车 + ",'"+ SqlText(pp.plateColor) + "',"
                                                                                                          );
                            pp_InOrderSql.Append("'" + pp.InParkTime.AddMinutes(-5).ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(control.cName) + "','" + SqlText(pp.InParkControlImageName) + "'," + control.cNumber + ",'" + SqlText(userName) + "',");
                            pp_InOrderSql.Append("'" + pp.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + SqlText(control.cName) + "','" + SqlText(pp.InParkControlImageName) + "'," + control.cNumber + ",'" + SqlText(userName) + "',");
                            pp_InOrderSql.Append("" + control.ChargeStandardId + ",'"+SqlText(pp.personName)+ "','地库入场'" + ");select SCOPE_IDENTITY()");
                            // The batch ends with select SCOPE_IDENTITY(), and the value this call
                            // returns is taken as the new record's id. The not-found test below
                            // depends on that value being above zero.
                            pp.inParkId = DBHelper.ExecuteNonQuery(pp_InOrderSql.ToString());
                        }

                        // The inner entry time is nowDate whether or not a record was just
                        // created.
                        pp.InParkTime = nowDate;

                        pp.InParkControlName = control.cName;
                        pp.InParkControlNumber = control.cNumber;
                        pp.InParkUserName = userName;
                        // A cParkType 2 lane without an entry record refuses entry, unless the
                        // ChargeStand setting is on.
                        if (pp.inParkId <= 0 && pp.plateState != EnumUtil.TPARK_PLATE_STATE.固定无权限 && !(ParkConfig.ParkServer_DingZhi_ChargeStand_Open == 1))
                        {
                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.地面无此车牌不准进入地下车库;
                            pp.resultContent = "地面无此车牌,无法入地库";
                        }
                        else
                        {
                            // The state saved on the entry record is kept in plateState_In. Later
                            // it can override the current state, for example for a repeat entry.
                            pp.plateState_In = (Park_common.unit.EnumUtil.TPARK_PLATE_STATE)DBHelper.ExecuteScalar("select plateState from V_Park_InParkRecords where id=" + pp.inParkId);

                            // GetInParkRecords is called with inParkId set, and its result
                            // replaces pp. The lane, operator, time and image written a few lines
                            // later overwrite the entry fields, so the inner entry is stamped with
                            // this lane and nowDate.
                            pp = GetInParkRecords(pp);

                            // Inner lanes repeat the outer-lane 子母车 carry-over, now against the
                            // entry record that GetInParkRecords has just read.
                            if (ParkConfig.ParkFix_SpaceTo1 == 1 && ParkConfig.ParkFix_SpaceTo1_OldAuth == 1 && pp.inParkId > 0 && pp.personInfo != null && !pp.isVIP && pp.plateState != EnumUtil.TPARK_PLATE_STATE.固定无权限)
                            {
                                int oldInWay = DBHelper.ExecuteScalar("select plateState from Sys_Park_InParkRecords where id=" + pp.inParkId);
                                if (oldInWay == 8)
                                {
                                    int old_authType = DBHelper.ExecuteScalar("select authType from Sys_Park_InParkRecords where id=" + pp.inParkId);
                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.子母车_长时间不来以临时身份进出;
                                    pp.authType = old_authType;
                                }
                            }

                            //支持外部
                            if (!string.IsNullOrEmpty(plateInfo.noLicenceUserId))
                            {
                                //将外部扫码订单号作为临停车进场订单号
                                pp.noLicenceUserId = plateInfo.noLicenceUserId;
                            }
                        }
                        // The lane's tariff replaces anything GetInParkRecords may have set.
                        // Permit holders get their own tariff back in the block below.
                        pp.ChargeStandardId = control.ChargeStandardId;

                        //临时车还是重新赋值进入控制器信息
                        pp.InParkTime = nowDate;
                        pp.InParkControlName = control.cName;
                        pp.InParkControlNumber = control.cNumber;
                        pp.InParkUserName = userName;
                        pp.InParkControlImageName = plateInfo.ImgUrl;
                    }

                    //赋值固定车信息
                    if (pp.personInfo != null && pp.personInfo.plate != null)
                    {
                        // A permit holder is normally billed on the permit's tariff. Stored-value
                        // vehicles use the lane's tariff when ParkTemp_FixChargeByInControl is on.
                        // Inner-lane stored-value or arrears vehicles can have their own
                        // small-park tariff.
                        if (ParkConfig.ParkTemp_FixChargeByInControl == 1 && pp.plateState == EnumUtil.TPARK_PLATE_STATE.触值允许通行)
                        {
                            pp.ChargeStandardId = control.ChargeStandardId;
                        }
                        else
                        {
                            // pChargeId can be zero or less. In that case the final fallback uses
                            // the lane's tariff.
                            pp.ChargeStandardId = pp.personInfo.plate.pChargeId;
                        }

                        if (pp.plateState == EnumUtil.TPARK_PLATE_STATE.触值允许通行 && control.cParkType == 2)
                        {
                            if (ParkConfig.ParkFix_ChuZhiSmallCharge == 1 && ParkConfig.ParkFix_ChuZhiSmallChargeId > 0)
                            {
                                // The small-park tariff needs both the switch and a positive id.
                                // Otherwise the tariff chosen just above stays in place.
                                pp.ChargeStandardId = ParkConfig.ParkFix_ChuZhiSmallChargeId;
                            }
                        }
                        else
                        {
                            if (pp.plateState == EnumUtil.TPARK_PLATE_STATE.欠费 && control.cParkType == 2)
                            {
                                if (ParkConfig.ParkFix_CuoFengSmallCharge == 1 && ParkConfig.ParkFix_CuoFengSmallChargeId > 0)
                                {
                                    pp.ChargeStandardId = ParkConfig.ParkFix_CuoFengSmallChargeId;
                                }
                            }
                        }

                        //固定车过期按配置切换收费标准
                        if (pp.plateState == EnumUtil.TPARK_PLATE_STATE.固定车已过期需缴费)
                        {
                            // Expired permits use, depending on the setting, 1 for the lane
                            // tariff, 2 for the permit tariff, or any other value for the fixed
                            // configured id.
                            switch (ParkConfig.ParkFix_overTime_Charge)
                            {
                                case 1:
                                    pp.ChargeStandardId = control.ChargeStandardId;
                                    break;
                                case 2:
                                    pp.ChargeStandardId = pp.personInfo.plate.pChargeId;
                                    break;
                                default:
                                    pp.ChargeStandardId = ParkConfig.ParkFix_overTime_ChargeId;
                                    break;
                            }
                        }

                        //多车先进车辆固定时间内给优惠
                        if (!pp.isVIP)
                        {
                            // MoreCarDao.receive gets nowDate, the bill flag, pp and the lane. Its
                            // return value replaces pp, so whatever it changes is what the
                            // following rules see.
                            pp = MoreCarDao.receive(nowDate, IsBill, pp, control);
                        }

                        // 第一种方式，部门内关于车辆规定车位已满进出限制ParkConfig.Park_FullCheck
                        if (!pp.isVIP)
                        {
                            // DeptSpaceFullDao.receive is handed the departNumbers value together
                            // with pp and the lane. As above, its result replaces pp, and VIPs
                            // skip both calls.
                            pp = DeptSpaceFullDao.receive(departNumbers, IsBill, pp, control);
                        }

                        if (control.cParkType == 2)
                        {
                            // plateState_In was read from the entry record in the inner-lane path
                            // above. A 重复入场 entry turns a permit holder into a temporary vehicle
                            // for this inner entry, with state 重复入场.
                            if (pp.plateState_In == EnumUtil.TPARK_PLATE_STATE.重复入场)
                            {
                                pp.authType = 0;
                                pp.authTypeCode = 0;
                                pp.authTypeStr = "临时车";
                                pp.plateState = EnumUtil.TPARK_PLATE_STATE.重复入场;
                            }
                        }

                        //剩余停放时长
                        if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1
                            && !pp.isVIP
                            && pp.personInfo != null
                            && pp.personInfo.plate != null)
                        {
                            long useLag = 0;
                            string useLagStr = "";

                            // The remaining allowance is the maximum minus the minutes used, and
                            // it never goes below zero.
                            if (pp.personInfo.plate.parkHourMinutes >= ParkConfig.ParkServer_DingZhi_parkAddHour_maxValue)
                            {
                                //当为0的时候不显示
                                useLag = 0;
                                useLagStr = "0分钟";
                            }
                            else
                            {
                                // On entry the current stay is not added, unlike the exit
                                // calculation. For example, with a maximum of 480, 500 minutes
                                // used shows 0分钟 and 200 minutes used shows 280分钟.
                                useLag = ParkConfig.ParkServer_DingZhi_parkAddHour_maxValue - pp.personInfo.plate.parkHourMinutes;
                            }

                            pp.personInfo.plate.parkHourStr = useLag + "分钟";
                        }
                    }
                    else
                    {

                        try
                        {
                            // Colour-based tariffs are tried in order yellow, blue, yellow-green,
                            // and the first match wins. Only when none match is the
                            // green/new-energy rule tried. Errors here are logged and the current
                            // tariff is kept.
                            if (ParkConfig.ParkPlate_SpecialPlate_YellowOpen == 1 && pp.plateColor.Equals("黄色"))
                            {
                                // Each colour tariff is assigned as configured. An id of zero or
                                // less is later replaced by the lane's tariff in the final
                                // fallback.
                                pp.ChargeStandardId = ParkConfig.ParkPlate_SpecialPlate_YellowChargeId;
                            }
                            else if (ParkConfig.ParkPlate_SpecialPlate_BlueOpen == 1 && pp.plateColor.Equals("蓝色"))
                            {
                                pp.ChargeStandardId = ParkConfig.ParkPlate_SpecialPlate_BlueChargeId;
                            }
                            else if (ParkConfig.ParkPlate_SpecialPlate_YGreenOpen == 1 && pp.plateColor.Equals("黄绿色"))
                            {
                                pp.ChargeStandardId = ParkConfig.ParkPlate_SpecialPlate_YGreenChargeId;
                            }
                            else {

                                //判断是否是新能源
                                NewCar newCar = NewCarCheck(pp);

                                //绿色牌照免费
                                if (ParkConfig.ParkPlate_SpecialPlate_GreenOpen == 1
                                  && ((pp.plateColor.Equals("绿色")) || newCar.flag))
                                {
                                    // use_green starts false, so the green tariff applies only
                                    // when the area rule below allows it.
                                    bool use_green = false;
                                    // With the area-only setting at 1 and an area list configured,
                                    // the green tariff applies only if this lane's cParkAreaId is
                                    // in the comma list. For example, "3, 5" matches area 5. With
                                    // the setting at 1 and no list, nothing applies.
                                    if (ParkConfig.ParkPlate_SpecialPlate_GreenAreaOnly == 1 && !string.IsNullOrEmpty(ParkConfig.ParkPlate_SpecialPlate_GreenAreas))
                                    {
                                        var areas = ParkConfig.ParkPlate_SpecialPlate_GreenAreas.Split(',');
                                        for (int i = 0; i < areas.Length; i++)
                                        {
                                            // Area ids are compared as text after trimming, so a
                                            // list entry such as 05 does not match area 5.
                                            if (areas[i].Trim().Equals(control.cParkAreaId.ToString()))
                                            {
                                                use_green = true;
                                                break;
                                            }
                                        }
                                    }
                                    else if (ParkConfig.ParkPlate_SpecialPlate_GreenAreaOnly == 0)
                                    {
                                        // A GreenAreaOnly value other than 0 or 1 never applies
                                        // the green tariff.
                                        use_green = true;
                                    }

                                    if (use_green)
                                    {
                                        pp.ChargeStandardId = ParkConfig.ParkPlate_SpecialPlate_GreenChargeId;
                                    }
                                }
                                // A new-energy match with its own tariff overrides the green
                                // tariff set just above.
                                if (newCar.flag && newCar.ChargeStandardId > 0)
                                {
                                    pp.ChargeStandardId = newCar.ChargeStandardId;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Log.Debug("黄蓝车牌收费标准异常：" + e.Message);
                        }
                    }

                    //临停车卡片进出，并配置卡片通行不计费随卡的收费标准，直接采用配置里面的通行
                    if (ParkConfig.ParkPlate_ControlCard_Open == 1
                        && ParkConfig.ParkPlate_ControlCardCheck == 1
                        && ParkConfig.ParkPlate_ControlCardChargeIdType == 1
                        && pp.inWay == 5)
                    {
                        // This sits outside the permit branch. With all three card switches on, a
                        // card pass at inWay 5 gets the configured card tariff whether or not the
                        // vehicle holds a permit.
                        pp.ChargeStandardId = ParkConfig.ParkPlate_ControlCardChargeId;
                    }

                    //判断时间段
                    try
                    {
                        // On entry the time-window rules also apply to VIPs, whereas the exit scan
                        // excludes them. Bill queries skip both.
                        if (AuthTimeList != null && AuthTimeList.Count > 0 && !IsBill)
                        {

                            if (pp.plateColor == null)
                            {
                                pp.plateColor = "";
                            }
                            foreach (AuthAndTimeInfo info in AuthTimeList)
                            {
                                // A rule with controlId 0 or less applies to every lane. Otherwise
                                // it applies only to this controller.
                                if (info.controlId > 0 && control.id != info.controlId)
                                {
                                    continue;
                                }
                               // 0 权限类型 1 车牌颜色 2 车牌权限类型和车牌颜色

                                AuthAndTimeInfo ifindAllow = null;
                                switch (info.checkType)
                                {
                                    case 0:
                                        if (pp.authType == info.authType)
                                        {
                                            ifindAllow = info;
                                        }
                                        break;
                                    case 1:
                                        // plateColor was set to empty above, so Equals cannot
                                        // throw here. checkType 0 matches authType, 1 matches
                                        // colour, and any other value needs both to match.
                                        if (pp.plateColor.Equals(info.plateColor))
                                        {
                                            ifindAllow = info;
                                        }
                                        break;
                                    default:
                                        if (pp.authType == info.authType && pp.plateColor.Equals(info.plateColor))
                                        {
                                            ifindAllow = info;
                                        }
                                        break;
                                }
                                // On entry only rules with inAuthType above 1 are evaluated. Type
                                // 2 blocks inside the window, type 3 blocks entry inside the
                                // window, and type 4 blocks outside the window.
                                if (ifindAllow != null && ifindAllow.inAuthType > 1 && ifindAllow.inAuthTimeInfo != null && ifindAllow.inAuthTimeInfo.timeList != null)
                                {
                                    // The weekday comes from the local clock, while the window
                                    // bounds are built on nowDate's date from the database clock.
                                    DateTime nv = DateTime.Now;
                                    int toDate = (int)nv.DayOfWeek;
                                    // DayOfWeek numbers Sunday as 0. Remapping it to 7 makes the
                                    // keys run 1 to 7, Monday to Sunday, matching timeList.
                                    if (toDate == 0 /*Sunday*/)
                                    {
                                        toDate = 7; /*Sunday*/
                                    }
                                    // A rule with no list for today has no effect at all. Even a
                                    // type 4 rule, which blocks outside its windows, does not
                                    // block on a day it has no list for.
                                    if (ifindAllow.inAuthTimeInfo.timeList.ContainsKey(toDate))
                                    {
                                        List<TimeInfo> dateTimes = ifindAllow.inAuthTimeInfo.timeList[toDate];
                                        bool inNow = false;
                                        for (int i1 = 0; i1 < dateTimes.Count; i1++)
                                        {
                                            DateTime begin;
                                            // beginTime and endTime are expected as hours and
                                            // minutes, so 08:30 becomes today's date plus
                                            // 08:30:00. The window is inclusive at both ends.
                                            DateTime.TryParse(nowDate.ToString("yyyy-MM-dd") + " " + dateTimes[i1].beginTime+":00", out begin);
                                            DateTime end;
                                            DateTime.TryParse(nowDate.ToString("yyyy-MM-dd") + " " + dateTimes[i1].endTime + ":00", out end);

                                            // A window counts only when end is later than begin,
                                            // on today's date. A window that crosses midnight,
                                            // such as 22:00 to 06:00, never matches here. A time
                                            // string that fails to parse leaves DateTime.MinValue,
                                            // and that window is skipped.
                                            if (end > begin && nowDate >= begin && nowDate <= end)
                                            {
                                                inNow = true;
                                                break;
                                            }
                                        }

                                        if (inNow)
                                        {
                                            // Inside a window only types 2 and 3 act on entry.
                                            // Type 4 does nothing while inside, and type 1 never
                                            // reaches this point on entry.
                                            switch (ifindAllow.inAuthType)
                                            {
                                                //2类型 不能进出 3 只能出不能进
                                                case 2:
                                                    pp.InParkRemark = pp.authTypeStr + ",此时段不能进出";
                                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.权限当前时间段禁止进出;
                                                    break;
                                                case 3:
                                                    pp.InParkRemark = pp.authTypeStr + ",此时段只能出不能进";
                                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.权限当前时间段禁止进出;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            if(ifindAllow.inAuthType==4)
                                            {
                                                pp.InParkRemark = pp.authTypeStr + ",此时段不能进出";
                                                pp.plateState = EnumUtil.TPARK_PLATE_STATE.权限当前时间段禁止进出;
                                            }
                                        }
                                    }
                                    
                                    // The first rule that blocks stops the scan, so later rules in
                                    // AuthTimeList cannot override it.
                                    if (pp.plateState == EnumUtil.TPARK_PLATE_STATE.权限当前时间段禁止进出)
                                    {
                                        break;
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception e)
                    {
                        // An exception ends the whole scan. Any block set before it stays, and the
                        // rules after it are not evaluated.
                        Log.Debug("进出时段管控检测-入场异常：" + e.Message);
                    }

                    
                    // Time-window blocks take precedence. The odd/even plate restriction is
                    // checked only if no window blocked the vehicle, and never for VIPs or bill
                    // queries.
                    if (pp.plateState != EnumUtil.TPARK_PLATE_STATE.权限当前时间段禁止进出 && (!IsBill) && !pp.isVIP && (!DanShuangHaoCheck(pp.plateNumber, pp.authType, control.cIOType, pp.inWay, pp.isVIP)))
                    {
                        // DanShuangHaoCheck returns false for a vehicle that may not pass, and
                        // only then is the odd/even state set. It overwrites any earlier state
                        // except the time-window block.
                        pp.InParkRemark = pp.authTypeStr + ",单双号限制通行";
                        pp.plateState = EnumUtil.TPARK_PLATE_STATE.单双号车辆禁止进出;
                    }

                    //固定车转临时车
                    if (control.cParkType == 1)
                    {
                        // At cParkType 1 lanes, permit holders without lane permission are
                        // downgraded to temporary when InPark1_Way is 1 or 3. Inner lanes use
                        // InPark2_Way.
                        if ((ParkConfig.ParkFix_NoAuth_InPark1_Way == 1 || ParkConfig.ParkFix_NoAuth_InPark1_Way == 3) && pp.plateState == EnumUtil.TPARK_PLATE_STATE.固定无权限)
                        {
                            // plateState stays 固定无权限, and only the identity becomes temporary.
                            // ParkFix_NoAuth_Charge then chooses the tariff: 1 for the lane's, 2
                            // for the permit's own, anything else for the configured id. Other
                            // InPark1_Way values leave the permit identity and the no-permission
                            // state untouched.
                            pp.InParkRemark = "无权限车辆,转临时车";
                            pp.authType = 0;
                            pp.authTypeCode = 0;
                            pp.authTypeStr = "临时车";
                            switch (ParkConfig.ParkFix_NoAuth_Charge)
                            {
                                case 1:
                                    pp.ChargeStandardId = control.ChargeStandardId;
                                    break;
                                case 2:
                                    // In this method 固定无权限 is set only inside the permit branch,
                                    // so personInfo and its plate are present whenever this case
                                    // is reached.
                                    pp.ChargeStandardId = pp.personInfo.plate.pChargeId;
                                    break;
                                default:
                                    pp.ChargeStandardId = ParkConfig.ParkFix_NoAuth_ChargeId;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Inner lanes follow the same downgrade. It is controlled by InPark2_Way
                        // but shares ParkFix_NoAuth_Charge.
                        if ((ParkConfig.ParkFix_NoAuth_InPark2_Way == 1 || ParkConfig.ParkFix_NoAuth_InPark2_Way == 3) && pp.plateState == EnumUtil.TPARK_PLATE_STATE.固定无权限)
                        {
                            pp.authType = 0;
                            pp.authTypeCode = 0;
                            pp.authTypeStr = "临时车";
                            pp.InParkRemark = "无权限车辆,转临时车";
                            switch (ParkConfig.ParkFix_NoAuth_Charge)
                            {
                                case 1:
                                    pp.ChargeStandardId = control.ChargeStandardId;
                                    break;
                                case 2:
                                    pp.ChargeStandardId = pp.personInfo.plate.pChargeId;
                                    break;
                                default:
                                    pp.ChargeStandardId = ParkConfig.ParkFix_NoAuth_ChargeId;
                                    break;
                            }
                        }
                    }


                    //预约车
                    if (ParkConfig.Park_Visitor_Open == 1 && pp.authType == 0)
                    {
                        // Visitor rules apply only while authType is 0, which includes permit
                        // holders just downgraded above. Result 1 is treated as a current booking,
                        // 2 to 4 as bookings outside their time with different messages, and 5 as
                        // unauthorised. Any other value means no booking.
                        switch (PlateVisitor.GetVisitorByPlate(pp))
                        {
                            case 1:
                                pp.authType = 30000;
                                pp.authTypeStr = "预约车";
                                pp.plateState = EnumUtil.TPARK_PLATE_STATE.预约车辆;
                                // A current booking is given authType 30000. The special-plate,
                                // free-plate and no-in-out checks at the end need authType 0, so
                                // they skip visitor vehicles.
                                pp.InParkRemark = "";

                                if (control.cParkType == 1 && ParkConfig.Park_Visitor_OutTime_ChargeStand == 1)
                                {
                                    pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime_ChargeStandID;
                                }
                                else if (control.cParkType == 2 && ParkConfig.Park_Visitor_OutTime2_ChargeStand == 1)
                                {
                                    pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime2_ChargeStandID;
                                }
                                break;
                            case 2:
                                //预约时间未到：
                                /*
                                    放行，并已过有效期时不产生费用
                                    放行，并已过有效期时收取一定费用（用时间段收费标准）
                                    禁止进场，并需重新登记
                                    禁止出场，需人工确定原因
                                    放行且过期后不产生费用（n小时内免费，n小时后收费用另外的收费标准）n=0代表随时出场不收费
                                */
                                pp.authType = 30000;
                                pp.authTypeStr = "过期预约车";
                                pp.InParkRemark = "";
                                // When late or expired visitors are refused, the odd/even block
                                // state is reused to stop the vehicle.
                                if (ParkConfig.Park_Visitor_OutTime_InPark == 0)
                                {
                                    pp.InParkRemark = "预约车预约时间未到,禁止入场,请扫码登记入场";
                                    pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.单双号车辆禁止进出;
                                }
                                else
                                {
                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.预约车辆已过有效期;

                                    if (control.cParkType == 1 && ParkConfig.Park_Visitor_OutTime_ChargeStand == 1)
                                    {
                                        pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime_ChargeStandID;
                                    }
                                    else if (control.cParkType == 2 && ParkConfig.Park_Visitor_OutTime2_ChargeStand == 1)
                                    {
                                        pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime2_ChargeStandID;
                                    }
                                }
                                break;
                            // Results 2, 3 and 4 differ only in the refusal message. With
                            // OutTime_InPark 0 they are refused through the odd/even state.
                            // Otherwise they enter as 预约车辆已过有效期, with the visitor tariff for the
                            // lane type when that switch is on.
                            case 3:
                                pp.authType = 30000;
                                pp.authTypeStr = "过期预约车";
                                pp.InParkRemark = "";
                                if (ParkConfig.Park_Visitor_OutTime_InPark == 0)
                                {
                                    pp.InParkRemark = "预约车已过有效期,禁止入场,请扫码登记入场";
                                    pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.单双号车辆禁止进出;
                                }
                                else
                                {
                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.预约车辆已过有效期;

                                    if (control.cParkType == 1 && ParkConfig.Park_Visitor_OutTime_ChargeStand == 1)
                                    {
                                        pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime_ChargeStandID;
                                    }
                                    else if (control.cParkType == 2 && ParkConfig.Park_Visitor_OutTime2_ChargeStand == 1)
                                    {
                                        pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime2_ChargeStandID;
                                    }
                                }
                                break;
                            case 4:
                                pp.authType = 30000;
                                pp.authTypeStr = "过期预约车";
                                pp.InParkRemark = "";
                                if (ParkConfig.Park_Visitor_OutTime_InPark == 0)
                                {
                                    pp.InParkRemark = "非本系统预约时段内,禁止入场,请扫码登记入场";
                                    pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.单双号车辆禁止进出;
                                }
                                else
                                {
                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.预约车辆已过有效期;

                                    if (control.cParkType == 1 && ParkConfig.Park_Visitor_OutTime_ChargeStand == 1)
                                    {
                                        pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime_ChargeStandID;
                                    }
                                    else if (control.cParkType == 2 && ParkConfig.Park_Visitor_OutTime2_ChargeStand == 1)
                                    {
                                        pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime2_ChargeStandID;
                                    }
                                }
                                break;
                            case 5:
                                // Result 5 is refused regardless of Park_Visitor_OutTime_InPark,
                                // and it keeps authType 0.
                                pp.authType = 0;
                                pp.authTypeStr = "无权限预约车";
                                pp.InParkRemark = "";


                                pp.InParkRemark = "无权限预约车,请扫码登记入场";
                                pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.单双号车辆禁止进出;
                                break;
                            default:
                                // With the visitor setting on, a temporary vehicle with no booking
                                // is refused entry and asked to register.
                                if (ParkConfig.Park_Visitor_OutTime_Charge == 1)
                                {
                                    pp.InParkRemark = "临时车,请扫码登记入场";
                                    pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.单双号车辆禁止进出;
                                }
                                break;
                        }
                    }

                    //是否按天优惠券车
                    string validTime = PlateVisitor.GetFreeHotelByPlate(pp);
                    // Any non-empty string counts as a match and is stored in hotelValidTime. The
                    // coupon state overwrites every earlier state, blocks included.
                    if (!string.IsNullOrEmpty(validTime))
                    {
                        //按天优惠券的车直接免费通行
                        pp.plateState = EnumUtil.TPARK_PLATE_STATE.优惠券车辆;
                        // receiveMoney has not been computed yet at this point in the entry path,
                        // so freeMoney copies whatever it currently holds.
                        pp.freeMoney = pp.receiveMoney;
                        pp.nowPayMoney = 0;
                        // chargeType 4 and a zero nowPayMoney are set the same way on exit.
                        pp.chargeType = 4;
                        pp.freeRemark = "按天优惠券车";
                        pp.hotelValidTime = validTime;
                    }

                    if(ParkConfig.ParkServer_DingZhi_Hotels_Open==1)
                    {
                        // A vehicle valid under this check becomes VIP with zero amounts. Because
                        // it comes after the time-window, odd/even and visitor rules, it
                        // overwrites any block they set, and the VIP flag makes the ledger check
                        // below skip it.
                        if(DingZhi20210817.GetVaildByPlate(pp.plateNumber))
                        {
                            //不收取任何费用
                            pp.receiveMoney = 0;
                            pp.nowPayMoney = 0;
                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.VIP固定车;
                            pp.isVIP = true;
                        }
                    }

                    //台账车辆
                    if (ParkConfig.ParkFix_TaiZhangCarInWay > 0 && !IsBill && !pp.isVIP)
                    {
                        // The plate counts as a ledger vehicle only when exactly one parameter row
                        // exists.
                        pp.isParameterInfo = (1 == DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate_Parameter where plateNumber='" + SqlText(pp.plateNumber) + "'"));

                        // For non-VIP vehicles with exactly one parameter row, the ledger state
                        // overwrites any earlier state, blocks included.
                        if (pp.isParameterInfo )
                        {
                            //台账车辆
                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.台账车辆;
                        }
                    }

                    //兜底判断
                    if (pp.ChargeStandardId <= 0)
                    {
                        // If the lane's own tariff is also zero or less, the entry is returned
                        // with that value.
                        pp.ChargeStandardId = control.ChargeStandardId;
                    }

                }
                else
                {


                    //判断欠费模式
                    if (ParkConfig.park_arrearsOpen == 1 && !pp.isVIP && ParkConfig.park_arrearsOpen2 == 1 && pp.arrearsInfo != null && pp.arrearsInfo.isInPay == true)
                    {
                        //先处理欠费车，后面走到出场记录里面
                    }
                    else
                    {
                        //出场时间赋值
                        pp.OutParkTime = nowDate;
                    }

                    // Exit branch. The lane, operator and images of this read are stamped as the
                    // exit side, even for an arrears pass that kept the order's OutParkTime.
                    pp.OutParkControlName = control.cName;
                    pp.OutParkControlNumber = control.cNumber;
                    pp.OutParkUserName = userName;
                    pp.OutParkControlImageName = plateInfo.ImgUrl;
                    pp.OutParkControlPlateImageName = plateInfo.smallImgUrl;


                    if (string.IsNullOrEmpty(pp.parkInOutOrder))
                    {
                        pp.parkInOutOrder = Guid.NewGuid().ToString("N");
                    }

                    //没有找到入场记录的需要进入停车场
                    if (pp.inParkId <= 0)
                    {

                        // The borrowed tariff is written into the control object itself, so the
                        // caller's ControlInfo keeps it after this call.
                        if (!(control.ChargeStandardId > 0))
                        {
                            // If the lane has no tariff, the first camera-enabled entry
                            // controller's tariff is borrowed.
                            control.ChargeStandardId = DBHelper.ExecuteScalar("select TOP 1 ChargeStandardId from V_Park_Control where cIOType=1 and cCameraState<>3");
                        }

                        if (control.cParkType == 1)
                        {
                            //判断是否计费过
                            if (ParkConfig.ParkTemp_exist_OutPlateWay == 0 || ParkConfig.ParkTemp_exist_OutPlateWay == 1)
                            {
                                // Only paid exits of the exact plate are considered, newest first,
                                // and their age is measured on the local clock.
                                string oldTime = DBHelper.ExecuteValue("select Top 1 OutParkTime from Sys_Park_OutParkRecords where plateNumber='" + SqlText(pp.plateNumber) + "' and receiveMoney>0 ORDER BY OutParkTime desc");
                                //查询10分钟内的
                                if (!string.IsNullOrEmpty(oldTime))
                                {
                                    DateTime oldout;
                                    // For example, a paid exit at 09:55 and a read at 10:04 are 9
                                    // minutes apart, so the vehicle is treated as already charged.
                                    // At 10:06 the gap is 11 minutes, and the normal no-record
                                    // handling follows.
                                    DateTime.TryParse(oldTime, out oldout);

                                    // A paid exit for this plate in the last 10 minutes means the
                                    // vehicle has already been charged. Mode 0 ends here as
                                    // 计费已过期限制出场 and mode 1 as 计费已过期直接计费, both with zero amounts.
                                    if ((DateTime.Now - oldout).TotalMinutes <= 10)
                                    {
                                        if (ParkConfig.ParkTemp_exist_OutPlateWay == 0)
                                        {
                                            //直接放行
                                            pp.receiveMoney = 0;
                                            pp.nowPayMoney = 0;
                                            pp.prePayMoney = 0;
                                            pp.freeMoney = 0;
                                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.计费已过期限制出场;
                                            return pp;
                                        }
                                        else
                                        {
                                            //计算出场费用，必须大于0
                                            pp.receiveMoney = 0;
                                            pp.nowPayMoney = 0;
                                            pp.prePayMoney = 0;
                                            pp.freeMoney = 0;
                                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.计费已过期直接计费;
                                            return pp;
                                        }
                                    }
                                }
                            }

                            // Arrears orders for an exit without an entry record are considered
                            // only for billable states, non-VIP and non-bill reads, and plates
                            // other than 无牌车. Only the main arrears switch is required here, not
                            // park_arrearsOpen2.
                            if ((pp.plateState == EnumUtil.TPARK_PLATE_STATE.临时时间计费 ||
                                    pp.plateState == EnumUtil.TPARK_PLATE_STATE.触值允许通行
                                    || pp.plateState == EnumUtil.TPARK_PLATE_STATE.子母车_长时间不来以固定车身份进出

                                    || pp.plateState == EnumUtil.TPARK_PLATE_STATE.子母车_长时间不来以临时身份进出
                                    || pp.plateState == EnumUtil.TPARK_PLATE_STATE.欠费
                                    || pp.plateState == EnumUtil.TPARK_PLATE_STATE.固定车已过期需缴费
                                    || pp.plateState == EnumUtil.TPARK_PLATE_STATE.预约车辆
                                    || pp.plateState == EnumUtil.TPARK_PLATE_STATE.固定无权限
                                )
                                && ParkConfig.park_arrearsOpen == 1 && pp.inParkId <= 0 && !pp.isVIP && !IsBill && !"无牌车".Equals(pp.plateNumber))
                            {
                                //查询欠费数据
                                ArrearsInfo arrearsInfo = null;
                                string arrearWhere = "";
                                if (ParkConfig.park_arrearsType2 == 1)
                                {
                                    // A type 2 arrears order bills from the order's entry time. A
                                    // new entry record is created and the arrears amount is set to
                                    // zero so it is not charged twice.
                                    arrearWhere = " and arrearsType=2";
                                    arrearsInfo = ArrearsDao.checkPlate(pp.plateNumber, arrearWhere);
                                    if (arrearsInfo != null)
                                    {
                                        //是否有欠费情况
                                        DateTime inTime;
                                        DateTime.TryParse(arrearsInfo.inTime, out inTime);
                                        pp.InParkTime = inTime;
                                        int ChargeStandardId = arrearsInfo.chargeStandardId;
                                        if (ChargeStandardId <= 0)
                                        {
                                            ChargeStandardId = control.ChargeStandardId;
                                        }
                                        pp.ChargeStandardId = ChargeStandardId;
                                        // inWay 9 marks the saved record as an arrears record, as
                                        // on the arrears pass before the direction split.
                                        pp.inWay = 9;
                                        pp.InParkRemark = "欠费追缴-出口倒车";
                                        pp.payResume = pp.InParkRemark;

                                        // The saved record's id becomes inParkId, so billing
                                        // continues through the normal exit path from the order's
                                        // entry time.
                                        pp.inParkId = InParkRecordDao.save(pp, control, userName);

                                        arrearsInfo.remark = "出口倒车,按欠费订单里面的入场时间计费";
                                        arrearsInfo.arrearMoney = 0;
                                        pp.arrearsInfo = arrearsInfo;
                                    }
                                }
                                if (arrearsInfo == null && ParkConfig.park_arrearsType4 == 1)
                                {
                                    // This saves an arrears order of type 4 and then reads it back
                                    // immediately, so the lines below always have an order to bill
                                    // against.
                                    ArrearsDao.Save(pp,4,0, "出场时,没找到入场记录的,自动生成欠费订单");
                                }
                                if (arrearsInfo == null && ParkConfig.park_arrearsType4 == 1)
                                {
                                    arrearWhere = " and arrearsType=4";
                                    // If checkPlate still finds no type 4 order, the vehicle goes
                                    // on to the paid-at-entry and no-record rules with inParkId
                                    // unchanged.
                                    arrearsInfo = ArrearsDao.checkPlate(pp.plateNumber, arrearWhere);
                                    if (arrearsInfo != null)
                                    {
                                        //是否有欠费情况
                                        DateTime outTime;
                                        DateTime.TryParse(arrearsInfo.outTime, out outTime);
                                        // The entry time is set one minute before the order's exit
                                        // time, so the time-based charge is minimal.
                                        pp.InParkTime = outTime.AddMinutes(-1);
                                        int ChargeStandardId = arrearsInfo.chargeStandardId;
                                        if (ChargeStandardId <= 0)
                                        {
                                            ChargeStandardId = control.ChargeStandardId;
                                        }
                                        pp.ChargeStandardId = ChargeStandardId;
                                        pp.inWay = 9;
                                        pp.InParkRemark = "欠费追缴-异常订单2,没找到入场记录";
                                        pp.payResume = pp.InParkRemark;
                                        pp.inParkId = InParkRecordDao.save(pp, control, userName);

                                        arrearsInfo.remark = "出场时,没找到入场记录的,按固定时长收费";
                                        arrearsInfo.arrearMoney = 0;
                                        pp.arrearsInfo = arrearsInfo;
                                        // With pay mode 0 or no hourly setting, the fixed amount
                                        // is charged and capped at park_arrearsMaxMoney when that
                                        // limit is on.
                                        if (ParkConfig.park_arrearsPayWay == 0 || ParkConfig.park_arrearsPayWay1Hour <= 0)
                                        {
                                            // In this fixed-amount mode, the saved record is read
                                            // back and the amounts are set directly, skipping the
                                            // holiday, coupon and GetMoneyInfo steps. For example,
                                            // park_arrearsPayWay0Money 20 with the cap on at 15
                                            // charges 15 and records 15 on the order. With an
                                            // hourly setting the vehicle instead falls through to
                                            // normal billing against the saved record.
                                            pp = GetInParkRecords(pp);
                                            pp.billMsg = "计费成功";
                                            pp.receiveMoney = ParkConfig.park_arrearsPayWay0Money;
                                            pp.nowPayMoney = ParkConfig.park_arrearsPayWay0Money;
                                            //如果优惠券-->现金-->优惠券-->现金的形式  需要增加最大金额限制
                                            if (ParkConfig.park_arrearsMaxMoneyOpen == 1 && ParkConfig.park_arrearsMaxMoney > 0 && pp.receiveMoney > ParkConfig.park_arrearsMaxMoney)
                                            {
                                                pp.receiveMoney = ParkConfig.park_arrearsMaxMoney;
                                                pp.nowPayMoney = ParkConfig.park_arrearsMaxMoney;
                                            }

                                            arrearsInfo.remark = "出场时,没找到入场记录的,按固定金额收费";
                                            arrearsInfo.arrearMoney = pp.receiveMoney;
                                            pp.arrearsInfo = arrearsInfo;

                                            pp.parkHourStr = "0分钟";
                                            pp.parkHourMinutes = 0;

                                            // Because this branch returns early, JunJinCheck is
                                            // applied here. FreePlateCheck and NoInOutCheck at the
                                            // end of the method are not reached.
                                            if (ParkConfig.ParkPlate_SpecialPlate_PoliceFreeInOut == 1 && pp.authType == 0)
                                            {
                                                pp = JunJinCheck(pp);
                                            }
                                            return pp;
                                        }

                                    }
                                }
                            }

                            //出场处理-查询入口是否已经收费
                            if (pp.inParkId <= 0 && ParkConfig.ParkTemp_noexist_inPayed == 1 && ParkConfig.ParkTemp_noexist_inPayed_Time > 0 && control.cIOType == 2)
                            {
                                //是否存在出场后，一小时内已经收费没有出场的
                                StringBuilder inIn = new StringBuilder();
                                // For example, with ParkTemp_noexist_inPayed_Time 60 and a local
                                // time of 10:00, paid records of this exact plate after 09:00:00
                                // are counted. The test above uses the lane's cIOType, not the
                                // effective direction.
                                inIn.Append("select count(1) from Sys_Park_OutParkRecords where plateNumber='" + SqlText(pp.plateNumber) + "'");
                                inIn.Append(" and OutParkTime > '");
                                // A paid record in the last ParkTemp_noexist_inPayed_Time minutes
                                // whose entry and exit controller numbers match means the vehicle
                                // already paid at the entry lane. It leaves free.
                                inIn.Append(DateTime.Now.AddMinutes(-1 * ParkConfig.ParkTemp_noexist_inPayed_Time).ToString("yyyy-MM-dd HH:mm:ss") + "'");
                                inIn.Append(" and InParkControlNumber = OutParkControlNumber and receiveMoney > 0");

                                int payedCount = DBHelper.ExecuteScalar(inIn.ToString());
                                if (payedCount > 0)
                                {
                                    // Here the state 地面无此车牌不准进入地下车库 is returned with zero amounts.
                                    // JunJinCheck is applied before returning, for the same reason
                                    // as in the arrears case.
                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.地面无此车牌不准进入地下车库;
                                    pp.InParkRemark = "入口已收费自动出场";
                                    pp.payResume = "入口已收费自动出场";
                                    pp.billMsg = "计费成功";
                                    pp.receiveMoney = 0;
                                    pp.nowPayMoney = 0;
                                    pp.parkHourStr = "0分钟";
                                    pp.parkHourMinutes = 0;

                                    if (ParkConfig.ParkPlate_SpecialPlate_PoliceFreeInOut == 1 && pp.authType == 0)
                                    {
                                        pp = JunJinCheck(pp);
                                    }
                                    return pp;
                                }
                            }
                        }

                        // This block runs for both lane types. At cParkType 1 lanes it runs only
                        // after the arrears and paid-at-entry checks found no record, and it never
                        // runs for bill queries or 无牌车 reads.
                        if (pp.inParkId <= 0
                            && !IsBill
                            && !"无牌车".Equals(pp.plateNumber))
                        {
                            //识别失败，无牌车收费不对（因为误识别原因，引起 固定车已过期需缴费 没有被置成 临时车）
                            if (pp.plateState == EnumUtil.TPARK_PLATE_STATE.固定车已过期需缴费)
                            {
                                // Clearing authType and personInfo makes the vehicle temporary for
                                // the no-record rules below. An unmatched read of an expired
                                // permit is then billed as temporary.
                                pp.authType = 0;
                                pp.personInfo = null;
                                pp.plateState = EnumUtil.TPARK_PLATE_STATE.临时时间计费;
                            }

                            //未进场车处理
                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.地面无此车牌不准进入地下车库;
                            if (control.cParkType == 1)
                            {
                                // OutWay5 applies only to temporary vehicles, and only when this
                                // plate has an earlier exit record to borrow an entry time from.
                                if (ParkConfig.ParkTemp_noexist_OutWay5 == 1 && pp.authType == 0)
                                {
                                    string oldInTime = DBHelper.ExecuteValue("select Top 1 InParkTime from Sys_Park_OutParkRecords where plateNumber='" + SqlText(pp.plateNumber) + "' ORDER BY OutParkTime desc");
                                    if (!string.IsNullOrEmpty(oldInTime))
                                    {
                                        int ChargeStandardId = DBHelper.ExecuteScalar("select Top 1 ChargeStandardId from Sys_Park_OutParkRecords where plateNumber='" + SqlText(pp.plateNumber) + "' ORDER BY OutParkTime desc");
                                        if (!(ChargeStandardId > 0))
                                        {
                                            ChargeStandardId = control.ChargeStandardId;
                                        }
                                        pp.ChargeStandardId = ChargeStandardId;

                                        // inWay 7 marks these borrowed records. The cParkType 1
                                        // entry path replaces such a record when the vehicle is
                                        // next read entering, instead of refusing it.
                                        pp.inWay = 7;
                                        pp.plateState = EnumUtil.TPARK_PLATE_STATE.地面无此车牌不准进入地下车库;
                                        pp.InParkRemark = "未入场车按最近入场记录";
                                        pp.payResume = pp.InParkRemark;
                                        DateTime inPark;
                                        DateTime.TryParse(oldInTime, out inPark);
                                        // This bills from two seconds after the last recorded
                                        // entry time, using that record's tariff, or the lane's
                                        // tariff if it has none.
                                        pp.InParkTime = inPark.AddSeconds(2);
                                        // A positive id from save sends the vehicle on to normal
                                        // billing below. The mode-4 flat charge that follows is
                                        // then skipped.
                                        pp.inParkId = InParkRecordDao.save(pp, control, userName);
                                    }
                                }
                                // Mode 4 charges the configured flat amount, temporary or fixed,
                                // against an entry record created one minute before exit. Elapsed
                                // time is shown as zero.
                                if (pp.inParkId <= 0 && (ParkConfig.ParkTemp_noexist_OutWay == 4 && pp.authType == 0 || (ParkConfig.ParkFix_noexist_OutWay == 4 && pp.authType > 0)))
                                {
                                    // && binds tighter than ||. The test therefore reads as a
                                    // temporary vehicle with ParkTemp_noexist_OutWay 4, or a
                                    // permit holder with ParkFix_noexist_OutWay 4. For example,
                                    // ParkTemp_noexist_OutMoney 10 charges a temporary vehicle 10
                                    // here.
                                    pp.ChargeStandardId = control.ChargeStandardId;
                                    pp.InParkTime = pp.OutParkTime.AddMinutes(-1);
                                    pp.InParkRemark = "未入场车固定收费";
                                    pp.payResume = pp.InParkRemark;
                                    pp.inWay = 7;
                                    pp.inParkId = InParkRecordDao.save(pp, control, userName);

                                    // The record just saved is read back, and the fixed amount
                                    // then overwrites receiveMoney and nowPayMoney. GetMoneyInfo
                                    // is not called on this path.
                                    pp = GetInParkRecords(pp);

                                    pp.billMsg = "计费成功";

                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.地面无此车牌不准进入地下车库;
                                    if (pp.authType == 0)
                                    {
                                        pp.receiveMoney = ParkConfig.ParkTemp_noexist_OutMoney;
                                        pp.nowPayMoney = ParkConfig.ParkTemp_noexist_OutMoney;
                                    }
                                    else
                                    {
                                        pp.receiveMoney = ParkConfig.ParkFix_noexist_OutMoney;
                                        pp.nowPayMoney = ParkConfig.ParkFix_noexist_OutMoney;
                                    }
                                    pp.parkHourStr = "0分钟";
                                    pp.parkHourMinutes = 0;

                                    if (ParkConfig.ParkPlate_SpecialPlate_PoliceFreeInOut == 1 && pp.authType == 0)
                                    {
                                        pp = JunJinCheck(pp);
                                    }
                                    return pp;
                                }
                            }
                        }
                    }

                    // Billing happens only when an entry record now exists. Otherwise the state
                    // set above goes through the remaining checks without a computed fee.
                    if (pp.inParkId > 0)
                    {
                        //出场找入场记录进行计费
                        pp = GetInParkRecords(pp);

                        //欠费车计费
                        if (pp.inWay == 9 && ParkConfig.park_arrearsOpen == 1 && !pp.isVIP && ParkConfig.park_arrearsOpen2 == 1 && pp.arrearsInfo != null && pp.arrearsInfo.isInPay == true)
                        {
                            // An arrears pass records this lane as both its entry and exit
                            // controller. Its times were taken from the order earlier.
                            pp.InParkControlName = control.cName;
                            pp.InParkControlNumber = control.cNumber;

                            pp.OutParkControlName = control.cName;
                            pp.OutParkControlNumber = control.cNumber;
                        }

                        if (!(control.ChargeStandardId > 0))
                        {
                            // If the lane still has no tariff, the entry controller's tariff is
                            // used instead.
                            control.ChargeStandardId = DBHelper.ExecuteScalar("select TOP 1 ChargeStandardId from V_Park_Control where  cNumber=" + pp.InParkControlNumber + " and cCameraState<>3");
                        }

                        //多车先出场固定时间内车辆缴纳费用为0
                        if (ParkConfig.ParkFix_SpaceTo1 == 1
                            && pp.personInfo != null
                            && !pp.isVIP
                            )
                        {
                            bool checkType;
                            if (ParkConfig.ParkFix_InSmallParkSpaceNum_OverTime > 0)
                            {
                                // The small-park path applies only when a minimum-time setting is
                                // above zero, an inner exit time exists, and the setting is
                                // enabled at a cParkType 1 lane. Otherwise the first-out discount
                                // may apply.
                                if (pp.OutParkTime2 > DateTime.MinValue)
                                {
                                    if (control.cParkType == 1 && ParkConfig.ParkFix_InSmallParkSpaceNum == 1)
                                    {
                                        checkType = true;
                                    }
                                    else
                                    {
                                        checkType = false;
                                    }
                                }
                                else
                                {
                                    checkType = false;
                                }
                            }
                            else
                            {
                                checkType = false;
                            }
                            // At most one of the two helpers runs, and its result replaces pp.
                            if (checkType)
                            {
                                //先按进口时间判断，在按大车场判断
                                pp = MoreCarDao.outSmallPark(nowDate, IsBill, pp, control);
                            }
                            else
                            if (ParkConfig.ParkFix_FirstChargeOpen == 1 && control.cParkType == 1)
                            {
                                //一位多车先出场，让其他车优惠
                                pp = MorePlateChargeUtil.receive(pp, control);
                            }
                        }

                        //预约车
                        if (ParkConfig.Park_Visitor_Open == 1 && pp.authType == 0)
                        {
                            // At exit there is no default case, so a temporary vehicle without a
                            // booking is not refused here. Result 2 is the only out-of-time case
                            // that can still be refused at exit, while 3 and 4 always pass as
                            // expired visitors.
                            switch (PlateVisitor.GetVisitorByPlate(pp))
                            {
                                case 1:
                                // At exit, visitor result 5 is treated the same as an active
                                // booking.
                                case 5:
                                    pp.authType = 30000;
                                    pp.authTypeStr = "预约车";
                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.预约车辆;
                                    pp.InParkRemark = "";

                                    if (control.cParkType == 1 && ParkConfig.Park_Visitor_OutTime_ChargeStand == 1)
                                    {
                                        pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime_ChargeStandID;
                                    }
                                    else if (control.cParkType == 2 && ParkConfig.Park_Visitor_OutTime2_ChargeStand == 1)
                                    {
                                        pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime2_ChargeStandID;
                                    }
                                    break;
                                case 2:
                                    //预约时间未到：
                                    /*
                                        放行，并已过有效期时不产生费用
                                        放行，并已过有效期时收取一定费用（用时间段收费标准）
                                        禁止进场，并需重新登记
                                        禁止出场，需人工确定原因
                                        放行且过期后不产生费用（n小时内免费，n小时后收费用另外的收费标准）n=0代表随时出场不收费
                                    */
                                    pp.authType = 30000;
                                    pp.authTypeStr = "过期预约车";
                                    pp.InParkRemark = "";
                                    if (ParkConfig.Park_Visitor_OutTime_InPark == 0)
                                    {
                                        pp.InParkRemark = "预约车预约时间未到,禁止入场,请扫码登记入场";
                                        pp.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.单双号车辆禁止进出;
                                    }
                                    else
                                    {
                                        pp.plateState = EnumUtil.TPARK_PLATE_STATE.预约车辆已过有效期;

                                        if (control.cParkType == 1 && ParkConfig.Park_Visitor_OutTime_ChargeStand == 1)
                                        {
                                            pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime_ChargeStandID;
                                        }
                                        else if (control.cParkType == 2 && ParkConfig.Park_Visitor_OutTime2_ChargeStand == 1)
                                        {
                                            pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime2_ChargeStandID;
                                        }
                                    }
                                    break;
                                case 3:
                                    pp.authType = 30000;
                                    pp.authTypeStr = "过期预约车";
                                    pp.InParkRemark = "";
                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.预约车辆已过有效期;

                                    if (control.cParkType == 1 && ParkConfig.Park_Visitor_OutTime_ChargeStand == 1)
                                    {
                                        pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime_ChargeStandID;
                                    }
                                    else if (control.cParkType == 2 && ParkConfig.Park_Visitor_OutTime2_ChargeStand == 1)
                                    {
                                        pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime2_ChargeStandID;
                                    }
                                    break;
                                case 4:
                                    pp.authType = 30000;
                                    pp.authTypeStr = "过期预约车";
                                    pp.InParkRemark = "";
                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.预约车辆已过有效期;

                                    if (control.cParkType == 1 && ParkConfig.Park_Visitor_OutTime_ChargeStand == 1)
                                    {
                                        pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime_ChargeStandID;
                                    }
                                    else if (control.cParkType == 2 && ParkConfig.Park_Visitor_OutTime2_ChargeStand == 1)
                                    {
                                        pp.ChargeStandardId = ParkConfig.Park_Visitor_OutTime2_ChargeStandID;
                                    }
                                    break;
                            }
                        }

                        //出场收费采用出口的收费标准 解决固定车牌识别到不同的出口固定车辆的收费标准不一样
                        if (ParkConfig.ParkTemp_ChargeByOutControl == 1 && control.ChargeStandardId > 0)
                        {
                            // This runs after the visitor tariff choice, so the exit lane's tariff
                            // wins over it. The entry record is also updated to carry the same id.
                            pp.ChargeStandardId = control.ChargeStandardId;

                            //更新进场记录
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set ChargeStandardId=" + pp.ChargeStandardId + " where id=" + pp.inParkId + "");
                        }

                        // At exit, the state saved at entry overrides the current one for
                        // no-permission, temporary-terms and repeat-entry cases.
                        if (pp.plateState_In == EnumUtil.TPARK_PLATE_STATE.固定无权限)
                        {
                            //的情况下用入场的状态
                            pp.plateState = pp.plateState_In;
                        }
                        else if (pp.plateState_In == EnumUtil.TPARK_PLATE_STATE.子母车_长时间不来以临时身份进出 && ParkConfig.ParkFix_SpaceTo1 == 1)
                        {
                            pp.plateState = pp.plateState_In;
                            // With InWay 1 or 3 the vehicle is also billed as temporary. Other
                            // values keep the permit identity together with the carried-over
                            // state.
                            if (ParkConfig.ParkFix_SpaceTo1_InWay == 1 || ParkConfig.ParkFix_SpaceTo1_InWay == 3)
                            {
                                pp.authType = 0;
                                pp.authTypeCode = 0;
                                pp.authTypeStr = "临时车";
                            }
                        }
                        else if (pp.plateState_In == EnumUtil.TPARK_PLATE_STATE.重复入场)
                        {
                            // A repeat entry is always billed at exit as a temporary vehicle under
                            // 临时时间计费.
                            pp.authType = 0;
                            pp.authTypeCode = 0;
                            pp.authTypeStr = "临时车";
                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.临时时间计费;
                        }


                        //记录原出入场时间
                        DateTime inParkOldTime;
                        DateTime outParkOldTime;

                        //最小停放时间需要给临时车或者固定车收费
                        if (pp.inParkId > 0 && !IsBill && control.cParkType == 1)
                        {
                            if (pp.personInfo != null
                            && pp.personInfo.plate != null && pp.authType > 0)
                            {
                                if (ParkConfig.ParkFix_MinParkHour > 0)
                                {
                                    // On exit the same limit is compared with the seconds between
                                    // entry and exit, and the state becomes 禁止进出. The early return
                                    // below skips fee calculation.
                                    double only = (pp.OutParkTime - pp.InParkTime).TotalSeconds;
                                    if (ParkConfig.ParkFix_MinParkHour > only)
                                    {
                                        pp.plateState = EnumUtil.TPARK_PLATE_STATE.禁止进出;
                                    }
                                }
                            }
                            else
                            {
                                if (ParkConfig.ParkTemp_MinParkHour > 0)
                                {
                                    double only = (pp.OutParkTime - pp.InParkTime).TotalSeconds;
                                    if (ParkConfig.ParkTemp_MinParkHour > only)
                                    {
                                        pp.plateState = EnumUtil.TPARK_PLATE_STATE.禁止进出;
                                    }
                                }
                            }
                            // The early return comes before GetMoneyInfo, so no fee fields are
                            // computed for a vehicle held by the minimum stay.
                            if (pp.plateState == EnumUtil.TPARK_PLATE_STATE.禁止进出)
                            {
                                return pp;
                            }
                        }

                        //解决固定车每次出场都需要生成出场记录
                        if (ParkConfig.ParkFix_SmallPark_FailStop == 1 && pp.personInfo != null && pp.authType > 0 && !pp.isVIP)
                        {
                            // This runs only for non-VIP permit holders.
                            pp = CheckSmallParkNo(pp, control);
                        }

                        //临时车计费采用大对小-起步价停后
                        if (ParkConfig.ParkCamera_BigCar_Open == 1 && control.cParkType == 1)
                        {
                            // The key combines the lane index and the plate. A positive result
                            // from CheckPlate replaces the tariff, and zero or less leaves it
                            // unchanged. passTime uses the local clock.
                            string time_key = control.index + "_" + pp.plateNumber;
                            CarDetailByPlate detail = new CarDetailByPlate();
                            detail.id = pp.inParkId;
                            detail.passTime = DateTime.Now;
                            detail.plateNumber = pp.plateNumber;
                            detail.ioType = control.cIOType;
                            int useData = CarDetailChargeDao.CheckPlate(time_key, false, detail);
                            if (useData > 0)
                            {
                                pp.ChargeStandardId = useData;
                            }
                        }

                        //车辆计费必须经过过滤后 才处理计费
                        inParkOldTime = pp.InParkTime;
                        // The real times are saved before the holiday step shifts InParkTime, and
                        // they are put back after GetMoneyInfo. The fee therefore uses the shifted
                        // span while pp reports the actual times.
                        outParkOldTime = pp.OutParkTime;
                        if (pp.InParkTime > DateTime.MinValue)
                        {
                            //计算入场时间范围 转化成分钟
                            TimeSpan pp_Times = pp.OutParkTime - pp.InParkTime;//时间差
                            // This truncates toward zero, so 5 min 59 s becomes 5 here. The
                            // round-up for leftover seconds is applied just below.
                            int totalMinutes_old = (int)pp_Times.TotalMinutes;

                            string parkTimeStr = "";
                            // Only non-zero parts are shown. Exactly 2 hours gives 2小时 with no
                            // minute part and parkHourMinutes 120.
                            if (pp_Times.Days > 0)
                            {
                                parkTimeStr += pp_Times.Days + "天";
                            }
                            if (pp_Times.Hours > 0)
                            {
                                parkTimeStr += pp_Times.Hours + "小时";
                            }

                            //=0分钟不显示
                            if (pp_Times.Minutes > 0 || (pp_Times.Seconds > 0 && pp_Times.Seconds <= 60))
                            {
                                int timeMin = pp_Times.Minutes;
                                // Any leftover seconds count as a whole extra minute, both in the
                                // text and in parkHourMinutes. For example, 1 day 2 h 5 min 30 s
                                // gives "1天2小时6分钟" and 1440+120+5+1 = 1566 minutes. A stay of 45 s
                                // gives "1分钟". Seconds never exceed 59, so the "<= 60" test always
                                // holds once seconds are above zero.
                                if (pp_Times.Seconds > 0 && pp_Times.Seconds <= 60)
                                {
                                    timeMin = timeMin + 1;
                                    totalMinutes_old = totalMinutes_old + 1;
                                }
                                parkTimeStr += timeMin + "分钟";
                            }
                            // This is reached only when the difference has no days, hours, minutes
                            // or seconds, which in practice means a zero-length stay. It then
                            // shows "0秒".
                            if (string.IsNullOrEmpty(parkTimeStr))
                            {
                                parkTimeStr = (int)(pp_Times.TotalSeconds) + "秒";
                            }
                            pp.parkHourStr = parkTimeStr;
                            pp.parkHourMinutes = totalMinutes_old;
                        }

                        //节假日优惠判断
                        if (HolidayDao.holidayList != null && !pp.isVIP && HolidayDao.holidayList.ContainsKey(pp.ChargeStandardId))
                        {
                            HoliDayInfo holi = HolidayDao.GetHoliDayInfo(pp.ChargeStandardId, pp.InParkTime, pp.OutParkTime);
                            if (holi != null)
                            {
                                // A negative holidayTime means the whole stay falls on holidays.
                                // Setting the start equal to the end makes the billed duration
                                // zero.
                                if (holi.holidayTime < 0)
                                {
                                    //全节假日 直接设置成0
                                    pp.InParkTime = pp.OutParkTime;
                                    pp.payResume = "节假日优惠";
                                }
                                else if (holi.holidayTime > 0)
                                {
                                    // The billing start moves later by the holiday minutes. For
                                    // example, in at 10:00 with 90 holiday minutes bills from
                                    // 11:30. If that passes the exit time, the next lines clamp it
                                    // so the span never goes negative.
                                    pp.InParkTime = pp.InParkTime.AddMinutes(holi.holidayTime);

                                    if (pp.InParkTime > pp.OutParkTime)
                                    {
                                        //判断节假日优惠小于0
                                        pp.InParkTime = pp.OutParkTime;
                                    }
                                    pp.payResume = "节假日优惠";
                                }
                                if ("节假日优惠".Equals(pp.payResume))
                                {
                                    // A holidayTime of exactly zero changes nothing and logs
                                    // nothing.
                                    Log.Debug(pp.plateNumber + "|节假日优惠后,剩余计费时长：" + holi.holidayTime + "分钟|计费开始时间：" + pp.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "|计费结束时间：" + pp.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                }
                            }
                        }
                        //start 节假日切换收费标准
                        if (HolidayDao.holidayList != null && !pp.isVIP)
                        {
                            //如果是全欠的情况下也需要判断节假日
                            int toChargeStandardId = HolidayDao.GetHoliDayInfoByToChargeStandard(pp.InParkTime, pp.OutParkTime);
                            if (toChargeStandardId > 0)
                            {
                                // Only the local chargeId argument passed to GetMoneyInfo changes.
                                // pp.ChargeStandardId keeps the vehicle's own tariff.
                                chargeId = toChargeStandardId;
                                pp.payResume = "切换节假日收费标准";
                                Log.Debug(pp.plateNumber + "|节假日优惠后,切换节假日收费标准：" + chargeId + "|计费开始时间：" + pp.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "|计费结束时间：" + pp.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            }
                        }
                        //end 节假日切换收费标准

                        //优惠券使用后生效
                        if (ParkConfig.DiscountUpdateChargeStand == 1 && ParkConfig.DiscountUpdateChargeId > 0 && pp.freeInfoList != null && pp.freeInfoList.Count > 0)
                        {
                            bool isCouponFee = false;
                            if (pp.freeInfoList != null && pp.freeInfoList.Count > 0)
                            {
                                // A coupon switches the tariff only if at least one discount entry
                                // is not "岗亭优惠". A list holding only booth discounts leaves
                                // chargeId unchanged.
                                for (int i = 0; i < pp.freeInfoList.Count; i++)
                                {
                                    if ("岗亭优惠".Equals(pp.freeInfoList[i].freeTitle))
                                    {
                                        continue;
                                    }
                                    isCouponFee = true;
                                }
                            }
                            if (isCouponFee)
                            {
                                // This runs after the holiday switch, so when both apply the
                                // coupon tariff wins.
                                chargeId = ParkConfig.DiscountUpdateChargeId;
                                pp.payResume = "优惠券车辆切换收费标准";
                                Log.Debug(pp.plateNumber + "|优惠券车辆切换收费标准：" + chargeId);
                            }
                        }
                        //start 计算优惠金额分显示代码
                        pp = GetMoneyInfo(pp, chargeId, IsfreeTime,StopTimeMoney,nowDate);
                        //end   计算优惠金额分显示代码

                        pp.InParkTime = inParkOldTime;
                        // GetMoneyInfo ran with the chargeId argument, which is the caller's value
                        // unless the holiday or coupon switch replaced it. pp.ChargeStandardId
                        // itself is left as the vehicle's tariff.
                        pp.OutParkTime = outParkOldTime;

                        //一位多车出场时，超过固定时长后用临时车  计算剩余时长
                        if (ParkConfig.ParkServer_DingZhi_parkAddHour_Open == 1
                            && control.cParkType == 1
                            && !IsBill
                            && !pp.isVIP
                            && pp.personInfo != null
                            && pp.personInfo.plate != null)
                        {
                            // This adds the minutes of the current stay to the running total
                            // before working out what remains. For example, a limit of 600 with
                            // 450 used shows "150分钟". A total at or over the limit shows "0分钟".
                            pp.personInfo.plate.parkHourMinutes = pp.personInfo.plate.parkHourMinutes + pp.parkHourMinutes;

                            long useLag = 0;
                            if (pp.personInfo.plate.parkHourMinutes >= ParkConfig.ParkServer_DingZhi_parkAddHour_maxValue)
                            {
                                //当为0的时候不显示
                                useLag = 0;
                            }
                            else
                            {
                                useLag = ParkConfig.ParkServer_DingZhi_parkAddHour_maxValue - pp.personInfo.plate.parkHourMinutes;
                            }

                            // Unlike the entry display, the total written back includes this stay.
                            // The permit object's parkHourMinutes therefore grows on each non-bill
                            // exit at cParkType 1 lanes.
                            pp.personInfo.plate.parkHourStr = useLag + "分钟";
                        }

                        //接收其他数据库定制
                        if (!IsBill && control.cParkType == 1)
                        {
                            // ReceiveThirdInfo_Out runs for every non-bill exit at cParkType 1
                            // lanes, before the overtime check, and its result replaces pp.
                            pp = ReceiveThirdInfo_Out(pp);
                            //超时停放
                            if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1)
                            {
                                //是判断类型
                                bool isTypeCheck = true;
                                if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1 && ParkConfig.ParkServer_DingZhi_parkHour_authTypeLimit == 1)
                                {
                                    // With the type limit on, only authTypeStr "VIP2" or "VIP3" is
                                    // checked, compared case-insensitively through ToUpper.
                                    isTypeCheck = "VIP2".Equals(pp.authTypeStr.ToUpper()) || "VIP3".Equals(pp.authTypeStr.ToUpper());
                                }
                                //查询以后没有出场的车辆 在次日零点以后出场 把时间设置成00:00:00
                                //临时车停放时间的计算时间，不能从入场时间算，是从出场以后算

                                long use_parkHourMinutes = pp.parkHourMinutes;

                                if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1
                                    && isTypeCheck
                                    && ParkConfig.ParkServer_DingZhi_parkHour_isAdd == 1)
                                {
                                    // This takes the earliest InParkTime among today's exits for
                                    // this plate. Overtime is then counted from that point, or
                                    // from midnight if the entry was before today, rather than
                                    // from the current entry alone.
                                    string findLastOutTime = "select Top 1 InParkTime from Sys_Park_OutParkRecords  where plateNumber='" + SqlText(pp.plateNumber) + "' and  OutParkTime>'" + DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00' ORDER BY InParkTime";

                                    string old_date = DBHelper.ExecuteValue(findLastOutTime);
                                    if (!string.IsNullOrEmpty(old_date))
                                    {
                                        DateTime lastDate;
                                        DateTime.TryParse(old_date, out lastDate);
                                        // For example, suppose today's earliest matching record
                                        // entered yesterday at 22:00 and it is now 09:30. The
                                        // start is clamped to midnight, and 570 minutes are
                                        // counted.
                                        DateTime appendDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0);
                                        //如果上次计费时间小于今日0点 需要按照今日0点开始计算
                                        if (lastDate < appendDate)
                                        {
                                            lastDate = appendDate;
                                        }

                                        Log.Debug(pp.plateNumber + "|超时停放开始时间：" + lastDate.ToString("yyyy-MM-dd HH:mm:ss") + "");

                                        // The cast truncates, so 90 minutes 50 seconds count as
                                        // 90.
                                        use_parkHourMinutes = (long)(DateTime.Now - lastDate).TotalMinutes;
                                    }
                                }

                                // The limit is in hours. ParkServer_DingZhi_parkHour_maxValue 12
                                // means 720 minutes, so 570 minutes does not flag overtime and 720
                                // does.
                                if (ParkConfig.ParkServer_DingZhi_parkHour_Open == 1
                                    && isTypeCheck
                                    && use_parkHourMinutes >= ParkConfig.ParkServer_DingZhi_parkHour_maxValue * 60)
                                {
                                    pp.parkHoursOver = 1;
                                    // parkHoursOverMinutes keeps the minutes counted: either the
                                    // current stay, or the time since today's first entry when
                                    // isAdd is on.
                                    pp.parkHoursOverMinutes = use_parkHourMinutes;
                                    Log.Debug(pp.plateNumber + "|超时停放超过：" + use_parkHourMinutes + "分钟");
                                }
                            }
                        }
                    }

                    //时间赋值
                    if (pp.chargeTime <= DateTime.MinValue)
                    {
                        // chargeTime falls back to the exit time when nothing earlier set it,
                        // including exits that were never billed.
                        pp.chargeTime = pp.OutParkTime;
                    }

                    //判断时间段
                    try
                    {
                        // Exit windows skip VIPs, unlike the entry scan.
                        if (AuthTimeList != null && AuthTimeList.Count > 0 && !IsBill && !pp.isVIP)
                        {
                            if (pp.plateColor == null)
                            {
                                pp.plateColor = "";
                            }

                            foreach (AuthAndTimeInfo info in AuthTimeList)
                            {
                                if (info.controlId > 0 && control.id != info.controlId)
                                {
                                    continue;
                                }
                                AuthAndTimeInfo ifindAllow = null;
                                switch (info.checkType)
                                {
                                    case 0:
                                        if (pp.authType == info.authType)
                                        {
                                            ifindAllow = info;
                                        }
                                        break;
                                    case 1:
                                        if (pp.plateColor.Equals(info.plateColor))
                                        {
                                            ifindAllow = info;
                                        }
                                        break;
                                    default:
                                        if (pp.authType == info.authType && pp.plateColor.Equals(info.plateColor))
                                        {
                                            ifindAllow = info;
                                        }
                                        break;
                                }

                                // This inner try isolates each rule. An exception is logged and
                                // the scan moves on to the next rule, whereas on entry one
                                // exception ends the scan.
                                try
                                {
                                    // On exit, type 3 (exit allowed) is skipped. Type 1 blocks
                                    // automatic exit inside the window, type 2 blocks both ways,
                                    // and type 4 blocks outside the window.
                                    if (ifindAllow != null && ifindAllow.inAuthType != 3 && ifindAllow.inAuthTimeInfo != null && ifindAllow.inAuthTimeInfo.timeList != null)
                                    {
                                        DateTime nv = DateTime.Now;
                                        int toDate = (int)nv.DayOfWeek;
                                        if (toDate == 0 /*Sunday*/)
                                        {
                                            toDate = 7; /*Sunday*/
                                        }
                                        if (ifindAllow.inAuthTimeInfo.timeList.ContainsKey(toDate))
                                        {
                                            List<TimeInfo> dateTimes = ifindAllow.inAuthTimeInfo.timeList[toDate];
                                            bool inNow = false;
                                            for (int i1 = 0; i1 < dateTimes.Count; i1++)
                                            {
                                                DateTime begin;
                                                DateTime.TryParse(nowDate.ToString("yyyy-MM-dd") + " " + dateTimes[i1].beginTime + ":00", out begin);
                                                DateTime end;
                                                DateTime.TryParse(nowDate.ToString("yyyy-MM-dd") + " " + dateTimes[i1].endTime + ":00", out end);

                                                if (end > begin && nowDate >= begin && nowDate <= end)
                                                {
                                                    inNow = true;
                                                    break;
                                                }
                                            }

                                            if (inNow)
                                            {
                                                switch (ifindAllow.inAuthType)
                                                {
                                                    //2类型 不能进出 1 只能进不能自动出
                                                    case 2:
                                                        pp.InParkRemark = pp.authTypeStr + ",此时段不能进出";
                                                        pp.plateState = EnumUtil.TPARK_PLATE_STATE.权限当前时间段禁止进出;
                                                        break;
                                                    case 1:
                                                        pp.InParkRemark = pp.authTypeStr + ",此时段只能进不能自动出";
                                                        pp.plateState = EnumUtil.TPARK_PLATE_STATE.权限当前时间段禁止进出;
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                if (ifindAllow.inAuthType == 4)
                                                {
                                                    pp.InParkRemark = pp.authTypeStr + ",此时段不能进出";
                                                    pp.plateState = EnumUtil.TPARK_PLATE_STATE.权限当前时间段禁止进出;
                                                }
                                            }
                                        }

                                        if (pp.plateState == EnumUtil.TPARK_PLATE_STATE.权限当前时间段禁止进出)
                                        {
                                            break;
                                        }
                                    }
                                }
                                catch (Exception e)
                                {
                                    Log.Debug("进出时段管控检测-出场异常：" + e.Message);
                                }

                            }
                        }

                    }
                    catch (Exception e)
                    {
                        Log.Debug("进出时段管控检测-出场异常：" + e.Message);
                    }

                    // The odd/even check repeats at exit with the same precedence as at entry. A
                    // time-window block is never replaced by it.
                    if (pp.plateState != EnumUtil.TPARK_PLATE_STATE.权限当前时间段禁止进出 && (!pp.isVIP) && !IsBill && (!DanShuangHaoCheck(pp.plateNumber, pp.authType, control.cIOType, pp.inWay, pp.isVIP)))
                    {
                        pp.InParkRemark = pp.authTypeStr + ",单双号限制通行";
                        pp.plateState = EnumUtil.TPARK_PLATE_STATE.单双号车辆禁止进出;
                    }

                    if (!IsBill)
                    {
                        // On exit, the fee is already known here, so freeMoney receives the
                        // computed amount.
                        string validTime = PlateVisitor.GetFreeHotelByPlate(pp);
                        if (!string.IsNullOrEmpty(validTime))
                        {
                            //按天优惠券的车直接免费通行
                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.优惠券车辆;
                            pp.freeMoney = pp.receiveMoney;
                            pp.nowPayMoney = 0;
                            pp.chargeType = 4;
                            pp.freeRemark = "按天优惠券车";
                            pp.hotelValidTime = validTime;
                        }
                    }

                    //台账车辆
                    if (ParkConfig.ParkFix_TaiZhangCarOutWay > 0 && !IsBill && !pp.isVIP)
                    {
                        // The exit ledger check has its own switch, TaiZhangCarOutWay, separate
                        // from the entry one. Its state overwrites earlier states, blocks
                        // included.
                        pp.isParameterInfo = (1 == DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate_Parameter where plateNumber='" + SqlText(pp.plateNumber) + "'"));
                        if (pp.isParameterInfo)
                        {
                            //台账车辆
                            pp.plateState = EnumUtil.TPARK_PLATE_STATE.台账车辆;
                        }
                    }
                }
                //军警消武警教学
                if (ParkConfig.ParkPlate_SpecialPlate_PoliceFreeInOut == 1 && pp.authType == 0 && !IsBill)
                {
                    // The special-plate waiver and the free-plate check run last, for temporary
                    // vehicles only, so they see the final fee.
                    pp = JunJinCheck(pp);
                }

                if (pp.authType == 0 
                    && !IsBill 
                    && pp.plateState != EnumUtil.TPARK_PLATE_STATE.军警消武警教学
                    )
                {
                    // FreePlateCheck runs for temporary non-bill reads unless JunJinCheck has just
                    // set the special-plate state, and its result replaces pp. Unlike NoInOutCheck
                    // below, it also runs for VIPs whose authType is 0.
                    pp = FreePlateCheck(pp);
                }

                //检查5分钟内无出入管理
                if (pp.authType == 0  && !pp.isVIP && !IsBill && pp.plateState != EnumUtil.TPARK_PLATE_STATE.军警消武警教学)
                {
                    // NoInOutCheck is the last step and sees every change made by the checks
                    // before it.
                    pp = NoInOutCheck(pp);
                }
                
            }
            catch (Exception e)
            {
                // Any exception is logged and the partly filled pp is still returned.
                Log.Error("查询车辆信息异常："+e.Message);
            }
            return pp;
        }

        /// <summary>
        /// Text such as a plate a'b becomes a''b before it is placed inside quotes. In this method,
        /// plates, names, cards, remarks and controller names pass through it, while ids, numbers
        /// and formatted times are concatenated without it.
        /// </summary>
        private static string SqlText(string value)
        {
            // Single quotes are doubled for SQL string literals, and null passes through
            // unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
