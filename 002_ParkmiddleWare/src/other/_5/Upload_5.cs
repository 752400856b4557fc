/*
 * Pushes parking entry and exit records to an external HTTP service, tagging each handled record
 * with the marker "{5}". UploadInOutData runs under a lock and processes the entry table first,
 * then the exit table. For each pass it reads up to five untagged rows. For each row it either
 * tags the row straight away when the plate holds a pass, or uploads the gate photo through
 * UploadPhoto and then posts a passVehicleUpload request. A "success" reply appends the marker, so
 * the row is not selected again, and every attempt updates the shared counters in
 * Form_Main.uploadResult.result_5. heartbeat posts a liveness message, and GetErrorMsg turns the
 * service's numeric codes into text.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.unit;
using Park_middleWare.config;
using Park_common.logs;
using Park_middleWare.other.result;
using Park_middleWare.other._4;
using Park_charge.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_middleWare.other._5
{
    public class Upload_5
    {
        /// <summary>
        /// Appended to upload_third rather than written over it, so one column can hold markers for
        /// several interfaces, for example "{3}{5}". The selects find rows that lack this marker by
        /// using CHARINDEX.
        /// </summary>
        private const String index = "{5}";

        /// <summary>
        ///心跳上传
        /// </summary>
        public static void heartbeat()
        {
            // The reply is not read, so a failed heartbeat goes unnoticed here.
            Dictionary<string, Object> ReqHearBeat = new Dictionary<string, Object>();
            ReqHearBeat.Add("infName", "heartbeat");
            ReqHearBeat.Add("terminCode", middleConfig.SysUpload5_terminCode);
            // A GUID string is 36 characters. Removing its four hyphens leaves exactly 32 hex
            // characters, so Substring keeps all of them.
            ReqHearBeat.Add("ns", System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 32));
            ReqHearBeat.Add("ts", DateUtil.GetTimeSpan(DateTime.Now).ToString());
            String result = HttpUtil.PostByJson(middleConfig.SysUpload5_Url + "/thirdPark/heartbeat", JsonConvert.SerializeObject(ReqHearBeat));
        }
        public static long msgId = 0;

        /// <summary>
        /// Returns true only when the reply is a JSON object whose "result" is exactly "success".
        /// Every other outcome is logged and returns false.
        /// </summary>
        public static bool UploadPhoto(String PlateNumber, String ControlImageName, String imageId)
        {
            Dictionary<string, Object> ReqUploadPhoto = new Dictionary<string, Object>();
            ReqUploadPhoto.Add("infName", "imageUpload");
            ReqUploadPhoto.Add("terminCode", middleConfig.SysUpload5_terminCode);
            // The id is 12 time digits followed by 4 hex characters from a fresh GUID, 16
            // characters in all.
            ReqUploadPhoto.Add("msgId", (DateTime.Now.ToString("yyMMddHHmmss") + Guid.NewGuid().ToString().Replace("-", "").Substring(0, 4)).ToString());
            String jpgPath = ParkConfig.ParkImgUrl + ControlImageName;
            String base64Str = ImageUtil.GetThumImageToBase64(jpgPath);
            // Only the exact "data:image/jpg;base64," prefix is removed, leaving raw Base64 for
            // "content".
            base64Str = base64Str.Replace("data:image/jpg;base64,", "");
            ReqUploadPhoto.Add("content", base64Str);
            ReqUploadPhoto.Add("imageId", imageId);
            ReqUploadPhoto.Add("imageType", 0);
            // This overload takes the dictionary itself, while the other posts pass a string they
            // have already serialized.
            String result = HttpUtil.PostByJson(middleConfig.SysUpload5_Url + "/thirdPark/imageUpload", ReqUploadPhoto);
            if (!String.IsNullOrEmpty(result))
            {
                JObject jsonObj = null;
                try
                {
                    // A reply that is valid JSON but not an object, such as an array, fails the
                    // cast. That failure is caught below and leaves jsonObj null.
                    jsonObj = (JObject)JsonConvert.DeserializeObject(result);
                }
                catch (Exception e) {
                    Log.Warn("解析返回数据异常："+e.Message+"||数据：" + result);
                }
                if (jsonObj != null && jsonObj.ContainsKey("result"))
                {
                    // ToString() on a string token gives the bare text without quotes, so the
                    // check below works. It is case-sensitive.
                    String result_code = jsonObj.GetValue("result").ToString();
                    if ("success".Equals(result_code))
                    {
                        Log.Debug("上传图片 " + ReqUploadPhoto["imageId"] + " 成功");
                        return true;
                    }
                }
            }
            // Reached on an empty reply, unparseable JSON, a missing "result" key or any value
            // other than "success".
            Log.Debug("上传图片 " + ReqUploadPhoto["imageId"] + " 失败");
            return false;
        }
        /// <summary>
        /// Only one UploadInOutData call runs at a time. Overlapping calls therefore cannot pick
        /// the same untagged rows and post them twice.
        /// </summary>
        private static readonly object obj = new object();

        /// <summary>
        /// 上传进出场数据
        /// </summary>
        public static void UploadInOutData()
        {
            lock (obj)
            {

                // The query picks at most five entry rows whose upload_third is null, empty or
                // lacks "{5}", newest first. Rows that fail stay untagged and are retried on later
                // calls.
                DataTable inDT = null;
                try
                {
                    // A query failure is logged and leaves inDT null, so the entry pass is
                    // skipped for this call.
                    inDT = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_InParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY InParkTime DESC");
                }
                catch (Exception e3)
                {
                    Log.Warn("查询入场数据异常：" + e3.Message);
                }
                // With no rows, the method goes straight to the delay and then to the exit pass.
                if (inDT != null && inDT.Rows.Count > 0)
                {
                    for (int i = 0; i < inDT.Rows.Count; i++)
                    {
                        long recordId = 0;
                        // If the id does not parse, recordId stays 0. The tag update then targets
                        // id=0, and unid ends in "0".
                        long.TryParse(inDT.Rows[i]["id"].ToString(), out recordId);
                        int plateType = 0;
                        int.TryParse(inDT.Rows[i]["plateType"].ToString(), out plateType);
                        #region  判断该车牌是否有第三方通行证
                        // The lookup key is the plate plus "_5". A match tags the row without any
                        // upload and skips it, so it is not selected again and is not counted.
                        if (middleConfig.ThirdByPlateList != null &&
                            middleConfig.ThirdByPlateList.ContainsKey(inDT.Rows[i]["plateNumber"].ToString()+"_5"))
                        {
                            // ISNULL keeps any markers already in the column and appends "{5}"
                            // after them.
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + recordId);
                            continue;
                        }
                        #endregion

                        #region 入场数据
                        Dictionary<string, Object> RequestIn = new Dictionary<string, Object>();
                        RequestIn.Add("infName", "passVehicleUpload");
                        RequestIn.Add("terminCode", middleConfig.SysUpload5_terminCode);
                        RequestIn.Add("msgId", (DateTime.Now.ToString("yyMMddHHmmss") + Guid.NewGuid().ToString().Replace("-", "").Substring(0, 4)).ToString());
                        List<Dictionary<string, Object>> pass = new List<Dictionary<string, object>>();
                        Dictionary<string, Object> passIn = new Dictionary<string, object>();
                        string parkCode = "";
                        if (!string.IsNullOrEmpty(middleConfig.SysUpload5_parkCode))
                        {
                            // Drops the first five characters of the park code. For example,
                            // "12345PK01" becomes "PK01", and with record id 42 the unid is
                            // "PK0142".
                            parkCode = middleConfig.SysUpload5_parkCode.Substring(5);
                        }
                        passIn.Add("unid", parkCode + recordId.ToString());//序列号
                        passIn.Add("parkCode", middleConfig.SysUpload5_parkCode);
                        // 0 marks entry. The exit branch sends 1.
                        passIn.Add("direct", 0);
                        passIn.Add("passTime", inDT.Rows[i]["InParkTime"].ToString());
                        passIn.Add("plateNo", inDT.Rows[i]["plateNumber"].ToString());
                        // The colour text maps as follows: blue to 1, yellow to 2, black to 3,
                        // white to 4, green to 5. Any other text, including an empty one, maps to
                        // 0.
                        switch (inDT.Rows[i]["plateColor"].ToString())
                        {
                            case "蓝色":
                                passIn.Add("plateColor", 1);
                                break;
                            case "黄色":
                                passIn.Add("plateColor", 2);
                                break;
                            case "黑色":
                                passIn.Add("plateColor", 3);
                                break;
                            case "白色":
                                passIn.Add("plateColor", 4);
                                break;
                            case "绿色":
                                passIn.Add("plateColor", 5);
                                break;
                            default:
                                passIn.Add("plateColor", 0);
                                break;
                        }
                        DateTime inTime;
                        // A time that fails to parse leaves DateTime.MinValue, and that value then
                        // goes into the image id.
                        DateTime.TryParse(inDT.Rows[i]["InParkTime"].ToString(), out inTime);
                        // plateType is always sent as 0. The row's own plateType column only
                        // decides carType below.
                        passIn.Add("plateType", 0);//1个人  2单位 0普通
                        // Example: a stored plateType of 2 gives carType 2. A missing or
                        // unparseable value stays 0 and gives carType 0.
                        switch (plateType)
                        {
                            case 1://小型1 
                                passIn.Add("carType",1);
                                break;
                            case 2://大型 标准2  0普通
                                passIn.Add("carType", 2);
                                break;
                            default://正常小车 0普通
                                passIn.Add("carType", 0);
                                break;
                        }
                        int authType = 0;
                        int.TryParse(inDT.Rows[i]["authType"].ToString(), out authType) ;
                        // Any authType above zero is reported as 0 and anything else as 1. For
                        // example, authType 3 gives 0, and an empty column gives 1.
                        passIn.Add("parkType", authType>0?0:1); //0免费 1收费 
                        // The same control number is sent as both gateCode and laneNo.
                        passIn.Add("gateCode", inDT.Rows[i]["InParkControlNumber"].ToString());
                        passIn.Add("laneNo", inDT.Rows[i]["InParkControlNumber"].ToString());
                        String jpgPath = inDT.Rows[i]["InParkControlImageName"].ToString();
                        // The id is "In", then the time value, then "ID", then the record id, for
                        // example "In{T}ID42". The same id goes into the photo upload and the pass
                        // record.
                        string imageId = "In" + DateUtil.GetTimeSpan(inTime) + "ID" + recordId;
                        passIn.Add("imageId", imageId);
                        passIn.Add("openUuid","");
                        // Each request carries a one-element pass list, so one record is sent per
                        // call.
                        pass.Add(passIn);
                        RequestIn.Add("pass", pass);
                        RequestIn.Add("ns", System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 32));
                        RequestIn.Add("ts", DateUtil.GetTimeSpan(DateTime.Now).ToString());
                        // The photo is sent before the pass record. Its result does not affect
                        // tagging or the counters.
                        UploadPhoto(inDT.Rows[i]["plateNumber"].ToString(), jpgPath, imageId);
                        string resultIn =  HttpUtil.PostByJson(middleConfig.SysUpload5_Url + "/thirdPark/passVehicleUpload", JsonConvert.SerializeObject(RequestIn));
                        // The shared counter object is created on first use. It lives in a static
                        // field on Form_Main.
                        if (Form_Main.uploadResult.result_5 == null)
                        {
                            Form_Main.uploadResult.result_5 = new Park_middleWare.other.result.Result_Count();
                        }
                        // isSet becomes true only when the pass upload itself returns "success". A
                        // row that keeps failing is retried and counted as a failure on every
                        // call.
                        bool isSet = false;
                        if (!String.IsNullOrEmpty(resultIn))
                        {
                            JObject jsonObj = null;
                            try
                            {
                                jsonObj = (JObject)JsonConvert.DeserializeObject(resultIn);
                            }
                            catch (Exception e)
                            {
                                Log.Warn("解析返回数据异常：" + e.Message+ "||数据：" + resultIn);
                            }
                            if (jsonObj != null && jsonObj.ContainsKey("result"))
                            {
                                String result_code = jsonObj.GetValue("result").ToString();
                                if ("success".Equals(result_code))
                                {
                                    isSet = true;
                                    // Tagging only after success is what keeps the row out of the
                                    // next selection.
                                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + recordId);
                                }
                            }
                        }
                        if (isSet)
                        {
                            Form_Main.uploadResult.result_5.SuccessCount++;
                        }
                        else
                        {
                            Form_Main.uploadResult.result_5.FailCount++;
                        }
                        #endregion
                    }
                }
                // The pause runs whether or not any entry rows were processed.
                DateUtil.Delay(200);//中间延迟下
                #region 出场数据
                // Failures here follow the entry pass: a failed query is logged and leaves outDT
                // null, and the exit pass is skipped.
                DataTable outDT = null;
                try
                {
                    // The same selection as for entries, but on the exit table, with the newest
                    // OutParkTime first.
                    outDT = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_OutParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY OutParkTime DESC");
                }
                catch (Exception e3)
                {
                    Log.Warn("查询出场数据异常：" + e3.Message);
                }
                if (outDT != null && outDT.Rows.Count > 0)
                {
                    for (int i = 0; i < outDT.Rows.Count; i++)
                    {
                        long recordId = 0;
                        long.TryParse(outDT.Rows[i]["id"].ToString(), out recordId);
                        int plateType = 0;
                        int.TryParse(outDT.Rows[i]["plateType"].ToString(), out plateType);
                        #region  判断该车牌是否有第三方通行证
                        if (middleConfig.ThirdByPlateList != null &&
                            middleConfig.ThirdByPlateList.ContainsKey(outDT.Rows[i]["plateNumber"].ToString()+"_5"))
                        {
                            // A pass holder's exit row is tagged without an upload, in the same
                            // way as on entry.
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + recordId);
                            continue;
                        }
                        #endregion

                        Dictionary<string, Object> RequestOut = new Dictionary<string, Object>();
                        RequestOut.Add("infName", "passVehicleUpload");
                        RequestOut.Add("terminCode", middleConfig.SysUpload5_terminCode);
                        RequestOut.Add("msgId", (DateTime.Now.ToString("yyMMddHHmmss") + Guid.NewGuid().ToString().Replace("-", "").Substring(0, 4)).ToString());
                        List<Dictionary<string, Object>> pass2 = new List<Dictionary<string, object>>();
                        Dictionary<string, Object> passOut = new Dictionary<string, object>();
                        string parkCode = "";
                        if (!string.IsNullOrEmpty(middleConfig.SysUpload5_parkCode))
                        {
                            // The same five-character trim is applied, so entry and exit rows with
                            // equal ids produce the same unid. They are told apart by "direct".
                            parkCode = middleConfig.SysUpload5_parkCode.Substring(5);
                        }
                        passOut.Add("unid", parkCode + recordId.ToString());
                        passOut.Add("parkCode", middleConfig.SysUpload5_parkCode);
                        // 1 marks exit.
                        passOut.Add("direct", 1);
                        passOut.Add("passTime", outDT.Rows[i]["OutParkTime"].ToString());
                        passOut.Add("plateNo", outDT.Rows[i]["plateNumber"].ToString());
                        switch (outDT.Rows[i]["plateColor"].ToString())
                        {
                            case "蓝色":
                                passOut.Add("plateColor", 1);
                                break;
                            case "黄色":
                                passOut.Add("plateColor", 2);
                                break;
                            case "黑色":
                                passOut.Add("plateColor", 3);
                                break;
                            case "白色":
                                passOut.Add("plateColor", 4);
                                break;
                            case "绿色":
                                passOut.Add("plateColor", 5);
                                break;
                            default:
                                passOut.Add("plateColor", 0);
                                break;
                        }
                        // Like the entry branch, plateType is always sent as 0, and the stored
                        // value drives carType.
                        passOut.Add("plateType", 0);//1个人  2单位 0普通
                        switch (plateType)
                        {
                            case 1://小型1 
                                passOut.Add("carType", 1);
                                break;
                            case 2://大型 标准2  0普通
                                passOut.Add("carType", 2);
                                break;
                            default://正常小车 0普通
                                passOut.Add("carType", 0);
                                break;
                        }
                        int authType = 0;
                        int.TryParse(outDT.Rows[i]["authType"].ToString(), out authType);
                        // Free when authType is above zero, charged otherwise, as on entry.
                        passOut.Add("parkType", authType > 0 ? 0 : 1); //0免费 1收费 
                        passOut.Add("gateCode", outDT.Rows[i]["OutParkControlNumber"].ToString());
                        passOut.Add("laneNo", outDT.Rows[i]["OutParkControlNumber"].ToString());
                        String jpgPath = outDT.Rows[i]["OutParkControlImageName"].ToString();
                        DateTime outTime;
                        DateTime.TryParse(outDT.Rows[i]["OutParkTime"].ToString(), out outTime);
                        // The "Out" prefix keeps exit image ids apart from entry ids that share a
                        // record id.
                        string imageId = "Out" + DateUtil.GetTimeSpan(outTime) + "ID" + recordId;
                        passOut.Add("imageId", imageId);
                        passOut.Add("openUuid", "");
                        pass2.Add(passOut);
                        RequestOut.Add("pass", pass2);
                        RequestOut.Add("ns", System.Guid.NewGuid().ToString().Replace("-", "").Substring(0, 32));
                        RequestOut.Add("ts", DateUtil.GetTimeSpan(DateTime.Now).ToString());
                        // As on entry, the photo result does not block the pass upload.
                        UploadPhoto(outDT.Rows[i]["plateNumber"].ToString(), jpgPath, imageId);
                        string resultOut = HttpUtil.PostByJson(middleConfig.SysUpload5_Url + "/thirdPark/passVehicleUpload", JsonConvert.SerializeObject(RequestOut));
                        // Entry and exit results add to the same counter object.
                        if (Form_Main.uploadResult.result_5 == null)
                        {
                            Form_Main.uploadResult.result_5 = new Park_middleWare.other.result.Result_Count();
                        }
                        bool isSet = false;
                        if (!String.IsNullOrEmpty(resultOut))
                        {
                            JObject jsonObj = null;
                            try
                            {
                                jsonObj = (JObject)JsonConvert.DeserializeObject(resultOut);
                            }
                            catch (Exception e)
                            {
                                Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + resultOut);
                            }
                            if (jsonObj != null && jsonObj.ContainsKey("result"))
                            {
                                String result_code = jsonObj.GetValue("result").ToString();
                                if ("success".Equals(result_code))
                                {
                                    isSet = true;
                                    // A successful exit upload appends the marker to the exit
                                    // table only.
                                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + recordId);
                                }
                            }
                        }
                        if (isSet)
                        {
                            Form_Main.uploadResult.result_5.SuccessCount++;
                        }
                        else
                        {
                            Form_Main.uploadResult.result_5.FailCount++;
                        }
                    }
                }
                #endregion
            }
        }


        /// <summary>
        /// 通过错误编码 获取错误信息
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public static String GetErrorMsg(int errorCode)
        {
            // Looks up the text for a service code, with 300000 meaning no error. Codes 300003 and
            // 300005 return the same message.
            string resultMsg = "";
            switch (errorCode) //错误
            {
                case 300000:
                    resultMsg = "无错误";
                    break;
                case 300001:
                    resultMsg = "停车场/点编号校验失败";
                    break;
                case 300002:
                    resultMsg = "非空参数不完整";
                    break;
                case 300003:
                    resultMsg = "传入参数格式错误";
                    break;
                case 300004:
                    resultMsg = "token 验证失败";
                    break;
                case 300005:
                    resultMsg = "传入参数格式错误";
                    break;
                case 300006:
                    resultMsg = "车牌号为空";
                    break;
                case 300007:
                    resultMsg = "图片数据解析失败";
                    break;
                case 300008:
                    resultMsg = "终端密码错误";
                    break;
                case 300010:
                    resultMsg = "系统错误";
                    break;
                case 300011:
                    resultMsg = "物业停车场编号不存在";
                    break;
                case 300012:
                    resultMsg = "图片 URL 解析失败";
                    break;
                case 300020:
                    resultMsg = "停车点无空位";
                    break;
                case 300027:
                    resultMsg = "协议版本不支持";
                    break;
                case 300028:
                    resultMsg = "签名失败";
                    break;
                case 300029:
                    resultMsg = "停车场信息错误";
                    break;
                case 300030:
                    resultMsg = "欠费单已经缴清";
                    break;
                case 300031:
                    resultMsg = "时间戳超时";
                    break;
                case 300032:
                    resultMsg = "停车点服务过期";
                    break;
                case 300033:
                    resultMsg = "停车点个数不够，不允许上传";
                    break;
                case 300034:
                    resultMsg = "包期服务过期";
                    break;
                case 300035:
                    resultMsg = "预订服务过期";
                    break;
                case 300036:
                    resultMsg = "优惠券服务过期";
                    break;
                case 300037:
                    resultMsg = "出入口编号不存在或者出入 口编号对应的出入口在数据 库中不存在、被删除";
                    break;
                case 300040:
                    resultMsg = "停车总次数不正确";
                    break;
                case 300041:
                    resultMsg = "应收总金额不正确";
                    break;
                case 300042:
                    resultMsg = "收费次数不正确";
                    break;
                case 300043:
                    resultMsg = "收费总金额不正确";
                    break;
                case 300044:
                    resultMsg = "该车是包期车,不可车位预定";
                    break;
                case 300045:
                    resultMsg = "车道未上传 业务数据拒绝上传";
                    break;
                case 300046:
                    resultMsg = "授权已过期";
                    break;
                case 300047:
                    resultMsg = "车道数量超过授权限制";
                    break;
                case 300048:
                    resultMsg = "license 车道超限";
                    break;
                case 300049:
                    resultMsg = "账单支付通知需要退款";
                    break;
                case 300050:
                    resultMsg = "NGS 日志上传错误";
                    break;
                case 300051:
                    resultMsg = "修改停车点总车位数与剩余 车位数错误";
                    break;
                case 300052:
                    resultMsg = "业务透传失败";
                    break;
                // Any code not listed, for example 300009, returns the unknown-error text.
                default:
                    resultMsg = "未知错误";
                    break;
            }
            return resultMsg;
        }

    }
}
