/*
 * Synchronizes monthly-card data in both directions between the local parking database and a
 * remote platform over a publish channel. The four upload methods poll tables and views for rows
 * not yet flagged as uploaded. They build one request per row, or four per fee standard, and
 * publish each to "in/common/request/" plus JTCYunInfo.parkId with a DateUtil.Delay(500) pause
 * between messages. The four methods that take a JObject answer platform requests: they read
 * request fields, query or change persons, plates, charge records and operation records through
 * DBHelper and the DAO classes, and publish a response to "out/common/response/" plus the park id.
 * Every message has the same envelope of union_id, service_name, data and sign, where sign comes
 * from Sign_JTC.CreateSign over the JSON of the data dictionary and JTCYunInfo.Secret.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Park_common.unit;
using Newtonsoft.Json;
using Park_charge.logs;
using Park_common.entity.unit;
using Newtonsoft.Json.Linq;
using System.Data.SqlClient;
using Park_manage_dao.plate;
using Park_common.entity.plate;
using Park_common.entity.otherPay.jtcyun;
using Park_common.config;
using Park_charge.otherPay.jtcyun;

namespace Park_charge.otherPay.pay.jtcyun
{
    /// <summary>
    /// Has only static methods and no fields of its own. Shared state lives in JTCYunInfo (union
    /// id, park id, secret), in the counter Upload_JTC.requestId that every upload method
    /// increments, and in the database.
    /// </summary>
    class MonthCar_JTC
    {
        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string SqlValue(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 月租费标准  上传2
        /// </summary>
        public static void upload_month_card()
        {
            // Selects each link row between a fee standard and an auth type whose standard has
            // unit 月, a pMoney above zero and no upload_yun flag. c.* supplies the standard's id,
            // pName, pMoney, isDel and unit; the link row's id arrives as aId.
            DataTable dt = null;
            // A failed query is swallowed and leaves dt null, so the method then sends nothing;
            // the other polling methods handle a failed query the same way.
            try
            {
                dt = DBHelper.ExecuteDataTable("select c.*,a.id as aId,a.authTypeId from Sys_Park_PlateStandardAndauthType a INNER JOIN Sys_Park_PlateStandard c on c.id=a.standardId where 1=1 " +
                    " and (c.upload_yun=0 or  c.upload_yun is null) and c.unit='月' and c.pMoney>0 ");
            }
            catch (Exception)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Empty or unparsable column values fall back to 0 through TryParse. A pMoney
                    // of 0 cannot reach the price calculation because the query requires pMoney>0.
                    int aId = 0;
                    int.TryParse(dt.Rows[i]["aId"].ToString(), out aId);
                    int id = 0;
                    int.TryParse(dt.Rows[i]["id"].ToString(), out id);
                    int isDel = 0;
                    int.TryParse(dt.Rows[i]["isDel"].ToString(), out isDel);
                    int authTypeId = 0;
                    int.TryParse(dt.Rows[i]["authTypeId"].ToString(), out authTypeId);
                    decimal moneyOld = 0;
                    decimal.TryParse(dt.Rows[i]["pMoney"].ToString(), out moneyOld);
                    //循环4次：月、季、半年、年
                    for (int j = 0; j < 4; j++)
                    {
                        // Each fee-standard row yields four separate messages, one per period j =
                        // 0..3. Each message gets fresh dictionaries, because Dictionary.Add
                        // throws when a key is added twice.
                        Dictionary<string, object> Dic_JTCYun = new Dictionary<string, object>();
                        Dic_JTCYun.Add("union_id", JTCYunInfo.UnionId);
                        Dic_JTCYun.Add("service_name", "month_pay_rule");

                        Dictionary<string, object> Dic_data = new Dictionary<string, object>();
                        Dic_data.Add("park_id", JTCYunInfo.parkId);
                        Dic_data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now) * 1000);
                        // package_id is aId_id: link id 12 and standard id 5 give "12_5".
                        // month_member_sync and query_month_pay_rule keep only the text after the
                        // first underscore and recover the standard id 5.
                        Dic_data.Add("package_id", aId.ToString() + "_" + id.ToString());
                        Dic_data.Add("name", dt.Rows[i]["pName"].ToString());
                        Dic_data.Add("car_type", authTypeId);


                        // dw starts as the row's unit, but every case of the switch overwrites it,
                        // so period always ends as one of 月, 季, 半年 or 年.
                        string dw = dt.Rows[i]["unit"].ToString();
                        // The monthly price is multiplied by 1, 3, 6 or 12 and rounded to two
                        // places. With pMoney 150 the four messages carry 150, 450, 900 and 1800,
                        // and the second describe reads "450元/季".
                        switch (j)
                        {
                            case 0://月
                                dw = "月";
                                Dic_data.Add("describe", Math.Round(moneyOld,2)+"元/"+dw);
                                Dic_data.Add("price", Math.Round(moneyOld, 2).ToString());
                                break;
                            case 1://季
                                dw = "季";
                                Dic_data.Add("describe", Math.Round(moneyOld * 3, 2) + "元/" + dw);
                                Dic_data.Add("price", Math.Round(moneyOld * 3, 2).ToString());
                                break;
                            case 2://半年
                                dw = "半年";
                                Dic_data.Add("describe", Math.Round(moneyOld * 6, 2) + "元/" + dw);
                                Dic_data.Add("price", Math.Round(moneyOld * 6, 2).ToString());
                                break;
                            case 3: //年
                                dw = "年";
                                Dic_data.Add("describe", Math.Round(moneyOld * 12, 2) + "元/" + dw); 
                                Dic_data.Add("price", Math.Round(moneyOld * 12, 2).ToString());
                                break;
                        }
                        Dic_data.Add("period", dw);

                        // A standard with isDel=1 is sent with operate_type 3 and no create_time.
                        // Any other isDel value sends operate_type 1 together with a create_time.
                        if (isDel == 1)
                        {
                            Dic_data.Add("operate_type", 3);
                        }
                        else
                        {
                            Dic_data.Add("create_time", (DateUtil.GetTimeSpan(DateTime.Now) * 1000));
                            Dic_data.Add("operate_type", 1);
                        }
                        // requestId is the shared counter's value before the increment, then an
                        // underscore and the operate type: counter 37 with operate_type 1 gives
                        // "37_1". This line must come after operate_type is added, because it
                        // reads that key back from Dic_data.
                        Dic_data.Add("requestId", (Upload_JTC.requestId++).ToString()+"_"+ Dic_data["operate_type"]);
                        Dic_data.Add("update_time", (DateUtil.GetTimeSpan(DateTime.Now) * 1000));

                        string LogPlateSate = " [上传月租标准] ";
                        // The signature covers the JSON of Dic_data as it stands at this point.
                        // Dic_data is not changed afterwards, so the nested data inside dataJson
                        // serializes to the same content the sign was made from. A field added to
                        // Dic_data after this line would make the two differ.
                        string data = JsonConvert.SerializeObject(Dic_data);
                        Dic_JTCYun.Add("data", Dic_data);
                        Dic_JTCYun.Add("sign", Park_charge.otherPay.dravalor.Sign_JTC.CreateSign(data, JTCYunInfo.Secret));

                        string dataJson = JsonConvert.SerializeObject(Dic_JTCYun);
                        // Publishes to this park's request topic, and only then writes the full
                        // outer envelope to the network log.
                        Down_JTC.PublishAsync(dataJson, "in/common/request/" + JTCYunInfo.parkId);
                        NetWorkLog.Save("发送捷停车服务端数据：" + LogPlateSate + dataJson);

                        // The pause runs after every one of the four messages, so each
                        // fee-standard row costs four pauses.
                        DateUtil.Delay(500);
                    }
                }
            }
        }
        /// <summary>
        /// 月租者信息接口   上传1
        /// </summary>
        public static void upload_month_member() {
            // Takes at most 20 rows from the plate list view whose plate_upload_yun is 0 or null
            // and whose authType is above zero.
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select Top 20 * from V_Park_PlateList where 1=1 " +
                    " and (plate_upload_yun=0 or plate_upload_yun is null ) and authType>0 ");
            }
            catch (Exception)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // personId becomes card_id in the message. It also keys the second query
                    // below, which gathers every plate of the same person.
                    int personId = 0;
                    int.TryParse(dt.Rows[i]["personId"].ToString(), out personId);

                    Dictionary<string, object> Dic_JTCYun = new Dictionary<string, object>();
                    Dic_JTCYun.Add("union_id", JTCYunInfo.UnionId);
                    Dic_JTCYun.Add("service_name", "upload_month_user");

                    Dictionary<string, object> Dic_data = new Dictionary<string, object>();
                    Dic_data.Add("park_id", JTCYunInfo.parkId);

                    // Unlike upload_month_card, this requestId is only the counter value, with no
                    // operate type suffix.
                    Dic_data.Add("requestId", (Upload_JTC.requestId++).ToString());
                    int authType = 0;
                    int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);

                    Dic_data.Add("timestamp", (DateUtil.GetTimeSpan(DateTime.Now) * 1000));
                    Dic_data.Add("card_id", personId);

                    Dic_data.Add("name", dt.Rows[i]["pName"].ToString());
                    Dic_data.Add("tel", dt.Rows[i]["pPhone"].ToString());
                    Dic_data.Add("address", dt.Rows[i]["pAddress"].ToString());

                    Dic_data.Add("limit_day_type", 0);

                    int plateStandard = 0;
                    int.TryParse(dt.Rows[i]["plateStandard"].ToString(), out plateStandard);

                    //取月卡标准ID或车型ID
                    //让 推送的月卡标准有唯一性，ID可为重复的，只要不是同一类型的月卡就可以
                    string standAuthID = DBHelper.ExecuteValue(" select a.id from Sys_Park_PlateStandardAndauthType a " +
                        " INNER JOIN Sys_Park_PlateStandard c on c.id=a.standardId " +
                        " where a.standardId = " + plateStandard + " and a.authTypeId = " + authType);

                    // pid has the same link-id_standard-id shape as the package_id sent by
                    // upload_month_card, using the link row found for this person's standard and
                    // auth type. Link 12 and standard 5 give "12_5", which the platform can send
                    // back as pid.
                    Dic_data.Add("pid", standAuthID+"_"+ plateStandard.ToString());

                    Dic_data.Add("p_lot", dt.Rows[i]["plateParkingSpaceName"].ToString());

                    
                    Dic_data.Add("car_type", authType.ToString());

                    //查询年月日
                    DateTime beginTime;
                    // A begin or end time that fails to parse leaves DateTime.MinValue, and that
                    // value is then passed to DateUtil.GetTimeSpan.
                    DateTime.TryParse(dt.Rows[i]["beginTime"].ToString(), out beginTime);
                    DateTime endTime;
                    DateTime.TryParse(dt.Rows[i]["endTime"].ToString(), out endTime);

                    // Both times are multiplied by 1000 after DateUtil.GetTimeSpan, the same
                    // scaling this message uses for timestamp and create_time.
                    Dic_data.Add("begin_time", (DateUtil.GetTimeSpan(beginTime) * 1000));
                    Dic_data.Add("end_time", (DateUtil.GetTimeSpan(endTime) * 1000));

                    //根据平台的会员ID，查询车牌号码
                    DataTable dtPlate = DBHelper.ExecuteDataTable("select plateNumber from V_Park_PlateList where personId=" + personId);
                    // Joins all of the person's plates with commas, adding a comma only before the
                    // second and later plates, so plates A1 and B2 give "A1,B2". A person with no
                    // plate rows sends an empty string.
                    string chepai = "";
                    if (dtPlate != null && dtPlate.Rows.Count > 0)
                    {
                        for (int k = 0; k < dtPlate.Rows.Count; k++)
                        {
                            if (!String.IsNullOrEmpty(chepai))
                            {
                                chepai += ",";
                            }
                            chepai += dtPlate.Rows[k]["plateNumber"].ToString();
                        }
                    }

                    Dic_data.Add("car_number", chepai);

                    //设置月卡金额
                    decimal moneyOld = DBHelper.ExecuteDecimal("select pMoney from Sys_Park_PlateStandard where id=" + plateStandard);
                    // price and amount_receivable both carry the fee standard's monthly pMoney,
                    // read by plateStandard id and rounded to two places.
                    Dic_data.Add("price", Math.Round(moneyOld, 2).ToString());
                    Dic_data.Add("amount_receivable", Math.Round(moneyOld, 2).ToString());

                    Dic_data.Add("create_time", (DateUtil.GetTimeSpan(DateTime.Now) * 1000));
                    Dic_data.Add("operate_type", 1);
                    Dic_data.Add("channel_id", "");
                    Dic_data.Add("force_update", 1);

                    string LogPlateSate = " [月卡会员上传] ";
                    string data = JsonConvert.SerializeObject(Dic_data);
                    // In this method the log is written before signing and publishing, and it
                    // records only the inner data, not the outer envelope.
                    NetWorkLog.Save("发送捷停车服务端数据：" + LogPlateSate + data);
                    Dic_JTCYun.Add("data", Dic_data);
                    Dic_JTCYun.Add("sign", Park_charge.otherPay.dravalor.Sign_JTC.CreateSign(data, JTCYunInfo.Secret));
                    // The outer envelope is serialized inline; Dic_data is unchanged since it was
                    // signed, so the nested copy matches the signed text.
                    Down_JTC.PublishAsync(JsonConvert.SerializeObject(Dic_JTCYun), "in/common/request/" + JTCYunInfo.parkId);
                    DateUtil.Delay(500);
                }
            }
        }
        /// <summary>
        /// 月卡会员删除上传
        /// </summary>
        public static void upload_month_delete()
        {
            DataTable dt = null;
            try
            {
                // Picks at most 10 operation records from the last five days (GetDate()-5
                // subtracts days in SQL Server) with OpType 3, 6, 7 or 8. Each must have no
                // upload_yun2 flag and a plateIdStr, and the newest come first.
                dt = DBHelper.ExecuteDataTable("select TOP 10 * from V_Park_PlateOperation "+
                    " where (OpTime>GetDate()-5) and OpType in (3,6,7,8) "+
                    "  and (upload_yun2 is null or upload_yun2=0) and plateIdStr is not null "+
                    " ORDER BY OpTime DESC");
            }
            catch (Exception)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    long id = 0;
                    long.TryParse(dt.Rows[i]["id"].ToString(), out id);
                    // Records whose OpContent contains 平台 are only flagged and never sent.
                    // month_member_sync writes its delete records with OpContent 网络平台车辆删除 and
                    // OpType 3, which match this test, so deletions that came from the platform
                    // are not echoed back to it.
                    String opContent = dt.Rows[i]["OpContent"].ToString();//操作原因
                    if (opContent.Contains("平台"))
                    {//过滤平台推送的操作记录
                        // The flag is set on the Sys_Park_PlateOperationRecords table, matched by
                        // the id of the view row.
                        DBHelper.ExecuteNonQuery("update Sys_Park_PlateOperationRecords set upload_yun2=1 where  id=" + id);
                    }
                    else
                    {
                        // card_id carries the person id from the operation record, the same
                        // card_id that upload_month_member sends for that person.
                        long personId = 0;
                        long.TryParse(dt.Rows[i]["personId"].ToString(), out personId);  //平台会员ID

                        Dictionary<string, object> Dic_JTCYun = new Dictionary<string, object>();
                        Dic_JTCYun.Add("union_id", JTCYunInfo.UnionId);
                        // Reuses the upload_month_user service name; operate_type 3 further down
                        // marks the message as a removal.
                        Dic_JTCYun.Add("service_name", "upload_month_user");

                        Dictionary<string, object> Dic_data = new Dictionary<string, object>();
                        Dic_data.Add("park_id", JTCYunInfo.parkId);
                        Dic_data.Add("requestId", (Upload_JTC.requestId++).ToString());

                        int authType = 0;
                        int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);

                        Dic_data.Add("timestamp", (DateUtil.GetTimeSpan(DateTime.Now) * 1000));
                        Dic_data.Add("card_id", personId);

                        Dic_data.Add("name", dt.Rows[i]["personName"].ToString());
                        Dic_data.Add("tel", dt.Rows[i]["personPhone"].ToString());

                        Dic_data.Add("address", dt.Rows[i]["personAddress"].ToString());
                        Dic_data.Add("car_type", authType.ToString());

                        DateTime beginTime;
                        DateTime.TryParse(dt.Rows[i]["beginTime"].ToString(), out beginTime);
                        DateTime endTime;
                        DateTime.TryParse(dt.Rows[i]["endTime"].ToString(), out endTime);

                        Dic_data.Add("begin_time", (DateUtil.GetTimeSpan(beginTime) * 1000));
                        Dic_data.Add("end_time", (DateUtil.GetTimeSpan(endTime) * 1000));
                        // Unlike upload_month_member, this sends only the one plate of the
                        // operation record, not every plate of the person.
                        Dic_data.Add("car_number", dt.Rows[i]["plateNumber"].ToString());

                        // price and amount_receivable are fixed at 0 and pid at "0", because no
                        // fee standard is looked up for a removal.
                        Dic_data.Add("price", 0);
                        Dic_data.Add("pid", "0");
                        Dic_data.Add("amount_receivable", 0);
                        Dic_data.Add("create_time", (DateUtil.GetTimeSpan(DateTime.Now) * 1000));
                        Dic_data.Add("operate_type", 3);
                        Dic_data.Add("force_update", 1);

                        string LogPlateSate = " [月卡删除上传] ";
                        string data = JsonConvert.SerializeObject(Dic_data);
                        NetWorkLog.Save("发送捷停车服务端数据：" + LogPlateSate + data);
                        Dic_JTCYun.Add("data", Dic_data);
                        Dic_JTCYun.Add("sign", Park_charge.otherPay.dravalor.Sign_JTC.CreateSign(data, JTCYunInfo.Secret));
                        Down_JTC.PublishAsync(JsonConvert.SerializeObject(Dic_JTCYun), "in/common/request/" + JTCYunInfo.parkId);
                        DateUtil.Delay(500);
                    }
                }
            }
        }
        /// <summary>
        /// 月卡续费记录推送
        /// </summary>
        public static void month_pay_record()
        {
            DataTable dt = null;
            try
            {
                // Takes at most five charge rows with chargeType 1 and no upload_yun flag, newest
                // first. The charges written by month_member_sync and month_payment_result use
                // chargeType 2, so this query does not pick them up.
                dt = DBHelper.ExecuteDataTable("select Top 5 * from V_Park_PlateCharge where 1=1 " +
                    " and (upload_yun=0 or upload_yun is null) and chargeType=1 order by createTime desc");
            }
            catch (Exception)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int id = 0;
                    int.TryParse(dt.Rows[i]["id"].ToString(), out id);

                    int upload_yun = 0;
                    int.TryParse(dt.Rows[i]["upload_yun"].ToString(), out upload_yun);
                    long personId = 0;
                    long.TryParse(dt.Rows[i]["personId"].ToString(), out personId);
                    DateTime createTime;
                    DateTime.TryParse(dt.Rows[i]["createTime"].ToString(), out createTime);
                    DateTime beginTime;
                    DateTime.TryParse(dt.Rows[i]["beginTime"].ToString(), out beginTime);
                    DateTime endTime;
                    DateTime.TryParse(dt.Rows[i]["endTime"].ToString(), out endTime);

                    //开始格式化
                    Dictionary<string, object> Dic_JTCYun = new Dictionary<string, object>();
                    Dic_JTCYun.Add("union_id", JTCYunInfo.UnionId);
                    Dic_JTCYun.Add("service_name", "upload_month_pay_record");

                    Dictionary<string, object> Dic_data = new Dictionary<string, object>();
                    Dic_data.Add("park_id", JTCYunInfo.parkId);
                    Dic_data.Add("requestId", (Upload_JTC.requestId++).ToString());
                    // The timestamp comes from Upload_JTC.GetTimeStamp, not from the
                    // GetTimeSpan-times-1000 value the other upload methods use.
                    Dic_data.Add("timestamp", Upload_JTC.GetTimeStamp());

                    Dic_data.Add("trade_no", dt.Rows[i]["orderNumber"].ToString());
                    Dic_data.Add("card_id", personId.ToString());
                    // pay_time, start_time and limit_time are sent as DateUtil.GetTimeSpan returns
                    // them, without the ×1000 scaling applied to times in upload_month_member and
                    // upload_month_delete.
                    Dic_data.Add("pay_time", DateUtil.GetTimeSpan(createTime));
                    // Both money fields are the raw column text, neither parsed nor rounded, so
                    // they serialize as JSON strings.
                    Dic_data.Add("amount_receivable", dt.Rows[i]["receiveMoney"].ToString());
                    Dic_data.Add("amount_pay", dt.Rows[i]["factMoney"].ToString());
                    // pay_type is the fixed text 现金 for every row, whatever the charge record
                    // holds.
                    Dic_data.Add("pay_type", "现金");

                    Dic_data.Add("collector", dt.Rows[i]["createName"].ToString());
                    int payCount = 0;
                    int.TryParse(dt.Rows[i]["payCount"].ToString(), out payCount);
                    // buy_month is the row's payCount; a missing or unparsable value becomes 0.
                    Dic_data.Add("buy_month", payCount);
                    Dic_data.Add("car_number", dt.Rows[i]["plateNumber"].ToString());
                    Dic_data.Add("user_id", "");

                    Dic_data.Add("start_time", DateUtil.GetTimeSpan(beginTime));
                    Dic_data.Add("limit_time", DateUtil.GetTimeSpan(endTime));

                    Dic_data.Add("remark", dt.Rows[i]["remark"].ToString());
                    
                    string LogPlateSate = " [月卡续费记录上传] ";
                    string data = JsonConvert.SerializeObject(Dic_data);
                    NetWorkLog.Save("发送捷停车服务端数据：" + LogPlateSate + data);

                    Dic_JTCYun.Add("data", Dic_data);
                    Dic_JTCYun.Add("sign", Park_charge.otherPay.dravalor.Sign_JTC.CreateSign(data, JTCYunInfo.Secret));
                    Down_JTC.PublishAsync(JsonConvert.SerializeObject(Dic_JTCYun), "in/common/request/" + JTCYunInfo.parkId);
                    DateUtil.Delay(500);
                }
            }
        }

        /// <summary>
        /// 月卡会员同步
        /// </summary>
        /// <param name="json"></param>
        public static void month_member_sync(JObject json)
        {
            // Every request field is optional. A missing key leaves an empty string, and the
            // TryParse calls further down turn empty numeric text into 0.
            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }
            string pid = "";
            if (json.ContainsKey("pid"))
            {
                pid = json.GetValue("pid").ToString();
                // pid keeps only the text after the first underscore: "12_5" becomes "5", while
                // "3_4_5" becomes "4_5", which TryParse rejects, so plateStandard is 0. A pid with
                // no underscore is parsed whole.
                if (!string.IsNullOrEmpty(pid) && pid.Contains("_"))
                {
                    pid = pid.Substring(pid.IndexOf("_") + 1);
                }
            }
            int plateStandard = 0;
            int.TryParse(pid,out plateStandard);
            
            string card_id = "";
            if (json.ContainsKey("card_id"))
            {
                card_id = json.GetValue("card_id").ToString();
            }
            string create_time = "";
            if (json.ContainsKey("create_time"))
            {
                create_time = json.GetValue("create_time").ToString();
            }
            string car_number = "";
            if (json.ContainsKey("car_number"))
            {
                car_number = json.GetValue("car_number").ToString();
            }
            #region 收费相关
            string name = "";
            if (json.ContainsKey("name"))
            {
                name = json.GetValue("name").ToString();
            }
            // An empty name is replaced by the plate number. The name is also the first key used
            // below to find an existing person.
            if (string.IsNullOrEmpty(name))
            {
                name = car_number;
            }
            string amount_receivable = "";
            if (json.ContainsKey("amount_receivable"))
            {
                amount_receivable = json.GetValue("amount_receivable").ToString();
            }
            decimal receiveMoney = 0;
            // amount_receivable becomes receiveMoney and price becomes factMoney. Each is 0 when
            // absent or not numeric, and both are copied into any charge record written below.
            decimal.TryParse(amount_receivable, out receiveMoney);
            string price = "";
            if (json.ContainsKey("price"))
            {
                price = json.GetValue("price").ToString();
            }
            decimal factMoney = 0;
            decimal.TryParse(price, out factMoney);
            string remark = "";
            if (json.ContainsKey("remark"))
            {
                remark = json.GetValue("remark").ToString();
            }
            string p_lot = "";
            if (json.ContainsKey("p_lot"))
            {
                p_lot = json.GetValue("p_lot").ToString();
            }
            string tel = "";
            if (json.ContainsKey("tel"))
            {
                tel = json.GetValue("tel").ToString();
            }
            #endregion
            string begin_time = "";
            string begin_time_date = "";
            if (json.ContainsKey("begin_time"))
            {
                begin_time = json.GetValue("begin_time").ToString();
            }
            // begin_time and end_time go through long.Parse and DateUtil.GetDateValue. A
            // non-numeric value makes long.Parse throw; nothing in this method catches it, so no
            // response is published for that request.
            if (!string.IsNullOrEmpty(begin_time))
            {
                begin_time_date = DateUtil.GetDateValue(long.Parse(begin_time));
            }
            string end_time = "";
            string end_time_date = "";
            if (json.ContainsKey("end_time"))
            {
                end_time = json.GetValue("end_time").ToString();
            }
            if (!string.IsNullOrEmpty(end_time))
            {
                end_time_date = DateUtil.GetDateValue(long.Parse(end_time));
            }

            // car_type_id becomes the plate's authType and also selects the cCodeType lookup
            // below.
            string car_type_id = "";
            if (json.ContainsKey("car_type_id"))
            {
                car_type_id = json.GetValue("car_type_id").ToString();
            }
            string trade_no = "";
            if (json.ContainsKey("trade_no"))
            {
                trade_no = json.GetValue("trade_no").ToString();
            }
            string operate_type = "";
            if (json.ContainsKey("operate_type"))
            {
                operate_type = json.GetValue("operate_type").ToString();
            }
            string channel_id = "";
            if (json.ContainsKey("channel_id"))
            {
                channel_id = json.GetValue("channel_id").ToString();
            }
            string address = "";
            if (json.ContainsKey("address"))
            {
                address = json.GetValue("address").ToString();
            }



            // errmsg stays empty unless a branch below sets it, and only the exact text 成功 makes
            // the response state 1.
            string errmsg = "";
            Dictionary<string, object> Dic_JTCYun = new Dictionary<string, object>();
            Dic_JTCYun.Add("union_id", JTCYunInfo.UnionId);
            Dic_JTCYun.Add("service_name", "sync_month_user");
            //返回数据
            Dictionary<string, object> Dic_data = new Dictionary<string, object>();
            Dic_data.Add("park_id", JTCYunInfo.parkId);
            Dic_data.Add("requestId", requestId);
            Dic_data.Add("timestamp", Upload_JTC.GetTimeStamp());
            Dic_data.Add("state", 0);
            Dic_data.Add("errmsg", errmsg);
            // package_id echoes pid after the underscore was stripped, not the value the platform
            // sent.
            Dic_data.Add("package_id", pid);

            int operate_type_int = 0;
            int.TryParse(operate_type, out operate_type_int);
            Dic_data.Add("operate_type", operate_type_int);


            // The person is matched by name first and, only when that gives 0 or less, by
            // personIdStr equal to card_id. The plate is matched by the plate number exactly as
            // sent, before it is upper-cased further down.
            int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + SqlValue(name) + "'");
            if (personId <= 0)
            {
                personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where personIdStr='" + SqlValue(card_id) + "'");
            }
            int plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + SqlValue(car_number) + "'");

            // For operate_type 1, an existing person or an existing plate rejects the request and
            // nothing is written. Every other case enters the else block, which builds the Person
            // and Plate objects; only operate types 1, 2 and 3 then act, so any other value
            // answers with an empty errmsg and state 0.
            if (operate_type_int == 1 && personId > 0)
            {
                errmsg = "人名已存在";
            }
            else if (operate_type_int == 1 && plateId > 0)
            {
                errmsg = "此车牌号码已存在";
            }else
            {
                // Person fields that are not in the request are fixed: department id 1 with that
                // department's name, one parking space, and sex 男.
                Person p = new Person();
                p.pName = name;
                p.personIdStr = card_id;
                p.departId = 1;
                p.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
                p.pAddress = address;
                p.pPhone = tel;
                p.pParkSpaceCount = 1;
                p.pSex = "男";
                // pNumber is the current maximum plus one, so 1041 gives "1042"; cNumber below
                // follows the same rule on Sys_Park_Plate.
                p.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1).ToString();

                Plate plate = new Plate();
                p.plate = plate;
                plate.plateNumber = car_number.ToUpper();
                plate.plateIdStr = card_id;
                plate.plateParkingSpaceName = p_lot;
                plate.plateType = 1;//月卡
                int authType = 0;
                int.TryParse(car_type_id, out authType);
                plate.authType = authType; 
                plate.beginTime = begin_time_date; 
                plate.endTime = end_time_date; 

                plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
                plate.pRemark = remark;
                plate.cardNumber = "";
                // The plate gets the non-deleted charge standard with the lowest id.
                plate.pChargeId = DBHelper.ExecuteScalar("select  TOP 1 id from Sys_Park_ChargeStandard  where 1=1 and (isDel =0 or isDel is null) ORDER BY id");
                plate.plateStandard = plateStandard;
                // The matched ids go onto both objects so that the update branch targets the found
                // rows. For an insert they are zero or less, and the person id is replaced after
                // PersonDao.Save.
                p.id = personId;
                plate.id = plateId;
                plate.personId = personId;
                // The plate gets a balance, set to the request's price, only when the auth type's
                // cCodeType is 2.
                int cCodeType = DBHelper.ExecuteScalar("select cCodeType from  V_Park_AuthType where id=" + authType);
                if (cCodeType == 2)
                {//充值卡
                    plate.balance = factMoney;
                }
                // Inserts for operate_type 1, and also for operate_type 2 when neither the person
                // nor the plate was found, so an update for an unknown member creates it.
                if (operate_type_int == 1 || (operate_type_int==2 && personId<=0 && plateId <= 0))
                { //新增 
                    ResultVO returnVoPerson = new ResultVO();
                    returnVoPerson.Code = 0;
                    returnVoPerson.Message = "系统异常";

                    // The person is saved first because the plate needs the new person id, which
                    // is taken from the result's data.
                    returnVoPerson = Park_manage_dao.plate.PersonDao.Save(p);
                    if (returnVoPerson == null || returnVoPerson.Code != 1)
                    {
                        NetWorkLog.Save("人员新增失败：" + returnVoPerson.Message);
                        errmsg = "人员新增失败";
                    }
                    else
                    {
                        plate.personId = (returnVoPerson.data as Person).id;
                        p.id = plate.personId;
                        returnVoPerson = Park_manage_dao.plate.PlateDao.Save(plate);
                        long plateId_out = (returnVoPerson.data as Plate).id;
                        if (returnVoPerson.Code != 1)
                        {
                            NetWorkLog.Save("车牌新增失败：" + returnVoPerson.Message);
                            errmsg = "车牌新增失败";
                        }
                        else
                        {
                            // After both saves the person is linked to the auth group named 全部权限组.
                            // That call's result is overwritten without a check before the charge
                            // and operation records are written.
                            string authGroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组'");
                            returnVoPerson = Park_manage_dao.plate.PersonDao.SaveAuthGroup(p.id, authGroupId);

                            PlateCharge pCharge = new PlateCharge();
                            pCharge.personId = p.id;
                            pCharge.personName = p.pName;
                            pCharge.personPhone = p.pPhone;
                            pCharge.personAddress = p.pAddress;
                            pCharge.plateNumber = p.plate.plateNumber;
                            pCharge.pParkSpaceCount = p.pParkSpaceCount;
                            pCharge.plateParkingSpaceName = p.plate.plateParkingSpaceName;
                            pCharge.createName = Form_Main.user.userName;
                            pCharge.beginTime = p.plate.beginTime;
                            pCharge.endTime = p.plate.endTime;
                            pCharge.chargeType = 2;//1续费记录2手工修改
                            pCharge.authType = p.plate.authType;
                            pCharge.receiveMoney = receiveMoney;
                            pCharge.factMoney = factMoney;
                            pCharge.remark = "网络新增车辆信息";
                            // orderNumber is M followed by the current local time in
                            // yyyyMMddHHmmss.
                            pCharge.orderNumber = "M"+DateTime.Now.ToString("yyyyMMddHHmmss");

                            DateTime beginTime;
                            DateTime.TryParse(begin_time_date, out beginTime);
                            DateTime endTime;
                            DateTime.TryParse(end_time_date, out endTime);

                            // payCount is element 0 of DateUtil.toResult's YMD result for the
                            // span. When the end is not after the begin, including when the end
                            // time failed to parse and is DateTime.MinValue, payCount is 0.
                            if (endTime > beginTime)
                            {
                                int[] dateCha = DateUtil.toResult(beginTime, endTime,DateUtil.diffResultFormat.YMD);
                                int payCount = dateCha[0];
                                pCharge.payCount = payCount;
                            }
                            else
                            {
                                pCharge.payCount = 0;
                            }
                            // payUnit is 月 here no matter what payCount holds.
                            pCharge.payUnit = "月";
                            PlateChargeDao.Save(pCharge);

                            PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
                            plateOperationRecord.personName = p.pName;
                            plateOperationRecord.personPhone = p.pPhone;
                            plateOperationRecord.personAddress = p.pAddress;
                            plateOperationRecord.plateNumber = p.plate.plateNumber;
                            plateOperationRecord.OpName = Form_Main.user.userName;
                            // OpType 1 with 网络新增车辆信息 marks an add; the update branch writes OpType
                            // 2 with 网络修改车辆信息.
                            plateOperationRecord.OpType = 1;
                            plateOperationRecord.OpContent = "网络新增车辆信息";
                            plateOperationRecord.beginTime = p.plate.beginTime;
                            plateOperationRecord.endTime = p.plate.endTime;
                            PlateOperationRecordDao.Save(plateOperationRecord);

                            errmsg = "成功";
                        }
                    }
                }
                else if (operate_type_int == 2 )
                {//修改 
                    ResultVO returnVoPerson = new ResultVO();
                    returnVoPerson.Code = 0;
                    returnVoPerson.Message = "系统异常";

                    // Person and plate are updated in that order, and the plate step runs only
                    // after the person update returns Code 1.
                    returnVoPerson = Park_manage_dao.plate.PersonDao.Update(p);
                    if (returnVoPerson == null || returnVoPerson.Code != 1)
                    {
                        NetWorkLog.Save("人员修改失败：" + returnVoPerson.Message);
                        errmsg = "人员修改失败";
                    }
                    else
                    {
                        returnVoPerson = Park_manage_dao.plate.PlateDao.Update(p.plate);
                        long plateId_out = (returnVoPerson.data as Plate).id;
                        if (returnVoPerson.Code != 1)
                        {
                            NetWorkLog.Save("车牌修改失败：" + returnVoPerson.Message);
                            errmsg = "车牌修改失败";
                        }
                        else
                        {
                            string authGroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组'");
                            returnVoPerson = Park_manage_dao.plate.PersonDao.SaveAuthGroup(p.id, authGroupId);

                            PlateCharge pCharge = new PlateCharge();
                            pCharge.personId = p.id;
                            pCharge.personName = p.pName;
                            pCharge.personPhone = p.pPhone;
                            pCharge.personAddress = p.pAddress;
                            pCharge.plateNumber = p.plate.plateNumber;
                            pCharge.pParkSpaceCount = p.pParkSpaceCount;
                            pCharge.plateParkingSpaceName = p.plate.plateParkingSpaceName;
                            pCharge.createName = Form_Main.user.userName;
                            pCharge.beginTime = p.plate.beginTime;
                            pCharge.endTime = p.plate.endTime;
                            pCharge.chargeType = 2;//1续费记录2手工修改
                            pCharge.authType = p.plate.authType;
                            pCharge.receiveMoney = receiveMoney;
                            pCharge.factMoney = factMoney;
                            pCharge.remark = "网络修改车辆信息";
                            pCharge.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");

                            DateTime beginTime;
                            DateTime.TryParse(begin_time_date, out beginTime);
                            DateTime endTime;
                            DateTime.TryParse(end_time_date, out endTime);
                            if (endTime > beginTime)
                            {
                                int[] dateCha = DateUtil.toResult(beginTime, endTime, DateUtil.diffResultFormat.YMD);
                                int payCount = dateCha[0];
                                pCharge.payCount = payCount;
                            }
                            else
                            {
                                pCharge.payCount = 0;
                            }
                            pCharge.payUnit = "月";
                            PlateChargeDao.Save(pCharge);

                            PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
                            plateOperationRecord.personName = p.pName;
                            plateOperationRecord.personPhone = p.pPhone;
                            plateOperationRecord.personAddress = p.pAddress;
                            plateOperationRecord.plateNumber = p.plate.plateNumber;
                            plateOperationRecord.OpName = Form_Main.user.userName;
                            plateOperationRecord.OpType = 2;
                            plateOperationRecord.OpContent = "网络修改车辆信息";
                            plateOperationRecord.beginTime = p.plate.beginTime;
                            plateOperationRecord.endTime = p.plate.endTime;
                            PlateOperationRecordDao.Save(plateOperationRecord);

                            errmsg = "成功";
                        }
                    }
                }else if (operate_type_int==3)
                { //车牌号码删除了
                    //1查询需要删除的数据信息，保存删除记录
                    DataTable dtPlates = DBHelper.ExecuteDataTable(" select * from V_Park_PlateList where plateId in ("+plateId+")");
                    // Reads the rows of the matched plate before anything is deleted, so each can
                    // be saved as an operation record with OpType 3. When no row comes back,
                    // nothing is deleted and errmsg stays empty, so the state is 0.
                    if(dtPlates!=null && dtPlates.Rows.Count > 0)
                    {
                        // personIds holds each owner only once, so a person who appears on several
                        // rows is checked once after the deletion.
                        List<long> personIds = new List<long>();
                        for (int j = 0; j < dtPlates.Rows.Count; j++)
                        {
                            PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
                            plateOperationRecord.personName = dtPlates.Rows[j]["pName"].ToString();
                            plateOperationRecord.personPhone = dtPlates.Rows[j]["pPhone"].ToString();
                            plateOperationRecord.personAddress = dtPlates.Rows[j]["pAddress"].ToString();
                            plateOperationRecord.plateNumber = dtPlates.Rows[j]["plateNumber"].ToString();
                            plateOperationRecord.beginTime = dtPlates.Rows[j]["beginTime"].ToString();
                            plateOperationRecord.endTime = dtPlates.Rows[j]["endTime"].ToString();
                            plateOperationRecord.OpName = Form_Main.user.userName;
                            plateOperationRecord.OpType = 3;
                            plateOperationRecord.OpContent = "网络平台车辆删除";

                            long d_personId = 0;
                            long.TryParse(dtPlates.Rows[j]["personId"].ToString(), out d_personId);
                            plateOperationRecord.personId = d_personId;
                            if (!personIds.Contains(d_personId)) {
                                personIds.Add(d_personId);
                            }
                            PlateOperationRecordDao.Save(plateOperationRecord);
                        }

                        //2开始删除数据和人员信息
                        ResultVO returnVoPerson = Park_manage_dao.plate.PlateDao.DeletePlateOrPerson(plateId.ToString(), 1);
                        // DeletePlateOrPerson gets the plate id and 1; any result code other than
                        // 1 is reported as 车辆删除失败.
                        if (returnVoPerson.Code != 1)
                        {
                            NetWorkLog.Save("车辆删除失败：" + returnVoPerson.Message);
                            errmsg = "车辆删除失败";
                        }
                        else
                        {
                            errmsg = "成功";

                            //开始删除关联的人员信息
                            if (personIds != null && personIds.Count > 0)
                            {
                                // Each collected person is deleted only when no plate row still
                                // refers to them, so an owner who keeps another plate remains.
                                for (int k = 0; k < personIds.Count; k++)
                                {
                                    int isExitPlate = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where personId="+ personIds[k]);
                                    if (isExitPlate <= 0)
                                    {
                                        DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where id=" + personIds[k]);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The final errmsg decides the state: 1 for 成功, 0 for anything else, including an
            // empty message.
            Dic_data["errmsg"] = errmsg;
            if ("成功".Equals(errmsg))
            {
                Dic_data["state"] = 1;
            }
            else
            {
                Dic_data["state"] = 0;
            }

            string LogPlateSate = " [月卡会员同步] ";
            string data = JsonConvert.SerializeObject(Dic_data);
            NetWorkLog.Save("发送捷停车服务端数据：" + LogPlateSate + data);
            Dic_JTCYun.Add("data", Dic_data);
            Dic_JTCYun.Add("sign", Park_charge.otherPay.dravalor.Sign_JTC.CreateSign(data, JTCYunInfo.Secret));
            // Responses go to the park's response topic, not to the request topic used by the
            // upload methods.
            Down_JTC.PublishAsync(JsonConvert.SerializeObject(Dic_JTCYun), "out/common/response/" + JTCYunInfo.parkId);
        }

        /// <summary>
        /// 月卡续费规则查询接口
        /// </summary>
        /// <param name="json"></param>
        public static void query_month_pay_rule(JObject json)
        {
            // months, period, pid and car_number decide the price; trade_no and requestId are only
            // echoed back in the response.
            string months = "";
            if (json.ContainsKey("months"))
            {
                months = json.GetValue("months").ToString();
            }
            int monthsInt = 0;
            int.TryParse(months, out monthsInt);
            string start_time = "";
            if (json.ContainsKey("start_time"))
            {
                start_time = json.GetValue("start_time").ToString();
            }
            string trade_no = "";
            if (json.ContainsKey("trade_no"))
            {
                trade_no = json.GetValue("trade_no").ToString();
            }
            
            string car_number = "";
            if (json.ContainsKey("car_number"))
            {
                car_number = json.GetValue("car_number").ToString();
            }
            string pid = "";
            if (json.ContainsKey("pid"))
            {
                pid = json.GetValue("pid").ToString();
                if (!string.IsNullOrEmpty(pid) && pid.Contains("_"))
                {
                    // Strips pid the same way as month_member_sync, so "12_5" gives standard id 5
                    // and anything unparsable gives 0.
                    pid = pid.Substring(pid.IndexOf("_") + 1);
                }
            }
            int plateStandard = 0;
            int.TryParse(pid, out plateStandard);

            string period = "";
            if (json.ContainsKey("period"))
            {
                period = json.GetValue("period").ToString();
            }
            // period turns a count of units into months: 季 ×3, 半年 ×6, 年 ×12. Any other period,
            // including 月 or none, leaves months as sent.
            switch (period)
            {
                case "季":
                    monthsInt = 3 * monthsInt;
                    break;
                case "半年":
                    monthsInt = 6 * monthsInt;
                    break;
                case "年":
                    monthsInt = 12 * monthsInt;
                    break;
            }

            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }

            decimal moneyOld = 0;
            // With a usable standard id, the monthly price is that standard's pMoney when the
            // standard is not deleted. Otherwise it is looked up by plate number through the
            // plate's auth type and the link table.
            if (plateStandard > 0)
            {
                moneyOld = DBHelper.ExecuteDecimal("select pMoney from Sys_Park_PlateStandard where (isDel=0 or isDel is null) and id=" + plateStandard);
            }
            else
            {
                moneyOld = DBHelper.ExecuteDecimal(" select s.pMoney from Sys_Park_PlateStandardAndauthType ps" +
                    " INNER JOIN Sys_Park_PlateStandard s on ps.standardId=s.id" +
                    " INNER JOIN V_Park_PlateList p on ps.authTypeId=p.authType" +
                    " where p.plateNumber='" + SqlValue(car_number) + "' and (s.isDel=0 or s.isDel is null)");
            }
            

            // Price is the monthly price times months: pMoney 100 with months 2 and period 季 gives
            // 6 months and 600. A missing or non-numeric months value gives 0.
            moneyOld = moneyOld * monthsInt;
            // errmess is never changed afterwards, so this response always has state 1, even when
            // the price is 0.
            string errmess = "成功";

            Dictionary<string, object> Dic_JTCYun = new Dictionary<string, object>();
            Dic_JTCYun.Add("union_id", JTCYunInfo.UnionId);
            Dic_JTCYun.Add("service_name", "query_month_pay_rule");

            Dictionary<string, object> Dic_data = new Dictionary<string, object>();
            Dic_data.Add("park_id", JTCYunInfo.parkId);
            Dic_data.Add("timestamp", Upload_JTC.GetTimeStamp());
            Dic_data.Add("state", 0);
            Dic_data.Add("errmsg", errmess);
            Dic_data.Add("requestId", requestId);
            // Unlike the upload methods, price is sent as a rounded decimal, not as text.
            Dic_data.Add("price", Math.Round(moneyOld, 2));
            Dic_data.Add("trade_no", trade_no);


            Dic_data["errmsg"] = errmess;
            if ("成功".Equals(errmess))
            {
                Dic_data["state"] = 1;
            }
            else
            {
                Dic_data["state"] = 0;
            }

            string LogPlateSate = " [月卡续费查询价格] ";
            string data = JsonConvert.SerializeObject(Dic_data);
            NetWorkLog.Save("发送捷停车服务端数据：" + LogPlateSate + data);
            Dic_JTCYun.Add("data", Dic_data);
            Dic_JTCYun.Add("sign", Park_charge.otherPay.dravalor.Sign_JTC.CreateSign(data, JTCYunInfo.Secret));
            Down_JTC.PublishAsync(JsonConvert.SerializeObject(Dic_JTCYun), "out/common/response/" + JTCYunInfo.parkId);
        }
        /// <summary>
        /// 月租车延期有效期查询接口
        /// </summary>
        /// <param name="json"></param>
        public static void query_month_validity(JObject json)
        {
            // The member is selected by card_id and car_number. The response echoes the request's
            // own timestamp instead of creating a new one.
            string car_number = "";
            if (json.ContainsKey("car_number"))
            {
                car_number = json.GetValue("car_number").ToString();
            }
            string card_id = "";
            if (json.ContainsKey("card_id"))
            {
                card_id = json.GetValue("card_id").ToString();
            }
            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }
            string timestamp = "";
            if (json.ContainsKey("timestamp"))
            {
                timestamp = json.GetValue("timestamp").ToString();
            }


            string errmsg = "成功";
            Dictionary<string, object> Dic_JTCYun = new Dictionary<string, object>();
            Dic_JTCYun.Add("union_id", JTCYunInfo.UnionId);
            Dic_JTCYun.Add("service_name", "query_month_validity");

            Dictionary<string, object> Dic_data = new Dictionary<string, object>();
            Dic_data.Add("park_id", JTCYunInfo.parkId);
            Dic_data.Add("timestamp", timestamp);
            Dic_data.Add("state", 0);
            Dic_data.Add("errmsg", errmsg);
            Dic_data.Add("requestId", requestId);
            Dic_data.Add("card_id", card_id);
            

            DataTable dt = null;
            try
            {
                // Takes the first row where personId equals card_id or the plate number equals
                // car_number; either match is enough.
                dt = DBHelper.ExecuteDataTable("select Top 1 * from V_Park_PlateList where 1=1 " +
                " and  (personId='" + SqlValue(card_id) + "' or plateNumber='" + SqlValue(car_number) + "')");
            }
            catch (Exception)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                errmsg = "成功";
                DateTime stamp;
                // Dates that fail to parse leave DateTime.MinValue before they are converted for
                // start_date and end_date.
                DateTime.TryParse(dt.Rows[0]["beginTime"].ToString(), out stamp);
                DateTime endTime;
                DateTime.TryParse(dt.Rows[0]["endTime"].ToString(), out endTime);

                Dic_data.Add("start_date", DateUtil.GetTimeSpan(stamp));
                Dic_data.Add("end_date", DateUtil.GetTimeSpan(endTime));

                // The monthly pMoney comes from the row's plateStandard, and only when that
                // standard is not deleted.
                decimal moneyOld = DBHelper.ExecuteDecimal("select pMoney from Sys_Park_PlateStandard where (isDel=0 or isDel is null) and id=" + dt.Rows[0]["plateStandard"].ToString());
                List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
                // chargeStandard is a one-element list with period 1 and money equal to pMoney
                // rounded to two places. It is serialized to a string first, so it travels as text
                // inside the data object rather than as a nested array.
                Dictionary<string, object> mon = new Dictionary<string, object>();
                mon.Add("period", 1);
                mon.Add("money", Math.Round(1 * moneyOld, 2));
                list.Add(mon);

                Dic_data.Add("chargeStandard", JsonConvert.SerializeObject(list));

                Dic_data.Add("car_number", dt.Rows[0]["plateNumber"].ToString());

                int pParkSpaceCount = 0;
                int.TryParse(dt.Rows[0]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                Dic_data.Add("parkPlaceCount", pParkSpaceCount);

                // Any in-park record with this plate number sets inParkFlag 1 and adds in_time;
                // without one, only inParkFlag 0 is sent.
                string inParkTime = DBHelper.ExecuteValue("select inParkTime from Sys_Park_InParkRecords where plateNumber='" + SqlValue(dt.Rows[0]["plateNumber"].ToString()) + "'");
                if (!String.IsNullOrEmpty(inParkTime))
                {
                    Dic_data.Add("inParkFlag", 1);
                    DateTime inParkTime_Date;
                    DateTime.TryParse(inParkTime,out inParkTime_Date);
                    Dic_data.Add("in_time", (DateUtil.GetTimeSpan(inParkTime_Date)));
                }
                else
                {
                    Dic_data.Add("inParkFlag", 0);
                }
                
            }
            else
            {
                // When no member matches, none of the date, price, plate or in-park fields are
                // added, and the state becomes 0.
                errmsg = "此车牌不存在";
            }
            Dic_data["errmsg"] = errmsg;
            if ("成功".Equals(errmsg))
            {
                Dic_data["state"] = 1;
            }
            else
            {
                Dic_data["state"] = 0;
            }

            string LogPlateSate = " [月卡延期有效期查询] ";
            string data = JsonConvert.SerializeObject(Dic_data);
            NetWorkLog.Save("发送捷停车服务端数据：" + LogPlateSate + data);
            Dic_JTCYun.Add("data", Dic_data);
            Dic_JTCYun.Add("sign", Park_charge.otherPay.dravalor.Sign_JTC.CreateSign(data, JTCYunInfo.Secret));
            Down_JTC.PublishAsync(JsonConvert.SerializeObject(Dic_JTCYun), "out/common/response/"+JTCYunInfo.parkId);
        }
        /// <summary>
        /// 月租车支付结果通知接口
        /// </summary>
        /// <param name="json"></param>
        public static void month_payment_result(JObject json)
        {
            // months is how far the end date is extended. A missing or non-numeric value gives 0,
            // which leaves the end date unchanged.
            string months = ""; 
            if (json.ContainsKey("months"))
            {
                months = json.GetValue("months").ToString();
            }
            int monthsInt = 0;
            int.TryParse(months, out monthsInt);

            string card_id = "";
            if (json.ContainsKey("card_id"))
            {
                card_id = json.GetValue("card_id").ToString();
            }
            // yunPayTime is the local time at which this notice is handled, not a time taken from
            // the request.
            string yunPayTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            decimal order_amount = 0;
            string pay_money = "";
            if (json.ContainsKey("pay_money"))
            {
                pay_money = json.GetValue("pay_money").ToString();
            }
            decimal pay_money_Dec;
            decimal.TryParse(pay_money,out pay_money_Dec);
            // order_amount is the same value as pay_money, so the charge record's receiveMoney and
            // factMoney come out equal.
            order_amount = pay_money_Dec;


            string channel = "未知";
            if (json.ContainsKey("pay_channel"))
            {
                channel = json.GetValue("pay_channel").ToString();
            }
            // pay_channel 0 and 1 map to the two fixed channel names in the code. Any other value
            // is kept as sent, and a missing key leaves 未知.
            if ("0".Equals(channel)) {
                channel = "微信";
            }else if("1".Equals(channel))
            {
                channel = "支付宝";
            }

            string requestId = "";
            if (json.ContainsKey("requestId"))
            {
                requestId = json.GetValue("requestId").ToString();
            }

            string remark = "";
            string remarkValue = ""; 
            if (json.ContainsKey("remark"))
            {
                remark = json.GetValue("remark").ToString();
                remarkValue = remark;
            }
            string start_time = "";
            string start_time_date = "";
            if (json.ContainsKey("start_time"))
            {
                start_time = json.GetValue("start_time").ToString();
            }
            // start_time goes through long.Parse like the times in month_member_sync, so a
            // non-numeric value throws here.
            if (!string.IsNullOrEmpty(start_time))
            {
                start_time_date = DateUtil.GetDateValue(long.Parse(start_time));
            }

            string car_number = "";
            if (json.ContainsKey("car_number"))
            {
                car_number = json.GetValue("car_number").ToString();
            }
            string trade_no = "";
            if (json.ContainsKey("trade_no"))
            {
                trade_no = json.GetValue("trade_no").ToString();
            }


            string errmsg = "";
            Dictionary<string, object> Dic_JTCYun = new Dictionary<string, object>();
            Dic_JTCYun.Add("union_id", JTCYunInfo.UnionId);
            Dic_JTCYun.Add("service_name", "month_payment_result");

            Dictionary<string, object> Dic_data = new Dictionary<string, object>();
            Dic_data.Add("car_number", car_number);
            Dic_data.Add("park_id", JTCYunInfo.parkId);
            Dic_data.Add("state", 0);
            Dic_data.Add("errmsg", errmsg);
            Dic_data.Add("pay_money", pay_money);
            Dic_data.Add("requestId", requestId);
            Dic_data.Add("trade_no", trade_no);

            // Finds the plate as query_month_validity does, by personId equal to card_id or by
            // plate number; 0 or less means no match.
            int plateId = DBHelper.ExecuteScalar("select Top 1 plateId from V_Park_PlateList where 1=1 " +
                                       " and  (personId='" + SqlValue(card_id) + "' or plateNumber='" + SqlValue(car_number) + "')");

            if (!(plateId > 0))
            {
                errmsg = "此车牌不存在";
            }
            else
            {
                string endTime = DBHelper.ExecuteValue("select  endTime from V_Park_PlateList where plateId=" + plateId);
                DateTime endTimeDt;
                DateTime.TryParse(endTime, out endTimeDt);

                // The new end is the stored end plus months through AddMonths, which clamps to the
                // last day of a shorter month, so an end on the 31st plus one month can land on
                // the 30th or earlier. An unparsable stored end leaves DateTime.MinValue as the
                // base.
                string endTimeNew = endTimeDt.AddMonths(monthsInt).ToString("yyyy-MM-dd HH:mm:ss");

                // end_time in the response is the same extended end, converted with GetTimeSpan.
                Dic_data.Add("end_time", DateUtil.GetTimeSpan(endTimeDt.AddMonths(monthsInt)));

                StringBuilder platesql_sb = new StringBuilder();
                // Besides the new end time, the update puts upload_yun and upload_yun2 back to 0
                // and sets createTime to the database's current time.
                platesql_sb.Append("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,createTime=GetDate(), ");
                platesql_sb.Append(" endTime='" + endTimeNew + "' ");

                //根据套餐设定，决定是否月卡能否套餐化管理
                if (ParkConfig.ParkFix_SpaceTo1_XuQi == 1)
                {
                    // When ParkFix_SpaceTo1_XuQi is 1, the where clause uses the plate's personId,
                    // so every plate of that person gets the new end time; otherwise only the
                    // matched plate does.
                    long plate_personId = DBHelper.ExecuteScalar("select personId from Sys_Park_Plate where id=" + plateId);
                    platesql_sb.Append(" where personId=" + plate_personId);
                }
                else
                {
                    platesql_sb.Append(" where id=" + plateId);
                }

                int update = DBHelper.ExecuteNonQuery(platesql_sb.ToString());
                // If no row changed, the result is 续期失败 and the person and charge steps are
                // skipped.
                if (update <= 0)
                {
                    errmsg = "续期失败";
                }
                else
                {
                    // The person's upload_yun is cleared by personIdStr first and, if no row
                    // changed, by id, with card_id as the value in both cases.
                    int upload_yun_i = DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=0 where personIdStr='" + SqlValue(card_id) + "'");
                    if (!(upload_yun_i > 0))
                    {
                        upload_yun_i = DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=0 where id='" + SqlValue(card_id) + "'");
                    }

                    DataTable dt = null;
                    try
                    {
                        // The row is read after the plate update, so the charge and operation
                        // records copy the extended endTime. If no row matches card_id as
                        // personId, no records are written, but errmsg still becomes 成功.
                        dt = DBHelper.ExecuteDataTable("select *  FROM V_Park_PlateList where personId='" + SqlValue(card_id) + "'");
                    }
                    catch (Exception)
                    {
                    }
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        int personId = 0;
                        int.TryParse(dt.Rows[0]["personId"].ToString(), out personId);

                        int authType = 0;
                        int.TryParse(dt.Rows[0]["authType"].ToString(), out authType);

                        // payCount is months exactly as sent, with payUnit 月.
                        int payCount = monthsInt;
                        int pParkSpaceCount = 0;
                        int.TryParse(dt.Rows[0]["pParkSpaceCount"].ToString(),out pParkSpaceCount);

                        PlateCharge pCharge = new PlateCharge();
                        pCharge.personId = personId;
                        pCharge.personName = dt.Rows[0]["pName"].ToString();
                        pCharge.personPhone = dt.Rows[0]["pPhone"].ToString();
                        pCharge.personAddress = dt.Rows[0]["pAddress"].ToString();
                        pCharge.plateNumber = dt.Rows[0]["plateNumber"].ToString();
                        pCharge.pParkSpaceCount = pParkSpaceCount;
                        pCharge.plateParkingSpaceName = dt.Rows[0]["plateParkingSpaceName"].ToString();
                        pCharge.createName = Form_Main.user.userName;
                        pCharge.beginTime = dt.Rows[0]["beginTime"].ToString();
                        pCharge.endTime = dt.Rows[0]["endTime"].ToString();
                        pCharge.chargeType = 2; //1续费记录2手工修改
                        pCharge.authType = authType;
                        pCharge.receiveMoney = Math.Round(order_amount, 2);
                        pCharge.factMoney = Math.Round(pay_money_Dec, 2);
                        pCharge.remark = "网络充值";
                        pCharge.yunPayChannel = channel;
                        pCharge.yunPayTime = yunPayTime;
                        //收费记录保存云平台的单号
                        pCharge.yunOrderNumber = trade_no;
                        // This orderNumber uses a lower-case m prefix, unlike the M prefix in
                        // month_member_sync.
                        pCharge.orderNumber = "m" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        pCharge.payCount = payCount;
                        pCharge.payUnit = "月";
                        PlateChargeDao.Save(pCharge);

                        PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
                        plateOperationRecord.personName = dt.Rows[0]["pName"].ToString();
                        plateOperationRecord.personPhone = dt.Rows[0]["pPhone"].ToString();
                        plateOperationRecord.personAddress = dt.Rows[0]["pAddress"].ToString();
                        plateOperationRecord.plateNumber = dt.Rows[0]["plateNumber"].ToString();
                        plateOperationRecord.OpName = Form_Main.user.userName;
                        plateOperationRecord.beginTime = dt.Rows[0]["beginTime"].ToString();
                        plateOperationRecord.endTime = dt.Rows[0]["endTime"].ToString();
                        // OpType 5 with 网络充值 marks a renewal paid through the platform.
                        plateOperationRecord.OpType = 5;
                        plateOperationRecord.OpContent = "网络充值";
                        PlateOperationRecordDao.Save(plateOperationRecord);
                    }
                    errmsg = "成功";
                }
            }

            Dic_data["errmsg"] = errmsg;
            if ("成功".Equals(errmsg))
            {
                Dic_data["state"] = 1;
            }
            else
            {
                Dic_data["state"] = 0;
            }

            string LogPlateSate = " [月卡续费回调通知] ";
            string data = JsonConvert.SerializeObject(Dic_data);
            NetWorkLog.Save("发送捷停车服务端数据：" + LogPlateSate + data);
            Dic_JTCYun.Add("data", Dic_data);
            Dic_JTCYun.Add("sign", Park_charge.otherPay.dravalor.Sign_JTC.CreateSign(data, JTCYunInfo.Secret));
            // The answer goes to the park's response topic, signed over the same data JSON that
            // was logged.
            Down_JTC.PublishAsync(JsonConvert.SerializeObject(Dic_JTCYun), "out/common/response/" + JTCYunInfo.parkId);
        }
    }
}
