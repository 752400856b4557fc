/*
 * Handles the member-rights exchange with an external server for a plate at exit. geneParkRight
 * asks for free minutes and a point-deduction cap. It saves any free minutes locally and re-bills
 * the plate. If a fee remains, it calls pointDeductParkFee, and when that yields a bill number, it
 * calls parkRecordSync. Every request carries nonceStr, appKey and methodVer, is signed by
 * DingZhi_JieKou42_Sign before "sign" is added, and is posted as JSON through PostByJson. The base
 * URL, app key and sign key all come from ParkConfig. Local state changes go through ParkPlateDao,
 * and results are announced through MyDelegate and, when clients are connected, SocketService.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_common.config;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.unit;
using Park_common.unit;
using Park_charge_dao.plate;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Park_common.entity.chargeSys;

namespace Park_charge.otherPay.定制项目._2022.接口42_百购一体化
{
    class DingZhi_JieKou42_Upload
    {
        /// <summary>
        /// 领取权益
        /// </summary>
        /// <param name="plateNumber">车牌</param>
        /// <param name="nowPayMoney">应收金额</param>
        /// <param name="parkHourMinutes">停车分钟数</param>
        public static void geneParkRight(String plateNumber, decimal nowPayMoney, long parkHourMinutes)
        {
            // A fresh GUID in "N" format (32 hex digits, no hyphens) gives each request a distinct
            // nonce, so two signatures for the same plate differ.
            Dictionary<string, object> map = new Dictionary<string, object>();
            map.Add("nonceStr", Guid.NewGuid().ToString("N"));
            map.Add("appKey", ParkConfig.ParkServer_DingZhi_JieKou42_appKey);
            map.Add("methodVer", "1.0");
            map.Add("plateNo", plateNumber);

            String url = "";
            // The signature covers only the four entries added so far. "sign" is appended
            // afterwards and is therefore not hashed.
            String sign = DingZhi_JieKou42_Sign.CreateSign(map, ParkConfig.ParkServer_DingZhi_JieKou42_signKey);
            map.Add("sign", sign);
            url = ParkConfig.ParkServer_DingZhi_JieKou42_httpUrl + "/geneParkRight";
            string operDsc = " [获取会员停车权益] ";

            string post = JsonConvert.SerializeObject(map);
            NetWorkLog.Save("发送服务端数据：" + operDsc + "|url：" + url + "|数据：" + post);
            string result = PostByJson(url, post, ParkConfig.ParkServer_DingZhi_JieKou42_signKey);
            NetWorkLog.Save("收到服务端数据：" + operDsc + result);
            // A response that is empty (PostByJson returns "" on failure) or not a JSON object
            // leaves jObject null, and the method then does nothing further.
            JObject jObject = null;
            try
            {
                jObject = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            if (jObject != null)
            {
                if (jObject.ContainsKey("respCode"))
                {
                    // Both respCode and resultCode must read SUCCESS, compared case-insensitively
                    // through ToUpper. Any other value ends the method silently.
                    if ("SUCCESS".Equals(jObject.GetValue("respCode").ToString().ToUpper()))
                    {
                        //业务执行
                        if (jObject.ContainsKey("resultCode") && "SUCCESS".Equals(jObject.GetValue("resultCode").ToString().ToUpper()))
                        {
                            //会员减免
                            string str_freeHours = "";
                            if (jObject.ContainsKey("freeHours"))
                            {
                                str_freeHours = jObject.GetValue("freeHours").ToString();
                            }
                            int num_freeHours = 0;
                            // A missing field, or a value that is not an integer such as "1.5",
                            // leaves the count at 0.
                            int.TryParse(str_freeHours, out num_freeHours);

                            //积分兑换
                            string str_saleFreeHours = "";
                            if (jObject.ContainsKey("saleFreeHours"))
                            {
                                str_saleFreeHours = jObject.GetValue("saleFreeHours").ToString();
                            }
                            int num_saleFreeHours = 0;
                            int.TryParse(str_saleFreeHours, out num_saleFreeHours);

                            //最大抵扣积分
                            string str_maxPointDeductFee = "";
                            if (jObject.ContainsKey("maxPointDeductFee"))
                            {
                                str_maxPointDeductFee = jObject.GetValue("maxPointDeductFee").ToString();
                            }
                            decimal num_maxPointDeductFee = 0;
                            // The cap stays 0 when the field is absent or unparsable, and 0
                            // disables point deduction in both branches below.
                            decimal.TryParse(str_maxPointDeductFee, out num_maxPointDeductFee);

                            FreeMsg freeMsg = new FreeMsg();
                            // Free minutes and purchased minutes are granted together: for
                            // example, 60 + 30 gives 90 minutes saved as one free record.
                            var winchu = num_freeHours + num_saleFreeHours;

                            // With granted minutes, the order is bill, save the free time, then
                            // bill again so the remaining fee reflects the discount. Without
                            // minutes, the code goes straight to point deduction.
                            if (winchu > 0)
                            {
                                ControlInfo ctlInfo = new ControlInfo();
                                ctlInfo.cIOType = 2;
                                PlateInfo curPlateInfo = new PlateInfo();
                                curPlateInfo.VNumber = plateNumber;
                                curPlateInfo.PlateColor = "蓝色";
                                curPlateInfo.inWay = 1;

                                string guid = "";

                                // Billing is only trusted when a record comes back with one of the
                                // two accepted billMsg values. Any other message, or null, becomes
                                // the failure text in guid.
                                ParkPlateInfo parkPlateTemp = ParkPlateDao.GetPlateInfo(ctlInfo, curPlateInfo, "admin", true);
                                if (parkPlateTemp != null && ("计费成功".Equals(parkPlateTemp.billMsg) || "免费车辆".Equals(parkPlateTemp.billMsg)))
                                {
                                    guid = "成功";
                                    int freetype = 0;
                                    var freeValue = winchu.ToString();//分钟数
                                    int iSaveFreeType = 1;

                                    freeMsg.PlateNumber = plateNumber;
                                    freeMsg.FreeType = iSaveFreeType;
                                    freeMsg.freeValue = freeValue;
                                    freeMsg.FreeTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_FreeType), freeMsg.FreeType);

                                    // A result Code of 1 means the free-time record was stored.
                                    // Only then is the plate re-billed, because the second call is
                                    // what makes nowPayMoney reflect the saved minutes.
                                    ResultVO resvo = ParkPlateDao.SaveFreeByPlate(parkPlateTemp, "", freeMsg.freeValue, "0", "会员车辆减免时长", freetype, iSaveFreeType, "会员车辆减免时长", "平台");
                                    if (resvo.Code == 1)
                                    {
                                        parkPlateTemp = ParkPlateDao.GetPlateInfo(ctlInfo, curPlateInfo, "admin", true);
                                        if (parkPlateTemp != null && ("计费成功".Equals(parkPlateTemp.billMsg) || "免费车辆".Equals(parkPlateTemp.billMsg)))
                                        {
                                            guid = "成功";
                                        }
                                        else
                                        {
                                            guid = parkPlateTemp == null ? "计费失败" : parkPlateTemp.billMsg;
                                        }
                                    }
                                    else
                                    {
                                        guid = "保存优惠订单失败";
                                    }
                                }
                                else
                                {
                                    guid = parkPlateTemp == null ? "计费失败" : parkPlateTemp.billMsg;
                                }

                                // guid reads "成功" only if both billing calls and the save
                                // succeeded. Every other outcome is just logged below.
                                if ("成功".Equals(guid))
                                {
                                    //将重新计费之后的 应收金额覆盖掉本方法传进来的值
                                    nowPayMoney = parkPlateTemp.nowPayMoney;

                                    // When the discount covers the whole fee, a type-2 discount
                                    // message goes to the delegate and to the socket clients. No
                                    // points are deducted and no record sync is sent.
                                    if (parkPlateTemp.nowPayMoney <= 0)
                                    {
                                        freeMsg.MsgType = 2;
                                        freeMsg.Code = 200;
                                        freeMsg.Message = guid;

                                        //通知外界优惠消息
                                        MyDelegate.onReceiveDiscountTicket?.Invoke(freeMsg);

                                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                        {
                                            //socket通知中间件-优惠消息
                                            AllMsg am = new AllMsg();
                                            am.Code = 1;
                                            am.Message = "成功";
                                            am.MsgType = 2;
                                            am.Data = freeMsg;
                                            SocketService.SendClientList(JsonConvert.SerializeObject(am));
                                        }
                                    }
                                    else
                                    {
                                        //计费未完成 ，且开启了积分识别
                                        if (num_maxPointDeductFee > 0)
                                        {
                                            //停车费用大于等于最大抵扣积分，积分抵扣按最大抵扣积分进行
                                            decimal dikou = 0;
                                            // The deduction is the smaller of the cap and the
                                            // remaining fee: with cap 10 and fee 6 it is 6, and
                                            // with cap 5 and fee 6 it is 5.
                                            if (num_maxPointDeductFee >= parkPlateTemp.nowPayMoney)
                                            {
                                                dikou = parkPlateTemp.nowPayMoney;
                                            }
                                            else
                                            {
                                                dikou = num_maxPointDeductFee;
                                            }
                                            string billNo = pointDeductParkFee(plateNumber, dikou);
                                            // Record sync runs only when pointDeductParkFee
                                            // returns a non-empty bill number. A null (server
                                            // rejection) or an empty string (server sent no
                                            // billNo) skips it.
                                            if (!string.IsNullOrEmpty(billNo))
                                            {
                                                //上传停车信息
                                                parkRecordSync(parkPlateTemp, num_freeHours, num_saleFreeHours, dikou, billNo);
                                            }
                                        }//end if 开启了积分识别，抵扣
                                    }

                                }
                                else
                                {
                                    NetWorkLog.Save("收到服务端数据：" + operDsc + "|处理失败：" + guid);
                                }

                            }
                            else
                            {
                                //会员车辆直接积分抵扣
                                if (num_maxPointDeductFee > 0)
                                {
                                    //停车费用大于等于最大抵扣积分，积分抵扣按最大抵扣积分进行
                                    decimal dikou = 0;
                                    if (num_maxPointDeductFee >= nowPayMoney)
                                    {
                                        dikou = nowPayMoney;
                                    }
                                    else
                                    {
                                        dikou = num_maxPointDeductFee;
                                    }

                                    ControlInfo ctlInfo = new ControlInfo();
                                    ctlInfo.cIOType = 2;
                                    PlateInfo curPlateInfo = new PlateInfo();
                                    curPlateInfo.VNumber = plateNumber;
                                    curPlateInfo.PlateColor = "蓝色";
                                    curPlateInfo.inWay = 1;

                                    ParkPlateInfo parkPlateTemp = ParkPlateDao.GetPlateInfo(ctlInfo, curPlateInfo, "admin", true);
                                    // The record from this billing call is the one passed to
                                    // parkRecordSync, so the synced amounts predate the point
                                    // payment saved inside pointDeductParkFee.
                                    if (parkPlateTemp != null && ("计费成功".Equals(parkPlateTemp.billMsg) || "免费车辆".Equals(parkPlateTemp.billMsg)))
                                    {
                                        string billNo = pointDeductParkFee(plateNumber, dikou);
                                        if (!string.IsNullOrEmpty(billNo))
                                        {
                                            //上传停车信息
                                            parkRecordSync(parkPlateTemp, num_freeHours, num_saleFreeHours, dikou, billNo);
                                        }
                                    }
                                    else
                                    {
                                        string guid = parkPlateTemp == null ? "计费失败" : parkPlateTemp.billMsg;
                                    }

                                }//end if 开启了积分识别，抵扣
                            }

                        }//业务执行
                    }
                }
            }
        }

        /// <summary>
        /// 积分抵扣停车费
        /// </summary>
        /// <param name="plateNumber">车牌</param>
        /// <param name="nowPayMoney">实际抵扣积分金额</param>
        public static String pointDeductParkFee(String plateNumber, decimal nowPayMoney)
        {
            Dictionary<string, object> map = new Dictionary<string, object>();
            map.Add("nonceStr", Guid.NewGuid().ToString("N"));
            map.Add("appKey", ParkConfig.ParkServer_DingZhi_JieKou42_appKey);
            map.Add("methodVer", "1.0");
            map.Add("plateNo", plateNumber);
            // Math.Round on a decimal defaults to banker's rounding, so 1.005 becomes "1.00" and
            // 1.015 becomes "1.02".
            map.Add("payAmt", Math.Round(nowPayMoney, 2).ToString());
            // The local bill number is the current time down to milliseconds in yyyyMMddHHmmssfff
            // form. Two calls in the same millisecond would produce the same value.
            map.Add("billNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));

            String url = "";
            String sign = DingZhi_JieKou42_Sign.CreateSign(map, ParkConfig.ParkServer_DingZhi_JieKou42_signKey);
            map.Add("sign", sign);
            url = ParkConfig.ParkServer_DingZhi_JieKou42_httpUrl + "/pointDeductParkFee";
            string operDsc = " [积分支付停车费] ";

            string post = JsonConvert.SerializeObject(map);
            NetWorkLog.Save("发送服务端数据：" + operDsc + "|url：" + url + "|数据：" + post);
            string result = PostByJson(url, post, ParkConfig.ParkServer_DingZhi_JieKou42_signKey);
            NetWorkLog.Save("收到服务端数据：" + operDsc + result);
            JObject jObject = null;
            try
            {
                // The same parse rules apply as in geneParkRight: failure or an empty body leads
                // to the final return null.
                jObject = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            if (jObject != null)
            {
                if (jObject.ContainsKey("respCode"))
                {
                    if ("SUCCESS".Equals(jObject.GetValue("respCode").ToString().ToUpper()))
                    {
                        //业务执行
                        if (jObject.ContainsKey("resultCode") && "SUCCESS".Equals(jObject.GetValue("resultCode").ToString().ToUpper()))
                        {
                            string returnBillNo = "";
                            // returnBillNo stays "" if the server omits it. The caller treats that
                            // like failure and skips the record sync.
                            if (jObject.ContainsKey("billNo"))
                            {
                                returnBillNo = jObject.GetValue("billNo").ToString();
                            }

                            ControlInfo ctlInfo = new ControlInfo();
                            ctlInfo.cIOType = 2;
                            PlateInfo curPlateInfo = new PlateInfo();
                            curPlateInfo.VNumber = plateNumber;
                            curPlateInfo.PlateColor = "蓝色";
                            curPlateInfo.inWay = 1;

                            string guid = "";

                            // Billing happens after the server has already deducted the points, so
                            // a local failure here is logged rather than reversed.
                            ParkPlateInfo parkPlateTemp = ParkPlateDao.GetPlateInfo(ctlInfo, curPlateInfo, "admin", true);
                            if (parkPlateTemp != null && ("计费成功".Equals(parkPlateTemp.billMsg) || "免费车辆".Equals(parkPlateTemp.billMsg)))
                            {
                                // Pay type 3 identifies the point payment. Its name is looked up
                                // from EnumUtil.TPARK_PrePayType for the message text.
                                int paytype = 3;

                                PayMsg pm = new PayMsg();
                                pm.PlateNumber = plateNumber;
                                pm.Money = nowPayMoney;
                                pm.PrePayType=paytype;
                                pm.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), paytype);

                                // The prepayment is stored with the server's bill number, the
                                // logged-in user's name and the current local time. A Code other
                                // than 1 is reported as a database save failure.
                                ResultVO resvo = ParkPlateDao.SavePrePayByPlate(parkPlateTemp, "", nowPayMoney, paytype, Form_Main.user.userName,returnBillNo,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),"会有积分抵扣");
                                if (resvo.Code != 1)
                                {
                                    guid = "数据库保存失败";
                                }
                                else
                                {
                                    guid = "成功";
                                }

                                // MsgType 3 marks a payment message. The delegate is told the
                                // result whether the save succeeded or failed, while socket
                                // clients hear only of success.
                                pm.MsgType = 3;
                                pm.Code = 200;
                                pm.Message = guid;

                                //通知外界支付消息
                                MyDelegate.onPayMsg?.Invoke(pm);

                                if ("成功".Equals(guid))
                                {
                                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                    {
                                        //socket通知中间件-支付消息
                                        AllMsg am = new AllMsg();
                                        am.Code = 1;
                                        am.Message = "成功";
                                        am.MsgType = 3;
                                        am.Data = pm;
                                        SocketService.SendClientList(JsonConvert.SerializeObject(am));

                                    }
                                }

                                //返回中间件流水
                                return returnBillNo;

                            }
                            else
                            {
                                guid = parkPlateTemp == null ? "计费失败" : parkPlateTemp.billMsg;
                                // The log records plate, amount and server bill number, so the
                                // points already taken can be matched up by hand.
                                NetWorkLog.Save("收到服务端数据：" + operDsc + "|积分已抵扣，本地保存失败：" + guid + "|车牌：" + plateNumber + "|金额：" + nowPayMoney + "|流水：" + returnBillNo);
                                //返回中间件流水
                                return returnBillNo;
                            }
                        }//业务执行
                    }
                }
            }
            // null means the server did not confirm the deduction, which is distinct from the ""
            // returned when it confirmed but sent no bill number.
            return null;
        }

        /// <summary>
        /// 会员停车记录上送
        /// </summary>
        /// <param name="plate">停车信息</param>
        /// <param name="freeHours">免费分钟数</param>
        /// <param name="saleFreeHours">购买分钟数</param>
        /// <param name="pointAmt">消耗积分</param>
        /// <param name="billNo">外部交易流水</param>
        public static void parkRecordSync(ParkPlateInfo plate, int freeHours, int saleFreeHours, decimal pointAmt, string billNo)
        {
            // The response is only logged and never parsed, so a rejected sync has no effect on
            // local state.
            Dictionary<string, object> map = new Dictionary<string, object>();
            map.Add("nonceStr", Guid.NewGuid().ToString("N"));
            map.Add("appKey", ParkConfig.ParkServer_DingZhi_JieKou42_appKey);
            map.Add("methodVer", "1.0");

            //基本业务信息
            map.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));//入场时间
            map.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));//出场时间
            map.Add("plateNo", plate.plateNumber);//车牌
            map.Add("totalAmt", Math.Round(plate.receiveMoney, 2).ToString());//停车总费用
            map.Add("disAmt", Math.Round(plate.freeMoney, 2).ToString());// 优惠金额
            // The charged amount is prepayment plus current due: for example, prePayMoney 5 and
            // nowPayMoney 3 give "8.00". The same sum is sent again as payAmt.
            map.Add("amt", Math.Round(plate.prePayMoney + plate.nowPayMoney, 2).ToString());// 实际收费金额
            map.Add("fTime", plate.parkHourMinutes.ToString());// 停车时长(报送分钟数)

            //积分抵扣信息
            map.Add("pointTimes", 0);
            map.Add("freeTimes", freeHours);//免费分钟数
            map.Add("buyTimes", saleFreeHours);//购买分钟数
            map.Add("otherTimes", 0);//其他分钟数
            // The point amount is sent unrounded, unlike the money fields above.
            map.Add("pointAmt", pointAmt.ToString());//消耗积分
            map.Add("payAmt", Math.Round(plate.prePayMoney + plate.nowPayMoney, 2).ToString());// 支付金额
            map.Add("billNo", billNo);//外部交易流水

            String url = "";
            // Signing covers every business field above in ordinal key order. "sign" is added
            // afterwards and is not hashed.
            String sign = DingZhi_JieKou42_Sign.CreateSign(map, ParkConfig.ParkServer_DingZhi_JieKou42_signKey);
            map.Add("sign", sign);
            url = ParkConfig.ParkServer_DingZhi_JieKou42_httpUrl + "/parkRecordSync";
            string operDsc = " [会员停车记录上送] ";
            

            string post = JsonConvert.SerializeObject(map);
            NetWorkLog.Save("发送服务端数据：" + operDsc + "|url：" + url + "|数据：" + post);
            string result = PostByJson(url, post, ParkConfig.ParkServer_DingZhi_JieKou42_signKey);
            NetWorkLog.Save("收到服务端数据：" + operDsc + result);

        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="url"></param>
        /// <param name="json"></param>
        /// <param name="signKey"></param>
        /// <returns></returns>
        private static string PostByJson(string url, string json, string signKey)
        {
            // On any exception, "" is returned. Callers then fail to parse it and take no further
            // action.
            string result = "";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                //POST的数据格式
                request.ContentType = "application/json";                               
                request.Method = "POST";
                // All three timeouts are 10 seconds, bounding connect, the whole request and each
                // stream read or write.
                request.ContinueTimeout = 10000;
                // Disabling Expect: 100-continue sends the body at once instead of waiting for the
                // server's interim reply.
                request.ServicePoint.Expect100Continue = false;
                request.ReadWriteTimeout = 10000;
                request.Timeout = 10000;

                // The sign key is sent as a plain header in addition to being mixed into the
                // body's signature.
                request.Headers.Add("signKey", signKey);

                byte[] data = Encoding.UTF8.GetBytes(json);
                // ContentLength has to be set before GetRequestStream opens the body stream.
                request.ContentLength = data.Length;
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Close();
                }

                // GetResponse throws a WebException for non-success HTTP statuses, so an error
                // body is never returned to the caller.
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                {
                    result = sr.ReadToEnd();
                }
            }
            catch (System.Exception ex)
            {
                NetWorkLog.Save("url:" + url + " |访问异常：" + ex.Message);
                WebException webEx = ex as WebException;
                // Closing the error response releases its connection back to the pool.
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            return result;
        }



    }
}
