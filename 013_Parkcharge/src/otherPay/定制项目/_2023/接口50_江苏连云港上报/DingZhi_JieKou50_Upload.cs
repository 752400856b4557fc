/*
 * Reports park info, spaces and parking records to the Lianyungang platform. login stores a token
 * in a static field that lasts for the process. Signed logs in first whenever that field is empty,
 * then adds the account fields and a timestamp and MD5-signs with passKey. Each post lists token
 * after Signed(...) among its arguments, and C# evaluates arguments left to right, so a login
 * triggered inside Signed is seen by the same request.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2023.接口50_江苏连云港上报
{
    /// <summary>
    /// 江苏连云港平台：usr/psw 登录取令牌，车场信息、车位、停车记录报文（接收后打上 {dz50}）；报文带 cno、subCode、车场编号，以 passKey 签名
    /// </summary>
    class DingZhi_JieKou50_Upload
    {
        public const string indexStr = "{dz50}";

        /// <summary>
        /// Set only by a login whose reply code is "0" or "200". An empty value makes the next
        /// Signed call log in again.
        /// </summary>
        private static string token = "";

        public static void login()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("usr", ParkConfig.ParkServer_DingZhi_JieKou50_usr);
            // The password is sent as the lowercased output of SignUtil.UserMd5, not as
            // configured.
            data.Add("psw", Park_middleWare.util.SignUtil.UserMd5(ParkConfig.ParkServer_DingZhi_JieKou50_psw).ToLower());
            JObject jo = DingZhiUtil.PostJson(" [登录] ", ParkConfig.ParkServer_DingZhi_JieKou50_httpUrl + "/login", data);
            if (DingZhiUtil.IsValue(jo, "code", "0", "200"))
            {
                token = DingZhiUtil.GetValue(jo, "data");
            }
        }

        private static Dictionary<string, object> Signed(Dictionary<string, object> data)
        {
            // Logs in before building the payload, so the token the caller reads afterwards is
            // current. If login fails, the request still goes out with the empty token.
            if (string.IsNullOrEmpty(token))
            {
                login();
            }
            data.Add("cno", ParkConfig.ParkServer_DingZhi_JieKou50_cno);
            data.Add("subCode", ParkConfig.ParkServer_DingZhi_JieKou50_subCode);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou50_parkCode);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou50_parkId);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou50_passKey));
            return data;
        }

        /// <summary>
        /// 车场信息：名称、车位数
        /// </summary>
        public static void uploadParkInfo()
        {
            Dictionary<string, object> data = DingZhiUtil.SpaceRecord();
            data.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou50_parkName);
            DingZhiUtil.PostJson(" [车场信息] ", ParkConfig.ParkServer_DingZhi_JieKou50_httpUrl + "/parkInfo", Signed(data), token);
        }

        public static void uploadParkSpace()
        {
            DingZhiUtil.PostJson(" [车位] ", ParkConfig.ParkServer_DingZhi_JieKou50_httpUrl + "/parkSpace", Signed(DingZhiUtil.SpaceRecord()), token);
        }

        private static void Upload(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            // The picture is added before Signed, so it is part of the signed text.
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou50_httpUrl + "/parkRecord", Signed(data), plate, ioType, indexStr, token);
        }

        public static void UploadCarIn(ParkPlateInfo plate) { Upload(plate, 1); }

        public static void UploadCarOut(ParkPlateInfo plate) { Upload(plate, 2); }

        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, Upload); }
    }
}
