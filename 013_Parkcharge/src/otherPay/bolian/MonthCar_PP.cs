/*
 * Pushes monthly-card vehicle data from the local parking database to a remote parking-cloud API
 * as signed JSON posts. upload_month_member sends one vip record per pending plate, with status
 * "1", to url_vipup. upload_month_delete sends recent plate operations to the same URL with status
 * "-1". month_pay_record batches up to five unsent renewal payments into a single post to
 * url_recharge. Each method does nothing unless PPYunInfo.IsOpenMonthCar is 1, and it sets
 * upload_yun=1 on the source rows only when the reply carries code "1001", so rows left unflagged
 * are picked up again on a later call.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.ppyun;
using Park_common.entity.otherPay.ppyun;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.bolian
{
    public class MonthCar_PP
    {
        /* 此为包年卡接口 post 地址*/
        //        https://api.4pyun.com/gate/1.0/parking/internal/vip
        //[请求方法]
        //{POST}
        //[返回编号]
        //{1001 成功 | 999 参数验证错误}
        //[参数说明]
        //{park_uuid 车场 } {private_key 车场私钥} {plate 车牌号} {plate_color 车牌颜色} {type 车辆类型 (1=> 专用车位 2=> 临时车位 0=>无车位) } { realname 车主真实姓名} { mobile 用车主号码} {id_card  身份证} { address 车主住址} { park_space_no 专用车位号} { card_id 卡片编号} { create_time 创建时间 } { expire_time 到期时间  } { continued_time 续期时间  } { complete 是否更新全部信息（1=>是,0=>否）默认为0，complete=0 时更新实施更新传入的 complete=1 时所有没传入的系统值置空  } { balance 账户余额 (以分为单位)  } { status 操作类型 (1=续费,-1=删除,0=变更) } { charge_type 会员类型 （车场月卡方案ID） } { charge_desc 会员类型说明 （临时车会员情况说明）} { operator 操作员 }
        public const string url_vipup = "https://api.4pyun.com/gate/1.0/parking/internal/vip";
        /// <summary>
        /// Only month_pay_record posts to this URL. upload_month_member and upload_month_delete
        /// both post to url_vipup and tell renewal from deletion by the "status" field.
        /// </summary>
        public const string url_recharge = "https://api.4pyun.com/gate/1.0/parking/internal/vip/recharge";

        /// <summary>
        /// Guards the whole of upload_month_member. Two overlapping calls cannot select and post
        /// the same unflagged plates at once, because the flag is only written after each reply.
        /// </summary>
        private static readonly Object obj = new Object();

        /// <summary>
        /// 上传成功后修改字段为已上传
        /// </summary>
        public static void upload_month_member()
        {
            if (PPYunInfo.IsOpenMonthCar != 1)
            {
                NetWorkLog.Save("月卡续费设置未开启，此接口不处理");
                return;
            }
            DataTable dt = null;
            // The lock is held across every HTTP call, every 500 ms delay and the trailing
            // upload_month_delete call. One call can therefore block the next for at least 20 ×
            // 0.5 s plus network time, and it holds obj while taking obj3.
            lock (obj)
            {
                try
                {
                    // Reads at most 20 plates per call, only those with authType > 0 whose upload
                    // flag is 0 or NULL. Larger backlogs drain over successive calls.
                    dt = DBHelper.ExecuteDataTable("select Top 20 * from V_Park_PlateList where 1=1  and (plate_upload_yun=0 or plate_upload_yun is null) and authType>0 ");
                }
                catch (Exception e)
                {
                }
                // A failed query is swallowed and leaves dt null, so the loop is skipped but
                // upload_month_delete still runs below.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        long plateId = 0;
                        long.TryParse(dt.Rows[i]["plateId"].ToString(), out plateId);

                        long personId = 0;
                        long.TryParse(dt.Rows[i]["personId"].ToString(), out personId);

                        int upload_yun = 0;
                        int.TryParse(dt.Rows[i]["plate_upload_yun"].ToString(), out upload_yun);

                        // args, listJsons and dict are rebuilt for each row, so every plate goes
                        // out as its own request with a one-element "row" array.
                        Dictionary<string, object> args = new Dictionary<string, object>();

                        List<Dictionary<string, object>> listJsons = new List<Dictionary<string, object>>();

                        Dictionary<string, object> dict = new Dictionary<string, object>();

                        args.Add("park_uuid", PPYunInfo.ParkID); //车场唯一编号

                        // complete = 0 asks for a partial update, so fields absent from dict keep
                        // their remote values, following the parameter notes above.
                        dict.Add("complete", 0);

                        //车主姓名
                        dict.Add("realname", dt.Rows[i]["pName"].ToString());
                        //车主电话
                        dict.Add("mobile", dt.Rows[i]["pPhone"].ToString());
                        //车主地址
                        dict.Add("address", dt.Rows[i]["pAddress"].ToString());
                        //id_card  身份证

                        dict.Add("id_card", dt.Rows[i]["IDCardNumber"].ToString());
                        int plateStandard = 0;
                        int.TryParse(dt.Rows[i]["plateStandard"].ToString(), out plateStandard);

                        //专用车位号   
                        dict.Add("park_space_no", dt.Rows[i]["plateParkingSpaceName"].ToString());

                        int authTypeCode = 0;
                        int.TryParse(dt.Rows[i]["authTypeCode"].ToString(), out authTypeCode);
                        // Maps the local authTypeCode onto the remote "type" field. 1, 4 and any
                        // unlisted code give "1"; 2 gives "2"; 3 and 10 give "0". The same table
                        // is repeated as "vip_type" in month_pay_record and as "type" in
                        // upload_month_delete.
                        switch (authTypeCode)
                        {
                            case 1:
                                dict.Add("type", "1");
                                break;
                            case 2:
                                dict.Add("type", "2");
                                break;
                            case 3:
                                dict.Add("type", "0");
                                break;
                            case 4:
                                dict.Add("type", "1");
                                break;
                            case 10:
                                dict.Add("type", "0");
                                break;
                            default:
                                dict.Add("type", "1");
                                break;
                        }
                        //专用车位号 car_type为1的时候，必须传值


                        DateTime beginTime = DateTime.Now;
                        // A failed parse sets the out value to DateTime.MinValue, so a blank
                        // beginTime or endTime is reset to DateTime.Now.
                        if (!DateTime.TryParse(dt.Rows[i]["beginTime"].ToString(), out beginTime))
                        {
                            beginTime = DateTime.Now;
                        }
                        DateTime endTime = DateTime.Now;
                        if (!DateTime.TryParse(dt.Rows[i]["endTime"].ToString(), out endTime))
                        {
                            endTime = DateTime.Now;
                        }
                        dict.Add("charge_desc", dt.Rows[i]["authTypeStr"].ToString());
                        // Both times go out as the numbers returned by DateUtil.GetMilliseconds,
                        // so a blank beginTime or endTime becomes the current time rather than a
                        // missing field.
                        dict.Add("create_time", DateUtil.GetMilliseconds(beginTime));
                        dict.Add("expire_time", DateUtil.GetMilliseconds(endTime));

                        dict.Add("plate_color", 1);

                        decimal balance = 0;
                        decimal.TryParse(dt.Rows[i]["balance"].ToString(), out balance);
                        // Balance is sent in cents, and the cast truncates. For example, 12.34
                        // gives 1234 and 12.349 also gives 1234; an unparseable value gives 0.
                        dict.Add("balance", (int)((balance) * 100)); //单位分

                        dict.Add("plate", dt.Rows[i]["plateNumber"].ToString());
                        dict.Add("charge_type", dt.Rows[i]["authType"].ToString());
                        // "1" is the renew operation. upload_month_delete sends "-1" for the same
                        // endpoint.
                        dict.Add("status", "1");

                        dict.Add("operator", "");  //操作人 非必填
                        listJsons.Add(dict);

                        args.Add("row", listJsons);

                        //发送数据
                        string json = JsonConvert.SerializeObject(args);

                        // The signature is computed over this exact serialized string, and the
                        // same string is posted. Changing json after this line would make the
                        // signature mismatch.
                        string sign = Sign_PP.CreateSignByJson(json, PPYunInfo.AppSecret);

                        string action = " [月卡会员上传] ";
                        NetWorkLog.Save("发送PP服务端数据：" + action +  json);

                        var httpResult = Park_charge.unit.HttpUtil.PostByJson(url_vipup, json, sign);

                        NetWorkLog.Save("收到PP服务端数据：" + action + httpResult);

                        #region 解析返回值

                        if (!string.IsNullOrEmpty(httpResult))
                        {
                            JObject jsonResult = null;
                            try
                            {
                                // A reply that parses as JSON but is not an object, such as an
                                // array, fails the JObject cast. That exception is caught and
                                // logged like a parse error, leaving jsonResult null.
                                jsonResult = (JObject)JsonConvert.DeserializeObject(httpResult);
                            }
                            catch (Exception e)
                            {
                                NetWorkLog.Save("解析收费PP云返回数据异常：" + e.Message + "|json=" + httpResult);
                            }

                            if (jsonResult != null)
                            {
                                if (jsonResult.ContainsKey("code"))
                                {
                                    string code = jsonResult.GetValue("code").ToString();
                                    // Only the string "1001" counts as success. Any other code, a
                                    // missing code, or an empty reply leaves the plate unflagged,
                                    // so it is selected and posted again on the next call.
                                    if ("1001".Equals(code))
                                    {
                                        //上传成功后修改上传标识
                                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=1 where id=" + plateId);
                                    }
                                }

                            }
                        }

                        #endregion

                        //延时500毫秒
                        DateUtil.Delay(500);

                    }
                }

                {
                    // Deletion uploads run after every member upload, even when no plates were
                    // pending, and they take obj3 while obj is still held.
                    upload_month_delete();
                }

            }
        }



        /// <summary>
        /// 享停云 续费记录
        /// </summary>
        private static readonly Object obj2 = new Object();
        /// <summary>
        /// Unlike the other two methods, this one checks IsOpenMonthCar inside its lock and sends
        /// all selected rows in one batched request.
        /// </summary>
        public static void month_pay_record()
        {
            lock (obj2)
            {
                if (PPYunInfo.IsOpenMonthCar != 1)
                {
                    NetWorkLog.Save("月卡续费设置未开启，此接口不处理");
                    return;
                }
                DataTable dt = null;

                try
                {
                    // Takes the five newest unsent charges with chargeType = 1. Older rows are
                    // only reached once newer ones have been flagged.
                    dt = DBHelper.ExecuteDataTable("select Top 5 * from V_Park_PlateCharge where 1=1  and (upload_yun=0 or upload_yun is null) and chargeType=1 order by createTime desc");
                }
                catch (Exception e)
                {
                }

                string ids = "";

                if (dt != null && dt.Rows.Count > 0)
                {
                  
                    Dictionary<string, object> args = new Dictionary<string, object>();
                    args.Add("park_uuid", PPYunInfo.ParkID);

                    List<Dictionary<string, object>> listJsons = new List<Dictionary<string, object>>();



                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int IDkey = 0;
                        int.TryParse(dt.Rows[i]["id"].ToString(), out IDkey);
                        // Builds a comma-prefixed id list. For example, ids 5, 7 and 9 give
                        // ",5,7,9"; it is trimmed before the final update.
                        ids += "," + IDkey;

                        int upload_yun = 0;

                        int.TryParse(dt.Rows[i]["upload_yun"].ToString(), out upload_yun);

                        long personId = 0;

                        long.TryParse(dt.Rows[i]["personId"].ToString(), out personId);

                        DateTime createTime = DateTime.Now;
                        // These parses have no reset afterwards, so an unparseable createTime,
                        // beginTime or endTime becomes DateTime.MinValue rather than the current
                        // time.
                        DateTime.TryParse(dt.Rows[i]["createTime"].ToString(), out createTime);

                        DateTime beginTime = DateTime.Now;
                        DateTime.TryParse(dt.Rows[i]["beginTime"].ToString(), out beginTime);
                        DateTime endTime = DateTime.Now;
                        DateTime.TryParse(dt.Rows[i]["endTime"].ToString(), out endTime);
                        decimal receiveMoney = 0;
                        decimal.TryParse(dt.Rows[i]["receiveMoney"].ToString(), out receiveMoney);
                        decimal factMoney = 0;
                        decimal.TryParse(dt.Rows[i]["factMoney"].ToString(), out factMoney);
                        // A row with negative factMoney is flagged as uploaded at once and left
                        // out of the batch. Its id is already in ids, so the success update covers
                        // it again. If every row is skipped, an empty row list is still posted.
                        if (factMoney < 0)
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_PlateCharge set upload_yun=1 where id in (" + IDkey + ")");
                            continue;
                        }
                        int authType = 0;
                        int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);

                        // The card kind comes from a per-row lookup on V_Park_AuthType by
                        // authType. The result drives both the "value" branch and the vip_type
                        // mapping below.
                        int authTypeCode = DBHelper.ExecuteScalar("select cCodeType from  V_Park_AuthType where id=" + authType);


                        Dictionary<string, object> dict = new Dictionary<string, object>();

                        dict.Add("ip", ""); 

                        dict.Add("pay_partner", dt.Rows[i]["orderNumber"].ToString());

                        dict.Add("plate_color", "1");
                        // Both amounts are converted to cents with truncation, so 45.50 gives
                        // 4550.
                        dict.Add("original_value", (int)(receiveMoney * 100));
                        dict.Add("pay_value", (int)(factMoney * 100));

                        if (receiveMoney > factMoney)
                        {
                            // Discount is the difference of the truncated cent values. For
                            // example, receiveMoney 50.00 and factMoney 45.50 give 5000 − 4550 =
                            // 450. When factMoney is equal or higher, the discount is 0.
                            dict.Add("discount_value", (int)(receiveMoney * 100) - (int)(factMoney * 100));
                        }
                        else
                        {
                            dict.Add("discount_value", 0);
                        }
                        int payCount = 0;
                        int.TryParse(dt.Rows[i]["payCount"].ToString(), out payCount);
                        dict.Add("quantity", payCount);
                        dict.Add("plate", dt.Rows[i]["plateNumber"].ToString());
                        dict.Add("pay_time", DateUtil.GetMilliseconds(createTime));
                        dict.Add("operator", dt.Rows[i]["createName"].ToString());

                       


                        // For code 2 the value field carries the paid amount in cents. For every
                        // other code it carries the whole days remaining until endTime.
                        if (authTypeCode == 2)  //储值
                        {
                            dict.Add("value", (int)(factMoney * 100));
                        }
                        else
                        {
                            int value = 0;
                            if (endTime > DateTime.Now)
                            {
                                // TotalDays is truncated, so an endTime 10.7 days ahead gives 10.
                                // An endTime already past, or unparsed as MinValue, leaves 0.
                                value = (int)(endTime - DateTime.Now).TotalDays;  //剩余过期时间
                            }
                            dict.Add("value", value); 
                        }
                        //会员卡类型
                        switch (authTypeCode)
                        {
                            case 1:
                                dict.Add("vip_type", "1");
                                break;
                            case 2:
                                dict.Add("vip_type", "2");
                                break;
                            case 3:
                                dict.Add("vip_type", "0");
                                break;
                            case 4:
                                dict.Add("vip_type", "1");
                                break;
                            case 10:
                                dict.Add("vip_type", "0");
                                break;
                            default:
                                dict.Add("vip_type", "1");
                                break;
                        }

                        dict.Add("charge_type", dt.Rows[i]["authType"].ToString());
                        listJsons.Add(dict);

                    }

                    // All kept rows share one park_uuid and one request, so the whole batch
                    // succeeds or stays unflagged together.
                    args.Add("row", listJsons);

                    //发送数据
                    string json = JsonConvert.SerializeObject(args);

                    string sign = Sign_PP.CreateSignByJson(json, PPYunInfo.AppSecret);
                    string action = " [月卡续费记录上传] ";
                    NetWorkLog.Save("发送PP服务端数据：" + action + json);

                    var httpResult = Park_charge.unit.HttpUtil.PostByJson(url_recharge, json, sign);

                    NetWorkLog.Save("收到PP服务端数据：" + action + httpResult);

                    #region 解析返回值

                    if (!string.IsNullOrEmpty(httpResult))
                    {
                        JObject jsonResult = null;
                        try
                        {
                            jsonResult = (JObject)JsonConvert.DeserializeObject(httpResult);
                        }
                        catch (Exception e)
                        {
                            NetWorkLog.Save("解析收费PP云返回数据异常：" + e.Message + "|json=" + httpResult);
                        }

                        if (jsonResult != null)
                        {
                            if (jsonResult.ContainsKey("code"))
                            {
                                //上传成功后修改上传标识
                                string code = jsonResult.GetValue("code").ToString();
                                // The ids.Length > 1 check makes sure there is at least one id
                                // after the leading comma before the IN list is built.
                                if ("1001".Equals(code) && !string.IsNullOrEmpty(ids) && ids.Length > 1)
                                {
                                    // Drops the leading comma, so ",5,7,9" becomes "5,7,9" for the
                                    // IN clause.
                                    ids = ids.Substring(1);

                                    DBHelper.ExecuteNonQuery("update Sys_Park_PlateCharge set upload_yun=1 where id in (" + ids + ")");
                                }

                            }

                        }
                    }

                    #endregion

                    //延时500毫秒
                    DateUtil.Delay(500);

                }


             
            }
        }


        /// <summary>
        /// Separate from obj and obj2. Direct calls and calls made from inside upload_month_member
        /// are serialized against each other through this lock.
        /// </summary>
        private static readonly Object obj3 = new Object();

        /// <summary>
        /// 上传已删除的月卡车
        /// </summary>
        public static void upload_month_delete()
        {
            // The switch check comes before the lock, so a disabled call returns without waiting
            // on obj3.
            if (PPYunInfo.IsOpenMonthCar != 1)
            {
                NetWorkLog.Save("月卡续费设置未开启，此接口不处理");
                return;
            }
            DataTable dt = null;
            lock (obj3)
            {

             

                try
                {
                    // Selects up to five unsent operation records of the listed OpType values.
                    // GETDATE()-3 subtracts three days in SQL Server, so older operations are
                    // never sent.
                    dt = DBHelper.ExecuteDataTable("select Top 5 * from V_Park_PlateOperation where OpType in (3,6,7,8) and (OpTime>GETDATE()-3)   and (upload_yun=0 or upload_yun is null)");
                }
                catch (Exception e)
                {
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        Dictionary<string, object> args = new Dictionary<string, object>();
                       
                        List<Dictionary<string, object>> listJsons = new List<Dictionary<string, object>>();

                        Dictionary<string, object> dict = new Dictionary<string, object>();

                        // idKey is the operation record id. It is not a plate id, and it is the
                        // key flagged on success.
                        int idKey = 0;
                        int.TryParse(dt.Rows[i]["id"].ToString(), out idKey);

                        args.Add("park_uuid", PPYunInfo.ParkID); //车场唯一编号



                        dict.Add("complete", 0);

                        //车主姓名
                        dict.Add("realname", dt.Rows[i]["personName"].ToString());
                        //车主电话
                        dict.Add("mobile", dt.Rows[i]["personPhone"].ToString());
                        //车主地址
                        dict.Add("address", dt.Rows[i]["personAddress"].ToString());

                        //专用车位号   

                        dict.Add("park_space_no", dt.Rows[i]["plateParkingSpaceName"].ToString());



                        int authType = 0;
                        int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                        // As in month_pay_record, the card kind is looked up from authType rather
                        // than read from the row. The result then goes through the same type
                        // mapping as the member upload.
                        int authTypeCode = DBHelper.ExecuteScalar("select cCodeType from  V_Park_AuthType where id=" + authType);
                        switch (authTypeCode)
                        {
                            case 1:
                                dict.Add("type", "1");
                                break;
                            case 2:
                                dict.Add("type", "2");
                                break;
                            case 3:
                                dict.Add("type", "0");
                                break;
                            case 4:
                                dict.Add("type", "1");
                                break;
                            case 10:
                                dict.Add("type", "0");
                                break;
                            default:
                                dict.Add("type", "1");
                                break;
                        }
                        //专用车位号 car_type为1的时候，必须传值


                        DateTime beginTime = DateTime.Now;
                        if (!DateTime.TryParse(dt.Rows[i]["beginTime"].ToString(), out beginTime))
                        {
                            beginTime = DateTime.Now;
                        }
                        DateTime endTime = DateTime.Now;
                        if (!DateTime.TryParse(dt.Rows[i]["endTime"].ToString(), out endTime))
                        {
                            endTime = DateTime.Now;
                        }
                        // The description is sent empty here, while upload_month_member sends
                        // authTypeStr.
                        dict.Add("charge_desc", "");
                        dict.Add("create_time", DateUtil.GetMilliseconds(beginTime));
                        dict.Add("expire_time", DateUtil.GetMilliseconds(endTime));

                        dict.Add("plate_color", 1);

                        decimal balance = 0;
                        decimal.TryParse(dt.Rows[i]["balance"].ToString(), out balance);
                        dict.Add("balance", (int)((balance) * 100)); //单位分

                        dict.Add("plate", dt.Rows[i]["plateNumber"].ToString());
                        dict.Add("charge_type", dt.Rows[i]["authType"].ToString());
                        // "-1" is the delete operation. The other fields are still filled from the
                        // operation record, and complete stays 0.
                        dict.Add("status", "-1");

                        dict.Add("operator", "");  //操作人 非必填
                        listJsons.Add(dict);




                        args.Add("row", listJsons);

                        //发送数据
                        string json = JsonConvert.SerializeObject(args);

                        string sign = Sign_PP.CreateSignByJson(json, PPYunInfo.AppSecret);
                        string action = " [已删除的月卡上传] ";
                        NetWorkLog.Save("发送PP服务端数据：" + action + json);

                        var httpResult = Park_charge.unit.HttpUtil.PostByJson(url_vipup, json, sign);

                        NetWorkLog.Save("收到PP服务端数据：" + action + httpResult);

                        #region 解析返回值

                        if (!string.IsNullOrEmpty(httpResult))
                        {
                            JObject jsonResult = null;
                            try
                            {
                                jsonResult = (JObject)JsonConvert.DeserializeObject(httpResult);
                            }
                            catch (Exception e)
                            {
                                NetWorkLog.Save("解析收费PP云返回数据异常：" + e.Message + "|json=" + httpResult);
                            }

                            if (jsonResult != null)
                            {
                                if (jsonResult.ContainsKey("code"))
                                {
                                    string code = jsonResult.GetValue("code").ToString();
                                    // On success, the operation record is flagged, not the plate.
                                    // A failed delete stays eligible only while its OpTime is
                                    // within the last three days.
                                    if ("1001".Equals(code))
                                    {
                                        //上传成功后修改上传标识
                                        DBHelper.ExecuteNonQuery("update Sys_Park_PlateOperationRecords set upload_yun=1 where id=" + idKey);
                                    }
                                }

                            }
                        }
                        #endregion

                        
                        //延时500毫秒
                        DateUtil.Delay(500);

                    }
                }
            }
        }
    }
}
