/*
 * Reports each vehicle entry or exit to a configured HTTP endpoint, then opens the gate or refuses
 * it based on the reply. The public UploadInOutData puts the work on a shared AsyncTaskQueue. The
 * queued task loads the lane code map if it is empty, finds the lane's slot in
 * Form_Main.controlList, builds a vehicle record and an image record, and passes both to
 * PostCheck. PostCheck sends the vehicle record and calls PostImage only when the reply has a
 * returnCode, then opens the gate or shows a refusal. Every HTTP call goes through PostByJson,
 * which returns an empty string on any failure.
 */
using Park_charge.otherPay.common;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using static Park_charge.unit.ThreadHardUtil;

namespace Park_charge.otherPay.定制项目._2023
{
    class DingZhi_JieKou74_Upload
    {
        /// <summary>
        /// Keyed by control cNumber; third_str1 of the entry becomes the device number sbbh in
        /// uploads. It is shared by all queued tasks and is only rebuilt from inside the CInfoLock
        /// block.
        /// </summary>
        private static Dictionary<long, CInfo> CInfoList = null;
        private static readonly object CInfoLock = new object();
        private class CInfo
        {
            public int cIOType { get; set; }
            public string third_str1 { get; set; }
            public string third_str2 { get; set; }
            public string third_str3 { get; set; }
        }
        /// <summary>
        /// Same loading rules as the other initCInfo: loaded again while empty (a failed query
        /// leaves it empty), first row per cNumber kept, and an unparsable cNumber stored under 0.
        /// </summary>
        private static void initCInfo()
        {
            CInfoList = new Dictionary<long, CInfo>();

            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select cIOType,third_str1,third_str2,third_str3,cNumber,cName from V_Park_Control where cCameraState<3");
            }
            catch (Exception ex)
            {

            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    long cNumber;
                    long.TryParse(dt.Rows[i]["cNumber"].ToString(), out cNumber);
                    if (!CInfoList.ContainsKey(cNumber))
                    {
                        CInfo model = new CInfo();
                        int cIOType;
                        int.TryParse(dt.Rows[i]["cIOType"].ToString(), out cIOType);
                        model.cIOType = cIOType;
                        model.third_str1 = dt.Rows[i]["third_str1"].ToString();
                        model.third_str2 = dt.Rows[i]["third_str2"].ToString();
                        model.third_str3 = dt.Rows[i]["third_str3"].ToString();
                        CInfoList.Add(cNumber, model);
                    }
                }
            }
        }



        /// <summary>
        /// 进出车 上传流程处理
        /// </summary>
        private static async void UploadInOutData(AsyncTaskQueue taskQueue, ParkPlateInfo plate, int ioType)
        {

            //执行这个异步任务队列
            var result = await taskQueue.Run(() =>
            {
                // Tasks may run at once because UseSingleThread is false, so the lock makes the
                // empty-check and initCInfo run one task at a time.
                lock (CInfoLock)
                {
                    if (CInfoList == null || CInfoList.Count == 0)
                    {
                        initCInfo();
                    }
                }

                string sbbh = "";
                long cNumber = 0;
                // cNumber drives the controlList search below, and any ioType other than entry
                // counts as exit there. The sbbh lookup, by contrast, only matches entry or exit
                // exactly.
                if (ioType == (int)ControlIOType.进场通道)
                {
                    cNumber = plate.InParkControlNumber;
                }
                else
                {
                    cNumber = plate.OutParkControlNumber;
                }

                // sbbh stays empty when the lane has no row in CInfoList, and the empty value is
                // still sent.
                if (ioType == (int)ControlIOType.进场通道 && CInfoList != null)
                {
                    if (CInfoList.ContainsKey(plate.InParkControlNumber))
                    {
                        sbbh = CInfoList[plate.InParkControlNumber].third_str1;
                    }
                }
                else if (ioType == (int)ControlIOType.出场通道 && CInfoList != null)
                {
                    if (CInfoList.ContainsKey(plate.OutParkControlNumber))
                    {
                        sbbh = CInfoList[plate.OutParkControlNumber].third_str1;
                    }
                }

                int index = -1;
                // index becomes the first non-manual control whose cNumber matches. A value of -1
                // means no gate on this machine, which PostCheck logs instead of opening or
                // refusing.
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    //非手输通过
                    if (Form_Main.controlList[i].cNumber == cNumber && Form_Main.controlList[i].cCameraState != (int)ControlState.手输通过)
                    {
                        index = i;
                        break;
                    }
                }

                //按进出类型查找不到对应通道的话,再查进出同一个地方的通道
                if (index < 0 && plate.controlInfo != null)
                {
                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                    {
                        //非手输通过
                        if (Form_Main.controlList[i].cNumber == plate.controlInfo.cNumber && Form_Main.controlList[i].cCameraState != (int)ControlState.手输通过)
                        {
                            index = i;
                            break;
                        }
                    }
                }
                //车辆信息
                Dictionary<string, object> plateList = new Dictionary<string, object>();
                plateList.Add("qcph", plate.plateNumber);//车牌号 *
                plateList.Add("czmc", ParkConfig.ParkServer_DingZhi_JieKou74_czmc);//路段管理处 *
                plateList.Add("cztmism", ParkConfig.ParkServer_DingZhi_JieKou74_cztmism);//code码 *
                // jcmbj carries the numeric ControlIOType value as text, and jcmsj takes
                // InParkTime or OutParkTime according to the same ioType.
                plateList.Add("jcmbj", ioType.ToString());//进出标记 *
                plateList.Add("jcmsj", (ioType == (int)ControlIOType.进场通道) ? plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") : plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));//yyyy-MM-dd HH:mm:ss   进出入时间 *
                plateList.Add("sbbh", sbbh);//设备编号 *
                plateList.Add("sbmc", (ioType == (int)ControlIOType.进场通道) ? plate.InParkControlName : plate.OutParkControlName);//设备名称  *
                // xbs and the empty fields that follow are fixed values in every upload.
                plateList.Add("xbs", "0");//通行笔数  *
                plateList.Add("xh1", "");//二维码序号1      *
                plateList.Add("xh2", "");//二维码序号2      *
                plateList.Add("gbzl", "");
                plateList.Add("gbsj", "");
                plateList.Add("mz", "");
                plateList.Add("pz", "");
                plateList.Add("jz", "");
                // list holds what SysUtil.CloneObject returns while plateList still has only the
                // vehicle fields. PostCheck sends list as the vehicle record; plateList goes on to
                // gain the image fields and becomes the image record.
                Dictionary<string, object> list = (Dictionary<string, object>)SysUtil.CloneObject(plateList);//门禁图片信息


                //门禁图片信息
                string imagePath = (ioType == (int)ControlIOType.进场通道) ? plate.InParkControlImageName : plate.OutParkControlImageName;
                //图片存储(默认盘符转移到程序同文件夹)
                if (!string.IsNullOrEmpty(imagePath) && !File.Exists(imagePath))
                {
                    // When the stored path no longer exists, the Copy name is joined to ParkImgUrl
                    // by plain string concatenation, so any separator between them has to come
                    // from one of the two values.
                    imagePath = (ioType == (int)ControlIOType.进场通道) ? plate.InParkControlImageNameCopy : plate.OutParkControlImageNameCopy;
                    imagePath = ParkConfig.ParkImgUrl + imagePath;
                }

                // Takes the name after the last backslash, so C:\img\a.jpg gives a.jpg. A path
                // with no backslash gives LastIndexOf -1, plus 1 is 0, so the whole path is kept.
                string tpmc = string.IsNullOrEmpty(imagePath) ? "" : imagePath.Substring(imagePath.LastIndexOf("\\") + 1);
                plateList.Add("tpmc", tpmc);//图片名称  路径不带斜杠\  580-3129315964-20220311-113421.jpg
                plateList.Add("tplx", "jpg");//图片类型 jpg
                plateList.Add("tpdx", "0");//图片大小  暂时传0   没有空值，使用0
                plateList.Add("tpywlx", "1");//图片业务类型  1进出2入场3离场4交费
                plateList.Add("tpfx", "F");//拍摄方向  F：前 B：后 S：侧面
                //图片字节流数组
                string base64Image = "";
                if (!string.IsNullOrEmpty(imagePath) && System.IO.File.Exists(imagePath))
                {
                    // The data-URL prefix is stripped so only base64 text remains. The tpsj value
                    // stored here is cut to its first 50 characters, which is what PostImage logs;
                    // PostImage puts the full base64Image back before the request.
                    base64Image = ImageUtil.GetThumImageToBase64_LimitSize(imagePath, 200);
                    base64Image = base64Image.Replace("data:image/jpg;base64,", "");
                    if (!string.IsNullOrEmpty(base64Image) && base64Image.Length > 50)
                    {
                        plateList.Add("tpsj", base64Image.Substring(0, 50));
                    }
                    else
                    {
                        plateList.Add("tpsj", base64Image);
                    }
                    NetWorkLog.Save(plate.plateNumber + "|上传图片(文件存在)：" + imagePath);
                }
                else
                {
                    // With no readable file, tpsj is empty, and the image record is still sent
                    // whenever PostCheck gets a returnCode.
                    plateList.Add("tpsj", base64Image);
                    NetWorkLog.Save(plate.plateNumber + "|上传图片(文件不存在)：" + imagePath);
                }
                plateList.Add("scsj", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")); //图片上传时间，格式：yyyy-MM-dd HH:mm:ss

                // The clone goes into the third argument, which PostCheck names plateList, and the
                // image record into the fourth, named list.
                PostCheck(plate, index, list, plateList, base64Image);
                // The returned 1 is awaited into result and never read; the gate decision is made
                // inside PostCheck.
                return 1;
            });
        }


        /// <summary>
        /// 通过车牌
        /// </summary>
        private static bool PostCheck(ParkPlateInfo plate, int index, Dictionary<string, object> plateList, Dictionary<string, object> list, string base64Image)
        {
            string url = ParkConfig.ParkServer_DingZhi_JieKou74_httpUrl;
            string plateDesc = " [上传车牌识别] ";

            Dictionary<string, object> param = new Dictionary<string, object>();
            // type selects the operation at the endpoint: menjin_jzyy for the vehicle record here,
            // menjin_tpsc for the image in PostImage.
            param.Add("type", "menjin_jzyy");
            param.Add("data", plateList);

            string jsonParams = JsonConvert.SerializeObject(param);
            NetWorkLog.Save("发送服务端数据：" + plateDesc + "|url：" + url + "|数据：" + jsonParams);
            // PostByJson returns an empty string on any request failure, which leaves obj without
            // a returnCode and so leads to the refusal path.
            string returnJson = PostByJson(url, jsonParams);
            NetWorkLog.Save("收到服务端数据：" + plateDesc + returnJson);
            JObject obj = null; ;
            try
            {
                obj = (JObject)JsonConvert.DeserializeObject(returnJson);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + returnJson);
            }
            // fxzt defaults to "0", meaning refuse. It changes only when returnCode is 00200 and
            // data contains fxzt, and any value other than "0" opens the gate.
            string fxzt = "0";
            if (obj != null && obj.ContainsKey("returnCode"))
            {
                // The image upload happens for any parsed reply that has a returnCode, whatever
                // its value, and before fxzt is read. The gate decision therefore waits until this
                // second request returns or times out.
                PostImage(plate, index, list, base64Image);

                if ("00200".Equals(obj.GetValue("returnCode").ToString().ToUpper()) && obj.ContainsKey("data"))
                {
                    JObject data = null;
                    try
                    {
                        data = (JObject)obj.GetValue("data");
                    }
                    catch (Exception ex) { }
                    if (data != null && data.ContainsKey("fxzt"))
                    {
                        fxzt = data.GetValue("fxzt").ToString();
                    }
                }
            }

            // With no lane slot, neither the display message nor the gate-open call goes out, and
            // false is returned.
            if (index < 0)
            {
                NetWorkLog.Save("未知通道===========================> 无法发送显示屏消息 index=" + index);
            }
            else
            {
                if ("0".Equals(fxzt))
                {
                    //禁止通行
                    NetWorkLog.Save("未预约车辆：" + plate.plateNumber);
                    MsgInfo msgInfo = new MsgInfo();
                    msgInfo.content = "未预约车辆";
                    msgInfo.plateNumber = plate.plateNumber;
                    // The refusal message goes to plate.controlInfo rather than
                    // controlList[index], while the UI row at index shows the same text.
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
                    plate.resultContent = msgInfo.content;
                    Form_Main.onInOutParkUI_Public(plate, index);
                }
                else
                {
                    //允许通行
                    NetWorkLog.Save("预约车辆开始放行：" + plate.plateNumber);
                    // Opening is handed to whatever subscribes to onReceiveInOrOutPark, with
                    // opengate_ plus the plate color as the command. Nothing happens if there is
                    // no subscriber; this is the only path that returns true.
                    MyDelegate.onReceiveInOrOutPark?.Invoke(plate.plateNumber, "opengate_" + plate.plateColor, index, Form_Main.controlList[index].cIOType);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 通过车牌后继续
        /// </summary>
        private static void PostImage(ParkPlateInfo plate, int index, Dictionary<string, object> list, string base64Image)
        {
            string url = ParkConfig.ParkServer_DingZhi_JieKou74_httpUrl;
            string plateDesc = " [上传门禁图片] ";
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("type", "menjin_tpsc");
            param.Add("data", list);

            // This first serialization only feeds the log, with tpsj as the caller prepared it.
            // The request itself carries the full base64Image, and the reply is logged but not
            // checked.
            string jsonParams = JsonConvert.SerializeObject(param);
            NetWorkLog.Save("发送服务端数据：" + plateDesc + "|url：" + url + "|数据：" + jsonParams);
            if (list != null && list.ContainsKey("tpsj"))
            {
                list["tpsj"] = base64Image;
            }
            param["data"] = list;
            jsonParams = JsonConvert.SerializeObject(param);
            string returnJson = PostByJson(url, jsonParams);
            NetWorkLog.Save("收到服务端数据：" + plateDesc + returnJson);
        }


        /// <summary>
        /// 进出车 上传流程处理
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            // Returns at once, because the async void overload only starts the queued work;
            // callers get no result.
            UploadInOutData(asyncTaskQueue, plate, ioType);
        }


        /// <summary>
        /// 释放资源
        /// </summary>
        public static void DisposeQueue()
        {
            // asyncTaskQueue is created once by its field initializer, and nothing in this class
            // creates another one after this call.
            asyncTaskQueue.Dispose();
        }


        private static AsyncTaskQueue asyncTaskQueue = new AsyncTaskQueue { AutoCancelPreviousTask = false, UseSingleThread = false };

        /// <summary>
        /// POST数据
        /// </summary>
        private static string PostByJson(string url, string json)
        {
            String result = "";
            try
            {
                HttpWebRequest http = (HttpWebRequest)HttpWebRequest.Create(url);
                http.Method = "POST";
                // Each timeout is 5000 ms: Timeout covers getting the response and
                // ReadWriteTimeout the stream reads. With Expect100Continue off, the body is sent
                // without waiting for a 100 Continue reply.
                http.ContinueTimeout = 5000;
                http.ServicePoint.Expect100Continue = false;
                http.ReadWriteTimeout = 5000;
                http.Timeout = 5000;// 5S超时
                http.ContentType = "application/json";
                // Every request, vehicle or image, carries the same five identifying headers taken
                // from ParkConfig.
                http.Headers.Add("appid", ParkConfig.ParkServer_DingZhi_JieKou74_appId);
                http.Headers.Add("wlsbbm", ParkConfig.ParkServer_DingZhi_JieKou74_wlsbbm);
                http.Headers.Add("ljdm", ParkConfig.ParkServer_DingZhi_JieKou74_ljdm);
                http.Headers.Add("hyzddm", ParkConfig.ParkServer_DingZhi_JieKou74_hyzddm);
                http.Headers.Add("cztmism", ParkConfig.ParkServer_DingZhi_JieKou74_cztmism);

                Encoding encoding = Encoding.UTF8;
                var requestDataByte = encoding.GetBytes(json);
                // ContentLength is the UTF-8 byte count, not the string length, so Chinese text in
                // the JSON is counted correctly.
                http.ContentLength = requestDataByte.Length;
                using (var stream = http.GetRequestStream())
                {
                    stream.Write(requestDataByte, 0, requestDataByte.Length);
                    stream.Close();
                }
                HttpWebResponse WebResponse = (HttpWebResponse)http.GetResponse();
                Stream responseStream = WebResponse.GetResponseStream();
                using (StreamReader reader = new StreamReader(responseStream, Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
            }
            catch (Exception Err)
            {
                NetWorkLog.Save("url:" + url + " |访问异常：" + Err.Message);
                // On HTTP error statuses the WebException holds a response, which is closed to
                // release the connection; result stays empty.
                WebException webEx = Err as WebException;
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            return result;
        }
    }
}
