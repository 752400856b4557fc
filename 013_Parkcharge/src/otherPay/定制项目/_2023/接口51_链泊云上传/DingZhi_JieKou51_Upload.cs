/*
 * Sends parking data as JSON POST requests to the endpoint configured in
 * ParkConfig.ParkServer_DingZhi_JieKou51_httpUrl. UploadParkInfo checks that a fixed host resolves
 * and answers a ping, and that the park id and name are configured. It records the outcome in the
 * shared static netFalg, then posts the park registration with its total space count. UploadCarIn
 * and UploadCarOut only enqueue delegates on one shared AsyncTaskQueue. Each delegate reads
 * netFalg when it runs and posts nothing while it is false, so entry and exit records are sent
 * only after UploadParkInfo has passed. Every request goes through PostByJson, which logs failures
 * and returns an empty string instead of throwing.
 */
using Newtonsoft.Json;
using Park_charge.inout;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;

namespace Park_charge.otherPay.定制项目._2023.接口51_链泊云上传
{
    class DingZhi_JieKou51_Upload
    {
        /// <summary>
        /// Written only by UploadParkInfo: true once the host check passes, false on a failed check
        /// or missing park id/name. It starts false, so queued entry and exit tasks return without
        /// posting until UploadParkInfo has succeeded.
        /// </summary>
        static bool netFalg = false;
        /// <summary>
        /// The one queue instance used by both UploadCarIn and UploadCarOut; the field is never
        /// reassigned.
        /// </summary>
        private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue { AutoCancelPreviousTask = false, UseSingleThread = false };

        /// <summary>
        /// 判断主机是否联网
        /// 参考：https://developer.aliyun.com/article/733835
        /// </summary>
        /// <param name="IsPing">true=支持域名解析和Ping检测|false=只支持域名解析不支持Ping检测</param>
        /// <param name="PingTimeOut">超时时间</param>
        /// <returns></returns>
        static bool GetHostNetWork(bool IsPing = true, int PingTimeOut = 5000)
        {
            // Reachability is tested against this fixed host name, independently of the configured
            // httpUrl that the posts actually go to.
            string host = "cloud-server.example";
            try
            {
                #region 支持域名解析和Ping检测
                IPAddress[] ipArr = Dns.GetHostAddresses(host); if (ipArr[0].ToString().Length <= 6) { return false; }//先进行域名解析 获取服务器ip
                // With IsPing false, a successful lookup alone falls through to the final return
                // true.
                if (IsPing)
                {
                    Ping ping = new Ping();
                    // PingTimeOut is in milliseconds; any status other than Success, TimedOut
                    // included, gives false, and an exception from Send is caught as false.
                    PingReply pr = ping.Send(host, PingTimeOut);
                    if (pr.Status == IPStatus.Success) { return true; }
                    else { return false; }
                }
                #endregion
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 发送车场车位数量
        /// </summary>
        public static void UploadParkInfo()
        {
            //检测网络
            netFalg = GetHostNetWork(true, 5000);
            // On failure netFalg is already false, which also silences every queued entry and exit
            // upload.
            if (netFalg == false) { NetWorkLog2.Save("检测网络不通,云上传停止================"); return; }
            NetWorkLog2.Save("检测网络已通,云上传开始================");

            // Missing configuration clears netFalg even when the network check passed, so queued
            // entry and exit records are skipped as well.
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkId)
                || string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName)
                )
            {
                //没有配置链凡云上传 
                NetWorkLog2.Save("检测车场编号未填写,云上传停止================");
                netFalg = false;
                return;
            }

            Dictionary<string, object> paramDic = new Dictionary<string, object>();
            paramDic.Add("Service_name", "Parking_register");
            paramDic.Add("Parking_Name", ParkConfig.ParkServer_DingZhi_JieKou51_parkName);
            paramDic.Add("Parking_code", ParkConfig.ParkServer_DingZhi_JieKou51_parkId);
            // Takes allTotalCount from the first Sys_Park_Area row with parkNumber=1 as the total
            // space count.
            int count = DBHelper.ExecuteScalar("select top 1 allTotalCount from Sys_Park_Area where parkNumber=1");
            // Values are sent as strings, so a count of 120 becomes "120".
            paramDic.Add("Parking_Space", count + "");
            paramDic.Add("Parking_Type", "小区");
            paramDic.Add("Tel", ParkConfig.ParkServer_DingZhi_JieKou51_phone);
            paramDic.Add("Addres", ParkConfig.ParkServer_DingZhi_JieKou51_parkAddress);
            string logContent = " [车场信息上传接口] ";
            string param = JsonConvert.SerializeObject(paramDic);
            string url = ParkConfig.ParkServer_DingZhi_JieKou51_httpUrl;
            url += "/set_tbparking";
            NetWorkLog2.Save("发送服务器数据：" + logContent + "|接口地址：" + url + "|请求参数：" + param);
            // The reply is only logged, never parsed; after any failure it is the empty string.
            string resultMsg = PostByJson(url, param);
            NetWorkLog2.Save("收到服务器数据：" + logContent + "|返回参数：" + resultMsg);
        }


        /// <summary>
        /// 处理入场信息上报
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadCarIn(ParkPlateInfo plate)
        {
            // Returns at once: the async void overload enqueues the work and the caller never
            // waits for the post.
            UploadCarIn(asyncTaskQueue, plate);
        }
        private static async void UploadCarIn(AsyncTaskQueue taskQueue, ParkPlateInfo plate)
        {
            int result = await taskQueue.Run(delegate
            {
                #region 执行任务队列
                // netFalg is read when the queue runs the task, not when UploadCarIn was called.
                if (netFalg == false) { return 1; }

                Dictionary<string, object> paramDic = new Dictionary<string, object>();
                paramDic.Add("Service_name", "In_record");
                paramDic.Add("Parking_code", ParkConfig.ParkServer_DingZhi_JieKou51_parkId);
                paramDic.Add("Order_id", plate.parkInOutOrder);//流水号
                paramDic.Add("lprno", plate.plateNumber);//车牌号 
                // authType 0 maps to "临时车"; any other value, for example 2, maps to "固定车".
                paramDic.Add("Car_Type", plate.authType == 0 ? "临时车" : "固定车"); //车辆类型 	如：临时车、固定车；
                paramDic.Add("Car_model", "小车");//车辆型号	 如：小车
                // The remaining-space figure is read when the task runs, so it reflects the count
                // at send time, not at the moment the car entered.
                paramDic.Add("Empty_plot", SysParkPlateDao.ResidualSit + "");// 剩余车位 	 如：34
                paramDic.Add("In_time", DateUtil.GetTimeSpan(plate.InParkTime) + "");//13位时间搓 进场时间	如：1720612764000     
                paramDic.Add("In_Channel", plate.InParkControlName);//入场通道 	如：1号入车道
                // Colours outside the six listed fall to the default "0", the same code as blue.
                // The entry record uses the key "license_colo", while the exit record uses
                // "license_color".
                switch (plate.plateColor)
                {
                    case "蓝色":
                        paramDic.Add("license_colo", "0");
                        break;
                    case "黄色":
                        paramDic.Add("license_colo", "1");
                        break;
                    case "白色":
                        paramDic.Add("license_colo", "2");
                        break;
                    case "黑色":
                        paramDic.Add("license_colo", "3");
                        break;
                    case "绿色":
                        paramDic.Add("license_colo", "4");
                        break;
                    case "黄绿色":
                        paramDic.Add("license_colo", "5");
                        break;
                    default:
                        paramDic.Add("license_colo", "0");
                        break;
                }//车牌颜色 	非标准车牌文字方式传输
                paramDic.Add("Car_brand", "");//车辆品牌

                string logContent = " [入场接口] ";
                string param = JsonConvert.SerializeObject(paramDic);
                string url = ParkConfig.ParkServer_DingZhi_JieKou51_httpUrl;
                url += "/set_tbparkingenter";
                NetWorkLog2.Save("发送服务器数据：" + logContent + "|接口地址：" + url + "|请求参数：" + param);
                string resultMsg = PostByJson(url, param);
                NetWorkLog2.Save("收到服务器数据：" + logContent + "|返回参数：" + resultMsg);
                return 1;
                #endregion
            });
        }

        /// <summary>
        /// 处理出场信息上报
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadCarOut(ParkPlateInfo plate)
        {
            // Like UploadCarIn, this only enqueues work on the shared queue and returns before
            // anything is sent.
            UploadCarOut(asyncTaskQueue, plate);
        }
        private static async void UploadCarOut(AsyncTaskQueue taskQueue, ParkPlateInfo plate)
        {
            int result = await taskQueue.Run(delegate
            {
                #region 执行任务队列
                // Same gate as the entry record: the netFalg value at run time decides whether
                // anything is posted.
                if (netFalg == false) { return 1; }

                Dictionary<string, object> paramDic = new Dictionary<string, object>();
                paramDic.Add("Service_name", "Out_record");
                paramDic.Add("Parking_code", ParkConfig.ParkServer_DingZhi_JieKou51_parkId);
                paramDic.Add("Order_id", plate.parkInOutOrder);//流水号
                paramDic.Add("lprno", plate.plateNumber);//车牌号
                paramDic.Add("Car_Type", plate.authType == 0 ? "临时车" : "固定车"); //车辆类型 	如：临时车、固定车；
                paramDic.Add("Car_model", "小车");//车辆型号	 如：小车
                paramDic.Add("Empty_plot", SysParkPlateDao.ResidualSit + "");// 剩余车位 	 如：34
                paramDic.Add("In_time", DateUtil.GetTimeSpan(plate.InParkTime) + "");// 进场时间	如：1720612764000     
                paramDic.Add("Out_time", DateUtil.GetTimeSpan(plate.OutParkTime) + "");//出场时间	如：1720616766000
                paramDic.Add("Duration", plate.parkHourMinutes + "");//停车时长	 如：3
                // Math.Round without a mode rounds halves to the nearest even number. For example,
                // prePay 5 plus nowPay 2.5 gives 7.5, sent as "8", while 6.5 is sent as "6".
                paramDic.Add("Total", Math.Round(plate.prePayMoney + plate.nowPayMoney) + "");// 支付金额
                // Only prePayMoney decides the label. With prePay 0 and nowPay 10 the record says
                // "现金"; with prePay 0.5 it says "电子预付".
                paramDic.Add("Pay_model", plate.prePayMoney > 0 ? "电子预付" : "现金"); //支付类型	 如：现金、电子预付
                // The reduction is rounded the same way as Total, halves going to the even
                // neighbour.
                paramDic.Add("Reduce_amount", Math.Round(plate.freeMoney) + "");//减免金额
                paramDic.Add("Derate_duration", "0");//优惠时长
                paramDic.Add("Car_brand", "");//车辆品牌
                paramDic.Add("In_Channel", plate.InParkControlName);//入场通道 	如：1号入车道
                paramDic.Add("Out_Channel", plate.OutParkControlName);//出场通道		如：1号出车道
                switch (plate.plateColor)
                {
                    case "蓝色":
                        paramDic.Add("license_color", "0");
                        break;
                    case "黄色":
                        paramDic.Add("license_color", "1");
                        break;
                    case "白色":
                        paramDic.Add("license_color", "2");
                        break;
                    case "黑色":
                        paramDic.Add("license_color", "3");
                        break;
                    case "绿色":
                        paramDic.Add("license_color", "4");
                        break;
                    case "黄绿色":
                        paramDic.Add("license_color", "5");
                        break;
                    default:
                        paramDic.Add("license_color", "0");
                        break;
                }//车牌颜色 	非标准车牌文字方式传输

                string logContent = " [出场接口] ";
                string param = JsonConvert.SerializeObject(paramDic);
                string url = ParkConfig.ParkServer_DingZhi_JieKou51_httpUrl;
                url += "/set_tbparkingout";
                NetWorkLog2.Save("发送服务器数据：" + logContent + "|接口地址：" + url + "|请求参数：" + param);
                string resultMsg = PostByJson(url, param);
                NetWorkLog2.Save("收到服务器数据：" + logContent + "|返回参数：" + resultMsg);
                return 1;
                #endregion
            });
        }

        public static void DisposeQueue()
        {
            // Disposes the single shared queue. Because the field is never recreated, later
            // UploadCarIn or UploadCarOut calls are handed the disposed instance.
            asyncTaskQueue.Dispose();
        }

        /// <summary>
        /// Posts json as a UTF-8 body with 5-second limits and returns the response text. On any
        /// exception it returns "", including HTTP error statuses, which GetResponse raises as
        /// WebException.
        /// </summary>
        public static string PostByJson(string url, string json)
        {
            string result = "";
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                req.ContinueTimeout = 5000;//超时时间
                // Sends the body straight after the headers instead of waiting for a 100-Continue
                // reply from the server.
                req.ServicePoint.Expect100Continue = false;
                req.ReadWriteTimeout = 5000;//超时间
                req.Timeout = 5000;//超时间
                req.ContentType = "application/json";
                //创建输入流
                byte[] data = Encoding.UTF8.GetBytes(json);
                // ContentLength must be the UTF-8 byte count, not the character count, because
                // each Chinese character such as those in Parking_Type takes 3 bytes.
                req.ContentLength = data.Length;
                using (Stream reqStream = req.GetRequestStream())
                { reqStream.Write(data, 0, data.Length); reqStream.Close(); }

                //获取响应流  
                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream stream = res.GetResponseStream();
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                { result = reader.ReadToEnd(); }
            }
            catch (Exception ex)
            {
                NetWorkLog2.Save("url:" + url + " |访问异常：" + ex.Message);//超时
                WebException webEx = ex as WebException;
                // An HTTP error status leaves a response attached to the WebException; closing it
                // releases the underlying connection.
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            return result;
        }
    }
}
