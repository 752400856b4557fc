/*
 * Exchanges data with a remote control platform through JSON POST requests. It obtains and caches
 * an access token, fetches company info, pushes camera and device-status rows read from the
 * V_Park_Control view, and pulls vehicle lists and a control policy. The vehicle lists are written
 * into Sys_Park_BlackPlate, and the policy is kept in a static field. All state is static: token1
 * and expiryDate cache the token, getCompanyInfoFlag remembers a successful company lookup, and
 * controlLevelInfo holds the latest policy. The upload and share methods return at once while
 * token1 is empty, so GetToken, GetApiToken or getCompanyInfo must succeed first; after that each
 * call goes through GetToken, which refreshes an expired token.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.unit;
using Park_common.logs;
using Park_charge.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// All its methods and fields are static, so one token, one flag and one policy object serve
    /// the whole process.
    /// </summary>
    public class DingZhi_JieKou82_Upload
    {
        public const string indexStr = "{dz82}";

        /// <summary>
        /// Starts at DateTime.MinValue, so the first GetToken call always finds it passed and
        /// fetches a token; GetApiToken moves it forward only on a code "200" reply.
        /// </summary>
        private static DateTime expiryDate = DateTime.MinValue;
        /// <summary>
        /// Cached token, checked for empty by every upload and share method before anything else
        /// runs; it is replaced only on a code "200" reply.
        /// </summary>
        protected static string token1;
        /// <summary>
        /// Returns the cached token, calling GetApiToken first once the expiry time is reached. If
        /// that refresh fails, the old token1 is returned unchanged and expiryDate stays in the
        /// past, so the next call tries again.
        /// </summary>
        public static string GetToken()
        {
            //如果超过了有效日期
            if (DateTime.Now >= expiryDate)
            {
                //重新去取
                GetApiToken();
            }
            return token1;
        }
        /// <summary>
        /// Requests a new token from get_data with ipctype getAccessToken and the configured organ,
        /// user name and password; the body actually posted is the hand-built json string below.
        /// </summary>
        public static void GetApiToken()
        {
            Dictionary<string, Object> todatas = new Dictionary<string, Object>();
            todatas.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ);
            todatas.Add("ipctype", "getAccessToken");
            todatas.Add("username", ParkConfig.ParkServer_DingZhi_JieKou82_userName);
            todatas.Add("password", ParkConfig.ParkServer_DingZhi_JieKou82_pwd);

            //发送参数
            string json = "{ " +
                "\"organ\": \"" + ParkConfig.ParkServer_DingZhi_JieKou82_organ + "\", " +
                "\"ipctype\": \"getAccessToken\", " +
                "\"username\": \"" + ParkConfig.ParkServer_DingZhi_JieKou82_userName + "\", " +
                "\"password\": \"" + ParkConfig.ParkServer_DingZhi_JieKou82_pwd + "\"}";


            //发送日志
            string comment = " [获取Token] ";


            //请求地址
            string url = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/get_data";

            // Only the label and URL are logged for this request, not the body.
            Log.Debug("发送安阳台账系统数据：" + comment + "|地址：" + url);

            // 发送请求
            string postrsp = Park_charge.unit.HttpUtil.PostByJson(url, json);

            Log.Debug("收到安阳台账系统数据：" + comment + postrsp);
            // 解析返回数据
            JObject jobjparams = null;
            try
            {
                // A reply that is not valid JSON, or whose top level is not an object, throws here
                // and is only logged, leaving jobjparams null so the failure dialog below is
                // shown.
                jobjparams = (JObject)JsonConvert.DeserializeObject(postrsp);
            }
            catch (Exception e)
            {

                Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + postrsp);
            }
            // Success needs a code key whose text is exactly "200"; a missing key or any other
            // value shows a modal error dialog and leaves token1 and expiryDate as they were.
            if (jobjparams != null && jobjparams.ContainsKey("code"))
            {
                // 结果不为是那个
                if ("200".Equals(jobjparams.GetValue("code").ToString()))
                {

                    string access_token = "";
                    if (jobjparams.ContainsKey("access_token"))
                        access_token = jobjparams.GetValue("access_token").ToString();
                    // Assigned even when empty, so a reply without access_token clears the cached
                    // token; since expiryDate is still pushed forward, GetToken will not refetch
                    // for 120 minutes and the guarded methods return early meanwhile.
                    token1 = access_token;

                    // The datetime field is read, but the expiry is a fixed 120 minutes on the
                    // local clock: a token fetched at 08:00 is reused until 10:00.
                    string datetime = "";
                    if (jobjparams.ContainsKey("datetime"))
                        datetime = jobjparams.GetValue("datetime").ToString();
                    //设置token有效时间
                    expiryDate = DateTime.Now.AddMinutes(120);

                }
                else
                {
                    // A modal dialog, so the calling thread waits here until the user dismisses
                    // it.
                    MessageBox.Show("获取token失败");

                }
            }
            else
            {
                MessageBox.Show("获取token失败");

            }
        }
        /// <summary>
        /// Set true after the first code "200" company lookup; nothing here sets it back, so later
        /// getCompanyInfo calls return at once for the rest of the process.
        /// </summary>
        private static Boolean getCompanyInfoFlag = false;
        /// <summary>
        /// Fetches company info once per process, sending enterpriseID and uscc from config, and
        /// reports the outcome in a modal dialog. Its GetToken call also fills token1, which the
        /// upload and share methods require.
        /// </summary>
        public static void getCompanyInfo()
        {
            //如果已经获取过了 直接返回成功
            if (getCompanyInfoFlag)
            {

                return;
            }
            Dictionary<string, Object> todatas = new Dictionary<string, Object>();

            todatas.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ);
            todatas.Add("ipctype", "getCompanyInfo");
            // GetToken may send its own token request before this request is built.
            todatas.Add("access_token", GetToken());
            //发送参数

            //构造子json数据
            Dictionary<string, Object> data = new Dictionary<string, Object>();
            data.Add("enterpriseID", ParkConfig.ParkServer_DingZhi_JieKou82_qybh);
            data.Add("uscc", ParkConfig.ParkServer_DingZhi_JieKou82_uscc);

            // A nested dictionary serialises as a nested JSON object, e.g.
            // {"organ":…,"ipctype":"getCompanyInfo","access_token":…,"value":{"enterpriseID":…,"uscc":…}}.
            todatas.Add("value", data);

            string json_DaiMa = Newtonsoft.Json.JsonConvert.SerializeObject(todatas);
            //发送日志
            string comment = " [下载企业信息] ";


            //请求地址
            string url = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/get_data";

            Log.Debug("发送安阳台账系统数据：" + comment + "|地址：" + url + "|数据：" + json_DaiMa);

            // 发送请求
            string postrsp = Park_charge.unit.HttpUtil.PostByJson(url, json_DaiMa);

            Log.Debug("收到安阳台账系统数据：" + comment + postrsp);
            // 解析返回数据
            JObject jobjparams = null;
            try
            {
                jobjparams = (JObject)JsonConvert.DeserializeObject(postrsp);
            }
            catch (Exception e)
            {

                Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + postrsp);
            }
            // A missing or unparseable reply falls to the timeout dialog. A parsed reply with a
            // code other than "200" shows the status text, or nothing after the colon when status
            // is absent.
            if (jobjparams != null && jobjparams.ContainsKey("code"))
            {
                string message = "";
                if (jobjparams.ContainsKey("status"))
                    message = jobjparams.GetValue("status").ToString(); // "status":"上传数据成功，上传密码验证通过"
                // 结果不为是那个
                if ("200".Equals(jobjparams.GetValue("code").ToString()))
                {

                    // Recorded before the dialog, so the lookup counts as done even while the
                    // message is still open.
                    getCompanyInfoFlag = true;
                    MessageBox.Show("企业信息获取成功！您可以操作其他接口了", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                }
                else
                {
                    MessageBox.Show("企业信息获取失败：" + message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("企业信息获取接口请求超时！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Sends one put_data request per camera row whose cCameraState is below 3 and whose
        /// monitorIP is non-empty, in cNumber order. Replies are only logged, so a rejected camera
        /// is neither retried nor reported.
        /// </summary>
        public static void UploadCompanyCameras()
        {
            if (string.IsNullOrEmpty(token1))
            {

                return;
            }


            // A query failure is logged and leaves tmp_dt null, which skips the loop entirely.
            DataTable tmp_dt = null;
            try
            {
                tmp_dt = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3 and  monitorIP is not null and monitorIP <>'' order by cNumber");
            }
            catch (Exception e)
            {
                Log.Debug("查询摄像头数据异常：" + e.Message);
            }
            if (tmp_dt != null && tmp_dt.Rows.Count > 0)
            {
                for (int i = 0; i < tmp_dt.Rows.Count; i++)
                {
                    Dictionary<string, Object> todatas = new Dictionary<string, Object>();

                    todatas.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ);
                    todatas.Add("ipctype", "shareCompanyCameras");
                    // Fetched for each row, so a token that expires partway through the loop is
                    // refreshed before the next request.
                    todatas.Add("access_token", GetToken());
                    //发送参数

                    //通道号
                    string cNumber = tmp_dt.Rows[i]["cNumber"].ToString();
                    long cNumber_long;
                    // A non-numeric cNumber leaves cNumber_long at 0.
                    Int64.TryParse(cNumber, out cNumber_long);
                    //构造子json数据
                    Dictionary<string, Object> data = new Dictionary<string, Object>();

                    data.Add("enterpriseID", ParkConfig.ParkServer_DingZhi_JieKou82_qybh);

                    // Derived from the channel number: cNumber 3 gives 65 + 3 - 1 = 67, so
                    // exitNumber is "67"; a cNumber of 0 gives "64".
                    string exitNumber = (65 + cNumber_long - 1).ToString();
                    data.Add("exitNumber", exitNumber);

                    // Appends the channel number padded to two digits: cNumber 3 gives "67" + "03"
                    // = "6703", and cNumber 12 gives "76" + "12" = "7612". The value goes out
                    // under the key gateCodeB.
                    string gateCodeA = exitNumber + cNumber_long.ToString().PadLeft(2, '0');
                    data.Add("gateCodeB", gateCodeA);
                    // Name, IP, port, account and password come straight from the row as text; the
                    // name gets a fixed suffix.
                    data.Add("cameraName", tmp_dt.Rows[i]["cName"].ToString()+ "摄像头");
                    data.Add("ip", tmp_dt.Rows[i]["monitorIP"].ToString());
                    data.Add("port", tmp_dt.Rows[i]["monitorPort"].ToString());
                    data.Add("cameraAccount", tmp_dt.Rows[i]["monitorUserName"].ToString());
                    data.Add("cameraPassword", tmp_dt.Rows[i]["monitorPassWord"].ToString());
                    // Manufacturer, type, channel count and status are fixed strings for every
                    // row, not read from the database.
                    data.Add("manufacturer", "海康");
                    data.Add("type", "NVR");
                    data.Add("channelNum", "1");
                    data.Add("cameraStatus", "1");

                    todatas.Add("value", data);

                    string json_DaiMa = Newtonsoft.Json.JsonConvert.SerializeObject(todatas);
                    //发送日志
                    string comment = " [新增摄像头信息] ";


                    //请求地址
                    string url = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/put_data";

                    // Only the label and URL are logged here; the body carrying the camera
                    // credentials is not.
                    Log.Debug("发送安阳台账系统数据：" + comment + "|地址：" + url);

                    // 发送请求
                    string postrsp = Park_charge.unit.HttpUtil.PostByJson(url, json_DaiMa);

                    Log.Debug("收到安阳台账系统数据：" + comment + postrsp);

                }

            }


        }


        /// <summary>
        /// Reports every row with cCameraState below 3, without the monitorIP filter used for
        /// cameras. It sends them in one put_data request whose value is a JSON array with one
        /// entry per row. The reply is only logged.
        /// </summary>
        public static void UploadDeviceStatus()
        {
            if (string.IsNullOrEmpty(token1))
            {

                return;
            }

            DataTable tmp_dt = null;
            try
            {
                tmp_dt = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3 order by cNumber");
            }
            catch (Exception e)
            {
                Log.Debug("查询设备状态数据异常：" + e.Message);
            }
            if (tmp_dt != null && tmp_dt.Rows.Count > 0)
            {

                Dictionary<string, Object> todatas = new Dictionary<string, Object>();

                todatas.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ);
                todatas.Add("ipctype", "putdcstatus");
                todatas.Add("access_token", GetToken());
                //发送参数

                List<Dictionary<string, Object>> cameraStates = new List<Dictionary<string, object>>();
                for (int j = 0; j < tmp_dt.Rows.Count; j++)
                {
                    string cNumberj = tmp_dt.Rows[j]["cNumber"].ToString();

                    Dictionary<string, Object> cameraState = new Dictionary<string, Object>();
                    // dzbh is the channel number left-padded to two characters, e.g. "5" becomes
                    // "05" while "12" stays "12".
                    cameraState.Add("dzbh", cNumberj.ToString().PadLeft(2, '0'));
                    // Both status fields are the constant "0" for every row; nothing about the
                    // device's state is read from the row.
                    cameraState.Add("bgzt", "0"); //摄像机连线状态  0：正常 1：离线
                    cameraState.Add("vlpzt", "0");//摄像机识别状态   1：工作 2：异常
                    cameraStates.Add(cameraState);
                }

                // A list of dictionaries serialises as a JSON array of objects under value.
                todatas.Add("value", cameraStates);


                string json_DaiMa1 = Newtonsoft.Json.JsonConvert.SerializeObject(todatas);
                //发送日志
                string comment1 = " [设备状态接收接口] ";


                //请求地址
                string url1 = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/put_data";

                Log.Debug("发送安阳台账系统数据：" + comment1 + "|地址：" + url1 + "|数据：" + json_DaiMa1);

                // 发送请求
                string postrsp1 = Park_charge.unit.HttpUtil.PostByJson(url1, json_DaiMa1);

                Log.Debug("收到安阳台账系统数据：" + comment1 + postrsp1);

            }



        }
        /// <summary>
        /// 管控平台和通行证智能管控平台下发黑名单车辆数据
        /// </summary>
        public static void shareOverLimitVehData()
        {
            //下发车辆名单，限于管控平台和企业车辆通行证智能管控平台
            if (string.IsNullOrEmpty(token1))
            {

                return;
            }


            // Requests the over-limit vehicle list and applies each returned entry to
            // Sys_Park_BlackPlate: relieved plates are deleted, others are updated in place or
            // inserted. Here the token goes under accessToken rather than access_token, and no
            // enterpriseID is sent.
            Dictionary<string, Object> todatas = new Dictionary<string, Object>();

            todatas.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ);
            todatas.Add("ipctype", "shareOverLimitVehData");
            todatas.Add("accessToken", GetToken());
            //发送参数

            string json_DaiMa = JsonConvert.SerializeObject(todatas);
            //发送日志
            string comment = " [4.1.13排放超标车辆名单下发] ";


            //请求地址
            string url = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/put_data";

            Log.Debug("发送安阳台账系统数据：" + comment + "|地址：" + url + "|数据：" + json_DaiMa);

            // 发送请求
            string postrsp = Park_charge.unit.HttpUtil.PostByJson(url, json_DaiMa);

            Log.Debug("收到安阳台账系统数据：" + comment + postrsp);
            // 解析返回数据
            JObject jobjparams = null;
            try
            {
                jobjparams = (JObject)JsonConvert.DeserializeObject(postrsp);
            }
            catch (Exception e)
            {

                Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + postrsp);
            }
            // Share replies are judged by a result key equal to "success", not by code as the
            // get_data calls are; a missing key, another value or a parse failure ends the method
            // with no database change.
            if (jobjparams != null && jobjparams.ContainsKey("result"))
            {
                // 结果不为是那个
                if ("success".Equals(jobjparams.GetValue("result").ToString()))
                {
                    //状态
                    JArray sendData = null;
                    try
                    {
                        // A data value that is not an array throws on the cast and is swallowed,
                        // leaving sendData null; a missing data key yields null directly.
                        sendData = (JArray)jobjparams.GetValue("data");
                    }
                    catch (Exception e)
                    {
                    }

                    if (sendData != null && sendData.Count > 0)
                    {

                        for (int j = 0; j < sendData.Count; j++)
                        {
                            // Each element must be an object; a non-object element throws out of
                            // the method, and plates already handled stay written.
                            JObject item = (JObject)sendData[j];
                            string license = "";
                            // Single quotes are doubled because the plate is spliced into SQL
                            // string literals below; a missing key leaves the plate empty.
                            if (item.ContainsKey("license"))
                                license = item.GetValue("license").ToString().Replace("'", "''"); //车牌号码

                            string remark = "";
                            if (item.ContainsKey("isBlackList"))
                                remark = item.GetValue("isBlackList").ToString();  //是否为黑名单 0—否；1—路检检测黑名单；2—入户检测黑名单；3—遥感检测不合格；4—逾期未治理车辆；5—年检不合格车辆；6—黑烟车举报车辆；7—远程监控超标
                            // Maps the numeric isBlackList code to the stored remark text; 0, a
                            // missing key or any unlisted value all become 其他.
                            switch (remark)
                            {
                                case "1":
                                    remark = "路检检测黑名单";
                                    break;
                                case "2":
                                    remark = "入户检测黑名单";
                                    break;
                                case "3":
                                    remark = "遥感检测不合格";
                                    break;
                                case "4":
                                    remark = "逾期未治理车辆";
                                    break;
                                case "5":
                                    remark = "年检不合格车辆";
                                    break;
                                case "6":
                                    remark = "黑烟车举报车辆";
                                    break;
                                case "7":
                                    remark = "远程监控超标";
                                    break;
                                default:
                                    remark = "其他";
                                    break;
                            }


                            // Only the exact string "1" takes the delete branch; "2", a missing
                            // key or anything else goes to the upsert.
                            string isRelieveBlack = ""; //“1—解除黑名单”； “2—非解除黑名单”
                            if (item.ContainsKey("isRelieveBlack"))
                                isRelieveBlack = item.GetValue("isRelieveBlack").ToString();

                            string startDateStr = "";
                            if (item.ContainsKey("sendDate"))
                                startDateStr = item.GetValue("sendDate").ToString().Replace("'", "''");
                            // The date text gains " 00:00:00", so the stored range runs from
                            // midnight of the send day to midnight of the relieve day built below.
                            string startDate = startDateStr + " 00:00:00";

                            string endDateStr = "";
                            if (item.ContainsKey("relieveDate"))
                                endDateStr = item.GetValue("relieveDate").ToString().Replace("'", "''");
                            string endDate = endDateStr + " 00:00:00";


                            if ("1".Equals(isRelieveBlack))
                            {
                                // Removes every row carrying this plate, whatever its isDel value.
                                DBHelper.ExecuteNonQuery("delete from Sys_Park_BlackPlate  where plateNumber='" + license + "'");

                            }
                            else
                            {

                                string createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                string createName = "管控平台";
                                // black_uuid is simply the plate text.
                                string black_uuid = license;
                                string remark1 = remark;

                                //查询这个车辆是否在黑名单 在就更新  不再就新增
                                int id = DBHelper.ExecuteScalar("select id from Sys_Park_BlackPlate where plateNumber='" + license + "' ");
                                // An id above 0 means the plate already has a row, which is
                                // updated; otherwise a new row is inserted.
                                if (id > 0)
                                {
                                    // Updating revives the row by resetting isDel and both
                                    // upload_yun flags to 0, and overwrites remark, dates, creator
                                    // and createTime.
                                    DBHelper.ExecuteNonQuery("update Sys_Park_BlackPlate set isDel=0,upload_yun=0,upload_yun2=0,plateNumber='" + license + "',remark='" + remark1 + "',createName='" + createName + "',black_uuid='" + black_uuid + "',beginTime='" + startDate + "',endTime='" + endDate + "',createTime='" + createTime + "' where id=" + id);

                                }
                                else
                                {
                                    // New rows get isDel 0 and the same remark, creator, time
                                    // range and black_uuid as the update writes.
                                    DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime,beginTime,endTime,isDel,black_uuid) values('" + license + "','" + remark1 + "','" + createName + "','" + createTime + "','" + startDate + "','" + endDate + "',0,'" + black_uuid + "')");

                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 管控平台和通行证智能管控平台下发违规通行车辆数据
        /// </summary>
        public static void shareViolationVehData()
        {
            //下发车辆名单，限于管控平台和企业车辆通行证智能管控平台
            if (string.IsNullOrEmpty(token1))
            {

                return;
            }


            // Follows the same request, parse and upsert flow as shareOverLimitVehData, but for
            // violation vehicles and with enterpriseID added to the request. The reason code maps
            // to only two texts, and stored rows get no beginTime or endTime.
            Dictionary<string, Object> todatas = new Dictionary<string, Object>();

            todatas.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ);
            todatas.Add("ipctype", "shareViolationVehData");
            todatas.Add("accessToken", GetToken());
            todatas.Add("enterpriseID", ParkConfig.ParkServer_DingZhi_JieKou82_qybh);
            //发送参数

            string json_DaiMa = JsonConvert.SerializeObject(todatas);
            //发送日志
            string comment = " [4.1.15违规通行车辆名单下发（一企一发）] ";


            //请求地址
            string url = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/put_data";

            Log.Debug("发送安阳台账系统数据：" + comment + "|地址：" + url + "|数据：" + json_DaiMa);

            // 发送请求
            string postrsp = Park_charge.unit.HttpUtil.PostByJson(url, json_DaiMa);

            Log.Debug("收到安阳台账系统数据：" + comment + postrsp);
            // 解析返回数据
            JObject jobjparams = null;
            try
            {
                jobjparams = (JObject)JsonConvert.DeserializeObject(postrsp);
            }
            catch (Exception e)
            {

                Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + postrsp);
            }
            if (jobjparams != null && jobjparams.ContainsKey("result"))
            {
                // 结果不为是那个
                if ("success".Equals(jobjparams.GetValue("result").ToString()))
                {
                    //状态
                    JArray sendData = null;
                    try
                    {
                        sendData = (JArray)jobjparams.GetValue("data");
                    }
                    catch (Exception e)
                    {
                    }

                    if (sendData != null && sendData.Count > 0)
                    {

                        for (int j = 0; j < sendData.Count; j++)
                        {
                            JObject item = (JObject)sendData[j];
                            string license = "";
                            if (item.ContainsKey("license"))
                                license = item.GetValue("license").ToString().Replace("'", "''"); //车牌号码

                            string remark = "";
                            if (item.ContainsKey("violationReason"))
                                remark = item.GetValue("violationReason").ToString();
                            // violationReason 1 and 2 map to text; 3, a missing key or any other
                            // value become 其他.
                            switch (remark)
                            {
                                case "1":
                                    remark = "排放超标车辆";
                                    break;
                                case "2":
                                    remark = "违反管控策略";
                                    break;
                                default:
                                    remark = "其他";
                                    break;
                            }

                            // The delete branch is chosen by the otherRemark value: only the exact
                            // string "1" removes the plate, and any other value upserts it.
                            string isRelieveBlack = ""; //“1—解除黑名单”； “2—非解除黑名单”
                            if (item.ContainsKey("otherRemark")) //通知方式
                                isRelieveBlack = item.GetValue("otherRemark").ToString();

                            //            violationReason违规原因:1—排放超标车辆，企业自行认定；2—违反管控策略，如进出厂大门超限运输车辆；3—其他。
                            //otherRemark其他补充：当“违规原因”为“其他”时，填报说明违规原因。




                            if ("1".Equals(isRelieveBlack))
                            {
                                DBHelper.ExecuteNonQuery("delete from Sys_Park_BlackPlate  where plateNumber='" + license + "'");

                            }
                            else
                            {

                                string createTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                string createName = "管控平台";
                                string black_uuid = license;
                                string remark1 = remark;

                                //查询这个车辆是否在黑名单 在就更新  不再就新增
                                int id = DBHelper.ExecuteScalar("select id from Sys_Park_BlackPlate where plateNumber='" + license + "' ");
                                if (id > 0)
                                {
                                    // Unlike the over-limit update, beginTime and endTime are left
                                    // as they were.
                                    DBHelper.ExecuteNonQuery("update Sys_Park_BlackPlate set isDel=0,upload_yun=0,upload_yun2=0,plateNumber='" + license + "',remark='" + remark1 + "',createName='" + createName + "',black_uuid='" + black_uuid + "',createTime='" + createTime + "' where id=" + id);

                                }
                                else
                                {
                                    // Inserted rows get no beginTime or endTime values from this
                                    // statement.
                                    DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime,isDel,black_uuid) values('" + license + "','" + remark1 + "','" + createName + "','" + createTime + "',0,'" + black_uuid + "')");

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plain holder for the policy fields, copied as text from the reply; no times or levels
        /// are parsed or checked.
        /// </summary>
        public class ControlLevelInfo
        {
            public string controlRunTime; //启动时间
            public string controlEndTime; //结束时间
            public string controlLevel; //管控等级
            public string responseLevel; //应急响应等级：0-无；1-绿色；2-蓝色；3-黄色；4-橙色；5-红色。
            public string controlStrategy; //管控措施
        }
        //全局的 管控等级
        public static ControlLevelInfo controlLevelInfo = null;
        /// <summary>
        /// 管控平台和通行证智能管控平台下发管控措施数据
        /// </summary>
        public static void shareOneCtrlOnePolicyData()
        {
            //下发车辆名单，限于管控平台和企业车辆通行证智能管控平台
            if (string.IsNullOrEmpty(token1))
            {

                return;
            }


            // Requests the one-enterprise control policy and keeps it in controlLevelInfo; nothing
            // is written to the database. The field stays null until a successful reply with a
            // non-empty data array arrives.
            Dictionary<string, Object> todatas = new Dictionary<string, Object>();

            todatas.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ);
            todatas.Add("ipctype", "shareOneCtrlOnePolicyData");
            todatas.Add("accessToken", GetToken());
            todatas.Add("enterpriseID", ParkConfig.ParkServer_DingZhi_JieKou82_qybh);
            //发送参数

            string json_DaiMa = JsonConvert.SerializeObject(todatas);
            //发送日志
            string comment = " [4.1.14管控措施下发（一企一策）] ";


            //请求地址
            string url = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/put_data";

            Log.Debug("发送安阳台账系统数据：" + comment + "|地址：" + url + "|数据：" + json_DaiMa);

            // 发送请求
            string postrsp = Park_charge.unit.HttpUtil.PostByJson(url, json_DaiMa);

            Log.Debug("收到安阳台账系统数据：" + comment + postrsp);
            // 解析返回数据
            JObject jobjparams = null;
            try
            {
                jobjparams = (JObject)JsonConvert.DeserializeObject(postrsp);
            }
            catch (Exception e)
            {

                Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + postrsp);
            }
            if (jobjparams != null && jobjparams.ContainsKey("result"))
            {
                // 结果不为是那个
                if ("success".Equals(jobjparams.GetValue("result").ToString()))
                {
                    //状态
                    JArray sendData = null;
                    try
                    {
                        sendData = (JArray)jobjparams.GetValue("data");
                    }
                    catch (Exception e)
                    {
                    }

                    if (sendData != null && sendData.Count > 0)
                    {

                        // The loop body runs once, so only sendData[0] is read and further
                        // elements are ignored.
                        for (int j = 0; j < 1; j++)
                        {
                            JObject item = (JObject)sendData[j];
                            string controlRunTime = "";
                            if (item.ContainsKey("controlRunTime"))
                                controlRunTime = item.GetValue("controlRunTime").ToString(); //启动时间

                            string controlEndTime = "";
                            if (item.ContainsKey("controlEndTime"))
                                controlEndTime = item.GetValue("controlEndTime").ToString(); //结束时间
                            string controlLevel = "";
                            if (item.ContainsKey("controlLevel"))
                                controlLevel = item.GetValue("controlLevel").ToString(); //管控等级


                            string responseLevel = "";
                            if (item.ContainsKey("responseLevel"))
                                responseLevel = item.GetValue("responseLevel").ToString(); //应急响应等级

                            string controlStrategy = "";
                            if (item.ContainsKey("controlStrategy"))
                                controlStrategy = item.GetValue("controlStrategy").ToString(); //管控措施

                            // Each success replaces the whole object rather than merging into it;
                            // a key missing from the reply leaves that field as an empty string.
                            controlLevelInfo = new ControlLevelInfo();
                            controlLevelInfo.controlRunTime = controlRunTime;
                            controlLevelInfo.controlEndTime = controlEndTime;
                            controlLevelInfo.controlLevel = controlLevel;
                            controlLevelInfo.responseLevel = responseLevel;
                            controlLevelInfo.controlStrategy = controlStrategy;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// POSTs json as a UTF-8 body and returns the response text. If anything fails, it logs the
        /// error and returns an empty string; this includes a non-success HTTP status, which
        /// GetResponse raises as a WebException.
        /// </summary>
        private static string PostByJson(string url, string json)
        {
            string content = "";
            try
            {
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                httpRequest.Method = "POST";
                // Continue, read/write and overall timeouts are each 10 seconds.
                httpRequest.ContinueTimeout = 10000;
                // Turns off Expect: 100-continue so the body goes out with the headers instead of
                // waiting for the server's go-ahead.
                httpRequest.ServicePoint.Expect100Continue = false;
                httpRequest.ReadWriteTimeout = 10000;
                httpRequest.Timeout = 10000;
                httpRequest.ContentType = "application/json";
                httpRequest.Accept = "application/json";
                byte[] buffer = Encoding.UTF8.GetBytes(json);
                // ContentLength is the UTF-8 byte count, not the character count: one Chinese
                // character in the body adds 3 bytes.
                httpRequest.ContentLength = buffer.Length;
                using (Stream requestStream = httpRequest.GetRequestStream())
                {
                    requestStream.Write(buffer, 0, buffer.Length);
                    requestStream.Close();
                }
                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                Stream responseStream = httpResponse.GetResponseStream();
                using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
                {
                    content = reader.ReadToEnd();
                }
            }
            catch (Exception exp)
            {
                Log.Debug("url:" + url + " |访问异常：" + exp.Message);
            }
            return content;
        }

        /// <summary>
        /// Matches PostByJson statement for statement: 10-second timeouts, a UTF-8 JSON body, and
        /// an empty string returned after any exception is logged.
        /// </summary>
        private static string PostByJson2(string url, string json)
        {
            string content = "";
            try
            {
                HttpWebRequest httpRequest = (HttpWebRequest)WebRequest.Create(url);
                httpRequest.Method = "POST";
                httpRequest.ContinueTimeout = 10000;
                httpRequest.ServicePoint.Expect100Continue = false;
                httpRequest.ReadWriteTimeout = 10000;
                httpRequest.Timeout = 10000;
                httpRequest.ContentType = "application/json";
                httpRequest.Accept = "application/json";
                byte[] buffer = Encoding.UTF8.GetBytes(json);
                httpRequest.ContentLength = buffer.Length;
                using (Stream requestStream = httpRequest.GetRequestStream())
                {
                    requestStream.Write(buffer, 0, buffer.Length);
                    requestStream.Close();
                }
                HttpWebResponse httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                Stream responseStream = httpResponse.GetResponseStream();
                using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
                {
                    content = reader.ReadToEnd();
                }
            }
            catch (Exception exp)
            {
                Log.Debug("url:" + url + " |访问异常：" + exp.Message);
            }
            return content;
        }
    }
}
