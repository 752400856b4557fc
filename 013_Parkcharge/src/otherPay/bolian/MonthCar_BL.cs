/*
 * Keeps monthly-pass members, their plates and their payments in step between the local parking
 * database and a remote cloud service, in both directions. Two polling methods read rows not yet
 * flagged as uploaded from Sys_Park_Person and V_Park_PlateCharge. They build a parameter
 * dictionary for each row, log it, encrypt the JSON with BoLianYunInfo.public_key through Sign_BL
 * and post it through UploadUtilNet. The other four methods handle requests that arrive as JObject
 * payloads: two price queries, a renewal, and member add, update or delete. Each one answers with
 * its own upload carrying service_name, trade_no, state (1 only on success) and errmsg. Renewal
 * and member sync change Sys_Park_Plate and Sys_Park_Person and reset upload flags to 0, which
 * queues those rows for the next upload_month_member pass.
 */
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.otherPay.bolian;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using Park_manage_dao.plate;
using sdk;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using static Park_common.unit.DateUtil;

namespace Park_charge.otherPay.bolian
{
    /// <summary>
    /// 泊链月卡业务
    /// </summary>
    public class MonthCar_BL
    {
        /// <summary>
        /// 上传月卡会员
        /// </summary>
        public static void upload_month_member()
        {
            // The monthly-card switch must be exactly 1. With any other value the call only logs a
            // line, so a scheduler can keep calling it harmlessly.
            if (BoLianYunInfo.IsOpenMonthCar != 1)
            {
                NetWorkLog.Save("月卡续费设置未开启，此接口不处理");
                return;
            }
            //验证下传车辆是openKey是否设置
            if (string.IsNullOrEmpty(BoLianYunInfo.public_key))
            {
                // Every payload is encrypted with this key, so without one nothing is queried or
                // sent, and no log line is written either.
                return;
            }
            DataTable dt_list = null;
            try
            {
                // Reads at most 20 persons whose upload_yun is 0 or NULL and who own at least one
                // plate. If the query throws, the exception is swallowed, dt_list stays null and
                // the call ends without sending anything.
                dt_list = DBHelper.ExecuteDataTable("select Top 20 * from Sys_Park_Person where 1=1  and (upload_yun=0 or upload_yun is null) and  id in ( select personId from Sys_Park_Plate)");
            }
            catch (Exception) { }
            if (dt_list != null && dt_list.Rows.Count > 0)
            {
                for (int i = 0; i < dt_list.Rows.Count; i++)
                {
                    long personId = 0;
                    // When the id text is not numeric, TryParse leaves 0, and that 0 is then sent
                    // as card_id and used in the plate query.
                    long.TryParse(dt_list.Rows[i]["id"].ToString(), out personId);
                    int state = 0;
                    int.TryParse(dt_list.Rows[i]["upload_yun"].ToString(), out state);
                    //构建传入参数
                    Dictionary<string, Object> paramPost = new Dictionary<string, Object>();
                    // Every outgoing payload starts with these two routing fields. service_name
                    // tells the cloud which operation the body belongs to.
                    paramPost.Add("service_name", "upload_month_member");
                    paramPost.Add("data_target", "cloud");
                    // card_id is the local numeric person id. month_pay_sync later looks an
                    // incoming card_id up by personIdStr first and falls back to this numeric id.
                    paramPost.Add("card_id", personId);
                    paramPost.Add("name", dt_list.Rows[i]["pName"].ToString());
                    paramPost.Add("tel", dt_list.Rows[i]["pPhone"].ToString());
                    paramPost.Add("address", dt_list.Rows[i]["pAddress"].ToString());
                    paramPost.Add("limit_day_type", 0);

                    DataTable dt_plate = null;
                    try
                    {
                        // Only this person's plates that are not yet uploaded (plate_upload_yun 0
                        // or NULL) and have a positive authType are included.
                        dt_plate = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where 1=1  and (plate_upload_yun=0 or plate_upload_yun is null) and authType>0  and personId=" + personId);
                    }
                    catch (Exception) { }
                    // A person with no qualifying plate reaches the continue below, which also
                    // skips the 500 ms pause.
                    if (dt_plate != null && dt_plate.Rows.Count > 0)
                    {
                        int standardId = 0;
                        // The first plate row alone supplies the standard, parking lot, car type
                        // and validity dates for the whole member. The other rows add only their
                        // plate numbers.
                        int.TryParse(dt_plate.Rows[0]["plateStandard"].ToString(), out standardId);
                        paramPost.Add("pid", standardId.ToString());
                        paramPost.Add("p_lot", dt_plate.Rows[0]["plateParkingSpaceName"].ToString());
                        int cType = 0;
                        int.TryParse(dt_plate.Rows[0]["authType"].ToString(), out cType);
                        paramPost.Add("car_type", cType.ToString());
                        DateTime beginTime = DateTime.Now;
                        // When beginTime cannot be parsed, it falls back to the current time
                        // rather than DateTime.MinValue. The same holds for endTime below, so a
                        // row with two bad dates sends a zero-length period.
                        if (!DateTime.TryParse(dt_plate.Rows[0]["beginTime"].ToString(), out beginTime))
                        {
                            beginTime = DateTime.Now;
                        }
                        DateTime endTime = DateTime.Now;
                        if (!DateTime.TryParse(dt_plate.Rows[0]["endTime"].ToString(), out endTime))
                        {
                            endTime = DateTime.Now;
                        }
                        // Both validity times go through DateUtil.GetTimeSpan, the same converter
                        // used for every time field sent by this class.
                        paramPost.Add("begin_time", DateUtil.GetTimeSpan(beginTime));
                        paramPost.Add("end_time", DateUtil.GetTimeSpan(endTime));
                        string carNumber = "";
                        // Joins the plate numbers with commas and no trailing comma. For example,
                        // rows A1, B2 and C3 give "A1,B2,C3". When such a list comes back,
                        // month_pay_sync keeps only the part before the first comma.
                        for (int c = 0; c < dt_plate.Rows.Count; c++)
                        {
                            if (c < dt_plate.Rows.Count - 1)
                            {
                                carNumber += dt_plate.Rows[c]["plateNumber"].ToString() + ",";
                            }
                            else
                            {
                                carNumber += dt_plate.Rows[c]["plateNumber"].ToString();
                            }
                        }
                        paramPost.Add("car_number", carNumber);
                        // The single-month price pMoney of the plate's standard is sent as both
                        // price and amount_receivable. This lookup does not filter on isDel,
                        // unlike the price queries further down.
                        decimal price = DBHelper.ExecuteDecimal("select pMoney from Sys_Park_PlateStandard where id=" + standardId);
                        paramPost.Add("price", price);
                        paramPost.Add("amount_receivable", price);
                        paramPost.Add("create_time", DateUtil.GetTimeSpan(System.DateTime.Now));
                        // These fixed flags are sent for every member upload, whatever the
                        // member's actual state.
                        paramPost.Add("operate_type", 1);
                        paramPost.Add("channel_id", "");
                        paramPost.Add("force_update", 1);

                        string _platename = " [月卡会员上传] ";
                        NetWorkLog.Save("发送泊链服务端数据：" + _platename + Newtonsoft.Json.JsonConvert.SerializeObject(paramPost));
                        // The same dictionary is serialized twice: once for the log and once as
                        // the body that Sign_BL encrypts with the public key before UploadUtilNet
                        // posts it.
                        string _result = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(Newtonsoft.Json.JsonConvert.SerializeObject(paramPost), BoLianYunInfo.public_key));
                    }
                    else
                    {
                        continue;
                    }
                    // Waits 500 ms after each member that was actually sent, which spaces out the
                    // uploads in one pass.
                    DateUtil.Delay(500);
                }
            }
        }

        /// <summary>
        /// 上传包月记录
        /// </summary>
        public static void month_pay_record()
        {
            if (BoLianYunInfo.IsOpenMonthCar != 1)
            {
                NetWorkLog.Save("月卡续费设置未开启，此接口不处理");
                return;
            }
            DataTable dt_list = null;
            try
            {
                // Reads at most five not-yet-uploaded charge rows with chargeType 1, newest first.
                // Renewals saved locally by month_pay_sync use chargeType 2, so this query does
                // not pick them up.
                dt_list = DBHelper.ExecuteDataTable("select Top 5 * from V_Park_PlateCharge where 1=1  and (upload_yun=0 or upload_yun is null) and chargeType=1 order by createTime desc");
            }
            catch (Exception) { }
            if (dt_list != null && dt_list.Rows.Count > 0)
            {
                for (int i = 0; i < dt_list.Rows.Count; i++)
                {
                    int chargeId = 0;
                    int.TryParse(dt_list.Rows[i]["id"].ToString(), out chargeId);
                    int state = 0;
                    int.TryParse(dt_list.Rows[i]["upload_yun"].ToString(), out state);
                    long personId = 0;
                    long.TryParse(dt_list.Rows[i]["personId"].ToString(), out personId);
                    DateTime createTime = DateTime.Now;
                    // This TryParse has no fallback. A failed parse sets createTime to
                    // DateTime.MinValue, and that value is sent as pay_time.
                    DateTime.TryParse(dt_list.Rows[i]["createTime"].ToString(), out createTime);
                    DateTime beginTime = DateTime.Now;
                    if (!DateTime.TryParse(dt_list.Rows[i]["beginTime"].ToString(), out beginTime))
                    {
                        beginTime = DateTime.Now;
                    }
                    DateTime endTime = DateTime.Now;
                    if (!DateTime.TryParse(dt_list.Rows[i]["endTime"].ToString(), out endTime))
                    {
                        endTime = DateTime.Now;
                    }
                    //构建传入参数
                    Dictionary<string, Object> paramPost = new Dictionary<string, Object>();
                    paramPost.Add("service_name", "month_pay_record");
                    paramPost.Add("data_target", "cloud");
                    // trade_no carries the local orderNumber, so the cloud can tell records apart.
                    paramPost.Add("trade_no", dt_list.Rows[i]["orderNumber"].ToString());
                    // card_id is sent as a string here, while upload_month_member sends the same
                    // person id as a number.
                    paramPost.Add("card_id", personId.ToString());
                    paramPost.Add("pay_time", DateUtil.GetTimeSpan(createTime));
                    // Both money fields are forwarded as the view's text, unparsed and unrounded.
                    paramPost.Add("amount_receivable", dt_list.Rows[i]["receiveMoney"].ToString());
                    paramPost.Add("amount_pay", dt_list.Rows[i]["factMoney"].ToString());
                    // pay_type is the same fixed text for every record, whatever the actual
                    // payment method was.
                    paramPost.Add("pay_type", "现金");
                    paramPost.Add("collector", dt_list.Rows[i]["createName"].ToString());
                    int months = 0;
                    // payCount becomes buy_month. Text that cannot be parsed sends 0.
                    int.TryParse(dt_list.Rows[i]["payCount"].ToString(), out months);
                    paramPost.Add("buy_month", months);
                    paramPost.Add("car_number", dt_list.Rows[i]["plateNumber"].ToString());
                    paramPost.Add("user_id", "");
                    paramPost.Add("start_time", DateUtil.GetTimeSpan(beginTime));
                    paramPost.Add("limit_time", DateUtil.GetTimeSpan(endTime));
                    paramPost.Add("resume", dt_list.Rows[i]["remark"].ToString());

                    string _platename = " [月卡续费记录上传] ";
                    NetWorkLog.Save("发送泊链服务端数据：" + _platename + Newtonsoft.Json.JsonConvert.SerializeObject(paramPost));
                    string _result = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(Newtonsoft.Json.JsonConvert.SerializeObject(paramPost), BoLianYunInfo.public_key));
                    // Same 500 ms pacing as the member upload. Here it runs after every record
                    // because none of them is skipped.
                    DateUtil.Delay(500);
                }
            }
        }

        /// <summary>
        /// 2.21查询车辆最新产品价格
        /// </summary>
        /// <param name="json"></param>
        public static void query_newprodprice(JObject json)
        {
            // Answers a cloud request for the price of a new monthly card. The reply is a separate
            // upload, not a return value.
            if (BoLianYunInfo.IsOpenMonthCar != 1)
            {
                NetWorkLog.Save("月卡续费设置未开启，此接口不处理");
                return;
            }
            //月数
            string month = "";
            // Every field is optional. A missing key leaves an empty string, so months becomes 0,
            // and a zero month count always produces the not-found reply.
            if (json.ContainsKey("months")) month = json.GetValue("months").ToString();
            int months = 0;
            int.TryParse(month, out months);
            //购买日期
            string start_time = "";
            if (json.ContainsKey("start_time")) start_time = json.GetValue("start_time").ToString();
            //云端交易订单号
            string trade_no = "";
            if (json.ContainsKey("trade_no")) trade_no = json.GetValue("trade_no").ToString();
            //车牌号码
            string car_number = "";
            if (json.ContainsKey("car_number")) car_number = json.GetValue("car_number").ToString();
            //
            string pid = "";
            if (json.ContainsKey("pid")) pid = json.GetValue("pid").ToString();
            int standard_id = 0;
            // A pid that parses to a positive integer picks the charge standard directly.
            int.TryParse(pid, out standard_id);
            decimal price = 0;
            // Without a positive pid, the price is found from the plate number: the plate's
            // authType is linked through Sys_Park_PlateStandardAndauthType to a standard that is
            // not deleted. Single quotes in the plate number are doubled before it is placed in
            // the SQL text.
            if (standard_id > 0)
            {
                price = DBHelper.ExecuteDecimal("select pMoney from Sys_Park_PlateStandard where (isDel=0 or isDel is null) and id=" + standard_id);
            }
            else
            {
                //根据车牌查询车牌规则金额
                price = DBHelper.ExecuteDecimal("select s.pMoney from Sys_Park_PlateStandardAndauthType ps INNER JOIN Sys_Park_PlateStandard s on ps.standardId=s.id INNER JOIN V_Park_PlateList p on ps.authTypeId=p.authType where p.plateNumber='" + car_number.Replace("'", "''") + "' and (s.isDel=0 or s.isDel is null)");
            }
            //计算价格
            price = months * price;
            // The total is the monthly pMoney times months. For example, pMoney 150 and months 3
            // give 450, so the success text is sent. A price of 0 or a month count of 0 gives 0
            // and the not-found text.
            string _Info = price > 0 ? "成功" : "未查询到价格";
            Dictionary<string, object> paramPost = new Dictionary<string, object>();
            paramPost.Add("service_name", "query_newprodprice");
            paramPost.Add("data_target", "cloud");
            // state and errmsg are added with placeholder values and then set through the indexer
            // below. Calling Add again for a key already present would throw.
            paramPost.Add("state", 0);
            paramPost.Add("errmsg", _Info);
            // The price is rounded to two decimals before it is sent. For example, 3 × 33.335 =
            // 100.005 becomes 100.00 under the default banker's rounding.
            paramPost.Add("price", Math.Round(price, 2));
            // trade_no is echoed back unchanged so the cloud can match this reply to its order.
            paramPost.Add("trade_no", trade_no);
            paramPost["errmsg"] = _Info;
            if ("成功".Equals(_Info))
            {
                paramPost["state"] = 1;
            }
            else
            {
                paramPost["state"] = 0;
            }

            string _text = " [公众号新建月卡查询价格] ";
            NetWorkLog.Save("发送泊链服务端数据：" + _text + Newtonsoft.Json.JsonConvert.SerializeObject(paramPost));
            // The reply goes through the same encrypt-and-upload path as the polling methods.
            string _result = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(Newtonsoft.Json.JsonConvert.SerializeObject(paramPost), BoLianYunInfo.public_key));
        }

        /// <summary>
        ///  2.22查询车辆最新产品价格-月卡续费专用
        /// </summary>
        /// <param name="json"></param>
        public static void query_prodprice(JObject json)
        {
            // This is the renewal variant of the price query. It is gated by the same switch and
            // prices the card the same way.
            if (BoLianYunInfo.IsOpenMonthCar != 1)
            {
                NetWorkLog.Save("月卡续费设置未开启，此接口不处理");
                return;
            }
            //月数
            string month = "";
            if (json.ContainsKey("months")) month = json.GetValue("months").ToString();
            int months = 0;
            int.TryParse(month, out months);
            //购买日期
            string start_time = "";
            if (json.ContainsKey("start_time")) start_time = json.GetValue("start_time").ToString();
            //云端交易订单号
            string trade_no = "";
            if (json.ContainsKey("trade_no")) trade_no = json.GetValue("trade_no").ToString();
            //车牌号码
            string car_number = "";
            if (json.ContainsKey("car_number")) car_number = json.GetValue("car_number").ToString();
            //
            string pid = "";
            if (json.ContainsKey("pid")) pid = json.GetValue("pid").ToString();
            int standard_id = 0;
            int.TryParse(pid, out standard_id);
            //新卡有效期开始时间
            string period = "";
            // period is read from the payload, but the price below depends only on pid or
            // car_number and months.
            if (json.ContainsKey("period")) period = json.GetValue("period").ToString();
            decimal price = 0;
            // Uses the same rule as query_newprodprice: the standard id if it is positive,
            // otherwise the standard matched to the plate's authType. The result is multiplied by
            // months.
            if (standard_id > 0)
            {
                price = DBHelper.ExecuteDecimal("select pMoney from Sys_Park_PlateStandard where (isDel=0 or isDel is null) and id=" + standard_id);
            }
            else
            {
                //根据车牌查询车牌规则金额
                price = DBHelper.ExecuteDecimal("select s.pMoney from Sys_Park_PlateStandardAndauthType ps INNER JOIN Sys_Park_PlateStandard s on ps.standardId=s.id INNER JOIN V_Park_PlateList p on ps.authTypeId=p.authType where p.plateNumber='" + car_number.Replace("'", "''") + "' and (s.isDel=0 or s.isDel is null)");
            }
            //计算价格
            price = months * price;
            // The reply text and state depend only on whether the computed price is above zero.
            string _Info = price > 0 ? "成功" : "未查询到价格";
            Dictionary<string, object> paramPost = new Dictionary<string, object>();
            paramPost.Add("service_name", "query_prodprice");
            paramPost.Add("data_target", "cloud");
            paramPost.Add("state", 0);
            paramPost.Add("errmsg", _Info);
            paramPost.Add("price", Math.Round(price, 2));
            paramPost.Add("trade_no", trade_no);
            // cloud_notice is the only field this reply has that query_newprodprice's reply lacks.
            paramPost.Add("cloud_notice", "1");
            paramPost["errmsg"] = _Info;
            if ("成功".Equals(_Info))
            {
                paramPost["state"] = 1;
            }
            else
            {
                paramPost["state"] = 0;
            }

            string _text = " [公众号月卡续费查询价格] ";
            NetWorkLog.Save("发送泊链服务端数据：" + _text + Newtonsoft.Json.JsonConvert.SerializeObject(paramPost));
            string _result = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(Newtonsoft.Json.JsonConvert.SerializeObject(paramPost), BoLianYunInfo.public_key));
        }

        /// <summary>
        /// 2.26处理月卡包月业务
        /// </summary>
        /// <param name="data"></param>
        public static void month_pay_sync(JObject data)
        {
            // Applies a cloud-side monthly renewal to the local plate and replies with the
            // outcome.
            if (BoLianYunInfo.IsOpenMonthCar != 1)
            {
                NetWorkLog.Save("月卡续费设置未开启，此接口不处理");
                return;
            }
            // The fields sit inside a nested "data" object. Without one the method returns before
            // building any reply.
            if (!data.ContainsKey("data"))
            {
                return;
            }
            JObject dataRes = (JObject)data.GetValue("data");
            //月数
            string month = "";
            // buy_month becomes the charge record's payCount. Text that cannot be parsed gives 0.
            if (dataRes.ContainsKey("buy_month")) month = dataRes.GetValue("buy_month").ToString();
            int months = 0;
            int.TryParse(month, out months);
            //物业ID
            string groupId = "";
            // card_id is used only after a successful renewal, to flag the owning person for
            // re-upload.
            if (dataRes.ContainsKey("card_id")) groupId = dataRes.GetValue("card_id").ToString();
            //购买日期
            string createTime = "";
            if (dataRes.ContainsKey("pay_time")) createTime = dataRes.GetValue("pay_time").ToString();
            //应收金额
            string receiveMoney = "";
            if (dataRes.ContainsKey("amount_receivable")) receiveMoney = dataRes.GetValue("amount_receivable").ToString();
            decimal dreceiveMoney;
            // Amounts that cannot be parsed become 0. Both amounts are rounded to two decimals
            // when the charge record is filled.
            decimal.TryParse(receiveMoney, out dreceiveMoney);
            //实收金额
            string factMoney = "";
            if (dataRes.ContainsKey("amount_pay")) factMoney = dataRes.GetValue("amount_pay").ToString();
            decimal dfactMoney;
            decimal.TryParse(factMoney, out dfactMoney);
            //支付类型
            string payType = "";
            if (dataRes.ContainsKey("pay_type")) payType = dataRes.GetValue("pay_type").ToString();
            //操作人
            string createName = "";
            if (dataRes.ContainsKey("collector")) createName = dataRes.GetValue("collector").ToString();
            //微信openId
            string user_id = "";
            if (dataRes.ContainsKey("user_id")) user_id = dataRes.GetValue("user_id").ToString();
            //月卡续期备注
            string remark = "";
            if (dataRes.ContainsKey("resume")) remark = dataRes.GetValue("resume").ToString();
            //开始日期
            string beginTime = "";
            string start_time_string = "";
            if (dataRes.ContainsKey("start_time")) beginTime = dataRes.GetValue("start_time").ToString();
            if (!string.IsNullOrEmpty(beginTime))
            {
                // A non-empty start_time must be a whole number, because long.Parse is used.
                // DateUtil.GetDateValue turns it into date text.
                start_time_string = DateUtil.GetDateValue(long.Parse(beginTime));
            }
            //截止日期
            string limitTime = "";
            string end_time_string = "";
            if (dataRes.ContainsKey("end_time")) limitTime = dataRes.GetValue("end_time").ToString();
            if (!string.IsNullOrEmpty(limitTime))
            {
                // The converted end_time is the new expiry written to Sys_Park_Plate. When
                // end_time is absent, the empty string is written.
                end_time_string = DateUtil.GetDateValue(long.Parse(limitTime));
            }
            //车牌号码
            string car_number = "";
            if (dataRes.ContainsKey("car_number")) car_number = dataRes.GetValue("car_number").ToString();
            // Only the first plate of a comma-joined list is renewed. For example, "A1,B2" renews
            // A1 only.
            if (car_number.Contains(","))
            {
                car_number = car_number.Split(',')[0];
            }
            string tradeNo = "";
            if (dataRes.ContainsKey("trade_no")) tradeNo = dataRes.GetValue("trade_no").ToString();
            //响应状态
            string _text = "";

            //构建接口参数
            Dictionary<string, object> paramPost = new Dictionary<string, object>();
            // The reply starts as a failure (state 0) and is corrected at the end from the final
            // _text.
            paramPost.Add("service_name", "month_pay_sync");
            paramPost.Add("data_target", "cloud");
            paramPost.Add("state", 0);
            paramPost.Add("errmsg", _text);
            paramPost.Add("trade_no", tradeNo);


            // The plate id is looked up by number in V_Park_PlateList. A result of 0 or less
            // counts as not found and ends processing with the not-found text.
            int plateId = DBHelper.ExecuteScalar("select plateId FROM V_Park_PlateList where plateNumber='" + car_number.Replace("'", "''") + "'");
            if (plateId <= 0)
            {
                _text = "此车牌不存在";
            }
            else
            {
                //业务处理-更新会员月卡过期时间和月卡充值记录
                StringBuilder sbSql = new StringBuilder();
                //删除下传记录，重新下传
                sbSql.Append("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,createTime=GetDate(), endTime='" + end_time_string.Replace("'", "''") + "' ");
                // When ParkFix_SpaceTo1_XuQi is 1, every plate of the owning person gets the new
                // end date; otherwise only this plate does. Either way, upload_yun and upload_yun2
                // are reset to 0 so the plates are sent again, and createTime becomes the server
                // time.
                if (ParkConfig.ParkFix_SpaceTo1_XuQi == 1)
                {
                    long personId = DBHelper.ExecuteScalar("select personId from Sys_Park_Plate where id=" + plateId);
                    sbSql.Append(" where personId=" + personId);
                }
                else
                {
                    sbSql.Append(" where id=" + plateId);
                }
                // If the update affects no rows, the reply reports a renewal failure and no charge
                // record is written.
                int _xuqi = DBHelper.ExecuteNonQuery(sbSql.ToString());
                if (_xuqi <= 0)
                {
                    _text = "续期失败";
                }
                else
                {
                    //成功修改会员信息后，则更新上传标记，便于下次上传会员
                    int updPErson = DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=0 where personIdStr='" + groupId.Replace("'", "''") + "'");
                    // card_id is first matched against personIdStr. If no row changed, it is read
                    // as the numeric local id, the form upload_month_member sends. A non-numeric
                    // value then becomes 0.
                    if (updPErson <= 0)
                    {
                        long groupIdNum = 0;
                        long.TryParse(groupId, out groupIdNum);
                        DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=0 where id=" + groupIdNum);
                    }

                    DataTable dt_p = null;
                    try
                    {
                        // The plate row is read again after the update, so the charge and
                        // operation records carry the new end date.
                        dt_p = DBHelper.ExecuteDataTable("select *  FROM V_Park_PlateList where plateId=" + plateId);
                    }
                    catch (Exception) { }
                    if (dt_p != null && dt_p.Rows.Count > 0)
                    {
                        int personId = 0;
                        int.TryParse(dt_p.Rows[0]["personId"].ToString(), out personId);
                        int authType = 0;
                        int.TryParse(dt_p.Rows[0]["authType"].ToString(), out authType);
                        int pParkSpaceCount = 0;
                        int.TryParse(dt_p.Rows[0]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                        // The local charge record is written with chargeType 2 and a
                        // network-recharge remark. The money comes from the cloud payload, not
                        // from the standard's price.
                        PlateCharge plateCharge = new PlateCharge();
                        plateCharge.personId = personId;
                        plateCharge.personName = dt_p.Rows[0]["pName"].ToString();
                        plateCharge.personPhone = dt_p.Rows[0]["pPhone"].ToString();
                        plateCharge.personAddress = dt_p.Rows[0]["pAddress"].ToString();
                        plateCharge.plateNumber = dt_p.Rows[0]["plateNumber"].ToString();
                        plateCharge.pParkSpaceCount = pParkSpaceCount;
                        plateCharge.plateParkingSpaceName = dt_p.Rows[0]["plateParkingSpaceName"].ToString();
                        // The operator name is the user currently logged into Form_Main, not the
                        // cloud's collector field.
                        plateCharge.createName = Form_Main.user.userName;
                        plateCharge.beginTime = dt_p.Rows[0]["beginTime"].ToString(); ;
                        plateCharge.endTime = dt_p.Rows[0]["endTime"].ToString();
                        plateCharge.chargeType = 2;
                        plateCharge.authType = authType;
                        plateCharge.receiveMoney = Math.Round(dreceiveMoney, 2);
                        plateCharge.factMoney = Math.Round(dfactMoney, 2);
                        plateCharge.remark = "网络充值";

                        //续费服务商数据   泊链
                        plateCharge.yunPayChannel = payType;
                        // pay_time must also be a whole number for long.Parse. It is stored next
                        // to the cloud channel and the cloud order number.
                        plateCharge.yunPayTime = DateUtil.GetDateValue(long.Parse(createTime));
                        plateCharge.yunOrderNumber = tradeNo;
                        // The local order number is a lower-case "m" followed by the current time
                        // in yyyyMMddHHmmss form.
                        plateCharge.orderNumber = "m" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        plateCharge.payCount = months;
                        plateCharge.payUnit = "月";
                        PlateChargeDao.Save(plateCharge);

                        //添加一条续费的操作记录
                        PlateOperationRecord operation = new PlateOperationRecord();
                        operation.personName = dt_p.Rows[0]["pName"].ToString();
                        operation.personPhone = dt_p.Rows[0]["pPhone"].ToString();
                        operation.personAddress = dt_p.Rows[0]["pAddress"].ToString();
                        operation.plateNumber = dt_p.Rows[0]["plateNumber"].ToString();
                        operation.OpName = Form_Main.user.userName;
                        operation.beginTime = dt_p.Rows[0]["beginTime"].ToString();
                        operation.endTime = dt_p.Rows[0]["endTime"].ToString();
                        // OpType 5 marks this operation record as a renewal. Member sync uses 1, 2
                        // and 3 for add, update and delete.
                        operation.OpType = 5;
                        operation.OpContent = "网络充值";
                        PlateOperationRecordDao.Save(operation);
                    }

                    // Success is reported once the plate update changed rows. The charge and
                    // operation records are written only if the reloaded row was found.
                    _text = "成功";
                }
            }
            // state becomes 1 only when _text equals the success text. Every other outcome,
            // including an empty text, sends 0.
            paramPost["errmsg"] = _text;
            if ("成功".Equals(_text))
            {
                paramPost["state"] = 1;
            }
            else
            {
                paramPost["state"] = 0;
            }

            string platename = " [月卡续费记录下发] ";
            NetWorkLog.Save("发送泊链服务端数据：" + platename + Newtonsoft.Json.JsonConvert.SerializeObject(paramPost));
            string _result = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(Newtonsoft.Json.JsonConvert.SerializeObject(paramPost), BoLianYunInfo.public_key));

        }

        /// <summary>
        ///  2.29处理月卡会员业务
        /// </summary>
        /// <param name="data">泊链执行月卡会员同步时传输的数据</param>
        public static void month_member_sync(JObject data)
        {
            // Unlike the other handlers, this one does not check IsOpenMonthCar. A payload without
            // a "data" object is dropped and gets no reply.
            if (!data.ContainsKey("data")) return;
            JObject dataRes = (JObject)data.GetValue("data");
            //规则id
            string pid = "";
            if (dataRes.ContainsKey("pid")) pid = dataRes.GetValue("pid").ToString();
            int plateStandard = 0;
            // pid becomes the plate's standard id. Text that cannot be parsed gives 0.
            int.TryParse(pid, out plateStandard);
            //物业ID
            string groupId = "";
            if (dataRes.ContainsKey("card_id")) groupId = dataRes.GetValue("card_id").ToString();
            //开始包月日
            string begin_time = "";
            if (dataRes.ContainsKey("create_time")) begin_time = dataRes.GetValue("create_time").ToString();
            //车牌号
            string plateNumber = "";
            if (dataRes.ContainsKey("car_number")) plateNumber = dataRes.GetValue("car_number").ToString();
            //名称
            string pName = "";
            if (dataRes.ContainsKey("name")) pName = dataRes.GetValue("name").ToString();
            if (string.IsNullOrEmpty(pName)) pName = plateNumber;//车辆信息时，不传name，应以车牌号为默认值
            //金额
            string money = "";
            if (dataRes.ContainsKey("amount_receivable")) money = dataRes.GetValue("amount_receivable").ToString();
            decimal dMoney;
            decimal.TryParse(money, out dMoney);
            //实收金额
            string leixin_factMoney = "";
            // The payload's price is used both as the fact money of the charge record and as the
            // stored balance for stored-value auth types.
            if (dataRes.ContainsKey("price")) leixin_factMoney = dataRes.GetValue("price").ToString();
            decimal lfc;
            decimal.TryParse(leixin_factMoney, out lfc);
            //车位号
            string p_lot = "";
            if (dataRes.ContainsKey("p_lot")) p_lot = dataRes.GetValue("p_lot").ToString();
            //手机
            string tel = "";
            if (dataRes.ContainsKey("tel")) tel = dataRes.GetValue("tel").ToString();
            //备注
            string remark = "";
            if (dataRes.ContainsKey("remark")) remark = dataRes.GetValue("remark").ToString();
            //开始日期
            string beginTime = "";
            string start_time_string = "";
            if (dataRes.ContainsKey("begin_time")) beginTime = dataRes.GetValue("begin_time").ToString();
            if (!string.IsNullOrEmpty(beginTime))
            {
                // begin_time and end_time must be whole numbers when present. They become the
                // plate's validity dates through DateUtil.GetDateValue.
                start_time_string = DateUtil.GetDateValue(long.Parse(beginTime));
            }
            //截止日期
            string limitTime = "";
            string end_time_string = "";
            if (dataRes.ContainsKey("end_time")) limitTime = dataRes.GetValue("end_time").ToString();
            if (!string.IsNullOrEmpty(limitTime))
            {
                end_time_string = DateUtil.GetDateValue(long.Parse(limitTime));
            }
            //车辆类型
            string car_type_id = "";
            if (dataRes.ContainsKey("car_type_id")) car_type_id = dataRes.GetValue("car_type_id").ToString();
            //云端交易订单号
            string tradeNo = "";
            if (dataRes.ContainsKey("trade_no")) tradeNo = dataRes.GetValue("trade_no").ToString();
            //操作类型
            string _type = "";
            // operate_type selects the action below: 1 adds, 2 updates (or adds when neither
            // person nor plate matches), 3 deletes. Any other value leaves _text empty and sends
            // state 0.
            if (dataRes.ContainsKey("operate_type")) _type = dataRes.GetValue("operate_type").ToString();
            //支付渠道
            string channel_id = "";
            if (dataRes.ContainsKey("channel_id")) channel_id = dataRes.GetValue("channel_id").ToString();
            //地址
            string address = "";
            if (dataRes.ContainsKey("address")) address = dataRes.GetValue("address").ToString();

            //响应状态
            string _text = "";

            //构建接口参数
            Dictionary<string, object> paramPost = new Dictionary<string, object>();
            paramPost.Add("service_name", "month_member_sync");
            paramPost.Add("data_target", "cloud");
            paramPost.Add("state", 0);
            paramPost.Add("errmsg", _text);
            paramPost.Add("trade_no", tradeNo);
            paramPost.Add("card_id", groupId);
            // card_id_local is always sent empty.
            paramPost.Add("card_id_local", "");

            int operate_type = 0;
            int.TryParse(_type, out operate_type);
            paramPost.Add("operate_type", operate_type);

            //校验人员是否已存在
            int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where personIdStr='" + groupId.Replace("'", "''") + "'");
            // A person matches by personIdStr equal to card_id, or else by name. The name defaults
            // to the plate number when the payload has none.
            if (personId <= 0)
            {
                personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + pName.Replace("'", "''") + "'");
            }
            // A plate matches by plateIdStr equal to card_id, or else by plate number. This id
            // drives both the update and the delete paths.
            int repeatPlate_peo = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateIdStr='" + groupId.Replace("'", "''") + "'");
            if (repeatPlate_peo <= 0)
            {
                repeatPlate_peo = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + plateNumber.Replace("'", "''") + "'");
            }
            // An add is refused when a matching person exists, or otherwise when a matching plate
            // exists, so duplicates are never inserted.
            if (operate_type == 1 && personId > 0)
            {
                _text = "人名已存在";
            }
            else if (operate_type == 1 && repeatPlate_peo > 0)
            {
                _text = "此车牌号码已存在";
            }
            else
            {
                //业务处理-保存月卡会员
                Person p = new Person();
                // Builds a Person with one nested Plate. The department is fixed to id 1 with its
                // name read from Sys_Park_Depart, there is one parking space, and the sex is a
                // fixed value.
                p.pName = pName;
                p.personIdStr = groupId;
                p.departId = 1;
                p.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
                p.pAddress = address;
                p.pPhone = tel;
                p.pParkSpaceCount = 1;
                p.pSex = "男";
                // The new person number is the current maximum pNumber plus one. For example, a
                // maximum of 57 gives "58". The plate's cNumber below is chosen the same way.
                p.pNumber = "" + (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1);
                p.plate = new Plate();
                p.plate.plateNumber = plateNumber.ToUpper();
                p.plate.plateIdStr = groupId;
                p.plate.plateParkingSpaceName = p_lot;
                p.plate.plateType = 1;
                int ctype = 0;
                int.TryParse(car_type_id, out ctype);
                // A car_type_id that is missing or not positive defaults to auth type 1.
                if (ctype <= 0) ctype = 1;
                p.plate.authType = ctype;
                p.plate.beginTime = start_time_string;
                p.plate.endTime = end_time_string;
                p.plate.cNumber = "" + (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1);
                p.plate.pRemark = remark;
                p.plate.cardNumber = "";
                // The charge standard is the lowest-id standard that is not deleted.
                p.plate.pChargeId = DBHelper.ExecuteScalar("select  TOP 1 id from Sys_Park_ChargeStandard  where 1=1 and (isDel =0 or isDel is null) ORDER BY id");
                p.plate.plateStandard = plateStandard;
                // The matched ids are copied in so that PersonDao.Update and PlateDao.Update
                // target the existing rows. For an add both are 0 and are replaced after saving.
                p.id = personId;
                p.plate.id = repeatPlate_peo;
                p.plate.personId = personId;
                int _ccodetype = DBHelper.ExecuteScalar("select cCodeType from  V_Park_AuthType where id=" + ctype);
                // Only auth types whose cCodeType is 2 receive the payload price as the plate
                // balance.
                if (_ccodetype == 2)
                {
                    p.plate.balance = lfc;
                }

                // An update where neither the person nor the plate is found is treated as an add,
                // so the cloud can create members through either operation.
                if (operate_type == 1 || (operate_type == 2 && personId <= 0 && repeatPlate_peo <= 0))
                {
                    ResultVO result = new ResultVO();
                    result.Code = 0;
                    result.Message = "系统异常";
                    //会员新增
                    result = PersonDao.Save(p);
                    if (result == null || result.Code != 1)
                    {
                        NetWorkLog.Save("人员新增失败：" + (result == null ? "" : result.Message));
                        _text = "人员新增失败";
                    }
                    else
                    {
                        // The person saved first supplies its new id to the plate, so the plate is
                        // created under that person.
                        p.plate.personId = ((Person)result.data).id;
                        p.id = p.plate.personId;
                        //车辆新增
                        result = PlateDao.Save(p.plate);
                        long pl_id = ((Plate)result.data).id;
                        if (result.Code != 1)
                        {
                            NetWorkLog.Save("车牌新增失败：" + result.Message);
                            _text = "车牌新增失败";
                        }
                        else
                        {
                            string PersonAuth = "";
                            // After the plate is saved, the person is granted the group named for
                            // all permissions, looked up by name.
                            PersonAuth = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组'");
                            result = PersonDao.SaveAuthGroup(p.id, PersonAuth);

                            PlateCharge platen = new PlateCharge();
                            platen.personId = p.id;
                            platen.personName = p.pName;
                            platen.personPhone = p.pPhone;
                            platen.personAddress = p.pAddress;
                            platen.plateNumber = p.plate.plateNumber;
                            platen.pParkSpaceCount = p.pParkSpaceCount;
                            platen.plateParkingSpaceName = p.plate.plateParkingSpaceName;
                            platen.createName = Form_Main.user.userName;
                            platen.beginTime = p.plate.beginTime;
                            platen.endTime = p.plate.endTime;
                            platen.chargeType = 2;
                            platen.authType = p.plate.authType;
                            platen.receiveMoney = dMoney;
                            platen.factMoney = lfc;
                            platen.remark = "网络新增车辆信息";
                            // Charges created by member sync use an upper-case "M" prefix, while
                            // renewals use a lower-case "m".
                            platen.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");

                            DateTime bT;
                            DateTime.TryParse(p.plate.beginTime, out bT);
                            DateTime eT;
                            DateTime.TryParse(p.plate.endTime, out eT);
                            // payCount is the first element of DateUtil.toResult in YMD form for
                            // the validity period. When the end is not after the start, including
                            // when a date fails to parse, it is 0.
                            if (eT > bT)
                            {
                                int[] rs = DateUtil.toResult(bT, eT, Park_common.unit.DateUtil.diffResultFormat.YMD);
                                int m1 = rs[0];
                                platen.payCount = m1;
                            }
                            else
                            {
                                platen.payCount = 0;
                            }
                            platen.payUnit = "月";
                            PlateChargeDao.Save(platen);


                            PlateOperationRecord oRecord = new PlateOperationRecord();
                            oRecord.personName = p.pName;
                            oRecord.personPhone = p.pPhone;
                            oRecord.personAddress = p.pAddress;
                            oRecord.plateNumber = p.plate.plateNumber;
                            oRecord.OpName = Form_Main.user.userName;
                            // OpType 1 records a network add in the operation log.
                            oRecord.OpType = 1;
                            oRecord.OpContent = "网络新增车辆信息";
                            oRecord.beginTime = p.plate.beginTime;
                            oRecord.endTime = p.plate.endTime;
                            PlateOperationRecordDao.Save(oRecord);

                            _text = "成功";

                        }
                    }
                }
                else if (operate_type == 2)
                {
                    ResultVO result = new ResultVO();
                    result.Code = 0;
                    result.Message = "系统异常";

                    // Updates the person first and the plate second. A failure on the person stops
                    // the step before the plate is touched.
                    result = PersonDao.Update(p);
                    if (result == null || result.Code != 1)
                    {
                        NetWorkLog.Save("人员修改失败：" + (result == null ? "" : result.Message));
                        _text = "人员修改失败";
                    }
                    else
                    {
                        result = PlateDao.Update(p.plate);
                        long pl_id = ((Plate)result.data).id;
                        if (result.Code != 1)
                        {
                            NetWorkLog.Save("车牌修改失败：" + result.Message);
                            _text = "车牌修改失败";
                        }
                        else
                        {
                            string PersonAuth = "";
                            PersonAuth = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组'");
                            result = PersonDao.SaveAuthGroup(p.id, PersonAuth);

                            PlateCharge platen = new PlateCharge();
                            platen.personId = p.id;
                            platen.personName = p.pName;
                            platen.personPhone = p.pPhone;
                            platen.personAddress = p.pAddress;
                            platen.plateNumber = p.plate.plateNumber;
                            platen.pParkSpaceCount = p.pParkSpaceCount;
                            platen.plateParkingSpaceName = p.plate.plateParkingSpaceName;
                            platen.createName = Form_Main.user.userName;
                            platen.beginTime = p.plate.beginTime;
                            platen.endTime = p.plate.endTime;
                            platen.chargeType = 2;
                            platen.authType = p.plate.authType;
                            platen.receiveMoney = dMoney;
                            platen.factMoney = lfc;
                            platen.remark = "网络修改车辆信息";
                            platen.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");


                            DateTime bT;
                            DateTime.TryParse(p.plate.beginTime, out bT);
                            DateTime eT;
                            DateTime.TryParse(p.plate.endTime, out eT);
                            // Uses the same payCount rule as the add path: the first toResult
                            // element when the end date is after the start, otherwise 0.
                            if (eT > bT)
                            {
                                int[] rs = DateUtil.toResult(bT, eT, Park_common.unit.DateUtil.diffResultFormat.YMD);
                                int m1 = rs[0];
                                platen.payCount = m1;
                            }
                            else
                            {
                                platen.payCount = 0;
                            }

                            platen.payUnit = "月";
                            PlateChargeDao.Save(platen);

                            PlateOperationRecord oRecord = new PlateOperationRecord();
                            oRecord.personName = p.pName;
                            oRecord.personPhone = p.pPhone;
                            oRecord.personAddress = p.pAddress;
                            oRecord.plateNumber = p.plate.plateNumber;
                            oRecord.OpName = Form_Main.user.userName;
                            // OpType 2 records a network update.
                            oRecord.OpType = 2;
                            oRecord.OpContent = "网络修改车辆信息";
                            oRecord.beginTime = p.plate.beginTime;
                            oRecord.endTime = p.plate.endTime;
                            PlateOperationRecordDao.Save(oRecord);

                            _text = "成功";
                        }
                    }
                }
                else if (operate_type == 3)
                {
                    //根据车辆id查找人名信息
                    DataTable dtlen = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateId in (" + repeatPlate_peo + ")");
                    // The delete loads the matched plate by id. With no match (id 0) no rows come
                    // back, nothing is deleted, and _text stays empty, so the reply has state 0.
                    if (dtlen != null && dtlen.Rows.Count > 0)
                    {
                        //添加删除记录
                        List<long> idPersonLists = new List<long>();
                        for (int i = 0; i < dtlen.Rows.Count; i++)
                        {
                            PlateOperationRecord record = new PlateOperationRecord();
                            record.personName = dtlen.Rows[i]["pName"].ToString();
                            record.personPhone = dtlen.Rows[i]["pPhone"].ToString();
                            record.personAddress = dtlen.Rows[i]["pAddress"].ToString();
                            record.plateNumber = dtlen.Rows[i]["plateNumber"].ToString();
                            record.beginTime = dtlen.Rows[i]["beginTime"].ToString();
                            record.endTime = dtlen.Rows[i]["endTime"].ToString();
                            record.OpName = Form_Main.user.userName;
                            // OpType 3 records a network delete. A record is saved for each plate
                            // row before the actual deletion.
                            record.OpType = 3;
                            record.OpContent = "网络平台车辆删除";
                            long pId = 0;
                            long.TryParse(dtlen.Rows[i]["personId"].ToString(), out pId);
                            record.personId = pId;

                            // Collects each owning person id once, so each owner is checked only
                            // once after the delete.
                            if (!idPersonLists.Contains(pId)) idPersonLists.Add(pId);

                            PlateOperationRecordDao.Save(record);
                        }

                        //删除业务
                        ResultVO result = PlateDao.DeletePlateOrPerson(repeatPlate_peo.ToString(), 1);
                        // The plates are removed through PlateDao.DeletePlateOrPerson with the
                        // plate id as text and mode 1. A failure is logged and reported.
                        if (result.Code != 1)
                        {

                            NetWorkLog.Save("车辆删除失败：" + result.Message);
                            _text = "车辆删除失败";
                        }
                        else
                        {
                            _text = "成功";
                            //删除该车辆对应的人员
                            if (idPersonLists != null && idPersonLists.Count > 0)
                            {
                                // An owner is deleted only when no Sys_Park_Plate rows still
                                // reference them, so a person keeps their record while they have
                                // other plates.
                                for (int k = 0; k < idPersonLists.Count; k++)
                                {
                                    //先查询人员是否还有其他车辆，若有则不删除
                                    if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where personId=" + idPersonLists[k]) <= 0)
                                    {
                                        DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where id=" + idPersonLists[k]);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // As in month_pay_sync, state is 1 only when _text is the success text.
            paramPost["errmsg"] = _text;
            if ("成功".Equals(_text))
            {
                paramPost["state"] = 1;
            }
            else
            {
                paramPost["state"] = 0;
            }

            string platename = " [月卡会员同步返回处理结果] ";
            NetWorkLog.Save("发送泊链服务端数据：" + platename + Newtonsoft.Json.JsonConvert.SerializeObject(paramPost));
            // The outcome goes back to the cloud through the same encrypted upload path, with
            // card_id echoed back.
            string _result = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(Newtonsoft.Json.JsonConvert.SerializeObject(paramPost), BoLianYunInfo.public_key));

        }
    }
}
