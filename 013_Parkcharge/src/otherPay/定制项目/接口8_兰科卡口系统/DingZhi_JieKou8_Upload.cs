/*
 * Bridges the park's channels and an MQTT platform for the gate-system interface, using static
 * state (dataTable, mqtts) shared by every method. Start reads the coded channels from
 * V_Park_Control once, starts one DingZhi_JieKou8_MQTT per code and starts DingZhi_JieKou8_Quartz.
 * Stop stops those clients and clears dataTable. Outbound, UploadInOutData turns entry or exit
 * records into JSON with a thumbnail and publishes them on deviceTopic/gate through the client of
 * the matching channel, tagging the record on success. UploadHeart sends a status message per
 * channel. Inbound, ReceiveJson parses what any client receives and either adds or updates
 * whitelist and blacklist plates, or deletes a plate.
 */
using MQTTnet;
using Newtonsoft.Json.Linq;
using Park_charge.otherPay.定制项目._2021.接口8_兰科卡口系统;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.plate;
using Park_common.unit;
using Park_manage_dao.plate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Park_charge.otherPay.定制项目.接口8_兰科卡口系统
{
    /// <summary>
    /// Used only through static members; all MQTT instances live in the mqtts dictionary.
    /// </summary>
    internal class DingZhi_JieKou8_Upload
    {
        /// <summary>
        /// Holds the channel rows (third_str1, cCameraIP) loaded by Start. While it is non-null,
        /// Start does nothing. While it is null or empty, PublishAsync and UploadHeart send
        /// nothing. Stop sets it back to null.
        /// </summary>
        private static DataTable dataTable = null;
        /// <summary>
        /// 键key：third_str1
        /// </summary>
       private static Dictionary<string, DingZhi_JieKou8_MQTT> mqtts = null;
        /// <summary>
        /// 执行服务数据日志
        /// </summary>
        /// <param name="data"></param>
        /// <param name="topic"></param>
        public static void ReceiveJson(string data, string topic)
        {
            // The raw payload is logged before parsing, so malformed messages still leave a trace.
            Park_charge.logs.NetWorkLog.Save("收到兰科卡口系统服务端数据：" + data + "| 主题：" + topic);

            JObject JsonObj = null;
            try
            {
                // The cast needs a JSON object. A top-level array or scalar throws and lands in
                // the catch below, while the literal null gives null and is ignored.
                JsonObj = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(data);
                if (JsonObj != null)
                {
                    // The presence of the plateType key, not its value, chooses the branch. For
                    // example, {"carPlate":"X"} without plateType deletes plate X.
                    if (JsonObj.ContainsKey("plateType"))
                    {
                        DownByPlate(JsonObj);
                    }
                    else
                    {
                        DownByPlateDel(JsonObj);
                    }
                }
            }
            catch (Exception ex)
            {
                Park_charge.logs.NetWorkLog.Save("解析兰科卡口系统服务数据异常：" + ex.Message + "|数据：" + data + "| 主题：" + topic);
            }
        }

        /// <summary>
        /// IOType 1 reads the entry fields of the plate; any other value reads the exit fields and
        /// updates the exit record on success.
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int IOType)// IOType：1-入场，2-出场
        {
            Dictionary<string, object> apiData = new Dictionary<string, object>();
            int controlIndex = -1;//通道索引
            long cNumber = 0;//通道编号 公司推送的通道编号
            if (IOType == 1)
            {
                cNumber = plate.InParkControlNumber;
            }
            else
            {
                cNumber = plate.OutParkControlNumber;
            }
            // Picks the first channel in the in-memory list whose number matches and whose camera
            // state is not 3.
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].cNumber == cNumber && Form_Main.controlList[i].cCameraState != 3)
                {
                    controlIndex = i;
                    break;
                }
            }


            string deviceCode = "";
            string deviceIp = "";

            if (controlIndex >= 0)
            {
                deviceCode = Form_Main.controlList[controlIndex].third_str1;
                deviceIp = Form_Main.controlList[controlIndex].cCameraIP;
            }
            else//连平台找都不狗，直接走数据库吧，主要怕组长没下车道
            {
                // Falls back to the view when the in-memory list has no match, using the same
                // filters plus the isDel check.
                deviceCode = DBHelper.ExecuteValue($@"select Top 1 third_str1 from V_Park_Control where cNumber={cNumber} and cCameraState<>3 and (isDel=0 or isDel is null)");
                deviceIp = DBHelper.ExecuteValue($@"select Top 1 cCameraIP from V_Park_Control where cNumber={cNumber} and cCameraState<>3 and (isDel=0 or isDel is null)");
            }

            apiData.Add("carPlate", plate.plateNumber);
            // The copy image is preferred. If that file is missing, the original image name is
            // used without checking that it exists.
            string _imgUrl = ParkConfig.ParkImgUrl;
            if (IOType == 1)
            {
                _imgUrl += plate.InParkControlImageNameCopy;
                if (!System.IO.File.Exists(_imgUrl))
                {
                    _imgUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                }
            }
            else
            {
                _imgUrl += plate.OutParkControlImageNameCopy;
                if (!System.IO.File.Exists(_imgUrl))
                {
                    _imgUrl = ParkConfig.ParkImgUrl + plate.OutParkControlImageName;
                }
            }
            // The thumbnail is returned as a data URI. Stripping the prefix leaves only the bare
            // base64 text.
            string _base64 = Park_charge.unit.ImageUtil.GetThumImageToBase64(_imgUrl);
            _base64 = _base64.Replace("data:image/jpg;base64,", "");
            apiData.Add("picture", _imgUrl);
            apiData.Add("deviceCode", deviceCode);
            apiData.Add("deviceIp", deviceIp);
            apiData.Add("deviceProvider", ParkConfig.ParkServer_DingZhi_JieKou8_deviceProvider);
            apiData.Add("logTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            apiData.Add("passStatus", 1);
            // This first serialization still holds the file path in picture and is used only for
            // the log line below, which keeps the image data out of the "sending" log.
            string data = Newtonsoft.Json.JsonConvert.SerializeObject(apiData);

            // The message actually published (serialized again below) carries the base64 image in
            // picture instead of the path.
            apiData["picture"] = _base64;
            string topic = "deviceTopic/gate";

            Park_charge.logs.NetWorkLog.Save("发送兰科卡口系统服务端数据  " + data + "| 主题：" + topic);
            data = Newtonsoft.Json.JsonConvert.SerializeObject(apiData);
            // The channel code picks the MQTT client. An unknown or empty code yields false.
            bool state = PublishAsync(data, topic, deviceCode);



            // On success, indexStr is appended to upload_third. Appending is not idempotent: ''
            // becomes '{lkkk}', and a second success makes it '{lkkk}{lkkk}'.
            if (state)
            {
                Park_charge.logs.NetWorkLog.Save("发送数据-成功  " + data + "|");
                if (IOType == 1)
                {
                    DBHelper.ExecuteNonQuery($@"update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'{indexStr}' where id=" + plate.inParkId);
                }
                else
                {
                    DBHelper.ExecuteNonQuery($@"update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'{indexStr}' where id=" + plate.outParkId);
                }
            }
            else
            {
                Park_charge.logs.NetWorkLog.Save("发送兰科卡口-抓拍记录上传失败：" + data);
            }
        }
        /// <summary>
        /// Marker written into upload_third of entry and exit records that were published through
        /// this interface.
        /// </summary>
        public const string indexStr = "{lkkk}";
        /// <summary>
        /// type 1 treats each row as an entry record; any other value treats it as an exit record
        /// and calls the single-record overload with 2. Each row needs the plateNumber, id, image
        /// name and control number columns.
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type)//type:1-入场，0-出场
        {
            if (dataTable == null)
            {
                return;
            }
            if (type == 1)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // The copy image name comes from replacing every "Plate" with "PlateCopy". For
                    // example, Plate/a.jpg becomes PlateCopy/a.jpg.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    long id = 0;
                    // A non-numeric id leaves 0, and the success update then targets id 0.
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                    plate.inParkId = id;

                    long _InParkControlNumber = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out _InParkControlNumber);
                    plate.InParkControlNumber = _InParkControlNumber;
                    UploadInOutData(plate, 1);
                    // Waits 200 ms between records, so the records are sent one by one with a
                    // pause in between.
                    DateUtil.Delay(200);
                }
            }
            else
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");
                    long id = 0;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                    plate.outParkId = id;

                    long _OutParkControlNumber = 0;
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out _OutParkControlNumber);
                    plate.OutParkControlNumber = _OutParkControlNumber;

                    UploadInOutData(plate, 2);
                    DateUtil.Delay(200);
                }
            }


        }

        /// <summary>
        /// 开始开启兰科卡口系统
        /// </summary>
        public static void Start()
        {
            // Runs only while dataTable is null, so a second Start without Stop in between does
            // nothing.
            if (dataTable == null)
            {
                // The dictionary is recreated on every real start; clients from before are reached
                // only through it.
                mqtts = new Dictionary<string, DingZhi_JieKou8_MQTT>();
                try
                {
                    // Only channels with a non-empty code, a camera state other than 3 and not
                    // deleted get a connection.
                    dataTable = DBHelper.ExecuteDataTable("select third_str1,cCameraIP from V_Park_Control where  (third_str1 is not null and third_str1 <> '')  and cCameraState <> 3 and(isDel = 0 or isDel is null)");
                }
                catch (Exception ex)
                {
                    Park_charge.logs.NetWorkLog.Save("查询兰科卡口系统通道编码异常：" + ex.Message);
                    return;
                }

                List<TopicFilter> topics = new List<TopicFilter>();
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {



                        string third_str1 = dataTable.Rows[i]["third_str1"].ToString();
                        DingZhi_JieKou8_MQTT mqtt = new DingZhi_JieKou8_MQTT(third_str1);
                        mqtt.Start();


                        // If two rows share a code, the dictionary keeps the instance created for
                        // the later row.
                        if (mqtts.ContainsKey(third_str1))
                        {
                            mqtts.Remove(third_str1);
                        }
                        mqtts.Add(third_str1, mqtt);
                    }
                    Park_charge.logs.NetWorkLog.Save("开启心跳定时器");
                    Park_charge.Quartz.DingZhi_JieKou8_Quartz.Start();
                }
                else if (dataTable == null)
                {
                    // DBHelper answers a failed query with null; the next Start queries again.
                    Park_charge.logs.NetWorkLog.Save("查询兰科卡口系统通道编码失败");
                }
                else
                {
                    // An empty result leaves dataTable as an empty, non-null table. Start will not
                    // query again until Stop clears it.
                    Park_charge.logs.NetWorkLog.Save("通道编码找不到,请先设置通道编码,才能连接-兰科卡口系统服务");
                }
            }
        }
        /// <summary>
        /// Stops the client of each loaded code, then nulls dataTable. That disables publishing and
        /// status messages at once and lets the next Start query the channels again.
        /// </summary>
        public static void Stop()
        {
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    string third_str1 = dataTable.Rows[i]["third_str1"].ToString();
                    if (mqtts.ContainsKey(third_str1))
                    {
                        mqtts[third_str1].Stop();
                    }
                }
            }
            dataTable = null;
        }
        /// <summary>
        /// Returns false while no channel rows are loaded or when no client exists for the code;
        /// otherwise it returns that client's own PublishAsync result.
        /// </summary>
        private static bool PublishAsync(string result, string topic, string third_str1)
        {
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    if (mqtts.ContainsKey(third_str1))
                    {
                        return mqtts[third_str1].PublishAsync(result, topic);
                    }
                }

            }
            return false;
        }
        /// <summary>
        /// Sends one message per loaded channel on deviceTopic/gate through that channel's own
        /// client.
        /// </summary>
        public static void UploadHeart()
        {
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Dictionary<string, object> apiData = new Dictionary<string, object>();
                    apiData.Add("deviceCode", dataTable.Rows[i]["third_str1"].ToString());
                    apiData.Add("deviceIp", dataTable.Rows[i]["cCameraIP"].ToString());
                    apiData.Add("deviceProvider", ParkConfig.ParkServer_DingZhi_JieKou8_deviceProvider);
                    apiData.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    int index = -1;
                    // Matches the channel by its code in the in-memory control list.
                    for (int j = 0; j < Form_Main.controlList.Count; j++)
                    {
                        if (Form_Main.controlList[j].third_str1.Equals(dataTable.Rows[i]["third_str1"].ToString()))
                        {
                            index = j;
                            break;
                        }
                    }
                    // aliveStatus is 1 only when the control is found and its state is false. A
                    // control with state true, or one not found, gives 0.
                    if (index >= 0)
                    {
                        if (Form_Main.controlList[index].state == true)
                        {
                            apiData.Add("aliveStatus", 0);
                        }
                        else
                        {
                            apiData.Add("aliveStatus", 1);
                        }
                    }
                    else
                    {
                        apiData.Add("aliveStatus", 0);
                    }

                    string data = Newtonsoft.Json.JsonConvert.SerializeObject(apiData);
                    string topic = "deviceTopic/gate";
                    Park_charge.logs.NetWorkLog.Save("发送兰科卡口系统服务端数据  " + data + "| 主题：" + topic);
                    // The publish result is not used; a channel whose client is down simply sends
                    // nothing.
                    bool state = PublishAsync(data, topic,dataTable.Rows[i]["third_str1"].ToString());
                }
            }
        }

        /// <summary>
        /// The plate is always upserted under plateType "0". The channel row in Sys_Park_Plate_auth
        /// is written only when deviceCode matches a channel.
        /// </summary>
        public static void DownByPlate(JObject json)
        {
            string plateNumber = GetValue(json, "carPlate");
            string deviceCode = GetValue(json, "deviceCode");
            // Single quotes are doubled for the SQL literals. For example, O'B becomes O''B, while
            // the unescaped value is still used for the saved entities.
            string sqlPlateNumber = plateNumber.Replace("'", "''");
            string sqlDeviceCode = deviceCode.Replace("'", "''");
            int controlId = Park_common.unit.DBHelper.ExecuteScalar($@"select id from  V_Park_Control  where third_str1='{sqlDeviceCode}'");

            // The auth row requires a non-empty plate, a known channel, plateType "0" and no
            // existing row for that plate and channel, so a repeated message adds no duplicate.
            if (!string.IsNullOrEmpty(plateNumber) && controlId > 0 && "0".Equals(GetValue(json, "plateType")) && Park_common.unit.DBHelper.ExecuteScalar($"select count(1) from Sys_Park_Plate_auth where plateNumber='{sqlPlateNumber}' and controlId={controlId}") <= 0)
            {
                Park_common.unit.DBHelper.ExecuteNonQuery($@"insert into Sys_Park_Plate_auth(plateNumber,controlId) values('{sqlPlateNumber}',{controlId})");
            }
            string plateType = GetValue(json, "plateType");//车牌类型 0-白名单车牌 1-黑名单车牌

            if (!string.IsNullOrEmpty(plateNumber))
            {
                // Only the exact string "0" takes the whitelist path. Any other value, including
                // an empty one, is handled as a blacklist plate.
                if ("0".Equals(plateType))//白名单车牌
                {
                    // The person is looked up by a name equal to the plate number, and the plate
                    // by its number. A positive id switches the saves below from insert to update.
                    int id = Park_common.unit.DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + sqlPlateNumber + "'");
                    int plateId = Park_common.unit.DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + sqlPlateNumber + "'");

                    Person person = new Person();
                    person.pName = plateNumber;
                    person.departId = 1;
                    person.departName = Park_common.unit.DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
                    person.pParkSpaceCount = 1;
                    person.pSex = "男";
                    // The next number is the current maximum plus one. For example, a maximum of
                    // 41 gives "42"; cNumber on the plate is derived the same way.
                    person.pNumber = (Park_common.unit.DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1).ToString();

                    person.plate = new Plate();
                    person.plate.plateNumber = plateNumber.ToUpper();
                    person.plate.plateType = 1;
                    person.plate.authType = 20000;
                    // The plate is valid from ten minutes before now until fifty years ahead, so
                    // it takes effect at once.
                    person.plate.beginTime = DateTime.Now.AddMinutes(-10).ToString("yyyy-MM-dd HH:mm:ss");
                    person.plate.endTime = DateTime.Now.AddYears(50).ToString("yyyy-MM-dd HH:mm:ss");
                    person.plate.cNumber = (Park_common.unit.DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
                    person.plate.cardNumber = "";


                    person.id = id;
                    person.plate.id = plateId;
                    person.plate.personId = id;
                    Park_common.entity.unit.ResultVO vo = new Park_common.entity.unit.ResultVO();
                    vo.Code = 0;
                    vo.Message = "系统异常";
                    if (id > 0)
                    {
                        vo = PersonDao.Update(person);
                    }
                    else
                    {
                        vo = PersonDao.Save(person);
                    }
                    // When the person cannot be saved, the plate and group steps are skipped.
                    if (vo == null || vo.Code != 1)
                    {
                        Park_charge.logs.NetWorkLog.Save("人员添加失败：" + (vo == null ? "" : vo.Message));
                        return;
                    }
                    else
                    {
                        if (id <= 0)
                        {
                            // A newly saved person gets its id from vo.data, and the plate is
                            // linked to that id before it is saved.
                            person.plate.personId = (vo.data as Person).id;
                            person.id = person.plate.personId;
                        }

                        if (plateId > 0)
                        {
                            vo = PlateDao.Update(person.plate);
                        }
                        else
                        {
                            vo = PlateDao.Save(person.plate);

                        }
                        var plateVo = vo.data as Plate;
                        long _plateId = plateVo != null ? plateVo.id : 0;
                        if (vo.Code != 1)
                        {
                            Park_charge.logs.NetWorkLog.Save("车牌添加失败：" + vo.Message);
                            return;
                        }
                        else
                        {
                            // The person is added to the group named 全部权限組 that is not deleted.
                            // The result of that call is not checked before success is logged.
                            string authId = Park_common.unit.DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组' and (isDel=0 or isDel is null)");

                            vo = PersonDao.SaveAuthGroup(person.id, authId);
                            Park_charge.logs.NetWorkLog.Save("白名单车牌添加成功：" + plateNumber);
                        }
                    }
                }
                else//黑名单车牌
                {
                    // Updates the existing blacklist row with the same plate, or inserts a new
                    // one, so a repeated message keeps one row per plate.
                    int id = Park_common.unit.DBHelper.ExecuteScalar("select id from Sys_Park_BlackPlate where plateNumber='" + sqlPlateNumber + "'");
                    if (id > 0)
                    {
                        Park_common.unit.DBHelper.ExecuteNonQuery($"update Sys_Park_BlackPlate set plateNumber='" + sqlPlateNumber + "',remark='平台下发',createName='平台',createTime=GetDate() where id=" + id);
                    }
                    else
                    {
                        Park_common.unit.DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('" + sqlPlateNumber + "','平台下发','平台',GetDate())");
                    }
                    Park_charge.logs.NetWorkLog.Save("黑名单车牌添加成功：" + plateNumber);
                }
            }
        }

        /// <summary>
        /// Removes the plate's channel rows, its person and its blacklist row. An empty carPlate
        /// does nothing.
        /// </summary>
        public static void DownByPlateDel(JObject json)
        {
            string plateNumber = GetValue(json, "carPlate");
            if (!string.IsNullOrEmpty(plateNumber))
            {
                string sqlPlateNumber = plateNumber.Replace("'", "''");
                Park_common.unit.DBHelper.ExecuteNonQuery("delete from Sys_Park_Plate_auth where plateNumber='" + sqlPlateNumber + "'");

                // The person id is read from V_Park_PlateList before the person row is deleted.
                long personId = Park_common.unit.DBHelper.ExecuteLongValue("select personId from V_Park_PlateList where plateNumber='" + sqlPlateNumber + "'");

                Park_common.unit.DBHelper.ExecuteNonQuery("delete from  Sys_Park_Person where id=" + personId);
                Park_common.unit.DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + sqlPlateNumber + "'");
            }
        }



        /// <summary>
        /// Returns the token's text, or an empty string when the key is missing, so callers can
        /// test with IsNullOrEmpty.
        /// </summary>
        private static string GetValue(JObject json, string key)
        {
            string str = "";
            if (json.ContainsKey(key))
            {
                str = json.GetValue(key).ToString();
            }
            return str;
        }
    }
}
