/*
 * Builds signed requests for a parking cloud platform and posts them: heartbeats, vehicle entry
 * and exit, cash payment records, discount records, automatic deduction requests and an exit
 * arrears query. Each sending method follows the same pattern. It fills an outer dictionary with
 * fixed protocol fields. It serializes a biz_content dictionary to a JSON string and puts it
 * inside the outer one. It then adds a sign value from DingZhi_JieKou59_RSAUtil.CreateSign with
 * the configured private key, and posts the whole through HttpUtil.PostByJson, logging the request
 * and the reply. UploadCarOut goes on to CashPayRecord and couponVerificationDetail. ArrearsCheck
 * turns a debt reported by the platform into a row in the local arrears table. unconsciousPay
 * keeps a static per-exit-channel record between calls so that it skips repeated submissions.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Park_charge.otherPay.定制项目._2023.接口59_黄石停车综合管理云平台
{
    /// <summary>
    /// 接口59-上传数据
    /// </summary>
    class DingZhi_JieKou59_Upload
    {
        /// <summary>
        /// 上传心跳
        /// </summary>
        public static void UploadHeart()
        {
            //程序刚启动时，车场内还没有车辆记录，此时不上传心跳，只有产生第一笔车辆出入场记录后再开始上传心跳
            if (SysParkPlateDao.AllTotalCount <= 0)
            {
                return;
            }

            // The outer envelope holds the protocol fields that every call here repeats; only
            // method changes between the upload methods. timestamp uses the compact yyyyMMddHHmmss
            // form, while the business fields inside biz_content use the dashed yyyy-MM-dd
            // HH:mm:ss form.
            Dictionary<string, object> json = new Dictionary<string, object>();
            json.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou59_appId);
            json.Add("method", "parking.openapi.v2.third.event.parkHeartBeat");
            json.Add("charset", "utf-8");
            json.Add("sign_type", "RSA2");
            json.Add("format", "json");
            json.Add("version", "1.0");
            json.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            Dictionary<string, object> biz_content = new Dictionary<string, object>();
            // messageId is a new GUID in "N" format (32 hex digits, no hyphens), so two heartbeats
            // sent within the same second still carry different ids.
            biz_content.Add("messageId", Guid.NewGuid().ToString("N"));//消息ID
            biz_content.Add("messageTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//消息时间
            biz_content.Add("tenantId", ParkConfig.ParkServer_DingZhi_JieKou59_tenantId);//业主/运营方ID
            biz_content.Add("name", ParkConfig.ParkServer_DingZhi_JieKou59_parkName);//停车场名称
            biz_content.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou59_parkCode);//停车场编码
            biz_content.Add("baseParkType", "0");//车场类型  0:露天 1:地库 3:高架 4:路边

            // The three counters are read from SysParkPlateDao at send time; plateNum is the same
            // value tested at the top, so it is always above zero when it reaches this line.
            biz_content.Add("plateNum", SysParkPlateDao.AllTotalCount);//车场内总车辆数(不包括免费车)
            biz_content.Add("freeNum", SysParkPlateDao.ResidualSit);//车场余位
            biz_content.Add("orderNum", SysParkPlateDao.UseTotalCount);//带入场记录的总车辆数(不包括免费车)
            biz_content.Add("connectTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//连接时间
            biz_content.Add("connectStatus", "01");//连接状态  01:在线 02:离线 

            biz_content.Add("status", "01");//车场状态 01:正常(出入口接口可正常使用) 02:离线(设备网络断开) 03:故障(场内设备)
            biz_content.Add("longitude", ParkConfig.ParkServer_DingZhi_JieKou59_longitude);//车场经度
            biz_content.Add("latitude", ParkConfig.ParkServer_DingZhi_JieKou59_latitude);//车场纬度
            // Property, monthly and temporary car counts are sent as fixed zeros and the area
            // count as a fixed 1; none of them is computed from local data.
            biz_content.Add("propertyNum", 0);//产权车数量
            biz_content.Add("monthNum", 0);//月租车数量
            biz_content.Add("tempNum", 0);//临停车数量
            biz_content.Add("areaNum", 1);//车场区域数量
            // Channel, device and sentry counts all report the size of Form_Main.controlList,
            // falling back to 0 while that list is null, so the three values are always equal.
            biz_content.Add("channelNum", Form_Main.controlList == null ? 0 : Form_Main.controlList.Count);//通道数量

            biz_content.Add("deviceNum", Form_Main.controlList == null ? 0 : Form_Main.controlList.Count);//设备数量
            biz_content.Add("sentryNum", Form_Main.controlList == null ? 0 : Form_Main.controlList.Count);//哨兵数量,没有可以写通道数或区域数

            // biz_content is stored as a JSON string, not as an object, so the posted body nests
            // it as an escaped string; it has to be in the dictionary before CreateSign is called
            // because sign is computed from that dictionary.
            json.Add("biz_content", JsonConvert.SerializeObject(biz_content));
            //计算签名,字符串转换为字节
            json.Add("sign", DingZhi_JieKou59_RSAUtil.CreateSign(json, ParkConfig.ParkServer_DingZhi_JieKou59_privateKey));


            string method = " [心跳接口] ";
            string json_str = JsonConvert.SerializeObject(json);
            string http_url = ParkConfig.ParkServer_DingZhi_JieKou59_httpUrl;

            NetWorkLog.Save("发送服务器数据：" + method + "|接口地址：" + http_url + "|请求参数：" + json_str);

            // The reply is only written to the network log and is not parsed, so this method
            // behaves the same whatever the platform answers.
            string result = HttpUtil.PostByJson(http_url, json_str);

            NetWorkLog.Save("收到服务器数据：" + method + "|返回参数：" + result);
        }

        /// <summary>
        /// 上传入场数据
        /// </summary>
        public static void UploadCarIn(ParkPlateInfo plate)
        {
            // Same envelope as the heartbeat with the enter method; the entry snapshot is attached
            // further down.
            Dictionary<string, object> json = new Dictionary<string, object>();
            json.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou59_appId);
            json.Add("method", "parking.openapi.v2.third.event.enter");
            json.Add("charset", "utf-8");
            json.Add("sign_type", "RSA2");
            json.Add("format", "json");
            json.Add("version", "1.0");
            json.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            Dictionary<string, object> biz_content = new Dictionary<string, object>();
            biz_content.Add("messageId", Guid.NewGuid().ToString("N"));//消息ID
            biz_content.Add("messageTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//消息时间
            biz_content.Add("baseParkType", "0");//车场类型  0:露天 1:地库 3:高架 4:路边
            // parkInOutOrder is the local order number; the exit, payment, discount and deduction
            // uploads all send the same value, which is what ties them to this entry on the
            // platform.
            biz_content.Add("localOrderId", plate.parkInOutOrder);//厂商订单号  完成整个停车过程的唯一标识号，要求唯一。
            biz_content.Add("orderType", "2");//订单收入类型  1:场内临停 2:场外临停 3:固定车 4:商品车 5:第三方支付 6:APP无牌车
            biz_content.Add("tenantId", ParkConfig.ParkServer_DingZhi_JieKou59_tenantId);//业主/运营方ID tenantId 和 parkCode 存在一个即可
            biz_content.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou59_parkCode);//停车场编码
            // Channel numbers are turned into strings by concatenating with "", so a channel
            // number of 3 is sent as "3".
            biz_content.Add("channelId", plate.InParkControlNumber+"");//进场通道ID
            biz_content.Add("plate", plate.plateNumber);//车牌  车牌号
            // authType 0 gives "00" here and "auth_type_01" below; any other value gives "03" and
            // "auth_type_00". For example authType 1 sends "03" with "auth_type_00".
            biz_content.Add("authType", plate.authType == 0 ? "00" : "03");// 授权类型，null 传 00, barrieropen传 03 系统授权

            //授权类型ID 杆直开 传“auth_type_01”  计费系统 传“auth_type_00”
            biz_content.Add("authTypeId", plate.authType == 0 ? "auth_type_01" : "auth_type_00");
            biz_content.Add("carType", "01");//车辆类型 01:临时车 02:月租车 04:商品车

            biz_content.Add("enterTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));//进场时间
            biz_content.Add("enterEvent", "00");//进场事件 00:进场成功 01:进场失败重试 02:进场失败超时
            biz_content.Add("orderDay", plate.InParkTime.ToString("yyyyMMdd"));//订单天
            biz_content.Add("source", "00");//订单来源 00:道闸 01：识别桥 02：PA 03：O码 04：现金网关 05：车卡网关

            // Only five colour names are matched; any other text, including null, falls to the
            // default and is sent as "4". The same mapping is repeated in the exit, deduction and
            // arrears methods, so a new colour must be added in all four switches.
            switch (plate.plateColor)//车辆颜色 0:白色 1:黄色 2:蓝色 3:黑色 4:未知 5:绿色 6:红色 7:渐变绿色 8:黄绿双拼色 9:白绿双拼色 255#车辆未知
            {
                case "白色":
                    biz_content.Add("plateColor", "0");
                    break;
                case "黄色":
                    biz_content.Add("plateColor", "1");
                    break;
                case "蓝色":
                    biz_content.Add("plateColor", "2");
                    break;
                case "黑色":
                    biz_content.Add("plateColor", "3");
                    break;
                case "绿色":
                    biz_content.Add("plateColor", "5");
                    break;
                default:
                    biz_content.Add("plateColor", "4");
                    break;
            }

            // The file path joins ParkImgUrl with the copied entry snapshot name; the helper
            // returns a base64 thumbnail bounded by the 200 argument, and the data URI prefix is
            // removed so only the raw base64 text remains.
            string plate_img = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
            string enterImgBase64 = ImageUtil.GetThumImageToBase64_LimitSize(plate_img, 200);
            enterImgBase64 = enterImgBase64.Replace("data:image/jpg;base64,", "");
            // For the log line only, an image string longer than 100 characters is cut to its
            // first 100; a string of 100 characters or fewer, or an empty one, is kept whole.
            if (!string.IsNullOrEmpty(enterImgBase64) && enterImgBase64.Length > 100)
            {
                biz_content.Add("baseEnterImg", enterImgBase64.Substring(0, 100));
            }
            else
            {
                biz_content.Add("baseEnterImg", enterImgBase64);
            }

            string method = " [入场接口] ";
            string http_url = ParkConfig.ParkServer_DingZhi_JieKou59_httpUrl;

            // This serialization of biz_content, with the shortened image, feeds the log and is
            // not what gets posted.
            string json_str = JsonConvert.SerializeObject(biz_content);
            NetWorkLog.Save("发送服务器数据：" + method + "|接口地址：" + http_url + "|请求参数：" + json_str);

            //计算签名,字符串转换为字节
            biz_content["baseEnterImg"] = enterImgBase64;
            json.Add("biz_content", JsonConvert.SerializeObject(biz_content));
            // sign is added after biz_content and after CreateSign has run, so the sign field
            // itself is not in the dictionary that CreateSign receives.
            json.Add("sign", DingZhi_JieKou59_RSAUtil.CreateSign(json, ParkConfig.ParkServer_DingZhi_JieKou59_privateKey));


            // json_str is reused: it now holds the complete envelope with sign, and that string is
            // what HttpUtil.PostByJson sends.
            json_str = JsonConvert.SerializeObject(json);
            string result = HttpUtil.PostByJson(http_url, json_str);

            NetWorkLog.Save("收到服务器数据：" + method + "|返回参数：" + result);
        }

        /// <summary>
        /// 上传出场数据
        /// </summary>
        public static void UploadCarOut(ParkPlateInfo plate)
        {
            // Same envelope with the exit method; the body repeats the entry fields and adds exit
            // time, channel, amounts and the exit snapshot.
            Dictionary<string, object> json = new Dictionary<string, object>();
            json.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou59_appId);
            json.Add("method", "parking.openapi.v2.third.event.exit");
            json.Add("charset", "utf-8");
            json.Add("sign_type", "RSA2");
            json.Add("format", "json");
            json.Add("version", "1.0");
            json.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            Dictionary<string, object> biz_content = new Dictionary<string, object>();
            biz_content.Add("messageId", Guid.NewGuid().ToString("N"));//消息ID
            biz_content.Add("messageTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//消息时间
            biz_content.Add("baseParkType", "0");// //车场类型  0:露天 1:地库 3:高架 4:路边
            biz_content.Add("localOrderId", plate.parkInOutOrder);//厂商订单号  厂商订单号 localOrderId 和 orderId 存在一个即可  完成整个停车过程的唯一标识号，要求唯一。

            biz_content.Add("orderType", "2");//订单收入类型  1:场内临停 2:场外临停 3:固定车 4:商品车 5:第三方支付 6:APP无牌车
            biz_content.Add("tenantId", ParkConfig.ParkServer_DingZhi_JieKou59_tenantId);//业主/运营方ID tenantId 和 parkCode 存在一个即可
            biz_content.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou59_parkCode);//停车场编码
            biz_content.Add("enterChannelId", plate.InParkControlNumber + "");//进场通道ID
            biz_content.Add("plate", plate.plateNumber);//车牌  车牌号

            biz_content.Add("enterAuthType", plate.authType == 0 ? "00" : "03");//进场授权类型 null 传 00, barrieropen传 03 系统授权
            biz_content.Add("carType", "01");//车辆类型 01:临时车 02:月租车 04:商品车

            biz_content.Add("enterTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));//进场时间
            biz_content.Add("enterEvent", "00");//进场事件 00:进场成功 01:进场失败重试 02:进场失败超时
            // inWay of 1 reports exit event "00"; every other inWay value reports "02".
            biz_content.Add("exitEvent", plate.inWay == 1 ? "00" : "02");//出场事件 00:出场成功 01:出场失败重试 02:关闸失败超时 03:支付宝支付  04:微信支付 05:领劵
            biz_content.Add("exitChannelId", plate.OutParkControlNumber + "");//出场通道ID 
            biz_content.Add("exitTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));//出场时间

            // Entry and exit authorization codes both come from the single authType field, so the
            // two always match in the same pair of values as on entry.
            biz_content.Add("exitAuthType", plate.authType == 0 ? "00" : "03");//出场授权类型  授权类型 null 传 00, barrieropen传 03 系统授权
            //授权类型ID 杆直开 传“auth_type_01”  计费系统 传“auth_type_00”
            biz_content.Add("authTypeId", plate.authType == 0 ? "auth_type_01" : "auth_type_00");
            biz_content.Add("exitAuthTypeId", plate.authType == 0 ? "auth_type_01" : "auth_type_00");

            // orderDay uses the exit date here, while the entry upload used the entry date, so a
            // stay that crosses midnight reports two different days.
            biz_content.Add("orderDay", plate.OutParkTime.ToString("yyyyMMdd"));//订单天
            biz_content.Add("source", "00");//订单来源 00:道闸 01：识别桥 02：PA 03：O码 04：现金网关 05：车卡网关

            // Parking days are rounded up to whole days. 1500 minutes gives 1500/1440 = 1 with 60
            // minutes left over, so 2 days. Exactly 1440 gives 1, and 0 minutes gives 0.
            int parkingDay = (int)plate.parkHourMinutes / 1440;//停车天数
            if (plate.parkHourMinutes - parkingDay * 1440 > 0)
            {
                parkingDay += 1;
            }
            biz_content.Add("parkingDay", parkingDay);//停车天数  积分规则使用
            // Money held in yuan is rounded to two decimals, multiplied by 100 and cast to int to
            // give cents; 12.50 becomes 1250 and 0.05 becomes 5.
            biz_content.Add("totalAmount", (int)(Math.Round(plate.receiveMoney, 2) * 100));//金额(单位分)  订单总金额
            biz_content.Add("discountAmount", (int)(Math.Round(plate.freeMoney, 2) * 100));//优惠金额(单位分)  优惠总金额

            // paidAmount adds the amount prepaid before exit to the amount paid at the exit, and
            // unpaidAmount is then always sent as 0 because the stay counts as settled.
            biz_content.Add("paidAmount", (int)(Math.Round((plate.prePayMoney + plate.nowPayMoney), 2) * 100));//已支付金额(单位分)  已支付总金额。
            biz_content.Add("unpaidAmount", 0);//未支付金额(单位分) 未支付交易金额
            biz_content.Add("specialAmount", 0);//减免金额(单位分)  车主个人减免，认证减免等
            biz_content.Add("orderStatus", "01");//订单状态 00:未完成 01:已完成

            switch (plate.plateColor)//车辆颜色 0:白色 1:黄色 2:蓝色 3:黑色 4:未知 5:绿色 6:红色 7:渐变绿色 8:黄绿双拼色 9:白绿双拼色 255#车辆未知
            {
                case "白色":
                    biz_content.Add("plateColor", "0");
                    break;
                case "黄色":
                    biz_content.Add("plateColor", "1");
                    break;
                case "蓝色":
                    biz_content.Add("plateColor", "2");
                    break;
                case "黑色":
                    biz_content.Add("plateColor", "3");
                    break;
                case "绿色":
                    biz_content.Add("plateColor", "5");
                    break;
                default:
                    biz_content.Add("plateColor", "4");
                    break;
            }

            // Same image handling as on entry, using the exit snapshot name: strip the data URI
            // prefix, then log at most 100 characters.
            string plate_img = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
            string baseExitImg = ImageUtil.GetThumImageToBase64_LimitSize(plate_img, 200);
            baseExitImg = baseExitImg.Replace("data:image/jpg;base64,", "");
            if (!string.IsNullOrEmpty(baseExitImg) && baseExitImg.Length > 100)
            {
                biz_content.Add("baseExitImg", baseExitImg.Substring(0, 100));
            }
            else
            {
                biz_content.Add("baseExitImg", baseExitImg);
            }


            string method = " [出场接口] ";
            string http_url = ParkConfig.ParkServer_DingZhi_JieKou59_httpUrl;

            string json_str = JsonConvert.SerializeObject(biz_content);
            NetWorkLog.Save("发送服务器数据：" + method + "|接口地址：" + http_url + "|请求参数：" + json_str);

            // The full exit image is put back before signing, for the same reason as on entry.
            biz_content["baseExitImg"] = baseExitImg;
            json.Add("biz_content", JsonConvert.SerializeObject(biz_content));
            //计算签名,字符串转换为字节
            json.Add("sign", DingZhi_JieKou59_RSAUtil.CreateSign(json, ParkConfig.ParkServer_DingZhi_JieKou59_privateKey));


            json_str = JsonConvert.SerializeObject(json);
            // The reply is only logged; the payment and discount uploads that follow run whatever
            // the platform answered here.
            string result = HttpUtil.PostByJson(http_url, json_str);

            NetWorkLog.Save("收到服务器数据：" + method + "|返回参数：" + result);

            //上传支付记录,如果不上传会导致上月月租到期后，车辆直接入场，导致出场查询不到月租数据，然后收取全天的停车费用
            CashPayRecord(plate);
            //上传优惠记录
            couponVerificationDetail(plate);
        }

        /// <summary>
        /// 上传支付记录
        /// </summary>
        public static void CashPayRecord(ParkPlateInfo plate)
        {
            //如果为0就不需要上传支付记录
            if (plate.receiveMoney <= 0)
            {
                return;
            }

            //如果本地大于0，说明之前已经支付过了，不需要上传支付记录，否则会导致金额重复统计
            if (plate.prePayMoney > 0)
            {
                return;
            }

            // Reaching this point means a positive charge with nothing prepaid, so paidAmount
            // below works out to nowPayMoney in cents.
            Dictionary<string, object> json = new Dictionary<string, object>();
            json.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou59_appId);
            json.Add("method", "parking.openapi.v2.third.event.cashPayRecord");
            json.Add("charset", "utf-8");
            json.Add("sign_type", "RSA2");
            json.Add("format", "json");
            json.Add("version", "1.0");
            json.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            Dictionary<string, object> biz_content = new Dictionary<string, object>();
            biz_content.Add("orderId", plate.parkInOutOrder);//厂商订单号 完成整个停车过程的唯一标识号，要求唯一。
            biz_content.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou59_parkCode);//停车场编码
            biz_content.Add("plate", plate.plateNumber);//车牌号
            // payChannel and payType are fixed at "00" whatever way the driver actually paid;
            // changing the reported channel means changing these literals.
            biz_content.Add("payChannel", "00");//支付渠道 00:微信支付 01:支付宝支付 02:银联支付 03:储值卡支付  04:现金支付 05:银行卡POS机支付 06:ETC  07:通卡支付 08:内卡支付 09:线上虚拟卡支付  10:线下虚拟卡支付  11:智游宝支付 12:等停宝支付 99:其他支付方式
            // tradeNo reuses the order number, and the discount items send the same value as their
            // tradeNo, so the platform can link discounts to this payment.
            biz_content.Add("tradeNo", plate.parkInOutOrder);//交易编号
            biz_content.Add("payType", "00");//支付方式 00:管理者缴费 01:出口缴费

            biz_content.Add("totalAmount", (int)(Math.Round(plate.receiveMoney, 2) * 100));//金额(单位分) 订单总金额
            biz_content.Add("discountAmount", (int)(Math.Round(plate.freeMoney, 2) * 100));//优惠金额(单位分) 优惠总金额
            biz_content.Add("paidAmount", (int)(Math.Round((plate.prePayMoney + plate.nowPayMoney), 2) * 100));//已支付金额(单位分)  已支付总金额
            biz_content.Add("unpayAmount", 0);//未支付金额(单位分) 未支付交易金额

            biz_content.Add("deductionAmount", 0);//减免金额(单位分)  车主个人减免，认证减免等
            // paidTime is taken from the vehicle's exit time, not from the moment of upload.
            biz_content.Add("paidTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));//打印票据时间

            string method = " [交易记录] ";
            string http_url = ParkConfig.ParkServer_DingZhi_JieKou59_httpUrl;

            string json_str = JsonConvert.SerializeObject(biz_content);
            NetWorkLog.Save("发送服务器数据：" + method + "|接口地址：" + http_url + "|请求参数：" + json_str);

            json.Add("biz_content", JsonConvert.SerializeObject(biz_content));
            //计算签名,字符串转换为字节
            json.Add("sign", DingZhi_JieKou59_RSAUtil.CreateSign(json, ParkConfig.ParkServer_DingZhi_JieKou59_privateKey));

            json_str = JsonConvert.SerializeObject(json);
            string result = HttpUtil.PostByJson(http_url, json_str);

            NetWorkLog.Save("收到服务器数据：" + method + "|返回参数：" + result);
        }

        /// <summary>
        /// 上传优惠记录
        /// </summary>
        public static void couponVerificationDetail(ParkPlateInfo plate)
        {
            //查询减免记录
            DataTable dt = null;
            // The query selects every discount row linked to this stay through inParkId, newest
            // charge first; the id is concatenated into the SQL text.
            try
            {
                // When the query throws, the exception is logged and dt stays null, which leads
                // to the early return below the same way as having no rows.
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_OutParkRecords_FreeDetails where InParkID=" + plate.inParkId + " ORDER BY ChargeTime desc");
            }
            catch (Exception ex)
            {
                RunLog.Save(plate.plateNumber + "|[优惠券核销记录上报] 查询减免记录异常：" + ex.Message);
            }

            //如果没有减免记录就不需要上传优惠券核销记录
            if (dt == null || dt.Rows.Count <= 0)
            {
                return;
            }

            // The envelope is built only after at least one discount row has been found.
            Dictionary<string, object> json = new Dictionary<string, object>();
            json.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou59_appId);
            json.Add("method", "parking.openapi.v2.third.event.couponVerificationDetail");
            json.Add("charset", "utf-8");
            json.Add("sign_type", "RSA2");
            json.Add("format", "json");
            json.Add("version", "1.0");
            json.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            Dictionary<string, object> biz_content = new Dictionary<string, object>();
            biz_content.Add("orderId", plate.parkInOutOrder);//厂商订单号 核销编码 orderId 和 localOrderId 存在一个即可 完成整个停车过程的唯一标识号，要求唯一
            biz_content.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou59_parkCode);//停车场编码
            biz_content.Add("plate", plate.plateNumber);//车牌号
            // totalDiscountAmount is the stay's freeMoney in cents, sent as a string; it is not
            // computed from the per-row amounts in the loop below.
            biz_content.Add("totalDiscountAmount", (int)(Math.Round(plate.freeMoney, 2) * 100) + "");//总优惠金额(单位分)

            List<Dictionary<string, object>> couponItems = new List<Dictionary<string, object>>();

            // One coupon item is built per discount row, in the newest-first order of the query.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Dictionary<string, object> listJson = new Dictionary<string, object>();
                listJson.Add("plate", plate.plateNumber);//车牌号
                // couponId comes from the row's orderNumber column, turned into text.
                listJson.Add("couponId", dt.Rows[i]["orderNumber"].ToString());//优惠券ID  车卡编码
                // When freeAMoney cannot be parsed, discountPrice stays 0 and the item is still
                // sent with "0" as its amount; a value of 3.5 becomes "350".
                decimal.TryParse(dt.Rows[i]["freeAMoney"].ToString(), out decimal discountPrice);
                listJson.Add("currDiscountPrice", (int)(Math.Round(discountPrice, 2) * 100) + "");//本次优惠金额  本次优惠金额
                // The time deduction is always reported as "0" seconds, and useTime below is the
                // upload moment rather than the row's ChargeTime.
                listJson.Add("currDiscountTime", "0");//本次减时长 本次减时长 临时车场抵扣时长 l:单位秒 参数类型 int32
                listJson.Add("useTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//使用时间  计费优惠使用时间
                listJson.Add("tradeNo", plate.parkInOutOrder);//交易编号 用来关联支付记录的，如果没有的话就传订单编号 localOrderId 即可
                listJson.Add("localOrderId", plate.parkInOutOrder);//厂商订单号  localOrderId 和 orderId 存在一个即可 完成整个停车过程的唯一标识号，要求唯一

                couponItems.Add(listJson);
            }

            // couponItems is a list of dictionaries, so it serializes as a JSON array inside the
            // biz_content string.
            biz_content.Add("couponItems", couponItems);//优惠券列表
            biz_content.Add("updateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//数据更新时间

            string method = " [优惠券核销记录上报] ";
            string http_url = ParkConfig.ParkServer_DingZhi_JieKou59_httpUrl;

            string json_str = JsonConvert.SerializeObject(biz_content);
            NetWorkLog.Save("发送服务器数据：" + method + "|接口地址：" + http_url + "|请求参数：" + json_str);

            json.Add("biz_content", JsonConvert.SerializeObject(biz_content));
            //计算签名,字符串转换为字节
            json.Add("sign", DingZhi_JieKou59_RSAUtil.CreateSign(json, ParkConfig.ParkServer_DingZhi_JieKou59_privateKey));

            json_str = JsonConvert.SerializeObject(json);
            string result = HttpUtil.PostByJson(http_url, json_str);

            NetWorkLog.Save("收到服务器数据：" + method + "|返回参数：" + result);
        }

        //记录每买支付记录
        private static Dictionary<long, string> payList = null;
        /// <summary>
        /// 业主/运营方主动发起无感扣费
        /// </summary>
        public static void unconsciousPay(ParkPlateInfo plate)
        {
            //第一次进来先初始化
            if (payList == null)
            {
                // The map is created on the first call; because it is static it lasts for the life
                // of the process and is shared by all exit channels.
                payList = new Dictionary<long, string>();
            }

            //出口通道是否存在，不存在就新增，存在就判断是否是同一辆车的同一次停车
            string payKey = plate.plateNumber + "|" + plate.parkInOutOrder;
            // Keys are exit channel numbers and values are the plate and order number joined by
            // "|", so each channel remembers only the latest car it sent a deduction for.
            if (!payList.ContainsKey(plate.OutParkControlNumber))
            {
                payList.Add(plate.OutParkControlNumber, payKey);
            }
            else
            {
                //如果出口通道存在，判断是否是同一辆车的同一次停车
                if (payKey.Equals(payList[plate.OutParkControlNumber]))
                {
                    //如果是同一辆车就不需要重复上传了，出口通道的正在支付的时候不允许重复支付
                    RunLog.Save(plate.plateNumber + "|[自动扣费接口] 正在支付,不允许重复支付");
                    // A second call for the same car and stay at the same exit returns here
                    // without sending; this method never removes the entry, so that stay stays
                    // blocked until another car's call on the same channel overwrites it.
                    return;
                }

                //如果不是同一辆车的同一次停车就重新赋值
                payList[plate.OutParkControlNumber] = payKey;
            }



            Dictionary<string, object> json = new Dictionary<string, object>();
            json.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou59_appId);
            json.Add("method", "parking.openapi.v2.third.event.unconsciousPay");
            json.Add("charset", "utf-8");
            json.Add("sign_type", "RSA2");
            json.Add("format", "json");
            json.Add("version", "1.0");
            json.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

            Dictionary<string, object> biz_content = new Dictionary<string, object>();
            biz_content.Add("orderId", plate.parkInOutOrder);//厂商订单号 厂商订单号 完成整个停车过程的唯一标识号，要求唯一
            biz_content.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou59_parkCode);//停车场编码
            biz_content.Add("totalAmount", (int)(Math.Round(plate.receiveMoney, 2) * 100));//金额(单位分) 订单总金额
            biz_content.Add("discountAmount", (int)(Math.Round(plate.freeMoney, 2) * 100));//优惠金额(单位分) 优惠总金额
            // Unlike the exit upload, paidAmount here is only the prepaid part, and nowPayMoney is
            // sent as the amount still to be deducted.
            biz_content.Add("paidAmount", (int)(Math.Round(plate.prePayMoney, 2) * 100));//已支付金额(单位分) 已支付总金额
            biz_content.Add("unpayAmount", (int)(Math.Round(plate.nowPayMoney, 2) * 100));//未支付金额(单位分)
            // parkHourMinutes times 60 gives seconds, sent as a string; 90 minutes becomes "5400".
            biz_content.Add("parkingTime", (plate.parkHourMinutes * 60) + "");//停车时长(单位秒)
            biz_content.Add("paidTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));//支付时间
            biz_content.Add("enterTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));//进场时间

            switch (plate.plateColor)//车辆颜色 0:白色 1:黄色 2:蓝色 3:黑色 4:未知 5:绿色 6:红色 7:渐变绿色 8:黄绿双拼色 9:白绿双拼色 255#车辆未知
            {
                case "白色":
                    biz_content.Add("plateColor", "0");
                    break;
                case "黄色":
                    biz_content.Add("plateColor", "1");
                    break;
                case "蓝色":
                    biz_content.Add("plateColor", "2");
                    break;
                case "黑色":
                    biz_content.Add("plateColor", "3");
                    break;
                case "绿色":
                    biz_content.Add("plateColor", "5");
                    break;
                default:
                    biz_content.Add("plateColor", "4");
                    break;
            }

            biz_content.Add("plate", plate.plateNumber);//车牌号
            biz_content.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou59_parkName);//停车场名称
            biz_content.Add("updateTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));//数据更新时间

            string method = " [无感扣费申请] ";
            string http_url = ParkConfig.ParkServer_DingZhi_JieKou59_httpUrl;

            string json_str = JsonConvert.SerializeObject(biz_content);
            NetWorkLog.Save("发送服务器数据：" + method + "|接口地址：" + http_url + "|请求参数：" + json_str);

            json.Add("biz_content", JsonConvert.SerializeObject(biz_content));
            //计算签名,字符串转换为字节
            json.Add("sign", DingZhi_JieKou59_RSAUtil.CreateSign(json, ParkConfig.ParkServer_DingZhi_JieKou59_privateKey));

            json_str = JsonConvert.SerializeObject(json);
            string result = HttpUtil.PostByJson(http_url, json_str);

            NetWorkLog.Save("收到服务器数据：" + method + "|返回参数：" + result);
        }

        /// <summary>
        /// 车辆出场前询问是否欠费查询
        /// </summary>
        public static void ArrearsCheck(ParkPlateInfo plate)
        {
            //是否开启欠费拦截，是否黄石接口59，1欠费自动申请缴费 0欠费拦截打印补缴单
            if (ParkConfig.park_arrearsOpen == 1 && ParkConfig.park_arrearsType5 == 1)
            {
                //查询出口对应的欠费记录
                Dictionary<string, object> json = new Dictionary<string, object>();
                json.Add("app_id", ParkConfig.ParkServer_DingZhi_JieKou59_appId);
                // This call uses a v1 method name, unlike the v2 event methods above, and
                // identifies the car only by plate, colour and exit channel.
                json.Add("method", "parking.openapi.v1.arrearageIntercept.exit");
                json.Add("charset", "utf-8");
                json.Add("sign_type", "RSA2");
                json.Add("format", "json");
                json.Add("version", "1.0");
                json.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));

                Dictionary<string, object> biz_content = new Dictionary<string, object>();
                biz_content.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou59_parkCode);//停车场编码
                biz_content.Add("plate", plate.plateNumber);//车牌号

                switch (plate.plateColor)//车辆颜色 0:白色 1:黄色 2:蓝色 3:黑色 4:未知 5:绿色 6:红色 7:渐变绿色 8:黄绿双拼色 9:白绿双拼色 255#车辆未知
                {
                    case "白色":
                        biz_content.Add("plateColor", "0");
                        break;
                    case "黄色":
                        biz_content.Add("plateColor", "1");
                        break;
                    case "蓝色":
                        biz_content.Add("plateColor", "2");
                        break;
                    case "黑色":
                        biz_content.Add("plateColor", "3");
                        break;
                    case "绿色":
                        biz_content.Add("plateColor", "5");
                        break;
                    default:
                        biz_content.Add("plateColor", "4");
                        break;
                }

                biz_content.Add("channelId", plate.OutParkControlNumber + "");//通道唯一编码

                string method = " [欠费拦截信息查询] ";
                string http_url = ParkConfig.ParkServer_DingZhi_JieKou59_httpUrl;

                string json_str = JsonConvert.SerializeObject(biz_content);
                NetWorkLog.Save("发送服务器数据：" + method + "|接口地址：" + http_url + "|请求参数：" + json_str);

                json.Add("biz_content", JsonConvert.SerializeObject(biz_content));
                //计算签名,字符串转换为字节
                json.Add("sign", DingZhi_JieKou59_RSAUtil.CreateSign(json, ParkConfig.ParkServer_DingZhi_JieKou59_privateKey));

                json_str = JsonConvert.SerializeObject(json);
                string result = HttpUtil.PostByJson(http_url, json_str);

                NetWorkLog.Save("收到服务器数据：" + method + "|返回参数：" + result);

                //解析返回参数，出场车辆在其它通道欠费金额
                JObject rspJson = null;
                // Any reply that cannot be read as a JSON object leaves rspJson null: a parse or
                // cast exception is logged, and the checks below then record no debt.
                try
                {
                    rspJson = (JObject)JsonConvert.DeserializeObject(result);
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
                }

                if (rspJson != null)
                {
                    if (rspJson.ContainsKey("code"))
                    {
                        // The code is compared as text, so both a numeric 200 and a string "200"
                        // pass.
                        if ("200".Equals(rspJson.GetValue("code") + ""))
                        {
                            JObject data = null;
                            if (rspJson.ContainsKey("data"))
                            {
                                // data stays null when the value is not a JSON object.
                                data = rspJson.GetValue("data") as JObject;
                            }

                            if (data != null)
                            {
                                //欠费金额(单位 分)
                                string arrearageAmount = GetValue(data, "arrearageAmount");
                                long.TryParse(arrearageAmount, out long amount);
                                // The platform reports cents and the local table stores yuan: 1234
                                // becomes 12.34. Only a result above zero leads to an insert.
                                decimal arrMoney = Math.Round(amount * 0.01M, 2);

                                if (arrMoney > 0)//保存欠费记录
                                {
                                    //条件：plateNumber isPay=0
                                    int arrearsType = 10;//欠费类型 暂定义为10 用于区分平台端欠费
                                    const string arrearMoneyDesc = "平台欠费订单";

                                    // The local order number is a millisecond timestamp, an
                                    // underscore and the plate, so two debts for the same plate
                                    // within one millisecond would share a number.
                                    string orderNumber = DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + plate.plateNumber;

                                    // The row stores the stay's details with arrearsType 10,
                                    // orderState 0 and a NULL payTime. Text values pass through
                                    // EscapeSql, while numeric fields and the two formatted times
                                    // are appended directly.
                                    StringBuilder strSql = new StringBuilder();
                                    strSql.Append("insert into Sys_Park_ArrearsList(plateNumber,outParkControlNumber");
                                    strSql.Append(",outParkControlName, inParkControlNumber, inParkControlName, parkHourStr");
                                    strSql.Append(",parkHourMinutes,arrearMoney");
                                    strSql.Append(",arrearsType, orderNumber, parkInOutOrder, orderState, payTime");
                                    strSql.Append(",payRemark,inParkControlImageName, outParkControlImageName, inWay");
                                    strSql.Append(",authType, plateColor, chargeStandardId, personName,createTime,inTime,outTime)");
                                    strSql.Append("values('" + EscapeSql(plate.plateNumber) + "'," + plate.OutParkControlNumber);
                                    strSql.Append(",'" + EscapeSql(plate.OutParkControlName) + "'," + plate.InParkControlNumber + ",'" + EscapeSql(plate.InParkControlName) + "','" + EscapeSql(plate.parkHourStr) + "'");
                                    strSql.Append("," + plate.parkHourMinutes + "," + arrMoney);
                                    strSql.Append("," + arrearsType + ",'" + EscapeSql(orderNumber) + "','" + EscapeSql(plate.parkInOutOrder) + "'," + 0 + ",NULL");
                                    strSql.Append(",'" + arrearMoneyDesc + "','" + EscapeSql(plate.InParkControlImageName) + "','" + EscapeSql(plate.OutParkControlImageName) + "'," + plate.inWay);
                                    strSql.Append("," + plate.authType + ",'" + EscapeSql(plate.plateColor) + "'," + plate.ChargeStandardId + ",'" + EscapeSql(plate.personName) + "',GetDate(),");
                                    strSql.Append("'" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "')");

                                    // There is no try block around the insert here, so a database
                                    // exception passes to the caller of ArrearsCheck.
                                    DBHelper.ExecuteNonQuery(strSql.ToString());
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 发送POST请求并返回响应内容
        /// </summary>
        /// <param name="url">请求地址</param>
        /// <param name="json">数据体字符串</param>
        private static string PostByJson(string url, string json, string token)
        {
            // The method returns "" when anything throws, so its callers cannot tell a failed call
            // from an empty response body.
            string result = "";
            try
            {
                HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                req.Method = "POST";
                // Connect, read-write and continue timeouts are all 5000 ms. Turning off
                // Expect100Continue sends the body at once instead of first waiting for a 100
                // Continue reply.
                req.ContinueTimeout = 5000;
                req.ServicePoint.Expect100Continue = false;
                req.ReadWriteTimeout = 5000;
                req.Timeout = 5000;

                req.ContentType = "application/json";

                // The token goes in a Bearer Authorization header; passing an empty token still
                // sends the header with "Bearer " alone.
                req.Headers.Add("Authorization", "Bearer " + token);
                // ContentLength is the UTF-8 byte count, not the character count: each Chinese
                // character in the body takes 3 bytes.
                byte[] data = System.Text.Encoding.UTF8.GetBytes(json);
                req.ContentLength = data.Length;
                using (Stream reqStream = req.GetRequestStream())
                {
                    reqStream.Write(data, 0, data.Length);
                    reqStream.Close();
                }

                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                Stream stream = response.GetResponseStream();  //获取响应的字符串流
                using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))  //创建一个stream读取流
                {
                    result = sr.ReadToEnd();   //从头读到尾，放到字符串result
                }
            }
            catch (Exception e)
            {
                NetWorkLog.Save("url:" + url + " |访问异常：" + e.Message);
                WebException webEx = e as WebException;
                // A WebException for an HTTP error status carries a response; it is closed here so
                // its connection is released.
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            return result;
        }

        /// <summary>
        /// 从json对象中获取值
        /// </summary>
        private static string GetValue(JObject json, string key)
        {
            // When the key is absent the result is ""; a present value becomes text through
            // JToken's string conversion, so a numeric 1234 is returned as "1234".
            string str_value = "";
            if (json.ContainsKey(key))
            {
                str_value = json.GetValue(key) + "";
            }
            return str_value;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(object value)
        {
            // Each single quote is doubled so the value stays inside its quoted SQL literal (ab'c
            // becomes ab''c), and a null value becomes "".
            return (value + "").Replace("'", "''");
        }
    }
}
