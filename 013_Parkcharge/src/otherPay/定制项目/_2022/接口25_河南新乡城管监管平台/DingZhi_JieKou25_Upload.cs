/*
 * Every call to the city oversight platform goes through CityPlatform.Post. Post wraps a method
 * name and JSON-serialised parameters in a signed envelope and reports success when the code is
 * "000000". DingZhi_JieKou25_Upload builds a fresh CityPlatform from ParkConfig on each call. Only
 * normal entry and exit reports tag records; the other reports mark nothing.
 */
using Newtonsoft.Json.Linq;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台
{
    /// <summary>
    /// 城管监管平台的上报协议（新乡接口25、沧州接口48相同）：{method, params, parkId, userName, timestamp, sign} 提交到平台地址，
    /// sign 以 signKey 签名，平台应答 code 为 "000000" 为成功（与 DingZhi_JieKou25_Down 收到的请求同一格式）
    /// </summary>
    class CityPlatform
    {
        /// <summary>
        /// These values are fixed per instance. indexStr is the tag written on accepted records,
        /// and the rest fill the envelope and the park info.
        /// </summary>
        private readonly string indexStr, httpUrl, signKey, userName, parkId, parkName, parkAddr, parklng, parklat;

        public CityPlatform(string indexStr, string httpUrl, string signKey, string userName, string parkId, string parkName, string parkAddr, string parklng, string parklat)
        {
            this.indexStr = indexStr;
            this.httpUrl = httpUrl;
            this.signKey = signKey;
            this.userName = userName;
            this.parkId = parkId;
            this.parkName = parkName;
            this.parkAddr = parkAddr;
            this.parklng = parklng;
            this.parklat = parklat;
        }

        /// <summary>
        /// params is sent as a JSON string inside the outer object, not as a nested object, and it
        /// is covered by the MD5 sign. Only UploadCar uses the returned bool.
        /// </summary>
        private bool Post(string method, object param)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("method", method);
            data.Add("params", Newtonsoft.Json.JsonConvert.SerializeObject(param));
            data.Add("parkId", parkId);
            data.Add("userName", userName);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, signKey));
            JObject jo = DingZhiUtil.PostJson(" [" + method + "] ", httpUrl, data);
            return DingZhiUtil.IsValue(jo, "code", "000000");
        }

        /// <summary>
        /// 车辆进出（ioType：1进 2出）；pre为true时是被拒绝通行的车辆，只上报不打标记
        /// </summary>
        public void UploadCar(ParkPlateInfo plate, int ioType, bool pre)
        {
            Dictionary<string, object> param = DingZhiUtil.InOutRecord(plate, ioType);
            param.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            if (pre)
            {
                // Only pre-check reports carry the refusal text taken from resultContent.
                param.Add("reason", plate.resultContent);
            }
            // Example: ioType 2 with pre true gives parklotVehicleOutPre, and ioType 1 with pre
            // false gives parklotVehicleIn. Any ioType other than 1 counts as an exit.
            string method = (ioType == 1 ? "parklotVehicleIn" : "parklotVehicleOut") + (pre ? "Pre" : "");
            if (Post(method, param) && !pre)
            {
                // Success here means the "000000" code checked in Post; after that, SetUploaded
                // writes the tag.
                DingZhiUtil.SetUploaded(plate, ioType, indexStr);
            }
        }

        public void Resend(DataTable dataTable, int type)
        {
            // Re-sent rows always go out as normal reports, so accepted rows get tagged.
            DingZhiUtil.Resend(dataTable, type, (plate, ioType) => UploadCar(plate, ioType, false));
        }

        /// <summary>
        /// 车场通道：编号、名称、进出类型
        /// </summary>
        public void UploadChannel()
        {
            // Reads the main window's controlList at call time and sends one element per channel.
            Post("parklotChannel", ThreadHardUtil.MainWindow.controlList.Values.Select(c => new { channelId = c.cNumber, channelName = c.cName, ioType = c.cIOType }).ToList());
        }

        /// <summary>
        /// 设备状态：相机IP和连接状态
        /// </summary>
        public void UploadDeviceStatus()
        {
            Post("parklotDeviceStatus", ThreadHardUtil.MainWindow.controlList.Values.Select(c => new { channelId = c.cNumber, deviceIp = c.cCameraIP, status = c.cCameraState }).ToList());
        }

        /// <summary>
        /// 车场信息：名称、地址、经纬度、车位数
        /// </summary>
        public void UploadParkInfo()
        {
            // Starts from the space counts and adds the configured name, address and coordinates
            // as strings, without parsing them.
            Dictionary<string, object> param = DingZhiUtil.SpaceRecord();
            param.Add("parkName", parkName);
            param.Add("parkAddr", parkAddr);
            param.Add("lng", parklng);
            param.Add("lat", parklat);
            Post("parklotInfo", param);
        }

        public void UploadParkSpace()
        {
            Post("parklotSpace", DingZhiUtil.SpaceRecord());
        }

        /// <summary>
        /// 收费员登录、退出（type：0登录 1退出）
        /// </summary>
        public void UserLoginout(string user, int type)
        {
            // type is forwarded without a check, and time is local time in yyyy-MM-dd HH:mm:ss.
            Post("parklotUserLoginout", new { userName = user, type = type, time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
        }
    }

    /// <summary>
    /// 新乡城管监管平台：进出记录（接收后打上 {dz25}）、被拒车辆、通道、设备状态、车场信息、余位、收费员登录退出
    /// </summary>
    class DingZhi_JieKou25_Upload
    {
        /// <summary>
        /// Creates a new CityPlatform on every access and reads ParkConfig each time. Nothing is
        /// cached, so each call uses the current settings.
        /// </summary>
        private static CityPlatform Platform
        {
            get
            {
                return new CityPlatform("{dz25}", ParkConfig.ParkServer_DingZhi_JieKou25_httpUrl, ParkConfig.ParkServer_DingZhi_JieKou25_signKey, ParkConfig.ParkServer_DingZhi_JieKou25_userName,
                    ParkConfig.ParkServer_DingZhi_JieKou25_parkId, ParkConfig.ParkServer_DingZhi_JieKou25_parkName, ParkConfig.ParkServer_DingZhi_JieKou25_parkAddr,
                    ParkConfig.ParkServer_DingZhi_JieKou25_parklng, ParkConfig.ParkServer_DingZhi_JieKou25_parklat);
            }
        }

        public static void UploadCarIn(ParkPlateInfo plate) { Platform.UploadCar(plate, 1, false); }

        public static void UploadCarOut(ParkPlateInfo plate) { Platform.UploadCar(plate, 2, false); }

        /// <summary>
        /// The Pre variants report a refused vehicle and never tag the record.
        /// </summary>
        public static void UploadCarInPre(ParkPlateInfo plate) { Platform.UploadCar(plate, 1, true); }

        public static void UploadCarOutPre(ParkPlateInfo plate) { Platform.UploadCar(plate, 2, true); }

        public static void UploadInOutData(DataTable dataTable, int type) { Platform.Resend(dataTable, type); }

        public static void UploadChannel() { Platform.UploadChannel(); }

        public static void UploadDeviceStatus() { Platform.UploadDeviceStatus(); }

        public static void UploadParkInfo() { Platform.UploadParkInfo(); }

        public static void UploadParkSpace() { Platform.UploadParkSpace(); }

        public static void parklotUserLoginout(string userName, int type) { Platform.UserLoginout(userName, type); }
    }
}
