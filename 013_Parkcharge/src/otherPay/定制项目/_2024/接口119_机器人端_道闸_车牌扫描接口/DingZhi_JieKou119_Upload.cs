/*
 * Pushes plate-recognition events from the gate lanes to a robot-side system as JSON over HTTP.
 * init maps each lane number to the camera serial in the third_str2 column of V_Park_Control, and
 * both upload methods load that map when it is empty. Each upload builds a payload from the plate
 * and owner record, then picks the serial and snapshot of the entry or exit lane. It encodes the
 * image as base64, logs a copy with the image shortened, and posts the full version.
 * UploadInOutData reports an opened gate and UploadInOutData2 a refused one; apart from that their
 * steps are the same.
 */
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Park_charge.otherPay.定制项目._2024.接口119_机器人端_道闸_车牌扫描接口
{

    /// <summary>
    /// 机器人端车牌扫描上报客户端
    /// </summary>
    class DingZhi_JieKou119_Upload
    {
        #region ====================上传数据【开始门时间】==========================

        /// <summary>
        /// Maps a lane number to its camera serial, which is sent as sn. Events from lanes with no
        /// serial are not reported.
        /// </summary>
        static Dictionary<long, string> dzbhList = null;
        /// <summary>
        /// Refreshes the map from lanes whose cCameraState is below 3. Existing keys are
        /// overwritten and keys that no longer appear are kept. A lane number that does not parse
        /// as a long is stored under key 0, so all such rows share one entry.
        /// </summary>
        public static void init()
        {
            if (dzbhList == null)
            {
                dzbhList = new Dictionary<long, string>();
            }


            DataTable dataTable = null;
            try
            {
                // A database error is logged and the map stays empty or unchanged; an empty map
                // is loaded again on the next upload.
                dataTable = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3 order by cNumber");
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("查询车道信息异常：" + ex.Message);
            }

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    string key = dataTable.Rows[i]["cNumber"].ToString();
                    string value = dataTable.Rows[i]["third_str2"].ToString();
                    long l;
                    long.TryParse(key, out l);
                    if (dzbhList.ContainsKey(l))
                    {
                        dzbhList[l] = value;
                    }
                    else
                    {
                        dzbhList.Add(l, value);
                    }
                }
            }
        }

        /// <summary>
        /// Sends one event with openGate set to open. ioType 1 means an entry and any other value
        /// an exit.
        /// </summary>
        public static void UploadInOutData(Park_common.entity.chargeSys.ParkPlateInfo plateInfo, int ioType)
        {
            // The map loads on the first upload, and again on every later upload for as long as it
            // stays empty.
            if (dzbhList == null || dzbhList.Count == 0)
            {
                init();
            }


            Dictionary<string, object> postData = new Dictionary<string, object>();
            postData.Add("yardName", ParkConfig.ParkServer_DingZhi_JieKou119_parkName);
            postData.Add("carNumber", plateInfo.plateNumber);
            postData.Add("carType", plateInfo.authTypeStr);//车辆授权类型
            if (plateInfo.personInfo != null)
            {
                // Only a vehicle with an owner record gets these values. The pass group name is
                // queried by the owner's person id, and the validity window comes from the owner's
                // plate record.
                postData.Add("channelAuth", DBHelper.ExecuteValue("select aName from V_Park_AuthGroupName where personId=" + plateInfo.personInfo.id));//通行分组
                postData.Add("department", plateInfo.personInfo.departName);
                postData.Add("expirySateEnd", plateInfo.personInfo.plate.endTimeD.ToString("yyyy-MM-dd HH:mm:ss"));
                postData.Add("expirySateStart", plateInfo.personInfo.plate.beginTimeD.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                // Without an owner record the same keys are sent as empty strings, so the payload
                // keeps the same shape.
                postData.Add("channelAuth", "");//通行分组
                postData.Add("department", "");
                postData.Add("expirySateEnd", "");
                postData.Add("expirySateStart", "");
            }
            postData.Add("openGate", "open");
            postData.Add("personnelName", plateInfo.personName);

            //获取摄像机工作编号
            string sn = "";
            string filePath = "";
            if (ioType == 1)
            {
                // Uses the serial of the lane that read the plate. With no serial, the event is
                // dropped before any image work or request.
                if (dzbhList != null && dzbhList.ContainsKey(plateInfo.InParkControlNumber))
                {
                    sn = dzbhList[plateInfo.InParkControlNumber];
                }
                if (string.IsNullOrEmpty(sn))
                {
                    //为空就不再向上推送了。
                    return;
                }
                postData.Add("sn", sn);
                postData.Add("recognitionTime", DateUtil.GetTimeSpan(plateInfo.InParkTime));

                //获取图片，发送
                if (plateInfo.InParkControlImageNameCopy != null && plateInfo.InParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    // Image choice: a copy name that already contains the image root is used as a
                    // full path. Failing that, the base image name is tested the same way.
                    // Otherwise both are treated as relative paths under the root, the copy is
                    // tried first, and the base image is used when the copy file is missing.
                    filePath = plateInfo.InParkControlImageNameCopy;
                }
                else if (plateInfo.InParkControlImageName != null && plateInfo.InParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    filePath = plateInfo.InParkControlImageName;
                }
                else
                {
                    filePath = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageNameCopy;//这时是相对路径,只存储了截取缩略图路径。
                    // This check only decides whether to fall back from the copy. The base-image
                    // path chosen here is not checked until the File.Exists test before encoding.
                    if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                    {
                        //非缩略图取底图
                        filePath = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageName;
                    }

                }

            }
            else
            {
                if (dzbhList != null && dzbhList.ContainsKey(plateInfo.OutParkControlNumber))
                {
                    // Exit events follow the same rules, using the exit lane's serial, time and
                    // image names.
                    sn = dzbhList[plateInfo.OutParkControlNumber];
                }
                if (string.IsNullOrEmpty(sn))
                {
                    //为空就不再向上推送了。
                    return;
                }
                postData.Add("sn", sn);
                postData.Add("recognitionTime", DateUtil.GetTimeSpan(plateInfo.OutParkTime));

                //获取图片，发送
                if (plateInfo.OutParkControlImageNameCopy != null && plateInfo.OutParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    filePath = plateInfo.OutParkControlImageNameCopy;
                }
                else if (plateInfo.OutParkControlImageName != null && plateInfo.OutParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    filePath = plateInfo.OutParkControlImageName;
                }
                else
                {
                    filePath = ParkConfig.ParkImgUrl + plateInfo.OutParkControlImageNameCopy;//这时是相对路径,只存储了截取缩略图路径。
                    if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                    {
                        //非缩略图取底图
                        filePath = ParkConfig.ParkImgUrl + plateInfo.OutParkControlImageName;
                    }

                }

            }

            string imgBase64S = "";

            // If the chosen file does not exist, carPhoto is sent as an empty string and the event
            // is still posted.
            if (File.Exists(filePath))
            {
                // The thumbnail helper is called with a limit argument of 300. Only the exact
                // data:image/jpg;base64, prefix is stripped, so the receiver gets bare base64 text
                // when the helper returns that prefix.
                imgBase64S = ImageUtil.GetThumImageToBase64_LimitSize(filePath, 300);
                //图片转base64格式，发送
                imgBase64S = imgBase64S.Replace("data:image/jpg;base64,", "");
            }

            string showBase64S = "";
            // The log shows a shortened image: a string over 50 characters keeps its first 50
            // characters plus three dots, so a 40,000-character image is logged as 53 characters.
            if (!string.IsNullOrEmpty(imgBase64S) && imgBase64S.Length > 50)
            {
                showBase64S = imgBase64S.Substring(0, 50) + "...";
            }
            else
            {
                showBase64S = imgBase64S;
            }

            postData.Add("carPhoto", showBase64S);


            //发送HTTP请求.
            string httpUrl = ParkConfig.ParkServer_DingZhi_JieKou119_httpUrl;
            string JsonData = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
            string logName = " [发送机器人系统接口 ] ";
            NetWorkLog.Save("发送服务端数据：url:" + httpUrl + "|" + logName + JsonData);

            // The log line above used the shortened image. The entry is then replaced and the
            // payload serialized again, so the request carries the full base64 text.
            postData["carPhoto"] = imgBase64S;
            JsonData = Newtonsoft.Json.JsonConvert.SerializeObject(postData);

            // The reply is only logged. Nothing is retried and the method returns no result.
            string re = HttpUtil.PostByJson(httpUrl, JsonData);
            NetWorkLog.Save("收到服务端数据：" + logName + re);
        }

        /// <summary>
        /// Same steps as UploadInOutData, but openGate is no_permission. A change to the payload or
        /// image handling in either method needs the same change in the other.
        /// </summary>
        public static void UploadInOutData2(Park_common.entity.chargeSys.ParkPlateInfo plateInfo, int ioType)
        {
            if (dzbhList == null || dzbhList.Count == 0)
            {
                init();
            }


            Dictionary<string, object> postData = new Dictionary<string, object>();
            postData.Add("yardName", ParkConfig.ParkServer_DingZhi_JieKou119_parkName);
            postData.Add("carNumber", plateInfo.plateNumber);
            postData.Add("carType", plateInfo.authTypeStr);//车辆授权类型
            if (plateInfo.personInfo != null)
            {
                postData.Add("channelAuth", DBHelper.ExecuteValue("select aName from V_Park_AuthGroupName where personId=" + plateInfo.personInfo.id));//通行分组
                postData.Add("department", plateInfo.personInfo.departName);
                postData.Add("expirySateEnd", plateInfo.personInfo.plate.endTimeD.ToString("yyyy-MM-dd HH:mm:ss"));
                postData.Add("expirySateStart", plateInfo.personInfo.plate.beginTimeD.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                postData.Add("channelAuth", "");//通行分组
                postData.Add("department", "");
                postData.Add("expirySateEnd", "");
                postData.Add("expirySateStart", "");
            }
            // This is the only field whose value differs from UploadInOutData.
            postData.Add("openGate", "no_permission");
            postData.Add("personnelName", plateInfo.personName);

            //获取摄像机工作编号
            string sn = "";
            string filePath = "";
            if (ioType == 1)
            {
                // As in UploadInOutData, an entry from a lane with no serial ends here without a
                // request.
                if (dzbhList != null && dzbhList.ContainsKey(plateInfo.InParkControlNumber))
                {
                    sn = dzbhList[plateInfo.InParkControlNumber];
                }
                if (string.IsNullOrEmpty(sn))
                {
                    //为空就不再向上推送了。
                    return;
                }
                postData.Add("sn", sn);
                postData.Add("recognitionTime", DateUtil.GetTimeSpan(plateInfo.InParkTime));

                //获取图片，发送
                if (plateInfo.InParkControlImageNameCopy != null && plateInfo.InParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    filePath = plateInfo.InParkControlImageNameCopy;
                }
                else if (plateInfo.InParkControlImageName != null && plateInfo.InParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    filePath = plateInfo.InParkControlImageName;
                }
                else
                {
                    filePath = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageNameCopy;//这时是相对路径,只存储了截取缩略图路径。
                    if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                    {
                        //非缩略图取底图
                        filePath = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageName;
                    }

                }

            }
            else
            {
                if (dzbhList != null && dzbhList.ContainsKey(plateInfo.OutParkControlNumber))
                {
                    // Exit events use the exit lane's serial, and they are dropped the same way
                    // when it is missing.
                    sn = dzbhList[plateInfo.OutParkControlNumber];
                }
                if (string.IsNullOrEmpty(sn))
                {
                    //为空就不再向上推送了。
                    return;
                }
                postData.Add("sn", sn);
                postData.Add("recognitionTime", DateUtil.GetTimeSpan(plateInfo.OutParkTime));

                //获取图片，发送
                if (plateInfo.OutParkControlImageNameCopy != null && plateInfo.OutParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    filePath = plateInfo.OutParkControlImageNameCopy;
                }
                else if (plateInfo.OutParkControlImageName != null && plateInfo.OutParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    filePath = plateInfo.OutParkControlImageName;
                }
                else
                {
                    filePath = ParkConfig.ParkImgUrl + plateInfo.OutParkControlImageNameCopy;//这时是相对路径,只存储了截取缩略图路径。
                    if (string.IsNullOrEmpty(filePath) || !File.Exists(filePath))
                    {
                        //非缩略图取底图
                        filePath = ParkConfig.ParkImgUrl + plateInfo.OutParkControlImageName;
                    }

                }

            }

            string imgBase64S = "";

            if (File.Exists(filePath))
            {
                // Same encoding as UploadInOutData: thumbnail limit 300, then the jpg data-URI
                // prefix is stripped.
                imgBase64S = ImageUtil.GetThumImageToBase64_LimitSize(filePath, 300);
                //图片转base64格式，发送
                imgBase64S = imgBase64S.Replace("data:image/jpg;base64,", "");
            }

            string showBase64S = "";
            if (!string.IsNullOrEmpty(imgBase64S) && imgBase64S.Length > 50)
            {
                // The 50-character cut is applied to the log copy only.
                showBase64S = imgBase64S.Substring(0, 50) + "...";
            }
            else
            {
                showBase64S = imgBase64S;
            }

            postData.Add("carPhoto", showBase64S);


            //发送HTTP请求.
            string httpUrl = ParkConfig.ParkServer_DingZhi_JieKou119_httpUrl;
            string JsonData = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
            string logName = " [发送机器人系统接口 ] ";
            NetWorkLog.Save("发送服务端数据：url:" + httpUrl + "|" + logName + JsonData);
            // The full image replaces the shortened one before the second serialization, so the
            // request carries the whole photo.
            postData["carPhoto"] = imgBase64S;
            JsonData = Newtonsoft.Json.JsonConvert.SerializeObject(postData);

            // The reply is only logged.
            string re = HttpUtil.PostByJson(httpUrl, JsonData);
            NetWorkLog.Save("收到服务端数据：" + logName + re);
        }
        #endregion

    }
}
