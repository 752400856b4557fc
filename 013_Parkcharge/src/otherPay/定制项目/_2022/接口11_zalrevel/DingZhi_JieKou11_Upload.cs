/*
 * Links the parking system to the 好地方 platform. login posts signed credentials over HTTP and
 * copies the returned MQTT host, port and account into JaldeViaInfo before starting
 * DingZhi_JieKou11_Down, so it must succeed before anything can be published. carIn, carOut and
 * parkspace each wrap one item in an envelope with a fresh seq_id and a cmd_type, and publish it
 * to the park's client_send topic. logout stops MQTT first, then posts a signed logout.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2022.接口11_zalrevel
{
    /// <summary>
    /// 好地方平台：HTTP登录取得MQTT服务地址和账号后启动 DingZhi_JieKou11_Down；进出场、车位经MQTT发到 thirdpark/client_send/车场编号
    /// </summary>
    class DingZhi_JieKou11_Upload
    {
        /// <summary>
        /// Sets the common signed fields, with the timestamp taken from DateUtil.GetTimeSpan at
        /// call time.
        /// </summary>
        private static Dictionary<string, object> NewData()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("user", ParkConfig.ParkServer_DingZhi_JieKou11_user);
            data.Add("cno", ParkConfig.ParkServer_DingZhi_JieKou11_cno);
            data.Add("park_id", ParkConfig.ParkServer_DingZhi_JieKou11_parkID);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            return data;
        }

        /// <summary>
        /// 登录：平台返回MQTT服务地址、端口、账号，连接后接收订单查询和支付通知
        /// </summary>
        public static void login()
        {
            Dictionary<string, object> data = NewData();
            // The password is hashed and lowercased before signing. The sign is added last so that
            // it covers every other field, pwd included.
            data.Add("pwd", Park_middleWare.util.SignUtil.UserMd5(ParkConfig.ParkServer_DingZhi_JieKou11_pwd).ToLower());
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou11_Key));
            JObject jo = DingZhiUtil.PostJson(" [登录] ", ParkConfig.ParkServer_DingZhi_JieKou11_httpUrl + "/login", data);
            // Without a reply or a data object, login returns and MQTT is not started.
            JObject server = jo == null ? null : jo.GetValue("data") as JObject;
            if (server == null)
            {
                return;
            }
            int port;
            // An unparsable port leaves 0.
            int.TryParse(DingZhiUtil.GetValue(server, "mqtt_port"), out port);
            JaldeViaInfo.IPAddress = DingZhiUtil.GetValue(server, "mqtt_host");
            JaldeViaInfo.Port = port;
            JaldeViaInfo.userName = DingZhiUtil.GetValue(server, "mqtt_user");
            JaldeViaInfo.password = DingZhiUtil.GetValue(server, "mqtt_pwd");
            JaldeViaInfo.parkId = ParkConfig.ParkServer_DingZhi_JieKou11_parkID;
            DingZhi_JieKou11_Down.Start();
        }

        /// <summary>
        /// 退出：断开MQTT并通知平台
        /// </summary>
        public static void logout()
        {
            DingZhi_JieKou11_Down.Stop();
            Dictionary<string, object> data = NewData();
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou11_Key));
            DingZhiUtil.PostJson(" [退出] ", ParkConfig.ParkServer_DingZhi_JieKou11_httpUrl + "/logout", data);
        }

        private static void Publish(string cmdType, Dictionary<string, object> item)
        {
            Dictionary<string, object> body = new Dictionary<string, object>();
            // Each message gets a new GUID as seq_id, written as 32 hex digits without dashes.
            body.Add("seq_id", Guid.NewGuid().ToString("N"));
            body.Add("cmd_type", cmdType);
            // data_items is always a list holding one item.
            body.Add("data_items", new List<Dictionary<string, object>> { item });
            DingZhi_JieKou11_Down.PublishAsync(JsonConvert.SerializeObject(body), "thirdpark/client_send/" + ParkConfig.ParkServer_DingZhi_JieKou11_parkID);
        }

        /// <summary>
        /// Holds the fields shared by entry and exit, with times formatted as yyyy-MM-dd HH:mm:ss.
        /// </summary>
        private static Dictionary<string, object> CarItem(ParkPlateInfo plate)
        {
            Dictionary<string, object> item = new Dictionary<string, object>();
            item.Add("park_id", ParkConfig.ParkServer_DingZhi_JieKou11_parkID);
            item.Add("car_no", plate.plateNumber);
            item.Add("serial_no", plate.parkInOutOrder);
            item.Add("in_time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            item.Add("in_gate", plate.InParkControlName);
            return item;
        }

        public static void carIn(ParkPlateInfo plate)
        {
            Publish("md.park.carIn", CarItem(plate));
        }

        public static void carOut(ParkPlateInfo plate)
        {
            Dictionary<string, object> item = CarItem(plate);
            item.Add("out_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            item.Add("out_gate", plate.OutParkControlName);
            item.Add("service_fee_time", plate.parkHourMinutes);
            // Amounts are sent in cents: rounded to 2 places, multiplied by 100, then truncated to
            // int. For example, 12.50 becomes 1250, and pre 5 plus now 7.5 makes pay_fee 1250.
            item.Add("total_fee", (int)(Math.Round(plate.receiveMoney, 2) * 100));
            item.Add("pay_fee", (int)(Math.Round(plate.prePayMoney + plate.nowPayMoney, 2) * 100));
            Publish("md.park.carOut", item);
        }

        /// <summary>
        /// 车位：总车位和剩余车位
        /// </summary>
        public static void parkspace()
        {
            // Adds park_id to the space counts from DingZhiUtil.SpaceRecord.
            Dictionary<string, object> item = DingZhiUtil.SpaceRecord();
            item.Add("park_id", ParkConfig.ParkServer_DingZhi_JieKou11_parkID);
            Publish("md.park.space", item);
        }
    }
}
