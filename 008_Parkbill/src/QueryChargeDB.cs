/*
 * Loads a parking charge standard from the Sys_Park_ChargeStandard_Detail table, where one
 * standard is stored as many rows, each pairing a setting name (cName) with its value as text
 * (cValue). There are five loaders, one per charge type 1 to 5. Each one queries the rows for its
 * own chargeType and standard id, and copies each known name into the matching field of a new
 * ChargeInfoN object, parsing the text as an int, a decimal or a raw string. Only when that query
 * returns rows does a loader call GetChargeDayMoneyInfo with the same id, which runs a second
 * query for the cross-day and free-time settings and attaches the result. A loader returns null
 * when its query throws or finds no rows.
 */
using Park_bill.entity;
using Park_common.logs;
using Park_common.unit;
using System;
using System.Data;

namespace Park_bill
{
    /// <summary>
    /// Holds only static methods and no fields, so calls share no state with each other except the
    /// database reached through DBHelper. Each call runs its own queries and builds a fresh object.
    /// Nothing is cached, so a caller that loads the same standard twice gets two separate objects
    /// built from two separate reads.
    /// </summary>
    internal class QueryChargeDB
    {
        /// <summary>
        /// 类型1获取缴费标准
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ChargeInfo1 queryChargeInfo1(int id)
        {
            // Declared outside the try so that the row check after the catch can see it. Null here
            // is the single marker the later check uses for no usable result.
            DataTable dt = null;
            try
            {
                // Picks only the type-1 rows of one standard. The 1=1 term is always true and does
                // not change which rows come back. Because id is an int, the appended text is just
                // its decimal digits: id 7 ends the filter with chargeStandardId=7.
                string strSql = "select * from Sys_Park_ChargeStandard_Detail where 1=1 and chargeType=1 and chargeStandardId=" + id;
                // If this call throws, the error is logged, dt stays null and the method returns
                // null below, which the caller reports as a failed charge.
                dt = DBHelper.ExecuteDataTable(strSql);
            }
            catch (Exception error)
            {
                // Only the exception message is logged, and the exception itself is swallowed. A
                // database failure and a standard that has no type-1 rows therefore look the same
                // to the caller, since both end in a null return.
                Log.Error("收费标准查询异常：" + error.Message);
            }

            // No rows means this id has no type-1 settings. That happens when the standard does
            // not exist or is stored under another chargeType. The method then returns null
            // without running the cross-day query.
            if (dt != null && dt.Rows.Count > 0)
            {
                // A field whose setting has no row keeps whatever initial value ChargeInfo1 gives
                // it. Nothing here resets or validates those fields after the loop.
                ChargeInfo1 info = new ChargeInfo1();

                // Each row is one setting. Rows are visited in the order the query returns them,
                // and with no ORDER BY that order is up to the database. If the same cName appears
                // twice, the row visited later overwrites the value stored from the earlier one.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The switch matches names exactly and is case-sensitive, so "Basic_time1"
                    // does not match "basic_time1". A row with an unknown cName is skipped
                    // silently, and so is a DBNull cName, which becomes an empty string.
                    switch (dt.Rows[i]["cName"].ToString())
                    {
                        case "basic_time1":
                            int basic_time1 = 0;
                            // int.TryParse sets the out value to 0 when parsing fails, so the
                            // initial 0 and a failed parse give the same result. For example, "30"
                            // stores 30, while "30.5", "abc" or a DBNull cValue (which becomes an
                            // empty string) stores 0.
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_time1);
                            info.basic_time1 = basic_time1;
                            break;

                        case "basic_freetime_everyday":
                            int basic_freetime_everyday = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_freetime_everyday);
                            info.basic_freetime_everyday = basic_freetime_everyday;
                            break;

                        case "basicMode":
                            int basicMode = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basicMode);
                            // basicMode is stored as a plain integer code with no range check
                            // here. Any parseable number, even a negative one, is passed on to
                            // whatever reads ChargeInfo1.
                            info.basicMode = basicMode;
                            break;

                        case "basic_a3_hour":
                            int basic_a3_hour = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_a3_hour);
                            info.basic_a3_hour = basic_a3_hour;
                            break;

                        case "basic_a3_time1":
                            int basic_a3_time1 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_a3_time1);
                            info.basic_a3_time1 = basic_a3_time1;
                            break;

                        case "basic_a3_money1":
                            decimal basic_a3_money1 = 0;
                            // decimal.TryParse uses the current culture's number format, so how
                            // text such as "2.5" is read depends on the machine's culture
                            // settings. A failed parse stores 0.
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_a3_money1);
                            info.basic_a3_money1 = basic_a3_money1;
                            break;

                        case "basic_a3_time2":
                            int basic_a3_time2 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_a3_time2);
                            info.basic_a3_time2 = basic_a3_time2;
                            break;

                        case "basic_a3_money2":
                            decimal basic_a3_money2 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_a3_money2);
                            info.basic_a3_money2 = basic_a3_money2;
                            break;

                        case "limit_twoday":
                            decimal limit_twoday = 0;
                            // Parsed as a decimal, so a value of "20.5" keeps its fraction as
                            // 20.5. An integer-parsed setting given the same text would store 0.
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out limit_twoday);
                            info.limit_twoday = limit_twoday;
                            break;

                        case "limit_month":
                            decimal limit_month = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out limit_month);
                            info.limit_month = limit_month;
                            break;

                        case "over0ToFirstCharge":
                            int over0ToFirstCharge = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out over0ToFirstCharge);
                            // Read with int.TryParse like the other integer codes. "1" stores 1,
                            // and an empty value stores 0, so an empty cell and an explicit "0"
                            // cannot be told apart afterwards.
                            info.over0ToFirstCharge = over0ToFirstCharge;
                            break;

                        case "hour24_type":
                            int hour24_type = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out hour24_type);
                            info.hour24_type = hour24_type;
                            break;

                        case "basic_money1":
                            decimal basic_money1 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_money1);
                            info.basic_money1 = basic_money1;
                            break;

                        case "basic_time2":
                            int basic_time2 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_time2);
                            info.basic_time2 = basic_time2;
                            break;

                        case "basic_money2":
                            decimal basic_money2 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_money2);
                            info.basic_money2 = basic_money2;
                            break;

                        case "basic_time2_parkHour":
                            int basic_time2_parkHour = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_time2_parkHour);
                            info.basic_time2_parkHour = basic_time2_parkHour;
                            break;

                        case "basic_time3":
                            int basic_time3 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_time3);
                            info.basic_time3 = basic_time3;
                            break;

                        case "basic_money3":
                            decimal basic_money3 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_money3);
                            info.basic_money3 = basic_money3;
                            break;

                        case "basic_freetime":
                            int basic_freetime = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_freetime);
                            info.basic_freetime = basic_freetime;
                            break;

                        case "add_type":
                            int add_type = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out add_type);
                            info.add_type = add_type;
                            break;

                        case "add_time1":
                            // add_time1 is copied as raw text without parsing, so any format check
                            // is left to the code that reads it. A DBNull cValue becomes an empty
                            // string here, not 0.
                            info.add_time1 = dt.Rows[i]["cValue"].ToString();
                            break;

                        case "add_money1":
                            decimal add_money1 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out add_money1);
                            info.add_money1 = add_money1;
                            break;

                        case "add_time2":
                            int add_time2 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out add_time2);
                            info.add_time2 = add_time2;
                            break;

                        case "add_money2":
                            decimal add_money2 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out add_money2);
                            info.add_money2 = add_money2;
                            break;

                        case "limit_type":
                            int limit_type = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out limit_type);
                            // limit_type decides nothing in this method. It is stored as an int
                            // beside limit_time1 and limit_money1 to 3, and all of those are read
                            // on their own, with no check that they are consistent with each
                            // other.
                            info.limit_type = limit_type;
                            break;

                        case "limit_time1":
                            int limit_time1 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out limit_time1);
                            info.limit_time1 = limit_time1;
                            break;

                        case "limit_money1":
                            decimal limit_money1 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out limit_money1);
                            info.limit_money1 = limit_money1;
                            break;

                        case "limit_money2":
                            decimal limit_money2 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out limit_money2);
                            info.limit_money2 = limit_money2;
                            break;

                        case "limit_money3":
                            decimal limit_money3 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out limit_money3);
                            info.limit_money3 = limit_money3;
                            break;
                    }
                }

                // Runs a second database query for the same id. GetChargeDayMoneyInfo always
                // returns an object, so on this path chargeDayMoney is never null. If that second
                // query fails, its fields keep their defaults while the type-1 fields are still
                // returned.
                info.chargeDayMoney = GetChargeDayMoneyInfo(id);
                return info;
            }
            else
            {
                // Reached when the query threw (dt stayed null) or when it returned zero rows for
                // chargeType 1 and this id.
                return null;
            }
        }

        /// <summary>
        /// 类型2获取缴费标准
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ChargeInfo2 queryChargeInfo2(int id)
        {
            // Same null-as-failure marker as in the type-1 loader. Only a non-null table with rows
            // leads to an object being built.
            DataTable dt = null;
            try
            {
                // Differs from the type-1 query only in chargeType=2. A standard whose rows are
                // stored under another type gives no rows here, so the method returns null for it.
                string strSql = "select * from Sys_Park_ChargeStandard_Detail where 1=1 and chargeType=2 and chargeStandardId=" + id;
                dt = DBHelper.ExecuteDataTable(strSql);
            }
            catch (Exception error)
            {
                // As in the other loaders, the error is logged by message only and dt stays null.
                // The method then returns null.
                Log.Error("收费标准查询异常：" + error.Message);
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                ChargeInfo2 info = new ChargeInfo2();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Only type-2 names are listed, so any other row for this id and type is
                    // skipped. The name match is exact and case-sensitive.
                    switch (dt.Rows[i]["cName"].ToString())
                    {
                        case "basic_2_time":
                            int basic_2_time = 0;
                            // A whole number such as "15" stores 15, while "15.0" fails
                            // int.TryParse and stores 0.
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_time);
                            info.basic_2_time = basic_2_time;
                            break;

                        case "add_2_type":
                            int add_2_type = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out add_2_type);
                            info.add_2_type = add_2_type;
                            break;

                        case "add_2_time2":
                            int add_2_time2 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out add_2_time2);
                            info.add_2_time2 = add_2_time2;
                            break;

                        case "add_2_time3":
                            int add_2_time3 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out add_2_time3);
                            info.add_2_time3 = add_2_time3;
                            break;

                        case "add_2_time1":
                            // add_2_time1 is kept as raw text, so it is the only type-2 setting a
                            // failed parse cannot turn into 0. A DBNull value gives an empty
                            // string.
                            info.add_2_time1 = dt.Rows[i]["cValue"].ToString();
                            break;

                        case "basic_2_money":
                            decimal basic_2_money = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_money);
                            info.basic_2_money = basic_2_money;
                            break;

                        case "add_2_money1":
                            decimal add_2_money1 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out add_2_money1);
                            info.add_2_money1 = add_2_money1;
                            break;

                        case "add_2_money2":
                            decimal add_2_money2 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out add_2_money2);
                            info.add_2_money2 = add_2_money2;
                            break;

                        case "add_2_money3":
                            decimal add_2_money3 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out add_2_money3);
                            info.add_2_money3 = add_2_money3;
                            break;

                        // A cap stored as a decimal. The value "0" and a missing row can both
                        // leave it at zero, and this method does not tell them apart.
                        case "basic_2_MaxMoney":
                            decimal basic_2_MaxMoney = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_MaxMoney);
                            info.basic_2_MaxMoney = basic_2_MaxMoney;
                            break;

                        // Tiers 2 to 6 each come as three settings: the base number, a _Time and a
                        // _Money. Each is parsed on its own. If some rows of a tier are absent,
                        // those parts keep ChargeInfo2's initial values, and nothing checks that
                        // the three agree or that the tiers rise in order.
                        case "basic_2_JieTi2":
                            int basic_2_JieTi2 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi2);
                            info.basic_2_JieTi2 = basic_2_JieTi2;
                            break;

                        case "basic_2_JieTi3":
                            int basic_2_JieTi3 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi3);
                            info.basic_2_JieTi3 = basic_2_JieTi3;
                            break;

                        case "basic_2_JieTi4":
                            int basic_2_JieTi4 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi4);
                            info.basic_2_JieTi4 = basic_2_JieTi4;
                            break;

                        case "basic_2_JieTi5":
                            int basic_2_JieTi5 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi5);
                            info.basic_2_JieTi5 = basic_2_JieTi5;
                            break;

                        case "basic_2_JieTi6":
                            int basic_2_JieTi6 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi6);
                            info.basic_2_JieTi6 = basic_2_JieTi6;
                            break;

                        // Each tier's _Time is read as an integer, so "45" stores 45 while "45.5"
                        // or an empty cell stores 0.
                        case "basic_2_JieTi2_Time":
                            int basic_2_JieTi2_Time = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi2_Time);
                            info.basic_2_JieTi2_Time = basic_2_JieTi2_Time;
                            break;

                        case "basic_2_JieTi3_Time":
                            int basic_2_JieTi3_Time = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi3_Time);
                            info.basic_2_JieTi3_Time = basic_2_JieTi3_Time;
                            break;

                        case "basic_2_JieTi4_Time":
                            int basic_2_JieTi4_Time = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi4_Time);
                            info.basic_2_JieTi4_Time = basic_2_JieTi4_Time;
                            break;

                        case "basic_2_JieTi5_Time":
                            int basic_2_JieTi5_Time = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi5_Time);
                            info.basic_2_JieTi5_Time = basic_2_JieTi5_Time;
                            break;

                        case "basic_2_JieTi6_Time":
                            int basic_2_JieTi6_Time = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi6_Time);
                            info.basic_2_JieTi6_Time = basic_2_JieTi6_Time;
                            break;

                        // Each tier's _Money is read as a decimal, so "3.50" stores 3.50 and text
                        // that does not parse stores 0.
                        case "basic_2_JieTi2_Money":
                            decimal basic_2_JieTi2_Money = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi2_Money);
                            info.basic_2_JieTi2_Money = basic_2_JieTi2_Money;
                            break;

                        case "basic_2_JieTi3_Money":
                            decimal basic_2_JieTi3_Money = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi3_Money);
                            info.basic_2_JieTi3_Money = basic_2_JieTi3_Money;
                            break;

                        case "basic_2_JieTi4_Money":
                            decimal basic_2_JieTi4_Money = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi4_Money);
                            info.basic_2_JieTi4_Money = basic_2_JieTi4_Money;
                            break;

                        case "basic_2_JieTi5_Money":
                            decimal basic_2_JieTi5_Money = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi5_Money);
                            info.basic_2_JieTi5_Money = basic_2_JieTi5_Money;
                            break;

                        case "basic_2_JieTi6_Money":
                            decimal basic_2_JieTi6_Money = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi6_Money);
                            info.basic_2_JieTi6_Money = basic_2_JieTi6_Money;
                            break;

                        // The extra tier setting and its _Time are read as integers, like the tier
                        // numbers above.
                        case "basic_2_JieTi_Add":
                            int basic_2_JieTi_Add = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi_Add);
                            info.basic_2_JieTi_Add = basic_2_JieTi_Add;
                            break;

                        case "basic_2_JieTi_Add_Time":
                            int basic_2_JieTi_Add_Time = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_2_JieTi_Add_Time);
                            info.basic_2_JieTi_Add_Time = basic_2_JieTi_Add_Time;
                            break;
                    }
                }

                // Attaches the cross-day settings only after every type-2 row has been applied.
                // Those settings are looked up by name and not filtered by chargeType.
                info.chargeDayMoney = GetChargeDayMoneyInfo(id);
                return info;
            }
            else
            {
                // Reached when the type-2 query threw or matched no rows.
                return null;
            }
        }

        /// <summary>
        /// 类型3获取缴费标准
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ChargeInfo3 queryChargeInfo3(int id)
        {
            // Declared before the try for the same reason as in the other loaders, so that a
            // thrown query leaves it null.
            DataTable dt = null;
            try
            {
                // Filters on chargeType=3 and the standard id. Only rows that match both come
                // back.
                string strSql = "select * from Sys_Park_ChargeStandard_Detail where 1=1 and chargeType=3 and chargeStandardId=" + id;
                dt = DBHelper.ExecuteDataTable(strSql);
            }
            catch (Exception error)
            {
                // The exception is logged and swallowed, so execution continues to the row check
                // with dt still null.
                Log.Error("收费标准查询异常：" + error.Message);
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                ChargeInfo3 info = new ChargeInfo3();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Seven names are handled for type 3. Any other cName under this type is
                    // ignored.
                    switch (dt.Rows[i]["cName"].ToString())
                    {
                        case "basic_3_time":
                            int basic_3_time = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_3_time);
                            info.basic_3_time = basic_3_time;
                            break;

                        // basic_3_type is stored as an integer code with no range check. For
                        // example, "2" stores 2 and an unparseable value stores 0.
                        case "basic_3_type":
                            int basic_3_type = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_3_type);
                            info.basic_3_type = basic_3_type;
                            break;

                        case "basic_3_money":
                            decimal basic_3_money = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_3_money);
                            info.basic_3_money = basic_3_money;
                            break;

                        // add_3_money and add_3_money2 are parsed as decimals independently. One
                        // can be set while the other keeps its initial value.
                        case "add_3_money":
                            decimal add_3_money = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out add_3_money);
                            info.add_3_money = add_3_money;
                            break;

                        case "add_3_money2":
                            decimal add_3_money2 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out add_3_money2);
                            info.add_3_money2 = add_3_money2;
                            break;

                        case "add_3_time2":
                            int add_3_time2 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out add_3_time2);
                            info.add_3_time2 = add_3_time2;
                            break;

                        // Read as an integer like the other codes. This method does not interpret
                        // it, and the value is stored exactly as parsed.
                        case "basic_3_freeCurrDay":
                            int basic_3_freeCurrDay = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_3_freeCurrDay);
                            info.basic_3_freeCurrDay = basic_3_freeCurrDay;
                            break;
                    }
                }

                // Runs the name-based cross-day query for the same id, so the type-3 result always
                // carries a non-null chargeDayMoney.
                info.chargeDayMoney = GetChargeDayMoneyInfo(id);
                return info;
            }
            else
            {
                // Reached when the type-3 query threw or found no rows.
                return null;
            }
        }

        /// <summary>
        /// 类型4获取缴费标准
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ChargeInfo4 queryChargeInfo4(int id)
        {
            // Null until the query succeeds. This marker is the only way the row check below can
            // tell that the query failed.
            DataTable dt = null;
            try
            {
                // Filters on chargeType=4 and the standard id. Type 4 has by far the most settings
                // of the five types, all stored as separate rows.
                string strSql = "select * from Sys_Park_ChargeStandard_Detail where 1=1 and chargeType=4 and chargeStandardId=" + id;
                dt = DBHelper.ExecuteDataTable(strSql);
            }
            catch (Exception error)
            {
                // The error is logged by message only. The caller sees the same null return as for
                // a standard with no type-4 rows.
                Log.Error("收费标准查询异常：" + error.Message);
            }

            // Both null and an empty table lead to the null return, and the second query does not
            // run.
            if (dt != null && dt.Rows.Count > 0)
            {
                ChargeInfo4 info = new ChargeInfo4();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Day, night, limit, discount and add settings all go through this one switch.
                    // The order of the rows does not matter, except that a duplicate name visited
                    // later overwrites the earlier value.
                    switch (dt.Rows[i]["cName"].ToString())
                    {
                        // Period bounds are copied as raw text. This method does not parse or
                        // check them, so a malformed time reaches the caller unchanged, and a
                        // DBNull becomes an empty string.
                        case "day_4_beginTime":
                            info.day_4_beginTime = dt.Rows[i]["cValue"].ToString();
                            break;

                        case "day_4_endTime":
                            info.day_4_endTime = dt.Rows[i]["cValue"].ToString();
                            break;

                        case "day_4_time1":
                            int day_4_time1 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_time1);
                            info.day_4_time1 = day_4_time1;
                            break;

                        // Read as an integer: "120" stores 120, and an empty or fractional value
                        // stores 0.
                        case "day_4_ToMaxTime":
                            int day_4_ToMaxTime = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_ToMaxTime);
                            info.day_4_ToMaxTime = day_4_ToMaxTime;
                            break;

                        // chargeWay is an integer code stored as parsed, with no range check. It
                        // is held in the same object as all the other type-4 settings.
                        case "chargeWay":
                            int chargeWay = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out chargeWay);
                            info.chargeWay = chargeWay;
                            break;

                        case "day_4_time2":
                            int day_4_time2 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_time2);
                            info.day_4_time2 = day_4_time2;
                            break;

                        case "day_4_money1":
                            decimal day_4_money1 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_money1);
                            info.day_4_money1 = day_4_money1;
                            break;

                        case "day_4_money2":
                            decimal day_4_money2 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_money2);
                            info.day_4_money2 = day_4_money2;
                            break;

                        case "day_4_time3":
                            int day_4_time3 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_time3);
                            info.day_4_time3 = day_4_time3;
                            break;

                        case "day_4_money3":
                            decimal day_4_money3 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_money3);
                            info.day_4_money3 = day_4_money3;
                            break;

                        // The day_4_a3 group and the night_4_a3 group below are parsed the same
                        // way: an hour and two times as integers, and two amounts as decimals.
                        case "day_4_a3_hour":
                            int day_4_a3_hour = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_a3_hour);
                            info.day_4_a3_hour = day_4_a3_hour;
                            break;

                        case "day_4_a3_time1":
                            int day_4_a3_time1 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_a3_time1);
                            info.day_4_a3_time1 = day_4_a3_time1;
                            break;

                        case "day_4_a3_money1":
                            decimal day_4_a3_money1 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_a3_money1);
                            info.day_4_a3_money1 = day_4_a3_money1;
                            break;

                        case "day_4_a3_time2":
                            int day_4_a3_time2 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_a3_time2);
                            info.day_4_a3_time2 = day_4_a3_time2;
                            break;

                        case "day_4_a3_money2":
                            decimal day_4_a3_money2 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_a3_money2);
                            info.day_4_a3_money2 = day_4_a3_money2;
                            break;

                        case "night_4_a3_hour":
                            int night_4_a3_hour = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_a3_hour);
                            info.night_4_a3_hour = night_4_a3_hour;
                            break;

                        case "night_4_a3_time1":
                            int night_4_a3_time1 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_a3_time1);
                            info.night_4_a3_time1 = night_4_a3_time1;
                            break;

                        case "night_4_a3_money1":
                            decimal night_4_a3_money1 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_a3_money1);
                            info.night_4_a3_money1 = night_4_a3_money1;
                            break;

                        case "night_4_a3_time2":
                            int night_4_a3_time2 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_a3_time2);
                            info.night_4_a3_time2 = night_4_a3_time2;
                            break;

                        case "night_4_a3_money2":
                            decimal night_4_a3_money2 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_a3_money2);
                            info.night_4_a3_money2 = night_4_a3_money2;
                            break;

                        // day_4_time31 and day_4_time32 are read as integers and day_4_money33 as
                        // a decimal. The night_4 group of the same shape is parsed the same way.
                        case "day_4_time31":
                            int day_4_time31 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_time31);
                            info.day_4_time31 = day_4_time31;
                            break;

                        case "day_4_time32":
                            int day_4_time32 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_time32);
                            info.day_4_time32 = day_4_time32;
                            break;

                        case "day_4_money33":
                            decimal day_4_money33 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_money33);
                            info.day_4_money33 = day_4_money33;
                            break;

                        case "night_4_time31":
                            int night_4_time31 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_time31);
                            info.night_4_time31 = night_4_time31;
                            break;

                        case "night_4_time32":
                            int night_4_time32 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_time32);
                            info.night_4_time32 = night_4_time32;
                            break;

                        case "night_4_money33":
                            decimal night_4_money33 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_money33);
                            info.night_4_money33 = night_4_money33;
                            break;

                        // The three day-crossing settings are integer codes stored as parsed. No
                        // check here ties them to each other or to the period bounds.
                        case "day_4_DayInParkAlways":
                            int day_4_DayInParkAlways = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_DayInParkAlways);
                            info.day_4_DayInParkAlways = day_4_DayInParkAlways;
                            break;

                        case "day_4_NightToDay":
                            int day_4_NightToDay = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_NightToDay);
                            info.day_4_NightToDay = day_4_NightToDay;
                            break;

                        case "day_4_DayToNight":
                            int day_4_DayToNight = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_DayToNight);
                            info.day_4_DayToNight = day_4_DayToNight;
                            break;

                        // The night bounds are raw text, like the day bounds, and are not compared
                        // with them here. Overlapping or equal periods pass through as stored.
                        case "night_4_beginTime":
                            info.night_4_beginTime = dt.Rows[i]["cValue"].ToString();
                            break;

                        case "night_4_endTime":
                            info.night_4_endTime = dt.Rows[i]["cValue"].ToString();
                            break;

                        case "night_4_time1":
                            int night_4_time1 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_time1);
                            info.night_4_time1 = night_4_time1;
                            break;

                        case "night_4_time2":
                            int night_4_time2 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_time2);
                            info.night_4_time2 = night_4_time2;
                            break;

                        case "night_4_money1":
                            decimal night_4_money1 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_money1);
                            info.night_4_money1 = night_4_money1;
                            break;

                        case "night_4_money2":
                            decimal night_4_money2 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_money2);
                            info.night_4_money2 = night_4_money2;
                            break;

                        case "night_4_time3":
                            int night_4_time3 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_time3);
                            info.night_4_time3 = night_4_time3;
                            break;

                        case "night_4_money3":
                            decimal night_4_money3 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_money3);
                            info.night_4_money3 = night_4_money3;
                            break;

                        case "limit_4_type":
                            int limit_4_type = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out limit_4_type);
                            info.limit_4_type = limit_4_type;
                            break;

                        // Read with int.TryParse, so "50" stores 50 but "50.5" fails and stores 0.
                        // Decimal-read settings such as limit_4_money keep the fraction.
                        case "limit_4_maxMoneyByDayOrNight":
                            int limit_4_maxMoneyByDayOrNight = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out limit_4_maxMoneyByDayOrNight);
                            info.limit_4_maxMoneyByDayOrNight = limit_4_maxMoneyByDayOrNight;
                            break;

                        // Read as an integer as well, so only whole-number text is kept. Any other
                        // text stores 0.
                        case "limit_4_maxMoneyNoOpen":
                            int limit_4_maxMoneyNoOpen = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out limit_4_maxMoneyNoOpen);
                            info.limit_4_maxMoneyNoOpen = limit_4_maxMoneyNoOpen;
                            break;

                        // The discount type and its open setting are separate integer rows. Each
                        // keeps ChargeInfo4's initial value when its row is absent.
                        case "discount_4_type":
                            int discount_4_type = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out discount_4_type);
                            info.discount_4_type = discount_4_type;
                            break;

                        case "discount_4_type_open":
                            int discount_4_type_open = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out discount_4_type_open);
                            info.discount_4_type_open = discount_4_type_open;
                            break;

                        // Parsed as a decimal, so a fractional limit such as "30.5" is kept as
                        // 30.5.
                        case "limit_4_money":
                            decimal limit_4_money = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out limit_4_money);
                            info.limit_4_money = limit_4_money;
                            break;

                        // The per-count amounts for night and day are decimals, and their type
                        // codes are integers. Each pair is parsed independently of the other.
                        case "night_4_moneyByCount":
                            decimal night_4_moneyByCount = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_moneyByCount);
                            info.night_4_moneyByCount = night_4_moneyByCount;
                            break;

                        case "night_4_Type":
                            int night_4_Type = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out night_4_Type);
                            info.night_4_Type = night_4_Type;
                            break;

                        case "day_4_moneyByCount":
                            decimal day_4_moneyByCount = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_moneyByCount);
                            info.day_4_moneyByCount = day_4_moneyByCount;
                            break;

                        case "day_4_Type":
                            int day_4_Type = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_Type);
                            info.day_4_Type = day_4_Type;
                            break;

                        case "add_4_type":
                            int add_4_type = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out add_4_type);
                            info.add_4_type = add_4_type;
                            break;

                        // The three hour settings are integers, and the two amount settings below
                        // them are decimals. A row for any of them can be absent without affecting
                        // the others.
                        case "add_4_hour1":
                            int add_4_hour1 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out add_4_hour1);
                            info.add_4_hour1 = add_4_hour1;
                            break;

                        case "add_4_hour2":
                            int add_4_hour2 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out add_4_hour2);
                            info.add_4_hour2 = add_4_hour2;
                            break;

                        case "add_4_hour3":
                            int add_4_hour3 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out add_4_hour3);
                            info.add_4_hour3 = add_4_hour3;
                            break;

                        case "add_4_hour1to2_Money":
                            decimal add_4_hour1to2_Money = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out add_4_hour1to2_Money);
                            info.add_4_hour1to2_Money = add_4_hour1to2_Money;
                            break;

                        case "add_4_hour3_Money":
                            decimal add_4_hour3_Money = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out add_4_hour3_Money);
                            info.add_4_hour3_Money = add_4_hour3_Money;
                            break;

                        // A decimal like the other add amounts, so unparseable text stores 0.
                        case "add_4_hour4_0ToMoney":
                            decimal add_4_hour4_0ToMoney = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out add_4_hour4_0ToMoney);
                            info.add_4_hour4_0ToMoney = add_4_hour4_0ToMoney;
                            break;

                        case "day_4_KuaDuanOnlyFirstMoney":
                            int day_4_KuaDuanOnlyFirstMoney = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_KuaDuanOnlyFirstMoney);
                            info.day_4_KuaDuanOnlyFirstMoney = day_4_KuaDuanOnlyFirstMoney;
                            break;

                        // chargeTimeMode is read as an integer code, and the two TwoTimeChargeMode
                        // settings below are read the same way.
                        case "chargeTimeMode":
                            int chargeTimeMode = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out chargeTimeMode);
                            info.chargeTimeMode = chargeTimeMode;
                            break;

                        case "day_4_TwoTimeChargeMode":
                            int day_4_TwoTimeChargeMode = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_TwoTimeChargeMode);
                            info.day_4_TwoTimeChargeMode = day_4_TwoTimeChargeMode;
                            break;

                        case "day_4_TwoTimeChargeModeByTime":
                            int day_4_TwoTimeChargeModeByTime = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out day_4_TwoTimeChargeModeByTime);
                            info.day_4_TwoTimeChargeModeByTime = day_4_TwoTimeChargeModeByTime;
                            break;
                    }
                }

                // Fetches the shared cross-day settings only after the whole type-4 switch has
                // run. They are attached whatever values the type-4 fields ended up with.
                info.chargeDayMoney = GetChargeDayMoneyInfo(id);
                return info;
            }
            else
            {
                // Reached when the type-4 query threw or found no rows for this id.
                return null;
            }
        }

        /// <summary>
        /// 类型5获取缴费标准
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ChargeInfo5 queryChargeInfo5(int id)
        {
            // Declared outside the try so the row check can see whether the query produced a
            // table.
            DataTable dt = null;
            try
            {
                // Filters on chargeType=5 and the standard id. Only rows that match both are read.
                string strSql = "select * from Sys_Park_ChargeStandard_Detail where 1=1 and chargeType=5 and chargeStandardId=" + id;
                dt = DBHelper.ExecuteDataTable(strSql);
            }
            catch (Exception error)
            {
                // The error is logged and the exception swallowed, so the method returns null.
                Log.Error("收费标准查询异常：" + error.Message);
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                ChargeInfo5 info = new ChargeInfo5();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Every type-5 name gets its own case. There is no loop over a numbered
                    // series, so a name outside the listed ones, such as a 25th amount, is
                    // ignored.
                    switch (dt.Rows[i]["cName"].ToString())
                    {
                        // The 24 basic_5_moneyN settings are each parsed as a decimal into their
                        // own field. A value of "5" stores 5, and unparseable text stores 0. If
                        // some N has no row, that field keeps ChargeInfo5's initial value, and
                        // nothing checks that all 24 are present.
                        case "basic_5_money1":
                            decimal basic_5_money1 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money1);
                            info.basic_5_money1 = basic_5_money1;
                            break;

                        case "basic_5_money2":
                            decimal basic_5_money2 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money2);
                            info.basic_5_money2 = basic_5_money2;
                            break;

                        case "basic_5_money3":
                            decimal basic_5_money3 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money3);
                            info.basic_5_money3 = basic_5_money3;
                            break;

                        case "basic_5_money4":
                            decimal basic_5_money4 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money4);
                            info.basic_5_money4 = basic_5_money4;
                            break;

                        case "basic_5_money5":
                            decimal basic_5_money5 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money5);
                            info.basic_5_money5 = basic_5_money5;
                            break;

                        case "basic_5_money6":
                            decimal basic_5_money6 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money6);
                            info.basic_5_money6 = basic_5_money6;
                            break;

                        case "basic_5_money7":
                            decimal basic_5_money7 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money7);
                            info.basic_5_money7 = basic_5_money7;
                            break;

                        case "basic_5_money8":
                            decimal basic_5_money8 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money8);
                            info.basic_5_money8 = basic_5_money8;
                            break;

                        case "basic_5_money9":
                            decimal basic_5_money9 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money9);
                            info.basic_5_money9 = basic_5_money9;
                            break;

                        case "basic_5_money10":
                            decimal basic_5_money10 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money10);
                            info.basic_5_money10 = basic_5_money10;
                            break;

                        case "basic_5_money11":
                            decimal basic_5_money11 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money11);
                            info.basic_5_money11 = basic_5_money11;
                            break;

                        case "basic_5_money12":
                            decimal basic_5_money12 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money12);
                            info.basic_5_money12 = basic_5_money12;
                            break;

                        case "basic_5_money13":
                            decimal basic_5_money13 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money13);
                            info.basic_5_money13 = basic_5_money13;
                            break;

                        case "basic_5_money14":
                            decimal basic_5_money14 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money14);
                            info.basic_5_money14 = basic_5_money14;
                            break;

                        case "basic_5_money15":
                            decimal basic_5_money15 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money15);
                            info.basic_5_money15 = basic_5_money15;
                            break;

                        case "basic_5_money16":
                            decimal basic_5_money16 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money16);
                            info.basic_5_money16 = basic_5_money16;
                            break;

                        case "basic_5_money17":
                            decimal basic_5_money17 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money17);
                            info.basic_5_money17 = basic_5_money17;
                            break;

                        case "basic_5_money18":
                            decimal basic_5_money18 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money18);
                            info.basic_5_money18 = basic_5_money18;
                            break;

                        case "basic_5_money19":
                            decimal basic_5_money19 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money19);
                            info.basic_5_money19 = basic_5_money19;
                            break;

                        case "basic_5_money20":
                            decimal basic_5_money20 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money20);
                            info.basic_5_money20 = basic_5_money20;
                            break;

                        case "basic_5_money21":
                            decimal basic_5_money21 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money21);
                            info.basic_5_money21 = basic_5_money21;
                            break;

                        case "basic_5_money22":
                            decimal basic_5_money22 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money22);
                            info.basic_5_money22 = basic_5_money22;
                            break;

                        case "basic_5_money23":
                            decimal basic_5_money23 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money23);
                            info.basic_5_money23 = basic_5_money23;
                            break;

                        case "basic_5_money24":
                            decimal basic_5_money24 = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_money24);
                            info.basic_5_money24 = basic_5_money24;
                            break;

                        // add_5_money is a decimal, while its companion settings add_5_type and
                        // add_5_time further down are integers.
                        case "add_5_money":
                            decimal add_5_money = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out add_5_money);
                            info.add_5_money = add_5_money;
                            break;

                        // A decimal cap. "0", an empty value and a failed parse all store 0, and
                        // this method does not tell them apart.
                        case "basic_5_maxMoney":
                            decimal basic_5_maxMoney = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_maxMoney);
                            info.basic_5_maxMoney = basic_5_maxMoney;
                            break;

                        // Read as an integer: "15" stores 15, and "15.5" stores 0.
                        case "basic_5_freeTime":
                            int basic_5_freeTime = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_freeTime);
                            info.basic_5_freeTime = basic_5_freeTime;
                            break;

                        case "add_5_type":
                            int add_5_type = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out add_5_type);
                            info.add_5_type = add_5_type;
                            break;

                        case "add_5_time":
                            int add_5_time = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out add_5_time);
                            info.add_5_time = add_5_time;
                            break;

                        // Read with int.TryParse, so only whole-number text is kept. "2" stores 2,
                        // and "2.5" stores 0.
                        case "basic_5_addMoney":
                            int basic_5_addMoney = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out basic_5_addMoney);
                            info.basic_5_addMoney = basic_5_addMoney;
                            break;
                    }
                }

                // Attaches the name-based cross-day settings for the same id, so a non-null
                // ChargeInfo5 always has chargeDayMoney set.
                info.chargeDayMoney = GetChargeDayMoneyInfo(id);
                return info;
            }
            else
            {
                // Reached when the type-5 query threw or matched no rows.
                return null;
            }
        }

        /// <summary>
        /// 获取缴费标准--跨日
        /// </summary>
        /// <param name="chargeId"></param>
        /// <returns></returns>
        public static ChargeDayMoney GetChargeDayMoneyInfo(int chargeId)
        {
            // The object is created before the query runs, so this method never returns null. When
            // the query throws (the error is logged) or finds no rows, every numeric field keeps its
            // default, and only DiscountHasFreeTime is set.
            ChargeDayMoney info = new ChargeDayMoney();

            // Stays null if the query throws. The row check below then skips all parsing.
            DataTable dt = null;
            try
            {
                // Selects by setting name rather than by chargeType, so these eight settings are
                // found for the standard whatever type they are stored under. If one name is
                // stored more than once for this id, every copy comes back, and the row visited
                // last sets the value.
                string strSql = "select * from Sys_Park_ChargeStandard_Detail where cName in ('moreDay_MaxMoney','moreDay_Hour','moreDay_Way','freeTimeType','freeTimeOnlyOne','freeTimeNoAdd','moreDay_Way0_DaysDo','moreDay_Way0_DaysDo2') and chargeStandardId=" + chargeId;
                dt = DBHelper.ExecuteDataTable(strSql);
            }
            catch (Exception error)
            {
                // This uses the same message text as the type loaders, so the log alone does not
                // show which of the queries failed.
                Log.Error("收费标准查询异常：" + error.Message);
            }

            // With no rows, the loop is skipped and the defaults stand.
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // There are eight cases, one for each name in the IN list, so every returned
                    // row matches a case unless its stored name differs in letter case under a
                    // case-insensitive database collation.
                    switch (dt.Rows[i]["cName"].ToString())
                    {
                        // The only decimal among these settings. The other seven are integer codes
                        // or hour counts.
                        case "moreDay_MaxMoney":
                            decimal moreDay_MaxMoney = 0;
                            decimal.TryParse(dt.Rows[i]["cValue"].ToString(), out moreDay_MaxMoney);
                            info.moreDay_MaxMoney = moreDay_MaxMoney;
                            break;

                        // Read as an integer, so "24" stores 24 and "24.5" stores 0.
                        case "moreDay_Hour":
                            int moreDay_Hour = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out moreDay_Hour);
                            info.moreDay_Hour = moreDay_Hour;
                            break;

                        case "moreDay_Way":
                            int moreDay_Way = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out moreDay_Way);
                            info.moreDay_Way = moreDay_Way;
                            break;

                        // The three free-time settings are integer codes stored as parsed. Each
                        // keeps its default when its row is absent.
                        case "freeTimeType":
                            int freeTimeType = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out freeTimeType);
                            info.freeTimeType = freeTimeType;
                            break;

                        case "freeTimeOnlyOne":
                            int freeTimeOnlyOne = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out freeTimeOnlyOne);
                            info.freeTimeOnlyOne = freeTimeOnlyOne;
                            break;

                        case "freeTimeNoAdd":
                            int freeTimeNoAdd = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out freeTimeNoAdd);
                            info.freeTimeNoAdd = freeTimeNoAdd;
                            break;

                        // The two DaysDo settings are parsed independently as integers, so either
                        // one can be present without the other.
                        case "moreDay_Way0_DaysDo":
                            int moreDay_Way0_DaysDo = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out moreDay_Way0_DaysDo);
                            info.moreDay_Way0_DaysDo = moreDay_Way0_DaysDo;
                            break;

                        case "moreDay_Way0_DaysDo2":
                            int moreDay_Way0_DaysDo2 = 0;
                            int.TryParse(dt.Rows[i]["cValue"].ToString(), out moreDay_Way0_DaysDo2);
                            info.moreDay_Way0_DaysDo2 = moreDay_Way0_DaysDo2;
                            break;
                    }
                }
            }
            // Set after the loop and outside the row check, so every returned object has the value
            // 2, whether the query succeeded, found nothing or threw. No row can override it,
            // because its name is not among the queried settings.
            info.DiscountHasFreeTime = 2;

            // The returned object is new on every call, so changes a caller makes to it do not
            // affect other loads of the same standard.
            return info;
        }
    }
}
