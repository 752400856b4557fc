/*
 * Reads pending parking data in batches of at most five rows, turns each row into a JSON message
 * for the platform and sends it through SocketClient_8, which forwards it to WebSocket_8. Plate
 * uploads, deleted-plate uploads, and entry and exit uploads each hold their own lock for the
 * whole query and send loop. Calls of the same kind therefore run one at a time, while different
 * kinds may overlap. Nothing here updates the upload flags it filters on, so the same rows are
 * selected again on each call until those columns change. Heartbeat builds the smallest message
 * and is driven by Quartz_8.
 */
using Park_common.unit;
using Park_common.logs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Park_middleWare.config;


using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using HPSocketCS;
using Park_middleWare.other;
using Park_middleWare.other._8.tcp;

namespace Park_middleWare.other._8
{
    public class Upload_8
    {
        /// <summary>
        /// This tag is searched for in the upload_third column. Entry and exit rows whose column
        /// does not contain it are treated as not yet sent.
        /// </summary>
        private const string index = "{8}";
        private static readonly object obj = new object();
        public static void upload_month_member()
        {
            //如果此类多线程调用，加锁可以放在方法内
            lock (obj)
            {
                DataTable dt = null;
                try
                {
                    // Only plates whose plate_upload_yun is 0 or NULL are picked, five at most per
                    // call. A query failure is logged and leaves dt null, so that call sends
                    // nothing.
                    dt = Park_common.unit.DBHelper.ExecuteDataTable("select Top 5 * from V_Park_PlateList where 1=1  and (plate_upload_yun=0 or plate_upload_yun is null)");
                }
                catch (Exception ex)
                {
                    Log.Warn("查询月租会员异常：" + ex.Message);
                }
                if (dt != null)
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            long plateId = 0;
                            // A missing or non-numeric plateId parses to 0 and is sent as
                            // clientData "0".
                            long.TryParse(dt.Rows[i]["plateId"].ToString(), out plateId);

                            long personId = 0;
                            long.TryParse(dt.Rows[i]["personId"].ToString(), out personId);

                            int plate_upload_yun = 0;
                            int.TryParse(dt.Rows[i]["plate_upload_yun"].ToString(), out plate_upload_yun);

                            // Each row builds a fresh dictionary, and Add throws on a duplicate
                            // key, so each field name can be added only once per row.
                            Dictionary<string, Object> obj = new Dictionary<string, Object>();
                            obj.Add("service", "service.parking.vip.upload");
                            obj.Add("park_uuid", config.middleConfig.SysUpload8_parkUUID);
                            obj.Add("realname", dt.Rows[i]["pName"].ToString());
                            obj.Add("mobile", dt.Rows[i]["pPhone"].ToString());
                            obj.Add("address", dt.Rows[i]["pAddress"].ToString());
                            obj.Add("id_card", dt.Rows[i]["IDCardNumber"].ToString());
                            obj.Add("clientData", plateId.ToString());
                            int plateStandard = 0;
                            int.TryParse(dt.Rows[i]["plateStandard"].ToString(), out plateStandard);

                            obj.Add("park_space_no", dt.Rows[i]["plateParkingSpaceName"].ToString());

                            int authTypeCode = 0;
                            int.TryParse(dt.Rows[i]["authTypeCode"].ToString(), out authTypeCode);
                            // Maps the auth type code to vip_type: codes 1 and 4 give 1, code 2
                            // gives 2, and codes 3 and 10 give 0. Any other code also gives 1,
                            // including the 0 left by a failed parse.
                            switch (authTypeCode)//1,固定车:2,计时车:3,储值车:4,免费车
                            {
                                case 1:
                                case 4:
                                    obj.Add("vip_type", 1);//:1月租,2长期,0储值
                                    break;
                                case 2:
                                    obj.Add("vip_type", 2);//:1月租,2长期,0储值
                                    break;
                                case 3:
                                case 10:
                                    obj.Add("vip_type", 0);//:1月租,2长期,0储值
                                    break;
                                default:
                                    obj.Add("vip_type", 1);//:1月租,2长期,0储值
                                    break;
                            }

                            // Start and end times go out as the DataRow value's ToString text, so
                            // for a datetime column their format follows the current culture.
                            obj.Add("start_time", dt.Rows[i]["beginTime"].ToString());
                            obj.Add("end_time", dt.Rows[i]["endTime"].ToString());
                            obj.Add("opType", 1);
                            decimal balance = 0;
                            decimal.TryParse(dt.Rows[i]["balance"].ToString(), out balance);
                            // The balance goes out in hundredths as an int, and the cast
                            // truncates: 12.345 becomes 1234.5 and then 1234. A value beyond int
                            // range throws OverflowException, and nothing in the loop catches it.
                            obj.Add("balance", (int)(balance * 100));

                            obj.Add("plate", dt.Rows[i]["plateNumber"].ToString());
                            obj.Add("charge_type", dt.Rows[i]["authType"].ToString());

                            string json = JsonConvert.SerializeObject(obj);
                            string serviceName = " 月卡会员上传 ";

                            // Each row is sent as its own message, and DateUtil.Delay(500) is
                            // called after it while the lock is still held.
                            SocketClient_8.SendMsg(json, serviceName);
                            Park_common.unit.DateUtil.Delay(500);
                        }
                    }
            }

        }


        public static void upload_month_delete()
        {
            // Uses its own lock, monthDeleteLock, which is declared below. Static field
            // initializers run before first use, so where the field is declared does not matter.
            lock (monthDeleteLock)
            {
                DataTable dt = null;
                try
                {
                    // Picks operations of types 3, 6, 7 and 8 that are not yet flagged in
                    // upload_yun and fall within three days of now, since GETDATE()-3 subtracts
                    // days from the current datetime.
                    dt = Park_common.unit.DBHelper.ExecuteDataTable("select Top 5 * from V_Park_PlateOperation where OpType in (3,6,7,8) and (OpTime>GETDATE()-3)   and (upload_yun=0 or upload_yun is null)");
                }
                catch (Exception ex)
                {
                    Log.Warn("查询月租删除记录异常：" + ex.Message);
                }
                if (dt != null)
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {

                            Dictionary<string, Object> obj = new Dictionary<string, Object>();
                            int plateId = 0;
                            int.TryParse(dt.Rows[i]["id"].ToString(), out plateId);


                            obj.Add("service", "service.parking.vip.upload");
                            obj.Add("park_uuid", config.middleConfig.SysUpload8_parkUUID);
                            obj.Add("realname", dt.Rows[i]["personName"].ToString());
                            obj.Add("mobile", dt.Rows[i]["personPhone"].ToString());
                            obj.Add("address", dt.Rows[i]["personAddress"].ToString());
                            obj.Add("clientData", plateId.ToString());
                            obj.Add("park_space_no", dt.Rows[i]["plateParkingSpaceName"].ToString());

                            //vip:1月租/2年租/0储值
                            int authType = 0;
                            int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                            // Each row runs one more scalar query, which looks up cCodeType by the
                            // parsed authType id. That id is 0 when the column does not parse.
                            object cCodeType_ = Park_common.unit.DBHelper.ExecuteScalar("select cCodeType from  V_Park_AuthType where id=" + authType);
                            // The case labels are int constants matched against an object, so only
                            // a boxed int can hit them. NULL, DBNull or a value of another type,
                            // such as long, short or decimal, falls to default and gives vip_type
                            // 1.
                            switch (cCodeType_)//1,固定车:2,计时车:3,储值车:4,免费车
                            {
                                case 1:
                                case 4:
                                    obj.Add("vip_type", 1);//:1月租,2长期,0储值
                                    break;
                                case 2:
                                    obj.Add("vip_type", 2);//:1月租,2长期,0储值
                                    break;
                                case 3:
                                case 10:
                                    obj.Add("vip_type", 0);//:1月租,2长期,0储值
                                    break;
                                default:
                                    obj.Add("vip_type", 1);//:1月租,2长期,0储值
                                    break;
                            }
                            DateTime bd = DateTime.Now, ed = DateTime.Now;
                            DateTime.TryParse(dt.Rows[i]["beginTime"].ToString(), out bd);
                            DateTime.TryParse(dt.Rows[i]["endTime"].ToString(), out ed);
                            obj.Add("start_time", dt.Rows[i]["beginTime"].ToString());
                            obj.Add("end_time", dt.Rows[i]["endTime"].ToString());
                            //op_type:1创建,2续费,3退租,5调剂

                            obj.Add("opType", 3);
                            decimal balance = 0;
                            decimal.TryParse(dt.Rows[i]["balance"].ToString(), out balance);
                            obj.Add("balance", (int)(balance * 100));//月卡余额(单位:分)


                            obj.Add("plate", dt.Rows[i]["plateNumber"].ToString());
                            obj.Add("charge_type", dt.Rows[i]["authType"].ToString());
                            //上传所需JSON




                            string json = JsonConvert.SerializeObject(obj);
                            string serviceName = " 已删除的月卡上传 ";

                            SocketClient_8.SendMsg(json, serviceName);
                            Park_common.unit.DateUtil.Delay(500);
                        }
                    }
            }
        }


        private static readonly object monthDeleteLock = new object();
        public static void UploadInOutData()
        {
            // Entry and exit passes share this one lock, so a second caller waits until both
            // batches of the first caller are done.
            lock (inOutDataLock)
            {
                DataTable dt = null;
                try
                {
                    // Selects entry rows whose upload_third lacks the {8} tag, since CHARINDEX
                    // returns 0 when the tag is absent. The IS NULL test is needed because
                    // CHARINDEX on NULL gives NULL, which the <=0 comparison never matches. The
                    // five newest rows by InParkTime come first.
                    dt = Park_common.unit.DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_InParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY InParkTime DESC");
                }
                catch (Exception ex)
                {
                    Log.Warn("查询入场记录异常：" + ex.Message);
                }
                if (dt != null)
                    if (dt.Rows.Count > 0)
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            long recId = 0;
                            long.TryParse(dt.Rows[i]["id"].ToString(), out recId);
                            Dictionary<string, Object> obj = new Dictionary<string, Object>();
                            obj.Add("service", "service.parking.inout.upload");
                            obj.Add("park_uuid", config.middleConfig.SysUpload8_parkUUID);

                            obj.Add("plate", dt.Rows[i]["plateNumber"].ToString());
                            // io_type 1 marks an entry message. The exit loop below sends the same
                            // service with io_type 2 and an out_time.
                            obj.Add("io_type", 1);
                            obj.Add("realname", dt.Rows[i]["personName"].ToString());
                            obj.Add("In_time", dt.Rows[i]["InParkTime"].ToString());

                            int authType = 0;
                            int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                            object cCodeType_ = Park_common.unit.DBHelper.ExecuteScalar("select cCodeType from  V_Park_AuthType where id=" + authType);
                            switch (cCodeType_)//1,固定车:2,计时车:3,储值车:4,免费车
                            {
                                case 1:
                                case 4:
                                    obj.Add("vip_type", 1);//:1月租,2长期,0储值
                                    break;
                                case 2:
                                    obj.Add("vip_type", 2);//:1月租,2长期,0储值
                                    break;
                                case 3:
                                case 10:
                                    obj.Add("vip_type", 0);//:1月租,2长期,0储值
                                    break;
                                default:
                                    // Unlike the plate uploads, an unmatched cCodeType here sends
                                    // vip_type 99, with the same boxed-int matching as in the
                                    // deleted-plate upload.
                                    obj.Add("vip_type", 99);//:1月租,2长期,0储值
                                    break;
                            }
                            //企业 临时车 免费车 是 通用的vip固定

                            obj.Add("receiveMoney", 0);
                            // Entry messages send every money field and parkHour as 0, so they
                            // carry the same keys as exit messages.
                            obj.Add("nowpayMoney", 0);
                            obj.Add("prepayMoney", 0);
                            obj.Add("freeMoney", 0);
                            obj.Add("parkHour", 0);
                            // The record id goes out as clientData, as the plate id does in the
                            // plate uploads; a failed parse sends "0".
                            obj.Add("clientData", recId.ToString());
                            string json = JsonConvert.SerializeObject(obj);
                            string serviceName = " 入场记录上传 ";
                            SocketClient_8.SendMsg(json, serviceName);
                            Park_common.unit.DateUtil.Delay(500);
                        }

                // Called once between the entry batch and the exit batch, while inOutDataLock is
                // still held.
                Park_common.unit.DateUtil.Delay(200);

                dt = null;
                try
                {
                    // Uses the same selection as for entries, applied to exit rows and ordered by
                    // OutParkTime with the newest first.
                    dt = Park_common.unit.DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_OutParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY OutParkTime DESC");
                }
                catch (Exception ex)
                {
                    Log.Warn("查询出场记录异常：" + ex.Message);
                }
                if (dt != null)
                    if (dt.Rows.Count > 0)
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            long recId = 0;
                            long.TryParse(dt.Rows[i]["id"].ToString(), out recId);
                            Dictionary<string, Object> obj = new Dictionary<string, Object>();
                            obj.Add("service", "service.parking.inout.upload");
                            obj.Add("park_uuid", config.middleConfig.SysUpload8_parkUUID);

                            obj.Add("plate", dt.Rows[i]["plateNumber"].ToString());
                            obj.Add("io_type", 2);
                            obj.Add("realname", dt.Rows[i]["personName"].ToString());
                            obj.Add("In_time", dt.Rows[i]["InParkTime"].ToString());
                            obj.Add("out_time", dt.Rows[i]["OutParkTime"].ToString());

                            int authType = 0;
                            int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                            object cCodeType_ = Park_common.unit.DBHelper.ExecuteScalar("select cCodeType from  V_Park_AuthType where id=" + authType);
                            switch (cCodeType_)//1,固定车:2,计时车:3,储值车:4,免费车
                            {
                                case 1:
                                case 4:
                                    obj.Add("vip_type", 1);//:1月租,2长期,0储值
                                    break;
                                case 2:
                                    obj.Add("vip_type", 2);//:1月租,2长期,0储值
                                    break;
                                case 3:
                                case 10:
                                    obj.Add("vip_type", 0);//:1月租,2长期,0储值
                                    break;
                                default:
                                    obj.Add("vip_type", 99);//:1月租,2长期,0储值
                                    break;
                            }
                            //企业 临时车 免费车 是 通用的vip固定



                            decimal receiveMoney = 0;
                            decimal.TryParse(dt.Rows[i]["receiveMoney"].ToString(), out receiveMoney);
                            // Amounts go out in hundredths as int. Math.Round to two places after
                            // multiplying by 100 keeps the fraction, and the cast then drops it:
                            // 0.999 becomes 99.9, stays 99.90 and is sent as 99. The three amounts
                            // below work the same way.
                            obj.Add("receiveMoney", (int)(Math.Round(receiveMoney * 100, 2)));

                            decimal nowPayMoney = 0;
                            decimal.TryParse(dt.Rows[i]["nowPayMoney"].ToString(), out nowPayMoney);
                            obj.Add("nowpayMoney", (int)(Math.Round(nowPayMoney * 100, 2)));

                            decimal prePayMoney = 0;
                            decimal.TryParse(dt.Rows[i]["prePayMoney"].ToString(), out prePayMoney);
                            obj.Add("prepayMoney", (int)(Math.Round(prePayMoney * 100, 2)));

                            decimal freeMoney = 0;
                            decimal.TryParse(dt.Rows[i]["freeMoney"].ToString(), out freeMoney);
                            obj.Add("freeMoney", (int)(Math.Round(freeMoney * 100, 2)));

                            int parkHourMinutes = 0;
                            int.TryParse(dt.Rows[i]["parkHourMinutes"].ToString(), out parkHourMinutes);
                            // The parkHour field carries the parkHourMinutes column as it is, or 0
                            // if it does not parse.
                            obj.Add("parkHour", parkHourMinutes);
                            obj.Add("clientData", recId.ToString());
                            string json = JsonConvert.SerializeObject(obj);
                            string serviceName = " 出场记录上传 ";
                            SocketClient_8.SendMsg(json, serviceName);
                            Park_common.unit.DateUtil.Delay(500);
                        }
            }
        }
        private static readonly object inOutDataLock = new object();

        /// <summary>
        /// Carries only the service name and park_uuid and takes no lock. Quartz_8 calls it every
        /// 30 seconds once a connection has opened.
        /// </summary>
        public static void heartbeat()
        {

            Dictionary<string, Object> obj = new Dictionary<string, Object>();
            obj.Add("service", "service.parking.heartbeat.upload");
            obj.Add("park_uuid", config.middleConfig.SysUpload8_parkUUID);


            string json = JsonConvert.SerializeObject(obj);
            string serviceName = " 心跳 ";

            // Uses the same path as the uploads, so a heartbeat sent while the WebSocket is not
            // open is only logged and then dropped.
            SocketClient_8.SendMsg(json, serviceName);
        }



    }
}
