/*
 * Uploads one vehicle entry or exit record to an external platform as a multipart/form-data POST,
 * with text fields and up to three compressed JPEG pictures. UploadInOutData maps the plate
 * record's text values to numeric codes and picks the entry or exit image. It then compresses each
 * source image into a timestamped file under a temporary directory and opens it as a stream, and
 * hands everything to PostForm. PostForm writes the multipart body, sends it, and disposes the
 * file streams while copying them. clearTempImg deletes the temporary images after the request, or
 * earlier when an image is missing or fails to compress.
 */
using Park_common.logs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Park_common.config;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.dao;
using Park_common.entity.chargeSys;

namespace Park_charge.otherPay.定制项目._2023.接口79_branerel超低排放管控一体化平台
{
    class DingZhi_JieKou79_Upload
    {
        //车辆进出上传
        //车牌类型plateType 蓝色1 黄色2 绿色3 其他90
        //燃油类型fuelType 汽油1 柴油2 电 3 天然气 4 混合动力 5 其他90
        //排放标准emissionStandard 2国二3国三 4 国四 5 国五 6 国六 1国一
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            // Compressed copies are written here so the originals under ParkImgUrl are never
            // changed; the directory is created on first use.
            string TempDir = ParkConfig.ParkImgUrl + "\\" + "TempDir";
            if (!Directory.Exists(TempDir))
            {
                Directory.CreateDirectory(TempDir);//创建临时目录
            }
            // Holds only text fields, keyed by the platform's field names. Each key is added once
            // per call, since Dictionary.Add throws on a duplicate; the same dictionary is later
            // serialized for the request log.
            Dictionary<string, object> pics = new Dictionary<string, object>();

            // Unknown colors fall through to 90. For example, "黄色" gives plateType 2, and an empty
            // or null color gives 90.
            switch (plate.plateColor)
            {
                case "蓝色":
                    pics.Add("plateType", 1);
                    break;
                case "黄色":
                    pics.Add("plateType", 2);
                    break;
                case "绿色":
                    pics.Add("plateType", 3);
                    break;
                default:
                    pics.Add("plateType", 90);
                    break;
            }
            pics.Add("plateNumber", plate.plateNumber);
            pics.Add("vehicleType", "货车");
            pics.Add("ioType", ioType);//进出类型 1进2出
            string ccImg = "";
            // Only ioType 2 takes the exit time and exit image; any other value, not just 1, takes
            // the entry time and entry image.
            if (ioType == 2)
            {
                pics.Add("ioTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                ccImg = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                // The "Copy" image name is preferred; if that file is absent the plain control
                // image name is used instead. The result may still not exist, which is checked
                // later.
                if (!File.Exists(ccImg))
                {
                    ccImg = ParkConfig.ParkImgUrl + plate.OutParkControlImageName;
                }
            }
            else
            {
                pics.Add("ioTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                ccImg = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
                if (!File.Exists(ccImg))
                {
                    ccImg = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                }
            }
            List<FormItemModel> formItemModels = new List<FormItemModel>();
            List<string> uploadFile = new List<string>();
            // Without parameterInfo nothing is sent at all: the else branch logs and returns
            // before any image is compressed.
            if (plate.parameterInfo != null)
            {
                switch (plate.parameterInfo.fuelType)
                {
                    case "汽油":
                        pics.Add("fuelType", 1);
                        break;
                    case "柴油":
                        pics.Add("fuelType", 2);
                        break;
                    case "电":
                        pics.Add("fuelType", 3);
                        break;
                    case "天然气":
                        pics.Add("fuelType", 4);
                        break;
                    case "混合动力":
                        pics.Add("fuelType", 5);
                        break;
                    default:
                        pics.Add("fuelType", 90);
                        break;
                }
                switch (plate.parameterInfo.paiFangDuan)
                {
                    case "国1":
                        pics.Add("emissionStandard", 1);
                        break;
                    case "国2":
                        pics.Add("emissionStandard", 2);
                        break;
                    case "国3":
                        pics.Add("emissionStandard", 3);
                        break;
                    case "国4":
                        pics.Add("emissionStandard", 4);
                        break;
                    case "国5":
                        pics.Add("emissionStandard", 5);
                        break;
                    case "国6":
                        pics.Add("emissionStandard", 6);
                        break;
                    default:
                        pics.Add("emissionStandard", 90);
                        break;
                }
                // Here only ioType 1 selects the entry goods name; every other value uses the exit
                // one. An empty name is sent as "无".
                string BjhwName = ioType == 1 ? plate.parameterInfo.huowuName : plate.parameterInfo.huowuNameOut;
                if (string.IsNullOrEmpty(BjhwName))
                {
                    BjhwName = "无";
                }
                pics.Add("goodsName", BjhwName);
                decimal weightValue = ioType == 1 ? plate.parameterInfo.yslNum : plate.parameterInfo.yslNumOut;
                // Decimal Math.Round rounds half to even, so 12.345 becomes "12.34" and 12.3456
                // becomes "12.35".
                pics.Add("goodsWeight", Math.Round(weightValue, 2).ToString());
                pics.Add("vin", plate.parameterInfo.carVinNum);
                pics.Add("engineNo", plate.parameterInfo.engineNum);
                pics.Add("registerDate", plate.parameterInfo.registeredTime);

                //构建formItemModels
                foreach (var item in pics)
                {
                    formItemModels.Add(new FormItemModel() { Key = item.Key, Value = item.Value });
                }

                //排放清单
                string pfqdImg = ParkConfig.ParkImgUrl + plate.parameterInfo.driverCardImage2;
                // The uploaded file name comes from the original path after its last backslash,
                // while the bytes sent come from the compressed temporary copy.
                string fileName = pfqdImg.Substring(pfqdImg.LastIndexOf("\\") + 1);
                if (File.Exists(pfqdImg))
                {
                    // The millisecond timestamp keeps the names of the three temporary images
                    // apart. If a file with that name already exists, compression is skipped and
                    // the existing file is uploaded.
                    string pfqdImg2 = TempDir + "\\" + "pfqd" + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".jpg";
                    if (!File.Exists(pfqdImg2))
                    {
                        ImageUtil.CompressImage(pfqdImg, pfqdImg2, 70, 300, true);
                    }
                    NetWorkLog.Save($"{plate.plateNumber}|车辆排放清单图片：{pfqdImg2}");

                    uploadFile.Add(pfqdImg2);
                    // This stream stays open until PostForm copies it into the request body and
                    // disposes it.
                    formItemModels.Add(new FormItemModel() { Key = "pictures", Value = "", FileName = fileName, FileContent = File.OpenRead(pfqdImg2) });
                }
                else
                {
                    NetWorkLog.Save($"{plate.plateNumber}|车辆排放清单图片找不到：{pfqdImg}");
                    // A missing image only skips this picture. The call deletes temporary files
                    // gathered so far, but the list and form items are kept, and the method goes
                    // on to the next picture and the request.
                    clearTempImg(uploadFile);
                }
                //行驶证
                pfqdImg = ParkConfig.ParkImgUrl + plate.parameterInfo.driverCardImage;
                fileName = pfqdImg.Substring(pfqdImg.LastIndexOf("\\") + 1);
                if (File.Exists(pfqdImg))
                {
                    string pfqdImg2 = TempDir + "\\" + "xsz" + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".jpg";
                    try
                    {
                        if (!File.Exists(pfqdImg2))
                        {
                            ImageUtil.CompressImage(pfqdImg, pfqdImg2, 70, 200, true);
                        }
                    }
                    catch
                    {
                        // On a compression failure, streams already opened for earlier pictures
                        // are closed and temporary files deleted before the exception is rethrown
                        // to the caller, so no request is sent.
                        foreach (var m in formItemModels)
                        {
                            m.FileContent?.Dispose();
                        }
                        clearTempImg(uploadFile);
                        throw;
                    }
                    NetWorkLog.Save($"{plate.plateNumber}|行驶证图片：{pfqdImg2}");

                    uploadFile.Add(pfqdImg2);
                    formItemModels.Add(new FormItemModel() { Key = "pictures", Value = "", FileName = fileName, FileContent = File.OpenRead(pfqdImg2) });
                }
                else
                {
                    NetWorkLog.Save($"{plate.plateNumber}|车辆行驶证图片找不到：{pfqdImg}");
                    clearTempImg(uploadFile);
                }
                //进出BJ
                fileName = ccImg.Substring(ccImg.LastIndexOf("\\") + 1);
                if (File.Exists(ccImg))
                {
                    // Unlike the driving licence image, a compression error here is only logged,
                    // and the record is still sent without the entry or exit picture.
                    try
                    {
                        string ccImg2 = TempDir + "\\" + "jinchu" + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".jpg";
                        if (!File.Exists(ccImg2))
                        {
                            ImageUtil.CompressImage(ccImg, ccImg2, 70, 200, true);
                        }
                        NetWorkLog.Save($"{plate.plateNumber}|进出图片：{ccImg2}");

                        uploadFile.Add(ccImg2);
                        formItemModels.Add(new FormItemModel() { Key = "pictures", Value = "", FileName = fileName, FileContent = File.OpenRead(ccImg2) });
                    }
                    catch (Exception e)
                    {
                        NetWorkLog.Save($"{plate.plateNumber}|进出图片压缩：{ccImg}异常：{e.Message}");
                    }
                }
                else
                {
                    NetWorkLog.Save($"{plate.plateNumber}|进出图片找不到：{ccImg}");
                    clearTempImg(uploadFile);
                }
            }
            else
            {
                // Records without parameterInfo are logged and dropped; the caller gets no signal.
                NetWorkLog.Save($"{plate.plateNumber}" + "|发送平台数据： [上传进出记录] | 无台账信息不上传");
                return;
            }

            //发送请求
            string reqLog = JsonConvert.SerializeObject(pics);
            string urlTitle = " [上传进出记录] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou79_httpUrl;
            NetWorkLog.Save("发送平台数据：" + urlTitle + "|地址：" + url + "|数据：" + reqLog);
            // No cookie container, referer or encoding is passed, so the response is read as
            // UTF-8. The result is only logged, and is null when the request failed.
            string result = PostForm(url, formItemModels, urlTitle, null, null, null, 10000);
            NetWorkLog.Save("收到平台数据：" + urlTitle + result);

            // Runs after PostForm has read the image files, so the temporary copies can be
            // deleted.
            clearTempImg(uploadFile);
        }
        //删除临时图片
        private static void clearTempImg(List<string> files)
        {
            if (files != null)
            {
                try
                {
                    for (int i = 0; i < files.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(files[i])
                            && File.Exists(files[i]))
                        {
                            NetWorkLog.Save("删除临时图片：" + files[i]);
                            try
                            {
                                File.Delete(files[i]);
                            }
                            catch (Exception e)
                            {
                                NetWorkLog.Save("删除临时图片异常：" + e.Message);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    NetWorkLog.Save("删除临时图片异常：" + e.Message);
                }
            }
        }

        // multipart/form-data 方式提交数据到服务器
        public static string PostForm(string url
            , List<FormItemModel> formItems
            , string urlTitle
            , CookieContainer cookieContainer = null
            , string refererUrl = null
            , Encoding encoding = null
            , int timeOut = 10000
            )
        {
            // HttpWebRequest is used directly. The timeout is in milliseconds, and switching off
            // Expect: 100-continue sends the body without waiting for an interim response from the
            // server.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.Timeout = timeOut;
            request.Accept = "*/*";
            request.KeepAlive = true;
            request.ServicePoint.Expect100Continue = false;
            request.Headers.Add("Accept-Encoding", "gzip, deflate");
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.Headers.Add("Cache-Control","no-cache");
            // The boundary is "----" plus the current tick count in hex, for example
            // "----8dbf1a2c3e4d5f6". Every part delimiter and the closing delimiter below are
            // built from this same value.
            string boundary = "----" + DateTime.Now.Ticks.ToString("x");
            request.ContentType = string.Format("multipart/form-data; boundary={0}", "" + boundary + "");

            // The whole body is built in memory first, so ContentLength can be set from its exact
            // length before the request stream is opened.
            MemoryStream stream = new MemoryStream();
            try
            {
                bool isSetFormData = formItems != null && formItems.Count > 0;

                if (isSetFormData)
                {
                    // Both templates begin with CRLF followed by "--" and the boundary. The file
                    // template always declares image/jpeg, whatever the file contains.
                    string fileFormdataTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: image/jpeg\r\n\r\n";
                    string dataFormdataTemplate = "\r\n--" + boundary + "\r\nContent-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                    // 写入上传流
                    foreach (var item in formItems)
                    {
                        byte[] formItemBytes = null;
                        string data = null;
                        // IsFile is true only for items with a non-empty stream and a non-blank
                        // FileName. Other items, including the "pictures" items when FileName is
                        // blank, are written as plain fields with their Value.
                        if (item.IsFile)
                        {
                            data = string.Format(fileFormdataTemplate, item.Key, item.FileName);
                        }
                        else
                        {
                            data = string.Format(dataFormdataTemplate, item.Key, item.Value);
                        }
                        // The first part drops its leading CRLF so that the body starts directly
                        // with "--boundary"; later parts keep it, which ends the previous part's
                        // content.
                        if (stream.Length == 0)
                            formItemBytes = System.Text.Encoding.UTF8.GetBytes(data.Substring(2, data.Length - 2));
                        else
                            formItemBytes = System.Text.Encoding.UTF8.GetBytes(data);
                        //打印写入请求的数据
                        Console.WriteLine(data);
                        stream.Write(formItemBytes, 0, formItemBytes.Length);
                        //写入文件内容
                        if (item.FileContent != null && item.FileContent.Length > 0)
                        {
                            // The stream is copied in 1 KB chunks and then disposed by the using,
                            // so a FormItemModel's file can be posted only once.
                            using (Stream fileStream = item.FileContent)
                            {
                                byte[] buffer = new byte[1024];
                                int bytesRead = 0;
                                while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                                {
                                    stream.Write(buffer, 0, bytesRead);
                                }
                            }
                        }
                    }
                    // The closing delimiter "--boundary--" ends the multipart body.
                    byte[] endBoundaryBytes = System.Text.Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
                    stream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                }
                else
                {
                    // With no form items the body stays empty and is sent as a urlencoded request
                    // with ContentLength 0.
                    request.ContentType = "application/x-www-form-urlencoded";
                }

            }
            catch (Exception e)
            {
                // A failure while building the body is only logged, and the request is still sent
                // with whatever bytes were written up to that point.
                Log.Debug($"PostForm发送异常：{e.Message}");
            }
            //写入字节流
            request.ContentLength = stream.Length;
            try
            {
                if (stream != null)
                {
                    // The body is sent with ToArray, which copies the buffer no matter where
                    // Position is.
                    stream.Position = 0;
                    using (Stream myRequestStream = request.GetRequestStream())
                    {
                        byte[] formData = stream.ToArray();
                        myRequestStream.Write(formData, 0, formData.Length);
                    }
                    stream.Close();
                }

                HttpWebResponse webResponse = (HttpWebResponse)request.GetResponse();
                if (cookieContainer != null)
                {
                    // This does not put cookies into the container; it sets the response's cookie
                    // collection to the cookies the container holds for the response URI.
                    webResponse.Cookies = cookieContainer.GetCookies(webResponse.ResponseUri);
                }

                using (Stream responseStream = webResponse.GetResponseStream())
                {
                    // The caller's encoding is used when given, otherwise UTF-8.
                    using (StreamReader myStreamReader = new StreamReader(responseStream, encoding ?? Encoding.GetEncoding("utf-8")))
                    {
                        string retString = myStreamReader.ReadToEnd();
                        return retString;
                    }
                }
            }
            catch (Exception e)
            {
                // Any send, response or read failure is logged with urlTitle. The method then
                // returns null rather than throwing, and the error response is closed so its
                // connection can be released.
                NetWorkLog.Save($"接收服务端数据：{urlTitle} 异常：{e.Message}");
                WebException webEx = e as WebException;
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            return null;
        }

        /// <summary>
        /// One multipart field. A text field sets Key and Value; a file sets Key, FileName and a
        /// readable, seekable FileContent, because Length is read both here and in PostForm.
        /// </summary>
        public class FormItemModel
        {
            public string Key { get; set; }
            public object Value { get; set; }
            /// <summary>
            /// 是否是文件
            /// </summary>
            public bool IsFile => FileContent == null || FileContent.Length == 0 ? false : (FileContent != null && FileContent.Length > 0 && string.IsNullOrWhiteSpace(FileName) ? false : true);
            public string FileName { get; set; }
            public Stream FileContent { get; set; }
        }
    }
}
