/*
 * Sends truck entry and exit events as multipart form posts, with up to two JPEG photos, for
 * vehicles that have a row in Sys_Park_Plate_Parameter. init fills a static map from channel
 * number to token, read from V_Park_Control. UploadCarInOut then takes the token for the entry or
 * exit channel through getchannelId and loads the vehicle's parameters through queryParameterInfo.
 * It builds the form fields and hands them, with the two image paths, to HttpUploadFile, which
 * buffers the whole body in memory before posting. If init has not run, every event is still sent,
 * but with an empty token. The server reply is only logged, and no record is marked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using Park_common.config;
using Park_charge.logs;
using Park_common.unit;
using Newtonsoft.Json;
using Park_common.entity.chargeSys;
using Park_common.entity.plate;
using System.Net;
using System.Threading;
using System.IO;
using Park_charge.unit;

namespace Park_charge.otherPay.定制项目._2022.接口26_石家庄大车门禁
{
    /// <summary>
    /// Keeps no instance state; the token map is a static field shared by every caller of init and
    /// UploadCarInOut.
    /// </summary>
    class DingZhi_JieKou26_Upload
    {
        /// <summary>
        /// 匹配已上传标识
        /// </summary>
        public const string indexStr = "{dz26}";

        /// <summary>
        /// 通道编号对应tocken
        /// </summary>
        private static Dictionary<long, string> channelIds = null;

        /// <summary>
        /// Loads the channel-number to token map from the database. Keys already loaded are never
        /// overwritten, so calling this again only adds new channels. A failed query is logged and
        /// leaves the map as it was.
        /// </summary>
        public static void init()
        {
            // The map is created only once, so later calls to init add to the same dictionary
            // instead of replacing it.
            if (channelIds == null)
            {
                channelIds = new Dictionary<long, string>();
            }

            

            DataTable dataTable = null;

            try
            {
                // Only channels with cCameraState below 3 and a non-empty third_str1 are loaded as
                // token sources.
                dataTable = DBHelper.ExecuteDataTable("select cNumber,third_str1 from V_Park_Control where cCameraState<3 and (third_str1 is not null and third_str1<>'')");
            }
            catch(Exception e)
            {
                // On a query exception dataTable stays null, so the check below skips loading and
                // the map keeps its earlier contents.
                NetWorkLog.Save("查询通道tocken异常：" + e.Message);

            }

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                //遍历数据
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    long cNumber = 0;
                    // A cNumber that does not parse becomes key 0, so only the first such row gets
                    // a token.
                    long.TryParse(dataTable.Rows[i]["cNumber"].ToString(), out cNumber);

                    if (!channelIds.ContainsKey(cNumber))
                    {
                        channelIds.Add(cNumber, dataTable.Rows[i]["third_str1"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 获取tocken
        /// </summary>
        /// <param name="cNumber"></param>
        /// <returns></returns>
        private static string getchannelId(long cNumber)
        {
            // An empty string, not null, is returned before init or for an unknown channel, and it
            // goes into the form as the token field.
            if (channelIds == null)
            {
                return "";
            }

            if (channelIds.ContainsKey(cNumber))
            {
                return channelIds[cNumber];
            }
            return "";
        }

        /// <summary>
        /// 上传车辆进出场
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="ioType">1入2出</param>
        public static void UploadCarInOut(ParkPlateInfo plate, int ioType)
        {
            // Two gates: authType must be positive, and a parameter row must exist for the plate.
            // If either fails, the method returns without sending or logging anything.
            bool vidate = true;

            if (!(plate.authType > 0))
            {
                vidate = false;
            }

            //查询车辆详情信息
            ParameterInfo parameter = queryParameterInfo(plate.plateNumber);
            if (parameter == null)
            {
                vidate = false;
            }

            if (!vidate)
            {
                return;
            }

            Dictionary<string, Object> data = new Dictionary<string, object>();

            // An ioType of 1 selects the entry side; any other value is treated as an exit.
            if (ioType == 1)
            {
                data.Add("token", getchannelId(plate.InParkControlNumber));
            }
            else
            {
                data.Add("token", getchannelId(plate.OutParkControlNumber));
            }


            string cszt = "";
            if (ioType == 1)
            {
                data.Add("tgsj", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

                // The photo path is ParkImgUrl joined directly with the copy image name. A missing
                // file is only logged here, and HttpUploadFile then leaves that file part out.
                cszt = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
            }
            else
            {
                //出场
                data.Add("tgsj", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

                cszt = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
            }

            if (!System.IO.File.Exists(cszt))
            {
                NetWorkLog.Save("车牌：" + plate.plateNumber + "|车牌照片：" + cszt + "|不存在");
            }
            else
            {
                NetWorkLog.Save("车牌：" + plate.plateNumber + "|车牌照片：" + cszt + "|存在");
            }

            data.Add("cph", plate.plateNumber);
            data.Add("cllx", "场内运输");
            
            // The body photo is always monitoringInPic, even for an exit event.
            string cpzt = plate.monitoringInPic;

            if (!System.IO.File.Exists(cpzt))
            {
                NetWorkLog.Save("车牌：" + plate.plateNumber + "|车身照片：" + cpzt + "|不存在");
            }
            else
            {
                NetWorkLog.Save("车牌：" + plate.plateNumber + "|车身照片：" + cpzt + "|存在");
            }

            data.Add("pfjd", parameter.paiFangDuan);

            // Maps the stored colour to the plate label sent as cpys; any other value, including
            // an empty one, is sent as 未知.
            switch (parameter.plateColor)
            {
                case "蓝色":
                    data.Add("cpys", "蓝牌");
                    break;
                case "黄色":
                    data.Add("cpys", "黄牌");
                    break;
                case "白色":
                    data.Add("cpys", "白牌");
                    break;
                case "黑色":
                    data.Add("cpys", "黑牌");
                    break;
                case "新能源":
                    data.Add("cpys", "绿牌");
                    break;
                default:
                    data.Add("cpys", "未知");
                    break;
            }

            data.Add("ssqy", parameter.goodsName);
            data.Add("shdm", parameter.greenNum);
            data.Add("rlzl", parameter.fuelType);

            string logTitle = " [大车门禁] ";
            // This JSON is built only for the log line; the dictionary itself is sent as separate
            // form fields.
            string dataStr = JsonConvert.SerializeObject(data);

            //打发送数据日志
            NetWorkLog.Save("发送服务端数据：" + logTitle + "|接口地址：" + ParkConfig.ParkServer_DingZhi_JieKou26_httpUrl +"|请求参数：" + dataStr);

            //图片上传
            string backMsg = HttpUploadFile(ParkConfig.ParkServer_DingZhi_JieKou26_httpUrl, cszt, cpzt, data,Encoding.UTF8);
            //打印返回数据日志
            NetWorkLog.Save("收到服务端数据：" + logTitle +  backMsg);
        }

        /// <summary>
        /// 文件上传
        /// </summary>
        public static string HttpUploadFile(string url,string fileUrl, string fileUrl2, Dictionary<string, object> data, Encoding encoding)
        {
            // Building the boundary from the current tick count in hex gives each request its own
            // separator.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            // The begin boundary starts with CRLF, which also ends the previous part, because
            // parts are written without a trailing line break.
            byte[] beginBoundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] endBoundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.Method = "POST";
                request.Accept = "*/*";
                request.KeepAlive = false;
                request.Timeout = 15000;
                request.UseDefaultCredentials = true;
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1650.57 Safari/537.36";

                MemoryStream memoryStream = new MemoryStream();

                // Each field becomes a header followed by its value as text; string.Format turns a
                // null value into an empty string.
                string dataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                if (data != null)
                {
                    foreach (var item in data.Keys)
                    {
                        memoryStream.Write(beginBoundary, 0, beginBoundary.Length);

                        string dataInfo = string.Format(dataTemplate, item, data[item]);
                        byte[] dataBts = encoding.GetBytes(dataInfo);
                        memoryStream.Write(dataBts, 0, dataBts.Length);
                    }
                }

                int count = 0;
                byte[] buffer = new byte[4096];

                // A file part is added only when the path is non-empty and the file exists, so the
                // form field is simply absent otherwise.
                if (!string.IsNullOrEmpty(fileUrl) && File.Exists(fileUrl))
                {
                    string fileTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: image/jpeg \r\n\r\n";
                    memoryStream.Write(beginBoundary, 0, beginBoundary.Length);

                    // The part name and file name are fixed, whatever the file on disk is called.
                    string fileInfo = string.Format(fileTemplate, "cszt", "cszt.jpg");
                    byte[] fileBts = encoding.GetBytes(fileInfo);
                    memoryStream.Write(fileBts, 0, fileBts.Length);

                    // The file is copied into the buffer in 4096-byte chunks.
                    using (var fileStream = new FileStream(fileUrl, FileMode.Open, FileAccess.Read))
                    {
                        while ((count = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            memoryStream.Write(buffer, 0, count);
                        }
                    }
                }

                count = 0;
                buffer = new byte[4096];

                if (!string.IsNullOrEmpty(fileUrl2) && File.Exists(fileUrl2))
                {
                    string fileTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: image/jpeg \r\n\r\n";
                    memoryStream.Write(beginBoundary, 0, beginBoundary.Length);

                    string fileInfo = string.Format(fileTemplate, "cpzt", "cpzt.jpg");
                    byte[] fileBts = encoding.GetBytes(fileInfo);
                    memoryStream.Write(fileBts, 0, fileBts.Length);

                    using (var fileStream = new FileStream(fileUrl2, FileMode.Open, FileAccess.Read))
                    {
                        while ((count = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            memoryStream.Write(buffer, 0, count);
                        }
                    }
                }

                // The closing boundary ends the body, and ContentLength must be set from the fully
                // buffered stream before the request stream is opened.
                memoryStream.Write(endBoundary, 0, endBoundary.Length);
                request.ContentLength = memoryStream.Length;

                if (memoryStream != null)
                {
                    memoryStream.Position = 0;
                    // The request stream is closed once the body is written; GetResponse then sends the body.
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        // The buffered body is copied to the network in 1024-byte chunks after
                        // rewinding to the start.
                        buffer = new byte[1024];
                        count = 0;
                        while ((count = memoryStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            requestStream.Write(buffer, 0, count);
                        }
                    }
                    memoryStream.Close();
                }

                // A non-success HTTP status throws a WebException, which is handled by the catch
                // below.
                var httpWebResponse = (HttpWebResponse)request.GetResponse();
                using (Stream responseStream = httpWebResponse.GetResponseStream())
                {
                    // The response is read as text with the encoding given for the request, or
                    // UTF-8 when that is null.
                    using (StreamReader streamReader = new StreamReader(responseStream, encoding ?? Encoding.UTF8))
                    {
                        string back = streamReader.ReadToEnd();

                        return back;
                    }
                }
            }
            catch (WebException ex)
            {
                // Only WebException is caught here, so an I/O error while reading a photo goes up
                // to the caller.
                NetWorkLog.Save("接收服务端数据异常：" + ex.Message);
                if (ex.Response != null) ex.Response.Close();
            }

            // An empty string is returned after a WebException was logged.
            return "";
        }

        /// <summary>
        /// 获取物料信息
        /// </summary>
        /// <param name="plateNumber"></param>
        /// <returns></returns>
        private static ParameterInfo queryParameterInfo(string plateNumber)
        {
            DataTable dataTable = null;

            try
            {
                // Single quotes are doubled so the plate can sit inside an SQL literal, and a null
                // plate becomes an empty string.
                dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_Plate_Parameter where plateNumber='" + (plateNumber ?? "").Replace("'", "''") + "'");
            }
            catch(Exception e)
            {
                // After a failed query dataTable stays null, so null is returned and
                // UploadCarInOut skips the event.
                NetWorkLog.Save("查询车辆参数异常：" + e.Message);
                
            }
            // Only the first row is used when a plate has several parameter rows.
            if (dataTable != null && dataTable.Rows.Count>0)
            {
                ParameterInfo parameterInfo = new ParameterInfo();

                // A plateId or yunShuLiang that does not parse is stored as 0.
                long.TryParse(dataTable.Rows[0]["plateId"].ToString(), out long plateId);
                parameterInfo.plateId = plateId;

                decimal.TryParse(dataTable.Rows[0]["yunShuLiang"].ToString(), out decimal yunShuLiang);
                parameterInfo.yunShuLiang = yunShuLiang;

                parameterInfo.paiFangDuan = dataTable.Rows[0]["paiFangDuan"].ToString();
                parameterInfo.plateColor = dataTable.Rows[0]["plateColor"].ToString();
                parameterInfo.engineNum = dataTable.Rows[0]["engineNum"].ToString();
                parameterInfo.driverNum = dataTable.Rows[0]["driverNum"].ToString();
                parameterInfo.carVinNum = dataTable.Rows[0]["carVinNum"].ToString();
                parameterInfo.registeredTime = dataTable.Rows[0]["registeredTime"].ToString();
                parameterInfo.goodsName = dataTable.Rows[0]["goodsName"].ToString();
                parameterInfo.driverCardImage = dataTable.Rows[0]["driverCardImage"].ToString();
                parameterInfo.driverCardImage2 = dataTable.Rows[0]["driverCardImage2"].ToString();
                // driverCardImage3 is filled from the engineImgUrl column.
                parameterInfo.driverCardImage3 = dataTable.Rows[0]["engineImgUrl"].ToString();
                parameterInfo.fuelType = dataTable.Rows[0]["fuelType"].ToString();
                parameterInfo.greenNum = dataTable.Rows[0]["greenNum"].ToString();

                return parameterInfo;
            }

            return null;
        }
    }
}
