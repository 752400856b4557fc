/*
 * Reads parking data from the database into static caches and objects, matches plate numbers
 * against character rules, and writes discount records for vehicles that are leaving.
 * GetPersonByPlateNumber builds one owner object, with its plate, from a plate or card query.
 * InitAuthGroupList, InitAuthTime and InitPlateChar fill the shared static collections
 * AuthGroupList, AuthTimeList and plateCharList. JunJinCheck, FreePlateCheck, NoInOutCheck and
 * NewCarCheck each scan plateCharList for rules of one plateType, so they find nothing until
 * InitPlateChar has loaded rules; the QUERY_JUNJING state set by JunJinCheck makes the first three
 * stop scanning. The SaveFreeByPlate overloads build INSERT statements for
 * Sys_Park_OutParkRecords_FreeDetails and pass every quoted text value through EscapeSql.
 */
using Newtonsoft.Json;
using Park_common.entity.chargeSys;
using Park_common.entity.plate;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using Park_common.config;
using Park_common.entity.unit;
using System.Linq;
using System.Linq.Expressions;
using Park_common.entity.inAuthTime;
using Park_charge_dao.other;

namespace Park_charge_dao.plate
{
    public partial class ParkPlateDao
    {
        /// <summary>
        /// 内部调用
        /// 获取车主信息
        /// 获取失败或者车牌禁止进出情况下返回null
        /// </summary>
        /// <param name="park"></param>
        /// <param name="IsBill"></param>
        /// <returns></returns>
        private static ParkPersonInfo GetPersonByPlateNumber(ParkPlateInfo park, bool IsBill)
        {
            // person stays null unless a row is found and its plate is not blocked, so null covers
            // no match, a blocked plate and a failed query alike.
            ParkPersonInfo person = null;
            DataTable dt = null;
            try
            {
                string sql = "";
                // With IsBill the lookup is by exact plateNumber. A plate containing the character
                // 卡 together with a non-empty cardNumber switches to an exact cardNumber lookup
                // instead.
                if (IsBill)
                {
                    sql = "SELECT * FROM V_Park_PlateList_Query WHERE plateNumber={0}";
                    // Each value is escaped by EscapeSql and then wrapped in single quotes, so a
                    // quote inside the plate text stays part of the SQL literal.
                    sql = string.Format(sql, "'" + EscapeSql(park.plateNumber) + "'");

                    //如果车牌号包含卡，直接就取 卡进行条件判断，除非，认为固化了卡的格式
                    if (park.plateNumber.Contains("卡") && !string.IsNullOrEmpty(park.cardNumber))
                    {
                        //有是卡类型,认为就是卡，进行根据卡号查询
                        sql = "SELECT * FROM V_Park_PlateList_Query WHERE cardNumber={0}";
                        // This replaces the plate query built just above, so in this case the
                        // plate text plays no part in the match.
                        sql = string.Format(sql, "'" + EscapeSql(park.cardNumber) + "'");
                    }
                }
                else
                {

                    // Without IsBill, inWay 5 with a card number matches on the card alone, and
                    // inWay 15 with a card number requires both card and plate to match. Any other
                    // case falls through to the ParkFix_PlateSearchWay setting.
                    if (park.inWay == 5 && !string.IsNullOrEmpty(park.cardNumber))
                    {
                        //有是卡类型,认为就是卡，进行根据卡号查询
                        sql = "SELECT * FROM V_Park_PlateList_Query WHERE cardNumber={0}";
                        sql = string.Format(sql, "'" + EscapeSql(park.cardNumber) + "'");
                    }
                    else if (park.inWay == 15 && !string.IsNullOrEmpty(park.cardNumber))
                    {
                        //有是卡类型,没有换过券，需要卡和，车牌号一起去查
                        sql = "SELECT * FROM V_Park_PlateList_Query WHERE cardNumber={0} and plateNumber={1} ";
                        // Both values are escaped separately, and a row must match both columns to
                        // be found.
                        sql = string.Format(sql, "'" + EscapeSql(park.cardNumber) + "'", "'" + EscapeSql(park.plateNumber) + "'");
                    }
                    else
                    {
                        string cPark = "";
                        // Modes 1 and 2 ignore the first one or two plate characters on both sides
                        // of the comparison. For plate "AB1234" in mode 1, cPark is "B1234", and
                        // SQL SUBSTRING(plateNumber,2,20) also starts at the second character,
                        // because SQL counts from 1 while C# Substring counts from 0. The length
                        // 20 caps the compared part. Any other value compares the whole plate.
                        switch (ParkConfig.ParkFix_PlateSearchWay)
                        {
                            case 1:
                                // An empty plate makes Substring(1) throw, and a null plate throws
                                // as well; the catch below swallows the exception, so the method
                                // returns null.
                                cPark = park.plateNumber.Substring(1);
                                sql = "SELECT * FROM V_Park_PlateList_Query WHERE SUBSTRING(plateNumber,{0},{1})={2}";
                                sql = string.Format(sql, 2, 20, "'" + EscapeSql(cPark) + "'");
                                break;
                            case 2:
                                // A plate shorter than two characters throws here and also ends in
                                // a null result.
                                cPark = park.plateNumber.Substring(2);
                                sql = "SELECT * FROM V_Park_PlateList_Query WHERE SUBSTRING(plateNumber,{0},{1})={2}";
                                sql = string.Format(sql, 3, 20, "'" + EscapeSql(cPark) + "'");
                                break;
                            default:
                                sql = "SELECT * FROM V_Park_PlateList_Query WHERE plateNumber={0}";
                                sql = string.Format(sql, "'" + EscapeSql(park.plateNumber) + "'");
                                break;
                        }
                    }
                }




                // Any exception from building or running the query is swallowed and leaves dt
                // null. The method then returns null, the same result as an unknown plate.
                dt = DBHelper.ExecuteDataTable(sql);
            }
            catch (Exception ex)
            {
                //如果连接失败
            }

            // Only the first row is read, even when the query matches several plates or cards.
            if (dt != null && dt.Rows.Count > 0)
            {
                //禁止车辆出入
                int state = 0;
                // plateState 1 means a blocked plate, and the method returns null for it. A value
                // that does not parse counts as 0, so the plate is let through.
                int.TryParse(dt.Rows[0]["plateState"].ToString(), out state);
                if (state == 1)
                {
                    //禁入车辆
                    return null;
                }

                // Numeric columns go through TryParse, so DBNull (whose ToString is an empty
                // string) or bad text becomes 0. A column missing from the view would still throw
                // here, because this part is outside the try.
                person = new ParkPersonInfo();

                long.TryParse(dt.Rows[0]["personId"].ToString(), out long personId);
                person.id = personId;
                person.pName = dt.Rows[0]["pName"].ToString();
                person.pSex = dt.Rows[0]["pSex"].ToString();
                int.TryParse(dt.Rows[0]["departId"].ToString(), out int departId);
                person.departId = departId;
                person.departName = dt.Rows[0]["departName"].ToString();
                person.IDCardNumber = dt.Rows[0]["IDCardNumber"].ToString();
                person.pAddress = dt.Rows[0]["pAddress"].ToString();
                person.pPhone = dt.Rows[0]["pPhone"].ToString();
                int.TryParse(dt.Rows[0]["pParkSpaceCount"].ToString(), out int pParkSpaceCount);
                person.pParkSpaceCount = pParkSpaceCount;
                person.pNumber = dt.Rows[0]["pNumber"].ToString();


                // The plate is nested into person.plate and takes its personId from the person
                // read above.
                Plate plate = new Plate();
                long.TryParse(dt.Rows[0]["parkHourMinutes"].ToString(), out long parkHourMinutes);
                plate.parkHourMinutes = parkHourMinutes;
                long.TryParse(dt.Rows[0]["plateId"].ToString(), out long plateId);
                plate.id = plateId;
                plate.personId = person.id;
                plate.plateNumber = dt.Rows[0]["plateNumber"].ToString();
                plate.cardNumber = dt.Rows[0]["cardNumber"].ToString();
                int.TryParse(dt.Rows[0]["plateType"].ToString(), out int plateType);
                plate.plateType = plateType;
                plate.plateTypeStr = dt.Rows[0]["plateTypeStr"].ToString();

                plate.plateParkingSpaceName = dt.Rows[0]["plateParkingSpaceName"].ToString();

                plate.beginTime = dt.Rows[0]["beginTime"].ToString();
                plate.endTime = dt.Rows[0]["endTime"].ToString();


                // beginTime and endTime keep the raw text. The parsed copies become
                // DateTime.MinValue when the text is empty or not a date, so MinValue in
                // beginTimeD or endTimeD means the text did not parse.
                DateTime.TryParse(plate.beginTime, out DateTime beginTimeD);
                plate.beginTimeD = beginTimeD;
                DateTime.TryParse(plate.endTime, out DateTime endTimeD);
                plate.endTimeD = endTimeD;
                int.TryParse(dt.Rows[0]["freeTime"].ToString(), out int freeTime);
                plate.freeTime = freeTime;
                plate.cNumber = dt.Rows[0]["cNumber"].ToString();
                int.TryParse(dt.Rows[0]["authType"].ToString(), out int authType);
                plate.authType = authType;
                plate.authTypeStr = dt.Rows[0]["authTypeStr"].ToString();
                int.TryParse(dt.Rows[0]["authTypeCode"].ToString(), out int authTypeCode);
                plate.authTypeCode = authTypeCode;
                int.TryParse(dt.Rows[0]["pChargeId"].ToString(), out int pChargeId);
                plate.pChargeId = pChargeId;
                plate.pRemark = dt.Rows[0]["pRemark"].ToString();
                // No format provider is passed, so balance is parsed with the current culture.
                decimal.TryParse(dt.Rows[0]["balance"].ToString(), out decimal balance);
                plate.balance = balance;
                person.plate = plate;
            }

            return person;
        }



        /// <summary>
        /// 初始化收费员权限控制
        /// </summary>
        public static void InitAuthGroupList()
        {
            DataTable dt = null;
            // Rows arrive ordered by personId, so each person's controls are appended to that
            // person's list in query order.
            string sql = "select cName,personId,aName,cParkType,cParkTypeStr,parkLevel from V_Park_AuthGroupControls ORDER BY personId";
            try
            {
                // A failed query is swallowed and leaves AuthGroupList as it was.
                dt = DBHelper.ExecuteDataTable(sql);
            }
            catch (Exception ex)
            {
                //如果连接失败
                dt = null;
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    AuthGroupControl control = new AuthGroupControl();
                    string cName = dt.Rows[i]["cName"].ToString();
                    string aName = dt.Rows[i]["aName"].ToString();
                    string cParkTypeStr = dt.Rows[i]["cParkTypeStr"].ToString();
                    // A personId that fails to parse becomes 0, so all such rows are grouped under
                    // key 0.
                    long.TryParse(dt.Rows[i]["personId"].ToString(), out long personId);
                    int.TryParse(dt.Rows[i]["cParkType"].ToString(), out int cParkType);
                    int.TryParse(dt.Rows[i]["parkLevel"].ToString(), out int parkLevel);
                    control.parkLevel = parkLevel;
                    control.aName = aName;
                    control.cName = cName;
                    control.cParkType = cParkType;
                    control.cParkTypeStr = cParkTypeStr;
                    control.personId = personId;

                    // AuthGroupList is not cleared here, so each call appends its rows to whatever
                    // lists are already stored for each personId.
                    if (AuthGroupList.ContainsKey(personId))
                    {
                        AuthGroupList[personId].Add(control);
                    }
                    else
                    {
                        List<AuthGroupControl> list = new List<AuthGroupControl>();
                        list.Add(control);
                        AuthGroupList.Add(personId, list);
                    }
                }
            }
        }

        /// <summary>
        /// Builds AuthTimeList from V_Park_InAuthAndPlate. Each row becomes an AuthAndTimeInfo,
        /// with its allowed time ranges parsed out of timeStr.
        /// </summary>
        public static void InitAuthTime()
        {
            // The list is built only while it is still null. Once it is built, later calls do
            // nothing, so this method does not pick up later changes in the view.
            if (AuthTimeList == null)
            {
                DataTable dt = null;
                try
                {
                    dt = DBHelper.ExecuteDataTable("select * from V_Park_InAuthAndPlate");
                    // If the query returns no rows, AuthTimeList stays null and the next call
                    // queries again. An exception after the list has been created leaves it
                    // non-null and partly filled, and the guard above then stops any retry.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        AuthTimeList = new List<AuthAndTimeInfo>();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            int.TryParse(dt.Rows[i]["checkType"].ToString(), out int checkType);
                            int.TryParse(dt.Rows[i]["authType"].ToString(), out int authType);
                            int.TryParse(dt.Rows[i]["inAuthId"].ToString(), out int inAuthId);
                            int.TryParse(dt.Rows[i]["inAuthType"].ToString(), out int inAuthType);
                            int.TryParse(dt.Rows[i]["controlId"].ToString(), out int controlId);
                            // checkType, authType, inAuthType and controlId fall back to 0 when
                            // they are empty or not numeric.
                            AuthAndTimeInfo info = new AuthAndTimeInfo();
                            info.authType = authType;
                            info.inAuthType = inAuthType;
                            info.checkType = checkType;
                            info.controlId = controlId;
                            info.plateColor = dt.Rows[i]["plateColor"].ToString();

                            InAuthTimeInfo inAuthTimeInfo = new InAuthTimeInfo();
                            inAuthTimeInfo.timeName = dt.Rows[i]["inAuthStr"].ToString();
                            // timeList stays null when timeStr is empty. Any non-empty timeStr
                            // yields a dictionary with at least one key.
                            inAuthTimeInfo.timeList = null;
                            string timeStr = dt.Rows[i]["timeStr"].ToString();
                            if (!string.IsNullOrEmpty(timeStr))
                            {
                                inAuthTimeInfo.timeList = new Dictionary<int, List<TimeInfo>>();
                                // timeStr is split into groups by '|', each group into ranges by
                                // '&', and each range into begin and end by '-'; groups are keyed
                                // from 1 by position. For "08:00-12:00&13:00-17:00|00:00-00:00",
                                // key 1 holds two ranges and key 2 holds an empty list, because a
                                // range whose begin equals its end is dropped.
                                string[] timeArrList = timeStr.Split('|');
                                for (int j = 0; j < timeArrList.Length; j++)
                                {
                                    if (!inAuthTimeInfo.timeList.ContainsKey(j + 1))
                                    {
                                        List<TimeInfo> timeInfos = new List<TimeInfo>();
                                        string[] timeArr = timeArrList[j].Split('&');

                                        for (int k = 0; k < timeArr.Length; k++)
                                        {
                                            // A range without "-" leaves tArr with one element
                                            // and is skipped.
                                            string[] tArr = timeArr[k].Split('-');
                                            if (tArr.Length < 2)
                                            {
                                                continue;
                                            }
                                            // Only the first two '-' parts are used, so "08-12-14"
                                            // gives begin "08" and end "12". A dropped range still
                                            // leaves its group present in timeList.
                                            if (!tArr[0].Equals(tArr[1]))
                                            {
                                                TimeInfo tInfo = new TimeInfo();
                                                tInfo.beginTime = tArr[0];
                                                tInfo.endTime = tArr[1];
                                                timeInfos.Add(tInfo);
                                            }
                                        }
                                        inAuthTimeInfo.timeList.Add(j + 1, timeInfos);
                                    }
                                }
                            }

                            info.inAuthTimeInfo = inAuthTimeInfo;

                            AuthTimeList.Add(info);
                        }
                    }

                }
                catch (Exception ex)
                {
                    //如果连接失败
                }
            }
        }

        /// <summary>
        /// 车牌类型判断算法特征，开放出来定义可按照需要实现
        /// 通过特征车牌类型判断
        /// 禁止车辆出入
        /// </summary>
        /// <param name="park"></param>
        /// <returns></returns>
        private static ParkPlateInfo NoInOutCheck(ParkPlateInfo park)
        {
            // Rules with plateType 3 mark plates that may not enter or leave. The first matching
            // rule wins, and the same park object is changed in place and returned. If
            // plateCharList is null or empty, park comes back unchanged.
            if (plateCharList != null && plateCharList.Count > 0)
            {
                for (int i = 0; i < plateCharList.Count; i++)
                {
                    // A plate that is already in QUERY_JUNJING state stops the scan at once and is
                    // never flagged as forbidden.
                    if (park.plateState == Park_common.unit.EnumUtil.TPARK_PLATE_STATE.QUERY_JUNJING)
                    {
                        break;
                    }
                    bool big = false;

                    if (plateCharList[i].plateType == 3)
                    {
                        // cType 0 searches for charStr anywhere in the plate. An empty charStr
                        // makes Contains return true, so such a rule matches every plate.
                        if (plateCharList[i].cType == 0)
                        {
                            //查找字符串
                            big = park.plateNumber.Contains(plateCharList[i].charStr);
                        }
                        else
                        {
                            //根据索引查找
                            if (!string.IsNullOrEmpty(plateCharList[i].charStr))
                            {

                                try
                                {
                                    // Positional match: Substring(startIndex, charLen) must equal
                                    // charStr. For plate "AB12X4" with startIndex 4, charLen 1 and
                                    // charStr "X", the rule matches. A range past the end of the
                                    // plate throws, and the empty catch leaves big false.
                                    big = park.plateNumber.Substring(plateCharList[i].startIndex, plateCharList[i].charLen).Equals(plateCharList[i].charStr);
                                }
                                catch (Exception ex)
                                {
                                }
                                // The second and third segments are checked only when they are
                                // configured and every earlier segment matched, so a rule with
                                // several segments needs all of them to match.
                                if (big && !string.IsNullOrEmpty(plateCharList[i].charStr2))
                                {
                                    try
                                    {
                                        // If this Substring throws, big is set to false, so an
                                        // out-of-range second segment stops the rule from matching.
                                        big = park.plateNumber.Substring(plateCharList[i].startIndex2, plateCharList[i].charLen2).Equals(plateCharList[i].charStr2);
                                    }
                                    catch (Exception ex)
                                    {
                                        big = false;
                                    }

                                    if (big && !string.IsNullOrEmpty(plateCharList[i].charStr3))
                                    {
                                        try
                                        {
                                            big = park.plateNumber.Substring(plateCharList[i].startIndex3, plateCharList[i].charLen3).Equals(plateCharList[i].charStr3);
                                        }
                                        catch (Exception ex)
                                        {
                                            big = false;
                                        }
                                    }

                                }
                            }

                        }
                        if (big)
                        {
                            // The fare fields are zeroed and the state is set to REMARK_FORBID
                            // before returning. Later rules are not tried.
                            park.receiveMoney = 0;
                            park.nowPayMoney = 0;
                            park.prePayMoney = 0;
                            park.freeMoney = 0;
                            park.InParkRemark = "此车牌号禁止进出";
                            park.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.REMARK_FORBID;
                            return park;
                        }
                    }
                }
            }



            return park;
        }

        /// <summary>
        /// 免费车的算法
        /// </summary>
        /// <param name="park"></param>
        /// <returns></returns>
        private static ParkPlateInfo FreePlateCheck(ParkPlateInfo park)
        {
            // Uses the same substring or positional matching as NoInOutCheck, but for plateType 2
            // rules. A match sets REMARK_FREE and the remark 免费车.
            if (plateCharList != null && plateCharList.Count > 0)
            {
                for (int i = 0; i < plateCharList.Count; i++)
                {
                    // As in NoInOutCheck, a plate in QUERY_JUNJING state keeps that state and is
                    // not given the free state.
                    if (park.plateState == Park_common.unit.EnumUtil.TPARK_PLATE_STATE.QUERY_JUNJING)
                    {
                        break;
                    }
                    bool big = false;

                    if (plateCharList[i].plateType == 2)
                    {
                        if (plateCharList[i].cType == 0)
                        {
                            //查找字符串
                            big = park.plateNumber.Contains(plateCharList[i].charStr);
                        }
                        else
                        {
                            //根据索引查找
                            if (!string.IsNullOrEmpty(plateCharList[i].charStr))
                            {
                                try
                                {
                                    big = park.plateNumber.Substring(plateCharList[i].startIndex, plateCharList[i].charLen).Equals(plateCharList[i].charStr);
                                }
                                catch (Exception ex)
                                {
                                }
                                if (big && !string.IsNullOrEmpty(plateCharList[i].charStr2))
                                {
                                    try
                                    {
                                        big = park.plateNumber.Substring(plateCharList[i].startIndex2, plateCharList[i].charLen2).Equals(plateCharList[i].charStr2);
                                    }
                                    catch (Exception ex)
                                    {
                                        big = false;
                                    }

                                    if (big && !string.IsNullOrEmpty(plateCharList[i].charStr3))
                                    {
                                        try
                                        {
                                            big = park.plateNumber.Substring(plateCharList[i].startIndex3, plateCharList[i].charLen3).Equals(plateCharList[i].charStr3);
                                        }
                                        catch (Exception ex)
                                        {
                                            big = false;
                                        }
                                    }

                                }
                            }



                        }
                        if (big)
                        {
                            // A free match zeroes the same four money fields as a forbidden match,
                            // so only plateState and InParkRemark tell the two results apart.
                            park.receiveMoney = 0;
                            park.nowPayMoney = 0;
                            park.prePayMoney = 0;
                            park.freeMoney = 0;
                            park.InParkRemark = "免费车";
                            park.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.REMARK_FREE;

                            return park;
                        }
                    }
                }
            }
            return park;
        }

        /// <summary>
        /// 军警车算法标识
        /// </summary>
        /// <returns></returns>
        private static ParkPlateInfo JunJinCheck(ParkPlateInfo park)
        {
            // Matches plateType 0 rules with the same substring or positional test as the other
            // checks.
            if (plateCharList != null && plateCharList.Count > 0)
            {
                for (int i = 0; i < plateCharList.Count; i++)
                {
                    // A match below sets QUERY_JUNJING and returns at once, so this break only
                    // runs for a plate that came in already in that state, and such a plate is
                    // left unchanged.
                    if (park.plateState == Park_common.unit.EnumUtil.TPARK_PLATE_STATE.QUERY_JUNJING)
                    {
                        break;
                    }
                    //0军警车，1新购车，2免费车

                    bool big = false;
                    if (plateCharList[i].plateType == 0)
                    {
                        if (plateCharList[i].cType == 0)
                        {
                            //查找字符串
                            big = park.plateNumber.Contains(plateCharList[i].charStr);
                        }
                        else
                        {
                            //根据索引查找
                            if (!string.IsNullOrEmpty(plateCharList[i].charStr))
                            {
                                try
                                {
                                    big = park.plateNumber.Substring(plateCharList[i].startIndex, plateCharList[i].charLen).Equals(plateCharList[i].charStr);
                                }
                                catch (Exception ex)
                                {
                                }
                                if (big && !string.IsNullOrEmpty(plateCharList[i].charStr2))
                                {
                                    try
                                    {
                                        big = park.plateNumber.Substring(plateCharList[i].startIndex2, plateCharList[i].charLen2).Equals(plateCharList[i].charStr2);
                                    }
                                    catch (Exception ex)
                                    {
                                        big = false;
                                    }

                                    if (big && !string.IsNullOrEmpty(plateCharList[i].charStr3))
                                    {
                                        try
                                        {
                                            big = park.plateNumber.Substring(plateCharList[i].startIndex3, plateCharList[i].charLen3).Equals(plateCharList[i].charStr3);
                                        }
                                        catch (Exception ex)
                                        {
                                            big = false;
                                        }
                                    }

                                }
                            }
                        }

                        if (big)
                        {
                            park.receiveMoney = 0;
                            park.nowPayMoney = 0;
                            park.prePayMoney = 0;
                            park.freeMoney = 0;
                            // QUERY_JUNJING is the state that makes FreePlateCheck and
                            // NoInOutCheck skip this plate afterward. Unlike those two checks,
                            // this one leaves InParkRemark as it was.
                            park.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.QUERY_JUNJING;

                            return park;
                        }
                    }

                }
            }

            return park;
        }
        /// <summary>
        /// 功能描述：新购车判断
        /// </summary>
        /// <returns></returns>
        private static NewCar NewCarCheck(ParkPlateInfo park)
        {
            bool xin = false;
            NewCar newCarobj = new NewCar();
            newCarobj.flag = xin;
            // Unlike the other three checks, this scan does not stop for QUERY_JUNJING, so a plate
            // in that state can still be flagged as a new car. flag stays false unless a plateType
            // 1 rule matches.
            if (plateCharList != null && plateCharList.Count > 0)
            {
                for (int i = 0; i < plateCharList.Count; i++)
                {
                    //0军警车，1新购车，2免费车

                    if (plateCharList[i].plateType == 1)
                    {
                        if (plateCharList[i].cType == 0)
                        {
                            //查找字符串
                            xin = park.plateNumber.Contains(plateCharList[i].charStr);
                        }
                        else
                        {
                            //根据索引查找
                            if (!string.IsNullOrEmpty(plateCharList[i].charStr))
                            {
                                try
                                {
                                    xin = park.plateNumber.Substring(plateCharList[i].startIndex, plateCharList[i].charLen).Equals(plateCharList[i].charStr);
                                }
                                catch (Exception ex)
                                {
                                }


                                if (xin && !string.IsNullOrEmpty(plateCharList[i].charStr2))
                                {
                                    try
                                    {
                                        xin = park.plateNumber.Substring(plateCharList[i].startIndex2, plateCharList[i].charLen2).Equals(plateCharList[i].charStr2);
                                    }
                                    catch (Exception ex)
                                    {
                                        xin = false;
                                    }



                                    if (xin && !string.IsNullOrEmpty(plateCharList[i].charStr3))
                                    {
                                        try
                                        {
                                            xin = park.plateNumber.Substring(plateCharList[i].startIndex3, plateCharList[i].charLen3).Equals(plateCharList[i].charStr3);
                                        }
                                        catch (Exception ex)
                                        {
                                            xin = false;
                                        }
                                    }

                                }

                            }

                        }

                        if (xin)
                        {
                            // The first matching rule decides the result. Its chargeStandardId is
                            // copied only when it is positive; otherwise ChargeStandardId keeps
                            // the value NewCar starts with.
                            newCarobj.flag = xin;
                            //如果有收费标准标识，就不继续判断新购车了，有就是有没有就是没有的，确定了就是确定了
                            if (plateCharList[i].chargeStandardId > 0)
                            {
                                newCarobj.ChargeStandardId = plateCharList[i].chargeStandardId;
                            }
                            return newCarobj;

                        }
                        else
                        {
                            // A rule that does not match moves the scan on to the next rule, so
                            // rules are tried in list order.
                            continue;
                        }

                    }



                }
            }

            // Reached when plateCharList is null or empty, or when no plateType 1 rule matched,
            // and flag is false.
            return newCarobj;
        }

        /// <summary>
        /// 功能描述：查询车牌字符集
        /// </summary>
        /// <returns></returns>
        public static void InitPlateChar()
        {
            // The list is replaced before the query runs. If the query fails or returns nothing,
            // all four plate checks find no rules until a later load succeeds.
            plateCharList = new List<PlateByChar>();
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_PlateByChar  ");
            }
            catch (Exception ex)
            {
                //如果连接失败
            }


            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // A row that throws while being read is skipped on its own, and the remaining
                    // rows still load.
                    try
                    {
                        PlateByChar charmoudle = new PlateByChar();
                        charmoudle.charStr = dt.Rows[i]["charStr"].ToString();
                        // An empty or non-numeric index or length becomes 0. A positional segment
                        // with charLen 0 then compares an empty string with a non-empty charStr
                        // and never matches.
                        int.TryParse(dt.Rows[i]["startIndex"].ToString(), out int startIndex);
                        charmoudle.startIndex = startIndex;
                        int.TryParse(dt.Rows[i]["charLen"].ToString(), out int charLen);
                        charmoudle.charLen = charLen;

                        charmoudle.charStr2 = dt.Rows[i]["charStr2"].ToString();
                        int.TryParse(dt.Rows[i]["startIndex2"].ToString(), out int startIndex2);
                        charmoudle.startIndex2 = startIndex2;
                        int.TryParse(dt.Rows[i]["charLen2"].ToString(), out int charLen2);
                        charmoudle.charLen2 = charLen2;

                        charmoudle.charStr3 = dt.Rows[i]["charStr3"].ToString();
                        int.TryParse(dt.Rows[i]["startIndex3"].ToString(), out int startIndex3);
                        charmoudle.startIndex3 = startIndex3;
                        int.TryParse(dt.Rows[i]["charLen3"].ToString(), out int charLen3);
                        charmoudle.charLen3 = charLen3;

                        int.TryParse(dt.Rows[i]["cType"].ToString(), out int cType);
                        charmoudle.cType = cType;
                        int.TryParse(dt.Rows[i]["plateType"].ToString(), out int plateType);
                        charmoudle.plateType = plateType;
                        // NewCarCheck reads chargeStandardId and uses it only when it is above 0.
                        int.TryParse(dt.Rows[i]["chargeStandardId"].ToString(), out int chargeStandardId);
                        charmoudle.chargeStandardId = chargeStandardId;


                        plateCharList.Add(charmoudle);

                    }
                    catch (Exception ex)
                    {
                    }

                }
            }

        }

        /// <summary>
        /// 保存订单直接出场免费记录
        /// </summary>
        /// <returns></returns>
        public static ResultVO SaveFreeByPlate(ParkPlateInfo plate, string orderNumber, int freeId, int freeType, string userName, string freeRemark)
        {
            // The result starts as a failure (Code 0, 操作失败). It becomes Code 1 only when
            // ExecuteNonQuery returns a value above 0 for an insert.
            ResultVO vo = new ResultVO();
            vo.Code = 0;
            vo.Message = "操作失败";

            // freeType 5 needs no freeId. Any other type needs a positive freeId, which is then
            // looked up in V_Park_FreeList.
            if (freeType != 5 && freeId <= 0)
            {
                vo.Message = "优惠ID无效";
                return vo;
            }

            StringBuilder insertsql = new StringBuilder();

            if (freeType == 5)      //如果选择其他优惠方式，不弹出来优惠选择窗口
            {
                // An empty orderNumber is generated as the plate, the freeType and a 17-digit
                // yyyyMMddHHmmssfff timestamp joined by underscores, such as "AB123_5_" followed
                // by the timestamp.
                if (string.IsNullOrEmpty(orderNumber))
                {
                    orderNumber = plate.plateNumber + "_" + freeType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                }
                // freeType 5 writes plate.freeMoney into both freeAMoney and freeMoney, writes
                // freeTime and freeDiscount as 0, and stores freeNum as '0'.
                insertsql.Append("insert into Sys_Park_OutParkRecords_FreeDetails(plateNumber,InParkTime,freeAMoney,freeType,");
                insertsql.Append("ChargeTime,ChargeName,orderNumber,InParkID,freeMoney,freeTime,freeDiscount,freeTitle,freeNum,limitTime,freeRemark");
                // InParkTime is written as yyyy-MM-dd HH:mm:ss text, while ChargeTime comes from
                // GetDate() on the database side.
                insertsql.Append(") values('" + EscapeSql(plate.plateNumber) + "','" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                insertsql.Append(plate.freeMoney + "," + freeType + ",GetDate(),'" + EscapeSql(userName) + "','" + EscapeSql(orderNumber) + "'," + plate.inParkId + ",");
                insertsql.Append(plate.freeMoney + ",0,0,'岗亭全免','0'," + 0 + ",'" + EscapeSql(freeRemark) + "')");



                // ExecuteNonQuery is not inside a try, so a database error goes to the caller
                // instead of producing the failure result.
                int re = DBHelper.ExecuteNonQuery(insertsql.ToString());

                if (re > 0)
                {
                    vo.Code = 1;
                    vo.Message = "成功";
                }
            }
            else
            {

                DataTable dt = null;
                try
                {
                    // A failed lookup is swallowed. When no row is found, nothing is written and
                    // the failure result is returned.
                    dt = DBHelper.ExecuteDataTable("select * from V_Park_FreeList where id=" + freeId);
                }
                catch (Exception ex)
                {
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The rule's own id, type, time, discount and money come from the view.
                        // freeAMoney is written as 0, freeNum stores the rule id, and limitTime is
                        // fixed at 999999.
                        int.TryParse(dt.Rows[i]["id"].ToString(), out int firstInFreeId);
                        int.TryParse(dt.Rows[i]["freeType"].ToString(), out int firstInFreeType);
                        int.TryParse(dt.Rows[i]["freeTime"].ToString(), out int freeTime);
                        int.TryParse(dt.Rows[i]["freeDiscount"].ToString(), out int freeDiscount);
                        decimal.TryParse(dt.Rows[i]["freeMoney"].ToString(), out decimal freeMoney);
                        if (string.IsNullOrEmpty(orderNumber))
                        {
                            // The generated order number here uses the freeType read from the
                            // view, not the freeType argument.
                            orderNumber = plate.plateNumber + "_" + firstInFreeType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                        }
                        insertsql.Append("insert into Sys_Park_OutParkRecords_FreeDetails(plateNumber,InParkTime,freeAMoney,freeType,");
                        insertsql.Append("ChargeTime,ChargeName,orderNumber,InParkID,freeMoney,freeTime,freeDiscount,freeTitle,freeNum,limitTime,freeRemark");
                        insertsql.Append(") values('" + EscapeSql(plate.plateNumber) + "','" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                        insertsql.Append(0 + "," + firstInFreeType + ",GetDate(),'" + EscapeSql(userName) + "','" + EscapeSql(orderNumber) + "'," + plate.inParkId + ",");
                        insertsql.Append(freeMoney + "," + freeTime + "," + freeDiscount + ",'优惠打折','" + firstInFreeId + "'," + 999999 + ",'" + EscapeSql(freeRemark) + "')");



                        int re = DBHelper.ExecuteNonQuery(insertsql.ToString());

                        if (re > 0)
                        {
                            vo.Code = 1;
                            vo.Message = "成功";
                        }
                    }

                }

            }

            return vo;

        }

        /// <summary>
        /// 打折-保存订单直接出场免费记录20190814
        /// </summary>
        /// <returns></returns>
        public static ResultVO SaveFreeByPlate(ParkPlateInfo plate, string orderNumber, int freeId, int freeType, string userName, string freeRemark, string imageUrl)
        {
            // Follows the same flow as the overload without imageUrl, but each insert also sets
            // orderState to 0, and the freeType 5 path stores an image path.
            ResultVO vo = new ResultVO();
            vo.Code = 0;
            vo.Message = "操作失败";

            if (freeType != 5 && freeId <= 0)
            {
                vo.Message = "优惠ID无效";
                return vo;
            }

            StringBuilder insertsql = new StringBuilder();

            if (freeType == 5)      //如果选择其他优惠方式，不弹出来优惠选择窗口
            {
                if (string.IsNullOrEmpty(orderNumber))
                {
                    orderNumber = plate.plateNumber + "_" + freeType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                }


                //根据图片地址是否是临时图片地址，处理图片地址数据，更新图片地址数据
                if (!string.IsNullOrEmpty(imageUrl) && imageUrl.Contains("TempImage"))
                {
                    // An imageUrl containing TempImage is passed to SaveImage with a folder under
                    // ParkImgUrl named by today's yyyyMMdd date and a file name made of Discount_,
                    // a yyyyMMddHHmmssffff timestamp and .JPG.
                    string fileNmae = "Discount_" + DateTime.Now.ToString("yyyyMMddHHmmssffff") + ".JPG";
                    string cDateStr = DateTime.Now.ToString("yyyyMMdd");
                    string pPath = ParkConfig.ParkImgUrl + "\\" + cDateStr + "\\";
                    // 保存图片
                    SaveImage(imageUrl, pPath, fileNmae, cDateStr);
                    // The stored imageUrl becomes the path relative to ParkImgUrl,
                    // \yyyyMMdd\Discount_….JPG, while StartCopy2 receives the full path. Any
                    // imageUrl without TempImage is stored exactly as passed in.
                    imageUrl = ("\\" + cDateStr + "\\" + fileNmae);


                    if (!string.IsNullOrEmpty(ParkConfig.ParkImgUrl + imageUrl))
                    {
                        CopyImgToServer2.StartCopy2(ParkConfig.ParkImgUrl + imageUrl);
                    }

                }

                insertsql.Append("insert into Sys_Park_OutParkRecords_FreeDetails(plateNumber,InParkTime,freeAMoney,freeType,");
                insertsql.Append("ChargeTime,ChargeName,orderNumber,InParkID,freeMoney,freeTime,freeDiscount,freeTitle,freeNum,limitTime,freeRemark,imageUrl,orderState");
                insertsql.Append(") values('" + EscapeSql(plate.plateNumber) + "','" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                insertsql.Append(plate.freeMoney + "," + freeType + ",GetDate(),'" + EscapeSql(userName) + "','" + EscapeSql(orderNumber) + "'," + plate.inParkId + ",");
                // In this insert freeRemark fills both the freeTitle and freeRemark columns, and
                // imageUrl is escaped like the other text.
                insertsql.Append(plate.freeMoney + ",0,0,'" + EscapeSql(freeRemark) + "','0'," + 0 + ",'" + EscapeSql(freeRemark) + "','" + EscapeSql(imageUrl) + "',0)");

                int re = DBHelper.ExecuteNonQuery(insertsql.ToString());

                if (re > 0)
                {
                    vo.Code = 1;
                    vo.Message = "成功";
                }
            }
            else
            {

                DataTable dt = null;
                try
                {
                    dt = DBHelper.ExecuteDataTable("select * from V_Park_FreeList where id=" + freeId);
                }
                catch (Exception ex)
                {
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int.TryParse(dt.Rows[i]["id"].ToString(), out int firstInFreeId);
                        int.TryParse(dt.Rows[i]["freeType"].ToString(), out int firstInFreeType);
                        int.TryParse(dt.Rows[i]["freeTime"].ToString(), out int freeTime);
                        int.TryParse(dt.Rows[i]["freeDiscount"].ToString(), out int freeDiscount);
                        decimal.TryParse(dt.Rows[i]["freeMoney"].ToString(), out decimal freeMoney);
                        if (string.IsNullOrEmpty(orderNumber))
                        {
                            orderNumber = plate.plateNumber + "_" + firstInFreeType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                        }
                        insertsql.Append("insert into Sys_Park_OutParkRecords_FreeDetails(plateNumber,InParkTime,freeAMoney,freeType,");
                        insertsql.Append("ChargeTime,ChargeName,orderNumber,InParkID,freeMoney,freeTime,freeDiscount,freeTitle,freeNum,limitTime,freeRemark,orderState");
                        insertsql.Append(") values('" + EscapeSql(plate.plateNumber) + "','" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                        insertsql.Append(0 + "," + firstInFreeType + ",GetDate(),'" + EscapeSql(userName) + "','" + EscapeSql(orderNumber) + "'," + plate.inParkId + ",");
                        // The discount path has no imageUrl column, so imageUrl only matters when
                        // freeType is 5.
                        insertsql.Append(freeMoney + "," + freeTime + "," + freeDiscount + ",'优惠打折','" + firstInFreeId + "'," + 999999 + ",'" + EscapeSql(freeRemark) + "',0)");

                        int re = DBHelper.ExecuteNonQuery(insertsql.ToString());

                        if (re > 0)
                        {
                            vo.Code = 1;
                            vo.Message = "成功";
                        }
                    }

                }

            }

            return vo;

        }


        /// <summary>
        /// 保存订单直接出场免费记录(修改暂离出场还可以更改优惠策略中需要使用到的方法，增加了freeValue参数)
        /// </summary>
        /// <returns></returns>
        public static ResultVO SaveFreeByPlate(ParkPlateInfo plate, string orderNumber, string freeValue, string freeNum, string freeTitle, int limitTime, int freeType, string freeRemark, string userName)
        {
            // Unlike the other overloads, the discount values come from the caller rather than
            // V_Park_FreeList, no freeId is checked, and on success the value from ExecuteNonQuery
            // is placed in vo.data.
            ResultVO vo = new ResultVO();
            vo.Code = 0;
            vo.Message = "操作失败";

            StringBuilder insertsql = new StringBuilder();

            if (string.IsNullOrEmpty(orderNumber))
            {
                orderNumber = plate.plateNumber + "_" + freeType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            }
            // The three value slots start as the SQL literal NULL. Only the slot chosen by
            // freeType below receives a number, and a freeType outside 1 to 5 writes NULL into all
            // three.
            string freeDiscount = "NULL";
            string freeTime = "NULL";
            string freeAMoney = "NULL";

            //优惠值只允许数字
            if (!decimal.TryParse(freeValue, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal numericValue))
            {
                freeValue = "NULL";
            }
            else
            {
                freeValue = numericValue.ToString(CultureInfo.InvariantCulture);
            }

            //根据优惠类型添加优惠内容
            switch (freeType)
            {
                // Types 1 and 4 both fill the time slot, types 2 and 5 both fill the discount
                // slot, and type 3 fills the money slot.
                case 1:         //有效时长
                    freeTime = freeValue;
                    break;
                case 2:         //折扣
                    freeDiscount = freeValue;
                    break;
                case 3:         //金额
                    freeAMoney = freeValue;
                    break;
                case 4:         //按照固定时长
                    freeTime = freeValue;
                    break;
                case 5:         //按照固定折扣打折
                    freeDiscount = freeValue;
                    break;
            }


            insertsql.Append("insert into Sys_Park_OutParkRecords_FreeDetails(plateNumber,InParkTime,freeAMoney,freeType,");
            insertsql.Append("ChargeTime,ChargeName,orderNumber,InParkID,freeMoney,freeTime,freeDiscount,freeTitle,freeNum,limitTime,freeRemark,orderState");
            insertsql.Append(") values('" + EscapeSql(plate.plateNumber) + "','" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            insertsql.Append(0 + "," + freeType + ",GetDate(),'" + EscapeSql(userName) + "','" + EscapeSql(orderNumber) + "'," + plate.inParkId + ",");
            // limitTime is written as the caller's integer, while freeTitle and freeNum are
            // escaped and quoted as text.
            insertsql.Append(freeDiscount + "," + freeTime + "," + freeAMoney + ",'" + EscapeSql(freeTitle) + "','" + EscapeSql(freeNum) + "'," + limitTime + ",'" + EscapeSql(freeRemark) + "',0");
            // SELECT SCOPE_IDENTITY() runs in the same batch, right after the insert.
            insertsql.Append(");select SCOPE_IDENTITY()");

            // For SQL that selects SCOPE_IDENTITY, ExecuteNonQuery returns that identity, so
            // vo.data holds the new record's id.
            int re = DBHelper.ExecuteNonQuery(insertsql.ToString());
            // A result of 0 or less leaves Code at 0 and vo.data unset.
            if (re > 0)
            {
                vo.data = re;
                vo.Code = 1;
                vo.Message = "成功";
            }



            return vo;

        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps the value inside its surrounding '...' literal, so
            // AB'1 becomes AB''1. A null value returns null, and concatenating null in C# adds
            // nothing, so the SQL then receives an empty string ''.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
