/*
 * Connects the park's charging system to an unattended-payment platform over HTTP JSON, all
 * through static methods of one class. Entry and exit events are posted as records. A 200 entry
 * reply writes the platform's signing flags to Sys_Park_InParkRecords, and a 200 exit reply
 * triggers the payment-record and exit-photo uploads. checkService refreshes those flags on the
 * plate object, and applyPay reads them to decide whether to request a deduction, saving a type-3
 * prepay row keyed by the local order number. queryOrders polls pending type-3 rows, either asking
 * for the payment result or, after 180 minutes, reporting the bill as abnormal. Each outbound call
 * except login goes through PostByJson, and each reply is logged before it is parsed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_charge.otherPay.oss;
using Park_charge.otherPay.oss.entity;
using Park_charge.unit;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

namespace Park_charge.otherPay.定制项目._2024.接口117_norralin无感支付对接
{
    /// <summary>
    /// 定制：
    /// norralin无感支付对接
    /// 
    ///【支付方式说明】
    /// 停车订单创建成功后，创建包含扣费途径、扣费金额、是否进行扣费成功提醒等信息的订单数据，补缴按实际补缴金额发起支付。
    /// 只对达到扣款金额的停车订单进行扣款，小于扣款金额的车辆在场内进行支付。
    /// 
    ///【条件】
    /// 无感自动支付上传
    /// 定时扫描出场订单
    /// 确认平台扣费成功后告知场内结果
    /// 订单创建超过3小时如果还没成功上传异常
    /// 
    /// </summary>
    internal class DingZhi_JieKou117_Upload
    {
        //停车场id
        private const long parkId = 10012;

        /// <summary>
        ///  每次请求业务接口前都必须调用一次登录接口获取动态token
        /// </summary>
        public static void login()
        {
            // Posts form fields rather than a JSON body, unlike the other outbound calls here, and
            // the reply is only written to the network log; nothing is parsed, stored or returned.
            Dictionary<string, object> plist = new Dictionary<string, object>();
            //园区ID：企业分配
            plist.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou117_parkCode);
            //类型 0.正式 1.生产
            plist.Add("type", 1);
            string url = ParkConfig.ParkServer_DingZhi_JieKou117_httpUrl + "/login";
            string jsonPar = JsonConvert.SerializeObject(plist);
            string req_info = " [登录接口] ";
            NetWorkLog.Save("发送平台数据：" + req_info + jsonPar);
            string response = HttpUtil.PostForm(url, plist);
            NetWorkLog.Save("收到平台数据：" + req_info + response);
            return;
        }

        /// <summary>
        /// 上传车辆入场记录
        /// </summary>
        /// <param name="plate"></param>
        public static void uploadCarIn(ParkPlateInfo plate)
        {
            // recordId is the local in/out order number, and the same value is reused as recordId
            // or billId by the exit, payment, photo and deduction calls so the platform can tie
            // them together.
            Dictionary<string, object> plist = new Dictionary<string, object>();
            //记录唯一编号	42934785
            string recordId = plate.parkInOutOrder;
            plist.Add("recordId", recordId);
            //车牌号
            plist.Add("plateNo", plate.plateNumber);
            //园区ID	根据平台分配-12
            plist.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou117_parkCode);
            //入口通道	1
            plist.Add("inChannel", plate.InParkControlNumber + "");
            //入口设备编号	1
            plist.Add("entryCode", plate.InParkControlNumber + "");
            //总车位数	100
            int totalPark = SysParkPlateDao.AllTotalCount;
            // Total and open berth counts are both sent as the full capacity from SysParkPlateDao,
            // so the platform sees every berth as open.
            plist.Add("totalBerthNum", totalPark);
            //开放车位数	100(入场和更新剩余车位数时需要将开放车位数上报，防止剩余车位数显示混乱)
            plist.Add("openBerthNum", totalPark);
            //剩余车位数
            int leftCount = SysParkPlateDao.ResidualSit;
            // leftCount is read once and sent twice, as freeBerthNum and freeCount, so both fields
            // agree within one request.
            plist.Add("freeBerthNum", leftCount);
            //入场时间       2019-11-07T20:33:00
            plist.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            //停车类型  1-临时，2-包月
            plist.Add("parkingType", plate.authType > 0 ? 2 : 1);
            // Maps the Chinese colour name to the platform's colour code and, for entry only, a
            // plate type code; for example 蓝色 sends plateColor "1" with plateType 1, and 黄色 sends
            // "2" with plateType 3. Colour codes go out as strings while plate types are integers.
            switch (plate.plateColor)
            {
                case "蓝色":
                    plist.Add("plateColor", "1");
                    plist.Add("plateType", 1);
                    break;
                case "黄色":
                    plist.Add("plateColor", "2");
                    plist.Add("plateType", 3);
                    break;
                case "白色":
                    plist.Add("plateColor", "3");
                    plist.Add("plateType", 5);
                    break;
                case "黑色":
                    plist.Add("plateColor", "4");
                    plist.Add("plateType", 2);
                    break;
                case "绿色":
                    plist.Add("plateColor", "5");
                    plist.Add("plateType", 19);
                    break;
                case "黄绿色":
                    plist.Add("plateColor", "6");
                    plist.Add("plateType", 20);
                    break;
                // Any colour not listed, including a null colour, lands here and sends colour "0"
                // and plate type 0, so the keys are never left out.
                default:
                    plist.Add("plateColor", "0");
                    plist.Add("plateType", 0);
                    break;
            }
            //本次上传时间
            plist.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            //剩余车位
            plist.Add("freeCount", leftCount);
            //补传标识 0-实时 1-补传
            plist.Add("reUpload", 0);
            // The base URL comes from ParkConfig and each call appends its own endpoint path;
            // timestamps in the payload use "yyyy-MM-dd HH:mm:ss" with the space replaced by "T",
            // a local time with no offset.
            string url = ParkConfig.ParkServer_DingZhi_JieKou117_httpUrl + "/carIn";
            string jsonPar = JsonConvert.SerializeObject(plist);
            string req_info = " [上传车辆入场记录] ";
            NetWorkLog.Save("发送平台数据：" + req_info + jsonPar);
            string response = PostByJson(url, jsonPar);
            NetWorkLog.Save("收到平台数据：" + req_info + response);
            // json stays null when the reply is empty, not valid JSON, or not a JSON object,
            // because the parse or cast failure is caught and only logged; the null check below
            // then skips all follow-up work.
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(response);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + response);
            }
            // Only a resultCode whose text is "200" counts as success; a numeric 200 also passes
            // because the token's ToString gives "200".
            if (json != null && json.ContainsKey("resultCode"))
            {
                if ("200".Equals(json.GetValue("resultCode").ToString()))
                {
                    //平台响应数据
                    //响应状态	API返回的结果
                    //响应信息	API返回的信息
                    //免密支付标识	响应码
                    string noSense = GetValue(json, "noSense");
                    // Missing or non-numeric fields end up as 0, since GetValue returns an empty
                    // string and TryParse then sets the out value to 0.
                    int noSenseInt;
                    int.TryParse(noSense, out noSenseInt);
                    //限额
                    string moneyLimit = GetValue(json, "moneyLimit");
                    long moneyLimitLong;
                    long.TryParse(moneyLimit, out moneyLimitLong);
                    // moneyLimit arrives in cents and is stored in yuan with two decimals; for
                    // example "5000" becomes 50.00, and a missing limit becomes 0, which applyPay
                    // treats as no limit.
                    decimal moneyLimitDeci = Math.Round(moneyLimitLong * 0.01M, 2);
                    //支付方式
                    string departurePay = GetValue(json, "departurePay");
                    int departurePayInt;
                    int.TryParse(departurePay, out departurePayInt);
                    // Writes the signing flag, payment mode and limit onto the in-park record with
                    // id plate.inParkId; the values are numbers from TryParse and Math.Round, not
                    // raw response text.
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set autopay=" + noSenseInt + ",pay_model=" + departurePayInt + ",autopaylimit=" + moneyLimitDeci + " where id=" + plate.inParkId);

                    // The entry photo is sent only after a successful entry upload, so a failed or
                    // rejected entry post also skips the photo.
                    uploadImage(recordId, plate, 1);
                }
            }
        }

        /// <summary>
        /// 上传车辆出场记录
        /// </summary>
        /// <param name="plate"></param>
        public static void uploadCarOut(ParkPlateInfo plate)
        {
            // Repeats the entry fields, adds exit time, exit channel and amounts, and leaves out
            // plateType, which only uploadCarIn sends.
            Dictionary<string, object> plist = new Dictionary<string, object>();
            //记录唯一编号	42934785
            string recordId = plate.parkInOutOrder;
            plist.Add("recordId", recordId);
            //车牌号
            plist.Add("plateNo", plate.plateNumber);
            //园区ID	根据平台分配-12
            plist.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou117_parkCode);
            //入口通道	1
            plist.Add("inChannel", plate.InParkControlNumber + "");
            //入口设备编号	1
            plist.Add("entryCode", plate.InParkControlNumber + "");
            //总车位数	100
            int totalPark = SysParkPlateDao.AllTotalCount;
            plist.Add("totalBerthNum", totalPark);
            //开放车位数	100(入场和更新剩余车位数时需要将开放车位数上报，防止剩余车位数显示混乱)
            plist.Add("openBerthNum", totalPark);
            //剩余车位数
            int leftCount = SysParkPlateDao.ResidualSit;
            plist.Add("freeBerthNum", leftCount);
            //入场时间       2019-11-07T20:33:00
            plist.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            //停车类型  1-临时，2-包月
            plist.Add("parkingType", plate.authType > 0 ? 2 : 1);
            switch (plate.plateColor)
            {
                case "蓝色":
                    plist.Add("plateColor", "1");
                    break;
                case "黄色":
                    plist.Add("plateColor", "2");
                    break;
                case "白色":
                    plist.Add("plateColor", "3");
                    break;
                case "黑色":
                    plist.Add("plateColor", "4");
                    break;
                case "绿色":
                    plist.Add("plateColor", "5");
                    break;
                case "黄绿色":
                    plist.Add("plateColor", "6");
                    break;
                default:
                    plist.Add("plateColor", "0");
                    break;
            }

            //出场时间	2019-11-10T19:14:00
            plist.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            //出口通道编号	2
            plist.Add("exitCode", plate.OutParkControlNumber + "");
            //本次上传时间
            plist.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            //剩余车位
            plist.Add("freeCount", leftCount);
            //应缴金额  单位分
            plist.Add("shouldPay", (int)(Math.Round(plate.receiveMoney, 2) * 100));
            //实缴金额  单位分
            plist.Add("actualPay", (int)(Math.Round(plate.nowPayMoney + plate.prePayMoney, 2) * 100));
            //出场类型  1-正常，2-异常
            plist.Add("outType", 1);
            //补传标识 0-实时 1-补传
            plist.Add("reUpload", 0);
            // shouldPay and actualPay above are cents cast to int after rounding to two places;
            // for example receiveMoney 12.5 gives 1250, and nowPayMoney 3 plus prePayMoney 9.5
            // gives actualPay 1250.
            string url = ParkConfig.ParkServer_DingZhi_JieKou117_httpUrl + "/carOut";
            string jsonPar = JsonConvert.SerializeObject(plist);
            string req_info = " [上传车辆出场记录] ";
            NetWorkLog.Save("发送平台数据：" + req_info + jsonPar);
            string response = PostByJson(url, jsonPar);
            NetWorkLog.Save("收到平台数据：" + req_info + response);
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(response);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + response);
            }
            if (json != null && json.ContainsKey("resultCode"))
            {
                // On a 200 reply the payment record is uploaded before the exit photo; neither
                // runs if the exit post failed, and their own replies are only logged.
                if ("200".Equals(json.GetValue("resultCode").ToString()))
                {
                    uploadPayRecord(plate);
                    uploadImage(recordId, plate, 2);
                }
            }
        }

        /// <summary>
        /// 上传照片记录
        /// </summary>
        /// <param name="plate"></param>
        public static void uploadImage(string recordId, ParkPlateInfo plate, int inOutType)
        {
            // photoID is a fresh GUID with its dashes removed, 32 hex characters, cut to the first
            // 30, so every call, including a retry for the same record, sends a different photo
            // ID.
            Dictionary<string, object> plist = new Dictionary<string, object>();
            //记录唯一编号	42934785
            plist.Add("recordId", recordId);
            //园区ID(平台分配)	10
            plist.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou117_parkCode);
            //照片ID(推送时保证唯一)
            plist.Add("photoID", Guid.NewGuid().ToString().Replace("-", "").Substring(0, 30));
            // Picks the local image path for the chosen direction: a Copy name that already
            // contains ParkImgUrl wins, then the original name if it contains it, otherwise
            // ParkImgUrl is prefixed to the Copy name and, if that file does not exist, to the
            // original name instead.
            string imgUrl = "";
            //入场时间	2019-11-07T20:33:00
            if (inOutType == 1)
            {
                plist.Add("time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
                //图片类型
                plist.Add("type", 1);

                if (plate.InParkControlImageNameCopy != null && plate.InParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    imgUrl = plate.InParkControlImageNameCopy;
                }
                else if (plate.InParkControlImageName != null && plate.InParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    imgUrl = plate.InParkControlImageName;
                }
                else
                {
                    //图片部署地址
                    imgUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
                    // Because the prefix is concatenated first, the string is empty only when
                    // ParkImgUrl and the Copy name are both empty or null, so in practice the
                    // fallback hinges on File.Exists.
                    if (string.IsNullOrEmpty(imgUrl) || !File.Exists(imgUrl))
                    {
                        imgUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                    }
                }
            }
            else
            {
                plist.Add("time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
                //图片类型
                plist.Add("type", 2);

                if (plate.OutParkControlImageNameCopy != null && plate.OutParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    imgUrl = plate.OutParkControlImageNameCopy;
                }
                else if (plate.OutParkControlImageName != null && plate.OutParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    imgUrl = plate.OutParkControlImageName;
                }
                else
                {
                    //图片部署地址
                    imgUrl = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                    if (string.IsNullOrEmpty(imgUrl) || !File.Exists(imgUrl))
                    {
                        imgUrl = ParkConfig.ParkImgUrl + plate.OutParkControlImageName;
                    }
                }
            }
            //图片路径
            string imgAbsoluteAddress = imgUrl;

            // Only a file that exists on disk is uploaded to OSS, and its HTTP URL replaces the
            // local path; a missing file, or an OSS call that returns no info, leaves url empty
            // while the photo request is still posted.
            if (inOutType == 1)
            {
                if (File.Exists(imgAbsoluteAddress))
                {
                    // The OSS file name joins parkId, plate, entry time as yyyyMMddHHmmss, entry
                    // channel and "_In", then the local file's extension in lower case; the exit
                    // branch builds the same with exit values and "_Out".
                    string noteOne = parkId + "_" + plate.plateNumber + "_" + plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.InParkControlNumber + "_In" + imgAbsoluteAddress.Substring(imgAbsoluteAddress.LastIndexOf(".")).ToLower();
                    imgAbsoluteAddress = GetImgHttpUrl("jiekou117", imgAbsoluteAddress, noteOne, plate.plateNumber, plate.InParkTime.ToString("yyyyMMddHHmmss"), plate.InParkControlNumber, 1, "");
                }
                else
                {
                    imgAbsoluteAddress = "";
                }
            }
            else
            {
                if (File.Exists(imgAbsoluteAddress))
                {
                    string noteTwo = parkId + "_" + plate.plateNumber + "_" + plate.OutParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.OutParkControlNumber + "_Out" + imgAbsoluteAddress.Substring(imgAbsoluteAddress.LastIndexOf(".")).ToLower();
                    imgAbsoluteAddress = GetImgHttpUrl("jiekou117", imgAbsoluteAddress, noteTwo, plate.plateNumber, plate.OutParkTime.ToString("yyyyMMddHHmmss"), plate.OutParkControlNumber, 1, "");
                }
                else
                {
                    imgAbsoluteAddress = "";
                }
            }
            //图片地址
            plist.Add("url", imgAbsoluteAddress);
            //图片后缀
            plist.Add("fileExt", ".JPG");
            //本次上传时间
            plist.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            //补传标识 0-实时 1-补传
            plist.Add("reUpload", 0);
            // fileExt is always sent as ".JPG", whatever extension the OSS name above carries.
            string url = ParkConfig.ParkServer_DingZhi_JieKou117_httpUrl + "/uploadPhoto";
            string jsonPar = JsonConvert.SerializeObject(plist);
            string req_info = " [上传照片] ";
            NetWorkLog.Save("发送平台数据：" + req_info + jsonPar);
            string response = PostByJson(url, jsonPar);
            NetWorkLog.Save("收到平台数据：" + req_info + response);
        }

        /// <summary>
        /// 上传停车账单支付记录
        /// </summary>
        /// <param name="plate"></param>
        public static void uploadPayRecord(ParkPlateInfo plate)
        {
            // Reports the finished stay's bill; recordId and billId both carry the local in/out
            // order number.
            Dictionary<string, object> plist = new Dictionary<string, object>();
            //记录唯一编号
            string recordId = plate.parkInOutOrder;
            plist.Add("recordId", recordId);
            //账单编号
            plist.Add("billId", plate.parkInOutOrder);
            //车牌号
            plist.Add("plateNo", plate.plateNumber);
            //园区ID
            plist.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou117_parkCode);
            //应缴金额  单位分
            plist.Add("shouldPay", (int)(Math.Round(plate.receiveMoney, 2) * 100));
            //实缴金额  单位分
            plist.Add("actualPay", (int)(Math.Round(plate.nowPayMoney + plate.prePayMoney, 2) * 100));
            //交易金额  单位分
            plist.Add("transAmount", (int)(Math.Round(plate.prePayMoney, 2) * 100));
            //账单时间
            plist.Add("billTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            //交易时间
            plist.Add("dealTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            // transAmount above sends only prePayMoney in cents while actualPay adds nowPayMoney,
            // so a stay paid entirely at the exit reports transAmount 0; billTime and dealTime are
            // both the exit time, and paidType is the constant 2.
            plist.Add("paidType", 2);
            // Counts prepay rows of type 3 whose yunOrderNumber is this order, the same rows
            // applyPay saves; single quotes are doubled before going into the SQL literal, and a
            // null order becomes an empty string.
            int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where prepayType=3 and yunOrderNumber='" + (plate.parkInOutOrder ?? "").Replace("'", "''") + "'");
            //支付方式
            if (count > 0)
            {
                // A deduction row exists, so the bill goes out with payType 101 and billWay 1;
                // with no such row it is payType 103 and billWay 0.
                plist.Add("payType", 101);
            }
            else
            {
                plist.Add("payType", 103);
            }
            //本次上传时间
            plist.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            plist.Add("billWay", count > 0 ? 1 : 0);
            //补传标识 0-实时 1-补传
            plist.Add("reUpload", 0);
            string jsonPar = JsonConvert.SerializeObject(plist);
            string req_info = " [上传停车账单支付记录] ";
            NetWorkLog.Save("发送平台数据：" + req_info + jsonPar);
            string url = ParkConfig.ParkServer_DingZhi_JieKou117_httpUrl + "/uploadPayRecord";
            string response = PostByJson(url, jsonPar);
            NetWorkLog.Save("收到平台数据：" + req_info + response);
        }

        /// <summary>
        /// 车辆签约信息查询
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public static bool checkService(ParkPlateInfo plate)
        {
            // Asks whether the plate is signed up for unattended payment; plateColor uses the same
            // code table as the other calls, and plateType is not sent.
            Dictionary<string, object> plist = new Dictionary<string, object>();
            plist.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou117_parkCode);
            plist.Add("plateNo", plate.plateNumber);
            switch (plate.plateColor)
            {
                case "蓝色":
                    plist.Add("plateColor", "1");
                    break;
                case "黄色":
                    plist.Add("plateColor", "2");
                    break;
                case "白色":
                    plist.Add("plateColor", "3");
                    break;
                case "黑色":
                    plist.Add("plateColor", "4");
                    break;
                case "绿色":
                    plist.Add("plateColor", "5");
                    break;
                case "黄绿色":
                    plist.Add("plateColor", "6");
                    break;
                default:
                    plist.Add("plateColor", "0");
                    break;
            }
            string url = ParkConfig.ParkServer_DingZhi_JieKou117_httpUrl + "/checkService";
            string jsonPar = JsonConvert.SerializeObject(plist);
            string req_info = " [车辆签约信息查询] ";
            NetWorkLog.Save("发送平台数据：" + req_info + jsonPar);
            string response = PostByJson(url, jsonPar);
            NetWorkLog.Save("收到平台数据：" + req_info + response);
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(response);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + response);
            }
            if (json != null && json.ContainsKey("resultCode"))
            {
                if ("200".Equals(json.GetValue("resultCode").ToString()))
                {
                    //免密支付标识
                    string noSense = GetValue(json, "noSense");
                    int noSenseInt;
                    int.TryParse(noSense, out noSenseInt);
                    //限额
                    string moneyLimit = GetValue(json, "moneyLimit");
                    long moneyLimitLong;
                    long.TryParse(moneyLimit, out moneyLimitLong);
                    decimal moneyLimitDeci = Math.Round(moneyLimitLong * 0.01M, 2);
                    //支付方式
                    string departurePay = GetValue(json, "departurePay");
                    int departurePayInt;
                    int.TryParse(departurePay, out departurePayInt);
                    // Stores the same three values that uploadCarIn stores and also copies them
                    // onto the plate object, which is what applyPay reads; calling checkService
                    // before applyPay is what makes those fields current.
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set autopay=" + noSenseInt + ",pay_model=" + departurePayInt + ",autopaylimit=" + moneyLimitDeci + " where id=" + plate.inParkId);
                    plate.autopay = noSenseInt;
                    plate.pay_model = departurePayInt;
                    plate.autopaylimit = moneyLimitDeci;
                    // True only when both the signing flag and the payment mode equal 1; a failed
                    // call, a non-200 reply or an unparsable reply returns false without touching
                    // the plate or the database.
                    return plate.autopay == 1 && plate.pay_model == 1;
                }
            }
            return false;
        }

        /// <summary>
        /// 申请支付扣款
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public static bool applyPay(ParkPlateInfo plate)
        {
            // A zero or negative amount ends the call before any database lookup or HTTP request.
            if (plate.nowPayMoney <= 0)
            {
                NetWorkLog.Save(plate.plateNumber + "|费用0元，此次不发起支付");
                return false;
            }
            // && binds tighter than ||, so the limit test reads: a limit of 0 means no limit,
            // otherwise the amount must not exceed it; with a limit of 50.00, an amount of 30 may
            // be charged and 60 is refused. A negative limit refuses every amount.
            bool canPay = plate.autopay == 1 && plate.pay_model == 1 && plate.nowPayMoney > 0 && (plate.autopaylimit == 0 || plate.autopaylimit > 0 && plate.nowPayMoney <= plate.autopaylimit);
            if (canPay)
            {
                // Refuses another request when a type-3 prepay row already exists for this order,
                // pending or settled, so repeated exits or retries for the same order send no
                // second deduction request.
                int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where prepayType=3 and yunOrderNumber='" + (plate.parkInOutOrder ?? "").Replace("'", "''") + "'");
                if (count > 0)
                {
                    NetWorkLog.Save(plate.plateNumber + "|已存在无感支付订单，此次不发起支付");
                    return false;
                }
            }
            else
            {
                NetWorkLog.Save(plate.plateNumber + "|未签约或超额，此次不发起支付");
                return false;
            }
            // Deduction request; actualPay here is nowPayMoney alone in cents, while uploadCarOut
            // adds prePayMoney.
            Dictionary<string, object> plist = new Dictionary<string, object>();
            string recordId = plate.parkInOutOrder;
            plist.Add("recordId", recordId);
            plist.Add("plateNo", plate.plateNumber);
            plist.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou117_parkCode);
            plist.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            switch (plate.plateColor)
            {
                case "蓝色":
                    plist.Add("plateColor", "1");
                    break;
                case "黄色":
                    plist.Add("plateColor", "2");
                    break;
                case "白色":
                    plist.Add("plateColor", "3");
                    break;
                case "黑色":
                    plist.Add("plateColor", "4");
                    break;
                case "绿色":
                    plist.Add("plateColor", "5");
                    break;
                case "黄绿色":
                    plist.Add("plateColor", "6");
                    break;
                default:
                    plist.Add("plateColor", "0");
                    break;
            }
            plist.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            plist.Add("exitCode", plate.OutParkControlNumber + "");
            plist.Add("billId", plate.parkInOutOrder);
            plist.Add("billTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            //实缴金额  单位分
            plist.Add("actualPay", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            // payStatus and carStock are sent as constant 0 on every request.
            plist.Add("payStatus", 0);
            plist.Add("carStock", 0);
            string url = ParkConfig.ParkServer_DingZhi_JieKou117_httpUrl + "/applyPay";
            string jsonPar = JsonConvert.SerializeObject(plist);
            string req_info = " [申请支付扣款] ";
            NetWorkLog.Save("发送平台数据：" + req_info + jsonPar);
            string response = PostByJson(url, jsonPar);
            NetWorkLog.Save("收到平台数据：" + req_info + response);
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(response);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + response);
            }
            if (json != null && json.ContainsKey("resultCode"))
            {
                if ("200".Equals(json.GetValue("resultCode").ToString()))
                {
                    // payStatus is read through GetValue, so a missing field gives "" and matches
                    // neither branch, falling through to false with nothing saved.
                    string payStatus = GetValue(json, "payStatus");
                    //扣款中
                    if ("3".Equals(payStatus) && plate.pay_model == 1)
                    {
                        // Status "3" means the deduction is still in progress and is accepted only
                        // with pay_model 1, which canPay already required; the row is saved with
                        // an empty platform order code and last argument 1 where the success
                        // branch passes 0, and queryOrders polls type-3 rows with status 1.
                        ParkPlateDao.SavePrePayByPlate(plate, "", plate.nowPayMoney, 3, "无感支付", plate.parkInOutOrder, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "无感支付扣款中", 1);
                        // Both the in-progress and the success result raise the payment notice and
                        // return true.
                        notice(plate);
                        return true;
                    }
                    //扣款成功
                    if ("1".Equals(payStatus))
                    {
                        string orderCode = GetValue(json, "orderCode");
                        // On immediate success the row keeps the local order number in yunOrderNumber and
                        // the platform order code in orderNumber, with status 0, so the poller never
                        // picks this row up.
                        ParkPlateDao.SavePrePayByPlate(plate, orderCode, plate.nowPayMoney, 3, "无感支付", plate.parkInOutOrder, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "无感支付扣款成功", 0);
                        notice(plate);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 通知场内支付结果
        /// </summary>
        /// <param name="plate"></param>
        private static void notice(ParkPlateInfo plate)
        {
            // Messages go out only when ParkNetPay_Type is 1; otherwise the prepay row is still
            // saved but nothing is raised.
            if (ParkConfig.ParkNetPay_Type == 1)
            {
                string result = "成功";
                // Always reports code 200 and "成功" with prepay type 3 and message type 3, using
                // nowPayMoney as the amount; PrePayTypeStr is the TPARK_PrePayType member name for
                // 3.
                PayMsg payMsg = new PayMsg();
                payMsg.PlateNumber = plate.plateNumber;
                payMsg.Money = plate.nowPayMoney;
                payMsg.PrePayType = 3;
                payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
                payMsg.MsgType = 3;
                payMsg.Code = 200;
                payMsg.Message = result;
                // The same PayMsg goes to three consumers in turn: the onPayMsg delegate when a
                // handler is attached, PayMsgThread.onPayMsg, and, when socket clients are
                // connected, a broadcast wrapped in an AllMsg with code 1.
                MyDelegate.onPayMsg?.Invoke(payMsg);
                NetWorkLog.Save("正常发送|" + payMsg.PlateNumber + " |支付结果通知：" + (payMsg.Code == 200 ? "【支付成功】" : payMsg.Message) + "|金额：" + payMsg.Money + "|类型：" + payMsg.PrePayTypeStr);
                PayMsgThread.onPayMsg(payMsg);
                // result is fixed to "成功" above, so this test comes down to whether clientList is
                // non-null and non-empty.
                if ("成功".Equals(result) && SocketService.clientList != null && SocketService.clientList.Count > 0)
                {
                    AllMsg allMsg = new AllMsg();
                    allMsg.Code = 1;
                    allMsg.Message = "成功";
                    allMsg.MsgType = 3;
                    allMsg.Data = payMsg;
                    SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                }
            }
        }

        /// <summary>
        /// 定时扫描无感支付订单
        /// </summary>
        public static void queryOrders()
        {
            // The window is the last three days by ChargeTime, newest first, at most 10 rows per
            // call; older pending rows wait for later rounds as newer ones leave status 1.
            string startTime = DateTime.Now.AddDays(-3).ToString("yyyy-MM-dd HH:mm:ss");
            DataTable dt = null;
            try
            {
                // A query failure is swallowed and dt stays null, so the method does nothing this
                // round.
                dt = DBHelper.ExecuteDataTable("select Top 10 * from Sys_Park_OutParkRecords_PayDetails where prepayType=3 and status=1 and ChargeTime>='" + startTime + "'  ORDER BY ChargeTime desc");
            }
            catch (Exception)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int id;
                    // Unparsable cells leave defaults: id 0, DateTime.MinValue and 0 money; a
                    // ChargeTime of MinValue counts as far older than 180 minutes and takes the
                    // abnormal branch.
                    int.TryParse(dt.Rows[i]["id"].ToString(), out id);
                    string yunOrderNumber = dt.Rows[i]["yunOrderNumber"].ToString();
                    string yunPayTime = dt.Rows[i]["yunPayTime"].ToString();
                    DateTime payTime;
                    DateTime.TryParse(yunPayTime, out payTime);
                    string plateNumber = dt.Rows[i]["plateNumber"].ToString();
                    string chargeTimeStr = dt.Rows[i]["ChargeTime"].ToString();
                    string inParkTimeStr = dt.Rows[i]["InParkTime"].ToString();
                    DateTime inParkTime;
                    DateTime.TryParse(inParkTimeStr, out inParkTime);
                    DateTime chargeTime;
                    DateTime.TryParse(chargeTimeStr, out chargeTime);
                    string prePayMoneyStr = dt.Rows[i]["prePayMoney"].ToString();
                    decimal prePayMoney;
                    decimal.TryParse(prePayMoneyStr, out prePayMoney);
                    //超过3小时上传异常账单
                    if ((DateTime.Now - chargeTime).TotalMinutes >= 180)
                    {
                        // Rows charged 180 or more minutes ago are reported as abnormal; a row
                        // charged at 10:00 and polled at 13:00 has 180 minutes elapsed and is
                        // reported, while at 12:59 it would be queried again. The plate is rebuilt
                        // from the row, with yunPayTime as exit time and prePayMoney as the
                        // amount.
                        ParkPlateInfo plate = new ParkPlateInfo();
                        plate.parkInOutOrder = yunOrderNumber;
                        plate.plateNumber = plateNumber;
                        plate.InParkTime = inParkTime;
                        plate.OutParkTime = payTime;
                        plate.prePayMoney = prePayMoney;
                        // The payment row holds no plate colour, so it is looked up in
                        // Sys_Park_OutParkRecords by order number; anything that matches no case
                        // in uploadAbnormalBill's switch, including empty or null, sends colour
                        // "0".
                        plate.plateColor = DBHelper.ExecuteValue("select plateColor from Sys_Park_OutParkRecords where parkInOutOrder='" + yunOrderNumber.Replace("'", "''") + "'");
                        uploadAbnormalBill(plate, id);
                    }
                    else
                    {
                        // Younger rows are checked with the platform; a row stays at status 1
                        // until getPayResult sees payStatus 1 or the 180-minute limit sends it to
                        // uploadAbnormalBill.
                        getPayResult(plateNumber, yunOrderNumber, id, chargeTime);
                    }
                }
            }
        }

        /// <summary>
        /// 异常账单上报
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="id"></param>
        public static void uploadAbnormalBill(ParkPlateInfo plate, long id)
        {
            // Reports an unfinished deduction as an abnormal bill, sending prePayMoney in cents as
            // actualPay with payStatus 0; plate is the partial object built by queryOrders.
            Dictionary<string, object> plist = new Dictionary<string, object>();
            plist.Add("billId", plate.parkInOutOrder);
            plist.Add("recordId", plate.parkInOutOrder);
            plist.Add("plateNo", plate.plateNumber);
            plist.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou117_parkCode);
            plist.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            plist.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            switch (plate.plateColor)
            {
                case "蓝色":
                    plist.Add("plateColor", "1");
                    break;
                case "黄色":
                    plist.Add("plateColor", "2");
                    break;
                case "白色":
                    plist.Add("plateColor", "3");
                    break;
                case "黑色":
                    plist.Add("plateColor", "4");
                    break;
                case "绿色":
                    plist.Add("plateColor", "5");
                    break;
                case "黄绿色":
                    plist.Add("plateColor", "6");
                    break;
                default:
                    plist.Add("plateColor", "0");
                    break;
            }
            plist.Add("billTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss").Replace(" ", "T"));
            //实缴金额  单位分
            plist.Add("actualPay", (int)(Math.Round(plate.prePayMoney, 2) * 100));
            plist.Add("payStatus", 0);
            string url = ParkConfig.ParkServer_DingZhi_JieKou117_httpUrl + "/uploadAbnormalBill";
            string jsonPar = JsonConvert.SerializeObject(plist);
            string req_info = " [异常账单上报] ";
            NetWorkLog.Save("发送平台数据：" + req_info + jsonPar);
            string response = PostByJson(url, jsonPar);
            NetWorkLog.Save("收到平台数据：" + req_info + response);
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(response);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + response);
            }
            if (json != null && json.ContainsKey("resultCode"))
            {
                if ("200".Equals(json.GetValue("resultCode").ToString()))
                {
                    // Only a 200 reply moves the row to status 2, taking it out of the status=1
                    // scan in queryOrders; on any failure it stays pending and is reported again
                    // in a later round.
                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_PayDetails set status=2,yunPayChannel='异常账单' where id=" + id);
                }
            }
        }

        /// <summary>
        /// 账单支付扣费结果查询
        /// </summary>
        public static void getPayResult(string plateNumber, string yunOrderNumber, long id, DateTime time)
        {
            // Asks for the result of one deduction, identified by plate and by the local order
            // number sent as billId.
            Dictionary<string, object> plist = new Dictionary<string, object>();
            plist.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou117_parkCode);
            plist.Add("plateNo", plateNumber);
            plist.Add("billId", yunOrderNumber);
            string url = ParkConfig.ParkServer_DingZhi_JieKou117_httpUrl + "/getPayResult";
            string jsonPar = JsonConvert.SerializeObject(plist);
            string req_info = " [账单支付扣费结果查询] ";
            NetWorkLog.Save("发送平台数据：" + req_info + jsonPar);
            string response = PostByJson(url, jsonPar);
            NetWorkLog.Save("收到平台数据：" + req_info + response);
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(response);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + response);
            }
            if (json != null && json.ContainsKey("resultCode"))
            {
                if ("200".Equals(json.GetValue("resultCode").ToString()))
                {
                    string payStatus = json.GetValue("payStatus").ToString();
                    string transAmount = json.GetValue("transAmount").ToString();
                    string discountAmount = json.GetValue("discountAmount").ToString();
                    string dealTime = json.GetValue("dealTime").ToString();
                    string orderCode = json.GetValue("orderCode").ToString();
                    // Only payStatus "1" settles the row; any other status leaves it at status 1
                    // for the next poll.
                    if ("1".Equals(payStatus))
                    {
                        string safeOrderCode = orderCode.Replace("'", "''");
                        // On success the row is settled (status 0) and orderNumber takes the
                        // platform order code; yunOrderNumber keeps the local order number.
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_PayDetails set status=0,orderNumber='" + safeOrderCode + "',yunPayTime='" + dealTime.Replace("'", "''") + "',yunPayChannel='无感支付成功' where id=" + id);
                    }
                }
            }
        }

        /// <summary>
        /// 车辆（预缴费）账单信息上报
        /// </summary>
        public static void uploadFee(ParkPlateInfo plate, string requestId)
        {
            // This payload is wrapped in an envelope holding requestId, success true and the
            // fields under "param", and its timestamps keep the space between date and time
            // instead of "T".
            Dictionary<string, object> result = new Dictionary<string, object>();
            result.Add("requestId", requestId);
            result.Add("success", true);
            Dictionary<string, object> plist = new Dictionary<string, object>();
            string recordId = plate.parkInOutOrder;
            plist.Add("recordId", recordId);
            plist.Add("plateNo", plate.plateNumber);
            plist.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou117_parkCode);
            plist.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            switch (plate.plateColor)
            {
                case "蓝色":
                    plist.Add("plateColor", "1");
                    break;
                case "黄色":
                    plist.Add("plateColor", "2");
                    break;
                case "白色":
                    plist.Add("plateColor", "3");
                    break;
                case "黑色":
                    plist.Add("plateColor", "4");
                    break;
                case "绿色":
                    plist.Add("plateColor", "5");
                    break;
                case "黄绿色":
                    plist.Add("plateColor", "6");
                    break;
                default:
                    plist.Add("plateColor", "0");
                    break;
            }
            plist.Add("billId", plate.parkInOutOrder);
            plist.Add("billTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //实缴金额  单位分
            plist.Add("actualPay", (int)(Math.Round(plate.nowPayMoney + plate.prePayMoney, 2) * 100));
            // actualPay combines nowPayMoney and prePayMoney in cents, as in uploadCarOut.
            result.Add("param", plist);
            string url = ParkConfig.ParkServer_DingZhi_JieKou117_httpUrl + "/uploadFee";
            string jsonPar = JsonConvert.SerializeObject(result);
            string req_info = " [3. 车辆（预缴费）账单信息上报（uploadFee）] ";
            NetWorkLog.Save("发送平台数据：" + req_info + jsonPar);
            string response = PostByJson(url, jsonPar);
            NetWorkLog.Save("收到平台数据：" + req_info + response);
            // The reply is parsed only so that a malformed one gets logged; its content is not
            // inspected and nothing is returned.
            try
            {
                JsonConvert.DeserializeObject(response);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + response);
            }
        }

        /// <summary>
        /// 获取费用
        /// </summary>
        public static string getFree(JObject json)
        {
            string recordId = "";
            if (json != null && json.ContainsKey("recordId"))
            {
                recordId = json.GetValue("recordId").ToString();
            }
            return "";
        }

        /// <summary>
        /// 账单支付扣费结果通知
        /// </summary>
        public static string notifyPayResult(Dictionary<string, object> list)
        {
            // Handles the platform's inbound result notice: the received fields are logged and a
            // fixed resultCode "200" acknowledgement is returned as JSON, with no database update;
            // rows are settled only by getPayResult.
            Dictionary<string, object> result = new Dictionary<string, object>();
            result.Add("resultCode", "200");
            result.Add("msg", "操作成功");
            string jsonPar = JsonConvert.SerializeObject(list);
            string req_info = " [6. 账单支付扣费结果通知（notifyPayResult）] ";
            NetWorkLog.Save("收到平台数据：" + req_info + jsonPar);
            string response = JsonConvert.SerializeObject(result);
            NetWorkLog.Save("发送平台数据：" + req_info + response);
            return response;
        }

        /// <summary>
        /// Posts a UTF-8 JSON body and returns the response text, or an empty string when anything
        /// throws, including error statuses that HttpWebRequest raises as WebException.
        /// </summary>
        private static string PostByJson(string url, string json)
        {
            string result = "";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // Connection, read/write and overall timeouts are all 10 seconds, and the Expect:
                // 100-continue handshake is turned off so the body goes out with the headers.
                request.ContinueTimeout = 10000;
                request.ServicePoint.Expect100Continue = false;
                request.ReadWriteTimeout = 10000;
                request.Timeout = 10000;
                request.ContentType = "application/json";
                byte[] data = Encoding.UTF8.GetBytes(json);
                request.ContentLength = data.Length;
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Close();
                }
                HttpWebResponse resp = (HttpWebResponse)request.GetResponse();
                Stream stream = resp.GetResponseStream();
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                // The failure is logged with its URL, and a WebException that carries an error
                // response has that response closed.
                NetWorkLog.Save("url:" + url + " |访问异常：" + e.Message);
                WebException webEx = e as WebException;
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            return result;
        }

        /// <summary>
        /// Turns the 14-digit yyyyMMddHHmmss string back into "yyyy-MM-dd HH:mm:ss", parses it, and
        /// passes it with the OSS name to OssUtil.GetImageIDByOss_SaveDay under the constant
        /// parkId; returns the resulting httpUrl, or an empty string when no info comes back.
        /// </summary>
        private static string GetImgHttpUrl(string thirdNum, string fileUrl, string fileName, string plateNumber, string passTime, long passNum, int fileType, string capture_order)
        {
            passTime = passTime.Substring(0, 4) + "-" + passTime.Substring(4, 2) + "-" + passTime.Substring(6, 2) + " " + passTime.Substring(8, 2) + ":" + passTime.Substring(10, 2) + ":" + passTime.Substring(12, 2);
            DateTime time;
            DateTime.TryParse(passTime, out time);
            OSSImageInfo info = OssUtil.GetImageIDByOss_SaveDay(thirdNum, parkId.ToString(), fileUrl, fileName, plateNumber, time);
            if (info != null)
            {
                return info.httpUrl;
            }
            return "";
        }

        /// <summary>
        /// Returns the key's text, or an empty string when the key is absent, so callers' TryParse
        /// calls fall back to 0 and string comparisons simply fail to match.
        /// </summary>
        private static string GetValue(JObject json, string key)
        {
            string value = "";
            if (json.ContainsKey(key))
            {
                value = json.GetValue(key).ToString();
            }
            return value;
        }
    }
}
