using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_charge.otherPay.pay.bolian.透传定制;
using Park_charge.otherPay.定制项目;
using Park_charge.otherPay.定制项目._2022;
using Park_charge.otherPay.定制项目._2023;
using Park_charge.otherPay.定制项目.接口2_福建南安接口;
using Park_charge.otherPay.定制项目._2022.接口32_源众对接平台;
using Park_charge.otherPay.定制项目._2022.接口39_常州智慧停车平台;
using Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台;
using Park_charge.otherPay.定制项目._2023.接口66_智慧伊吾闸机系统接口;
using Park_charge.otherPay.定制项目._2023.接口59_黄石停车综合管理云平台;
using Park_charge.Quartz;
using Park_charge.unit;
using Park_charge_dao.other;
using Park_charge_dao.plate;
using Park_charge_dao.plate.visitor;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using Park_manage_dao.plate;
using Quartz;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.WebSockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Park_charge.otherPay.pas
{
    /// <summary>
    /// Static-only class: all state lives in static fields, so there is one platform connection per
    /// process, and every handler publishes through the shared mqttClient.
    /// </summary>
    class Down_Pas
    {
        /// <summary>
        /// Entry point for every decoded MQTT message. The topic is rewritten before dispatch, so
        /// each handler that answers replies on the upload twin of the topic the request came in
        /// on. Handlers run one after another on the caller's thread, and each either publishes its
        /// own reply or (for acknowledgements) publishes nothing. Any exception thrown by parsing
        /// or by a handler is caught at the bottom and logged together with the raw data and topic,
        /// so one bad message cannot stop later ones.
        /// </summary>
        private static  void ReceiveJson(String data, String topic)
        {
            // Every message is logged in full before parsing, so a message that later fails to
            // parse still leaves its raw text and topic in the network log.
            NetWorkLog.Save("收到AI智慧云停车服务端数据：" + data + "| 主题：" + topic);
            JObject message = null;
            try
            {
                // Requests arrive under ServerDown/... and replies must go to ServerUpload/...
                // with the same remainder. For example ServerDown/<park>/Common becomes
                // ServerUpload/<park>/Common. The rewritten value is what each handler receives as
                // topic.
                topic = topic.Replace("ServerDown", "ServerUpload");
                // The cast throws when data is valid JSON but not an object, such as an array. The
                // exception goes to the catch below, so such input is logged rather than
                // dispatched.
                message = (JObject)JsonConvert.DeserializeObject(data);
                if (message != null && message.ContainsKey("service_name"))
                {
                    String service_name = message.GetValue("service_name").ToString();
                    // down_PaySetting is checked before the stop flag because it is the message
                    // that sets and clears that flag. If it went through the switch below, a park
                    // whose PAS payment was stopped could never be switched back on remotely.
                    if ("down_PaySetting".Equals(service_name))
                    {
                        down_PaySetting(message, topic);
                    }
                    else
                    {
                        // With ParkYunPayType_PAS_Stop at 1, every other service is refused and
                        // logged, including heartbeats and acknowledgements. No reply is
                        // published, so the platform receives nothing for these requests.
                        if(ParkConfig.ParkYunPayType_PAS_Stop == 1)
                        {
                            NetWorkLog.Save("收到AI智慧云停车服务端数据处理失败：系统故障联系管理员");
                            return;
                        }

                        switch (service_name)
                        {
                            // Heartbeat messages are accepted and ignored; no reply is sent for
                            // them.
                            case "heartbeat":
                                break;
                            case "query_price":
                                query_price(message, topic);
                                break;
                            case "prepay_order":
                                prepay_order(message, topic);
                                break;
                            case "nolicence_in_park":
                                nolicence_in_park(message, topic);
                                break;
                            case "operate_liftrod":
                                operate_liftrod(message, topic);
                                break;
                            case "operate_long_liftrod":
                                operate_long_liftrod(message, topic);
                                break;
                            case "notice_capture":
                                notice_capture(message, topic);
                                break;
                            case "pass_through":
                                pass_through(message, topic);
                                break;
                            case "lock_car":
                                lock_car(message, topic);
                                break;
                            case "clientCmd":
                                clientCmd(message, topic);
                                break;

                            // From here to upBrakeOpLog the messages are the platform's
                            // acknowledgements of records this host uploaded. Their handlers take
                            // no topic because they never publish; they only set local upload
                            // flags or remove soft-deleted rows.
                            case "inpark":
                                inpark(message);
                                break;
                            case "outpark":
                                outpark(message);
                                break;
                            case "outPayData":
                                outPayData(message);
                                break;
                            case "upChannel":
                                upChannel(message);
                                break;
                            case "upAuthType":
                                upAuthType(message);
                                break;
                            case "upAuthGroups":
                                upAuthGroups(message);
                                break;
                            case "upPlateStandard":
                                upPlateStandard(message);
                                break;
                            case "upChargeStandard":
                                upChargeStandard(message);
                                break;
                            case "upload_month_member":
                                upload_month_member(message);
                                break;
                            case "upload_month_delete":
                                upload_month_delete(message);
                                break;
                            case "upload_month_order":
                                upload_month_order(message);
                                break;
                            case "uploadFreeDetails":
                                uploadFreeDetails(message);
                                break;
                            case "uploadPrePayDetails":
                                uploadPrePayDetails(message);
                                break;
                            case "upload_opPlate":
                                opPlate(message);
                                break;
                            case "upBlackCar":
                                upBlackCar(message);
                                break;
                            case "upBrakeOpLog":
                                upBrakeOpLog(message);
                                break;




                            // Month-card services are handled by UploadMonthCars_Pas, which
                            // receives the rewritten reply topic like the local handlers do.
                            case "down_month_member":
                                UploadMonthCars_Pas.down_month_member(message, topic);
                                break;
                            case "down_month_delete":
                                UploadMonthCars_Pas.down_month_delete(message, topic);
                                break;
                            case "down_month_notice":
                                UploadMonthCars_Pas.down_month_notice(message, topic);
                                break;
                            case "query_prodprice":
                                UploadMonthCars_Pas.query_prodprice(message, topic);
                                break;
                            case "monthcard_pay":
                                UploadMonthCars_Pas.monthcard_pay(message, topic);
                                break;
                            case "freeToPlate":
                                freeToPlate(message, topic);
                                break;
                            case "visitor_sync":
                                visitor_sync(message, topic);
                                break;
                            case "downBlackCar":
                                downBlackCar(message, topic);
                                break;
                            case "down_syncData":
                                down_syncData(message, topic);
                                break;


                            case "upHealthCodeToMQ":
                                upHealthCodeToMQ(message, topic);
                                break;

                            
                            case "down_plate_parameter":
                                down_plate_parameter(message, topic);
                                break;

                            case "codeInout":
                                codeInout(message, topic);
                                break;
                            case "settingReUpload":
                                settingReUpload(message, topic);
                                break;
                            case "down_opPlate":
                                down_opPlate(message, topic);
                                break;
                            case "down_PaySetting":
                                down_PaySetting(message, topic);
                                break;

                            case "query_channelPlateInfo":
                                query_channelPlateInfo(message, topic);
                                break;



                            // Unknown service names are dropped silently: nothing is logged beyond
                            // the receipt line and no reply is published.
                            default:
                                break;
                        }
                    }

                }
            }
            catch (Exception e)
            {
                // Catches exceptions from parsing and from every handler. A handler that throws
                // before reaching PublishAsync therefore sends no reply, and only this log line
                // records the failure.
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：" + e.Message + "|数据：" + data + "| 主题：" + topic);
            }
            
        }

        //健康码设备通知接口
        public static void upHealthCodeToMQ(JObject json, String topic)
        {
            // Runs only when health-code support is switched on in ParkConfig. Otherwise the
            // message is dropped, and no path in this method publishes a reply to the platform.
            if (ParkConfig.ParkCamera_healthCode_Open == 1)
            {
                // The device serial links the message to a channel. An empty or missing serial
                // skips the lookup entirely. Otherwise the loop picks the first controlList entry
                // whose controlOther.healthDeviceNum equals it, and entries with an empty serial
                // never match.
                string healthDeviceNum = GetValue(json, "deviceSN");
                if (!string.IsNullOrEmpty(healthDeviceNum))
                {
                    int controlId = -1;
                    foreach (KeyValuePair<int, ControlInfo> keyValue in Form_Main.controlList)
                    {
                        if (!string.IsNullOrEmpty(keyValue.Value.controlOther.healthDeviceNum)
                            && healthDeviceNum.Equals(keyValue.Value.controlOther.healthDeviceNum))
                        {
                            controlId = keyValue.Key;
                            break;
                        }
                    }

                    // controlId stays -1 when no channel owns the serial, so messages from unknown
                    // devices are ignored. codeColor falls back to 0 when missing or non-numeric:
                    // "2" gives 2 and "abc" gives 0. The whole json object is handed to the
                    // subscriber along with the parsed values.
                    if (controlId >= 0)
                    {
                        string codeColorStr = GetValue(json, "codeColor");
                        int codeColorParam = 0;
                        int.TryParse(codeColorStr, out codeColorParam);
                        MyDelegate.onReceivehealthCodeMsg?.Invoke(controlId, healthDeviceNum, codeColorParam, json);
                    }
                }
            }
        }

        //台账下发
        public static void down_plate_parameter(JObject json, String topic)
        {
            // Stores one vehicle ledger record sent by the platform. Remote images are first
            // fetched into local files so both json and the insert carry local relative paths. A
            // stored orderNo short-circuits to a success reply. Otherwise the handler deletes
            // older rows for the plate, may create a fixed vehicle, inserts the new row and
            // publishes the reply. Only then is json forwarded to a custom uploader. Missing keys
            // read as "" through GetValue, so ToUpper and Trim never see null.
            string plateNumber = GetValue(json, "plateNumber").ToUpper().Trim();
            string personName = GetValue(json, "personName");
            string mobile = GetValue(json, "mobile");

            //行驶证主页照片
            string driverCardImage = GetValue(json, "driverCardImage");
            if (!string.IsNullOrEmpty(driverCardImage) && (driverCardImage.Contains("http://") || driverCardImage.Contains("https://")))
            {
                // Images go to a fixed sub-folder under ParkImgUrl, created on first use. The
                // folder is checked on every message, so deleting it by hand between messages is
                // harmless.
                string path = ParkConfig.ParkImgUrl + "\\台账照片\\行驶证照";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                // The download is saved under a millisecond timestamp name. The compressed copy
                // gets a second, separately taken timestamp with an IMG prefix, and only that
                // copy's path is recorded. The downloaded original stays in the folder beside it.
                String fileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".JPG";
                HttpUtil.downloadImage(driverCardImage, path, fileName);

                driverCardImage = path + "\\IMG" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".JPG";
                ImageUtil.CompressImage(path + "\\" + fileName, driverCardImage, 90, 300, true);
                // Stripping ParkConfig.ParkImgUrl leaves a path relative to the image root. For
                // example <root>\台账照片\行驶证照\IMG<time>.JPG is stored as \台账照片\行驶证照\IMG<time>.JPG.
                // json is updated as well so the custom uploaders at the end see the local path,
                // not the original address.
                driverCardImage = driverCardImage.Replace(ParkConfig.ParkImgUrl, "");
                json["driverCardImage"] = driverCardImage;
            }

            //行驶证副页照片
            string driverCardImage2 = GetValue(json, "driverCardImage2");
            // Same download, compress and relativize steps as the main-page photo, into the 随车清单
            // folder; json is updated under driverCardImage2.
            if (!string.IsNullOrEmpty(driverCardImage2) && (driverCardImage2.Contains("http://") || driverCardImage2.Contains("https://")))
            {
                string path = ParkConfig.ParkImgUrl + "\\台账照片\\随车清单";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                String fileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".JPG";
                HttpUtil.downloadImage(driverCardImage2, path, fileName);

                driverCardImage2 = path + "\\IMG" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".JPG";
                ImageUtil.CompressImage(path + "\\" + fileName, driverCardImage2, 90, 300, true);
                driverCardImage2 = driverCardImage2.Replace(ParkConfig.ParkImgUrl, "");
                json["driverCardImage2"] = driverCardImage2;
            }

            //铭牌照片
            string engineImgUrl = GetValue(json, "engineImgUrl");
            // Same steps again for the nameplate photo, stored under 发动机铭牌 and written back to
            // json as engineImgUrl.
            if (!string.IsNullOrEmpty(engineImgUrl) && (engineImgUrl.Contains("http://") || engineImgUrl.Contains("https://")))
            {
                string path = ParkConfig.ParkImgUrl + "\\台账照片\\发动机铭牌";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                String fileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".JPG";
                HttpUtil.downloadImage(engineImgUrl, path, fileName);

                engineImgUrl = path + "\\IMG" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".JPG";
                ImageUtil.CompressImage(path + "\\" + fileName, engineImgUrl, 90, 300, true);
                engineImgUrl = engineImgUrl.Replace(ParkConfig.ParkImgUrl, "");
                json["engineImgUrl"] = engineImgUrl;
            }

            // A missing or non-numeric load value leaves yunShuLiang at 0. It is written into the
            // insert as a bare number, not a quoted string.
            string yunShuLiangStr = GetValue(json, "yunShuLiang");
            decimal yunShuLiang;
            decimal.TryParse(yunShuLiangStr, out yunShuLiang);
            string paiFangDuan = GetValue(json, "paiFangDuan");
            string engineNum = GetValue(json, "engineNum");
            string driverNum = GetValue(json, "driverNum");
            string driverNum2 = GetValue(json, "driverNum2");
            string carVinNum = GetValue(json, "carVinNum");
            string registeredTime = GetValue(json, "registeredTime");
            string goodsName = GetValue(json, "goodsName");
            string fuelType = GetValue(json, "fuelType");
            string greenNum = GetValue(json, "greenNum");
            string plateColor = GetValue(json, "plateColor");

            // Two incoming colour names are renamed to the local spellings: "绿色" becomes "新能源" and
            // "黄绿色" becomes "黄绿". The rename is applied to both the stored row and json; any other
            // colour passes through unchanged.
            if ("绿色".Equals(plateColor))
            {
                plateColor = "新能源";
                json["plateColor"] = plateColor;
            }
            else if ("黄绿色".Equals(plateColor))
            {
                plateColor = "黄绿";
                json["plateColor"] = plateColor;
            }

            string plateType = GetValue(json, "plateType");
            // plateType_name and plateType_id are parallel arrays. The incoming name is compared
            // with each entry after its spaces are removed, and the id at the same index replaces
            // it. For example "重型普通半挂车" matches index 0 and becomes "B11". The loop does not
            // break, so for a name listed twice the later index wins. An unmatched name is stored
            // as given.
            if (!string.IsNullOrEmpty(plateType))
            {
                for (int i = 0; i < plateType_name.Length; i++)
                {
                    string type = plateType_name[i].Replace(" ", "").Trim();
                    if (type.Equals(plateType))
                    {
                        plateType = plateType_id[i];
                        json["plateType"] = plateType;
                    }
                }
            }

            string useCharacter = GetValue(json, "useCharacter");
            string ownerName = GetValue(json, "ownerName");
            string address = GetValue(json, "address");
            string vehicleModel = GetValue(json, "vehicleModel");
            string issueDate = GetValue(json, "issueDate");
            string huowuName = GetValue(json, "huowuName");
            string huowuNum = GetValue(json, "huowuNum");
            string orderNo = GetValue(json, "orderNo");
            string dataType  = GetValue(json, "dataType");
            // dataType decides whether json is forwarded at the end of the method. Only the value
            // 0 triggers the custom uploaders, and a missing or non-numeric dataType also parses
            // to 0.
            int dataVal = 0;
            int.TryParse(dataType, out dataVal);
            string reservedStr = GetValue(json, "reservedStr");

            // msg starts as a failure text and becomes "成功" only for a stored or already-known
            // record. code is derived from msg just before each publish, so msg alone decides the
            // reply's outcome.
            string msg = "数据库处理失败";
            IDictionary<string, Object> retMap = new Dictionary<string, Object>();
            retMap.Add("service_name", "down_plate_parameter");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("plateNumber", plateNumber);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            // reservedStr is echoed back unchanged so the platform can pair this reply with its
            // request; the same pattern appears in most request handlers below.
            retMap.Add("reservedStr", reservedStr);

            // An empty orderNo skips the duplicate check and counts as new. A stored orderNo means
            // the record was already delivered. The handler then replies success without touching
            // the database and without forwarding to any custom uploader.
            int count = string.IsNullOrEmpty(orderNo) ? 0 : DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate_Parameter where orderNo='" + SqlText(orderNo) + "'");
            if (count > 0)
            {
                msg = "成功";
                retMap["msg"] = msg;
                if ("成功".Equals(msg))
                {
                    retMap["code"] = 1;
                }
                else
                {
                    retMap["code"] = 0;
                }

                String desc = " [台账信息下发] ";
                String result = JsonConvert.SerializeObject(retMap);
                NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
                PublishAsync(result, topic);
            }
            else
            {

                // Older ledger rows for the same plate are deleted first, so the insert below
                // replaces the plate's data instead of adding a second version. The plate number
                // here is the upper-cased, trimmed value.
                count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate_Parameter where plateNumber='" + SqlText(plateNumber) + "'");
                if (count > 0)
                {
                    DBHelper.ExecuteNonQuery("delete from Sys_Park_Plate_Parameter where plateNumber='" + SqlText(plateNumber) + "'");
                }

                // plateId links the ledger row to the fixed-vehicle table. When no plate row
                // exists it stays non-positive and the insert writes NULL, unless the auto-save
                // branch below creates a plate and sets it.
                long plateId = DBHelper.ExecuteLongValue("select id from Sys_Park_Plate where plateNumber='" + SqlText(plateNumber) + "'");

                if (plateId <= 0)
                {
                    //找不到对应车牌
                    if (ParkConfig.ParkFix_AutoSaveToFixPlate == 1)
                    {
                        // With auto-save on, a missing plate becomes a fixed vehicle. The person
                        // is looked up by name and updated when found, otherwise created. The
                        // plate is saved valid from today's midnight for ten years, and the person
                        // joins the group named 全部权限组. A zero-money charge record and an operation
                        // record are then written. pPlateId repeats the plateId lookup, so in this
                        // branch it is not a positive id.
                        int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + SqlText(personName) + "'");
                        int pPlateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + SqlText(plateNumber) + "'");

                        Person person = new Person();
                        person.pName = personName;
                        person.pPhone = mobile;
                        person.pAddress = address;
                        person.pParkSpaceCount = 1;
                        person.pSex = "男";
                        person.departId = 1;
                        person.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
                        // New serial numbers are the current MAX of the column plus 1, read at
                        // this moment; the same is done for the plate's cNumber below.
                        person.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1).ToString();
                        person.plate = new Plate();
                        person.plate.plateNumber = plateNumber.ToUpper();
                        person.plate.plateIdStr = "";
                        person.plate.plateParkingSpaceName = "";
                        person.plate.plateType = 1;
                        person.plate.authType = 1;
                        person.plate.beginTime = System.DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
                        person.plate.endTime = System.DateTime.Now.AddYears(10).ToString("yyyy-MM-dd") + " 00:00:00";
                        person.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
                        person.plate.pRemark = "台账车辆自动录入";
                        person.plate.cardNumber = "";
                        // The charge standard chosen is the lowest id among standards that are not
                        // soft-deleted, meaning isDel is 0 or NULL.
                        person.plate.pChargeId = DBHelper.ExecuteScalar("select  TOP 1 id from Sys_Park_ChargeStandard  where 1=1 and (isDel =0 or isDel is null) ORDER BY id");

                        person.id = personId;
                        person.plate.id = pPlateId;
                        person.plate.personId = personId;

                        ResultVO resulvao = new ResultVO();
                        resulvao.Code = 0;
                        resulvao.Message = "操作失败";
                        // personId <= 0 means no person has that name, so Save creates one and its
                        // new id is read back from the returned data. Otherwise the found person
                        // is updated with the incoming phone and address.
                        if (personId <= 0)
                        {
                            resulvao = PersonDao.Save(person);
                            person.id = (resulvao.data as Person).id;
                        }
                        else
                        {
                            person.id = personId;
                            resulvao = PersonDao.Update(person);
                        }
                        
                        // The person id from either branch is copied onto the plate before the
                        // plate is saved, which is what ties the new plate to the person.
                        person.plate.personId = person.id;
                        person.id = person.plate.personId;
                        person.plate.createName = "小程序";
                        if (plateId <= 0)
                        {
                            resulvao = PlateDao.Save(person.plate);
                            plateId = (resulvao.data as Plate).id;
                        }
                        else
                        {
                            person.plate.id = plateId;
                            resulvao = PlateDao.Update(person.plate);
                        }

                        // The auth group is found by its name; whatever id text comes back,
                        // including none, is passed to SaveAuthGroup unchanged.
                        String authId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组'");
                        resulvao = PersonDao.SaveAuthGroup(person.id, authId);

                        PlateCharge pc = new PlateCharge();
                        pc.personId = person.id;
                        pc.personName = person.pName;
                        pc.personPhone = person.pPhone;
                        pc.personAddress = person.pAddress;
                        pc.plateNumber = person.plate.plateNumber;
                        pc.pParkSpaceCount = person.pParkSpaceCount;
                        pc.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                        pc.createName = Form_Main.user.userName;
                        pc.beginTime = person.plate.beginTime;
                        pc.endTime = person.plate.endTime;
                        pc.chargeType = 2;
                        pc.authType = person.plate.authType;
                        pc.receiveMoney = 0;
                        pc.factMoney = 0;
                        pc.remark = "台账车辆";
                        // The order number is "M" followed by the current time as yyyyMMddHHmmss,
                        // for example M plus fourteen digits.
                        pc.orderNumber = "M" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                        DateTime bt = new DateTime();
                        DateTime et = new DateTime();
                        DateTime.TryParse(person.plate.beginTime, out bt);
                        DateTime.TryParse(person.plate.endTime, out et);


                        // payCount is the first value DateUtil.toResult returns for the begin/end
                        // span in HOUR mode. When the end does not follow the begin it is 0, for
                        // example when both times failed to parse and stayed at DateTime's
                        // default.
                        if (et > bt)
                        {
                            int[] dvalue = DateUtil.toResult(bt, et, DateUtil.diffResultFormat.HOUR);
                            int h = dvalue[0];
                            pc.payCount = h;
                        }
                        else
                        {
                            pc.payCount = 0;
                        }
                        pc.payUnit = "月";

                        PlateChargeDao.Save(pc);

                        PlateOperationRecord por = new PlateOperationRecord();
                        por.personName = person.pName;
                        por.personPhone = person.pPhone;
                        por.personAddress = person.pAddress;
                        por.plateNumber = person.plate.plateNumber;
                        por.OpName = "网络";
                        por.OpType = 1;
                        por.OpContent = "台账车辆";
                        por.beginTime = person.plate.beginTime;
                        por.endTime = person.plate.endTime;
                        PlateOperationRecordDao.Save(por);
                    }
                }

                // The insert writes text fields through SqlText, which doubles single quotes.
                // dataVal, yunShuLiang and plateId (or NULL) go in as bare values, and createTime
                // comes from the server's GetDate().
                StringBuilder updateSql = new StringBuilder();
                updateSql.Append("insert into Sys_Park_Plate_Parameter(dataType,orderNo,plateId,personName,mobile,plateNumber,yunShuLiang,paiFangDuan,engineNum,driverNum,");
                updateSql.Append("driverNum2,carVinNum,registeredTime,goodsName,driverCardImage,driverCardImage2,fuelType,greenNum,");
                updateSql.Append("plateColor,engineImgUrl,createTime,plateType,useCharacter,ownerName,userAddress,vehicleModel,issueDate,huowuName,huowuNum)");
                updateSql.Append(" values(" + dataVal + ",'" + SqlText(orderNo) + "'," + (plateId > 0 ? plateId.ToString() : "NULL") + ",'" + SqlText(personName) + "','" + SqlText(mobile) + "','" + SqlText(plateNumber) + "'," + yunShuLiang + ",'" + SqlText(paiFangDuan) + "','" + SqlText(engineNum) + "','" + SqlText(driverNum) + "',");
                updateSql.Append("'" + SqlText(driverNum2) + "','" + SqlText(carVinNum) + "','" + SqlText(registeredTime) + "','" + SqlText(goodsName) + "','" + SqlText(driverCardImage) + "',");
                updateSql.Append("'" + SqlText(driverCardImage2) + "','" + SqlText(fuelType) + "','" + SqlText(greenNum) + "',");
                updateSql.Append("'" + SqlText(plateColor) + "','" + SqlText(engineImgUrl) + "',GetDate(),");
                updateSql.Append("'" + SqlText(plateType) + "','" + SqlText(useCharacter) + "','" + SqlText(ownerName) + "','" + SqlText(address) + "','" + SqlText(vehicleModel) + "','" + SqlText(issueDate) + "','" + SqlText(huowuName) + "','" + SqlText(huowuNum) + "')");
                int flag = DBHelper.ExecuteNonQuery(updateSql.ToString());
                // The affected-row count decides success; 0 keeps the failure text in msg, and the
                // reply then carries code 0.
                if (flag > 0)
                {
                    msg = "成功";
                }
                retMap["msg"] = msg;
                if ("成功".Equals(msg))
                {
                    retMap["code"] = 1;
                }
                else
                {
                    retMap["code"] = 0;
                }

                String desc = " [台账信息下发] ";
                String result = JsonConvert.SerializeObject(retMap);
                NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
                PublishAsync(result, topic);


                // Forwarding happens after the reply is published. By then json carries local
                // image paths and the mapped colour and type. The else-if chain sends json only to
                // the first enabled integration. The 116 flag matches but forwards nothing, and
                // that match also stops the later 120 check.
                if (dataVal == 0)
                {
                    if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1)
                    {
                        Park_charge.otherPay.定制项目._2023.接口82_安阳市台账上传.DingZhi_JieKou82_Upload.UploadVehicleByCheckJson(json);
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1)
                    {
                        Park_charge.otherPay.定制项目._2024.DingZhi_JieKou104_Upload.UploadVehicleByCheckJson(json);
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou112_Open == 1)
                    {
                        Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统.DingZhi_JieKou112_Upload.UploadVehicleByCheckJson(json);
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1)
                    {//此接口不需要上报
                    }
                    else if (ParkConfig.ParkServer_DingZhi_JieKou120_Open == 1)
                    {
                        Park_charge.otherPay.定制项目._2024.接口120_沧州门禁数据对接.DingZhi_JieKou120_Upload.UploadVehicleByCheckJson(json);
                    }
                }
            }
        }


        //保存平台台账
        public static void SaveParameter2(JObject data)
        {
            // Writes a ledger record taken from a platform payload, translating codes into labels,
            // and publishes nothing. Unlike down_plate_parameter, it always makes sure a fixed
            // vehicle exists. The plate number doubles as the person's name, and an existing
            // plate's person is kept without update. A missing person or plate is created, and the
            // auth group is added only for a newly created person. Missing keys leave fields as
            // "".
            string plateNumber = "";
            /*须填写  “本地车牌号”*/
            if (data.ContainsKey("license"))
            {
                plateNumber = data.GetValue("license").ToString();
            }


            string plateColor = "";
            /*须填写  “本地车牌颜色”*/
            if (data.ContainsKey("licenseColor"))
            {
                plateColor = data.GetValue("licenseColor").ToString();
            }

            //排放标准
            String emissionStandard = "";
            if (data.ContainsKey("emissionStandard"))
            {
                emissionStandard = data.GetValue("emissionStandard").ToString();
            }
            // Emission codes map to labels: "4" becomes "国4" and "D" becomes "电动". Anything else,
            // including an empty or missing code, becomes "未知".
            switch (emissionStandard)
            {
                case "0":
                    emissionStandard = "国0";
                    break;
                case "1":
                    emissionStandard = "国1";
                    break;
                case "2":
                    emissionStandard = "国2";
                    break;
                case "3":
                    emissionStandard = "国3";
                    break;
                case "D":
                    emissionStandard = "电动";
                    break;
                case "4":
                    emissionStandard = "国4";
                    break;
                case "5":
                    emissionStandard = "国5";
                    break;
                case "6":
                    emissionStandard = "国6";
                    break;
                case "7":
                    emissionStandard = "国7";
                    break;
                case "X":
                    emissionStandard = "无排放阶段";
                    break;
                default:
                    emissionStandard = "未知";
                    break;
            }

            String fuelType = "";
            //能源种类
            if (data.ContainsKey("fuelType"))
            {
                fuelType = data.GetValue("fuelType").ToString();
            }
            // Fuel codes map the same way: "B" becomes "柴油" and "E" becomes "天然气". An unknown or
            // missing code becomes "未知".
            switch (fuelType)
            {
                case "A":
                    fuelType = "汽油";
                    break;
                case "B":
                    fuelType = "柴油";
                    break;
                case "C":
                    fuelType = "电";
                    break;
                case "D":
                    fuelType = "混合油";
                    break;
                case "E":
                    fuelType = "天然气";
                    break;
                case "F":
                    fuelType = "液化石油气";
                    break;
                case "L":
                    fuelType = "甲醇";
                    break;
                case "M":
                    fuelType = "乙醇";
                    break;
                case "N":
                    fuelType = "太阳能";
                    break;
                case "O":
                    fuelType = "混合动力";
                    break;
                case "P":
                    fuelType = "氢";
                    break;
                case "Q":
                    fuelType = "生物燃料";
                    break;
                case "Y":
                    fuelType = "无(仅限全挂车等无动力)";
                    break;
                case "Z":
                    fuelType = "其它";
                    break;
                default:
                    fuelType = "未知";
                    break;
            }

            String isControl = "";
            if (data.ContainsKey("isControl"))
            {
                //是否布控
                isControl = data.GetValue("isControl").ToString();
            }
            String controlReason = "";
            if (data.ContainsKey("controlReason"))
            {
                //布控原因
                controlReason = data.GetValue("controlReason").ToString();
            }
            String vehicleType = "";
            if (data.ContainsKey("vehicleType"))
            {
                //车辆种类
                vehicleType = data.GetValue("vehicleType").ToString();
            }
            String vin = "";
            if (data.ContainsKey("vin"))
            {
                //车辆vin码
                vin = data.GetValue("vin").ToString();
            }
            String registerDate = "";
            if (data.ContainsKey("registerDate"))
            {
                //登记日期
                registerDate = data.GetValue("registerDate").ToString();
            }
            String model = "";
            if (data.ContainsKey("model"))
            {
                //型号
                model = data.GetValue("model").ToString();
            }
            String networkStatus = "";
            if (data.ContainsKey("networkStatus"))
            {
                //网络状态
                networkStatus = data.GetValue("networkStatus").ToString();
            }
            String useCharacter = "";
            if (data.ContainsKey("useCharacter"))
            {
                //使用性质
                useCharacter = data.GetValue("useCharacter").ToString();
            }
            String drivingLicenseImg = "";
            //行驶证照片
            if (data.ContainsKey("drivingLicenseImg"))
            {
                drivingLicenseImg = data.GetValue("drivingLicenseImg").ToString();
            }

            if (!string.IsNullOrEmpty(drivingLicenseImg) && drivingLicenseImg.Contains("http://"))
            {
                string path = ParkConfig.ParkImgUrl + "\\台账照片\\行驶证照";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                String fileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".JPG";
                HttpUtil.downloadImage(drivingLicenseImg, path, fileName);

                drivingLicenseImg = path + "\\IMG" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".JPG";
                ImageUtil.CompressImage(path + "\\" + fileName, drivingLicenseImg, 90, 300, true);
                drivingLicenseImg = drivingLicenseImg.Replace(ParkConfig.ParkImgUrl, "");
            }
            
            String drivingLicenseImg2 = "";
            if (data.ContainsKey("drivingLicenseImg2"))
            {
                drivingLicenseImg2 = data.GetValue("drivingLicenseImg2").ToString();
            }
            if (!string.IsNullOrEmpty(drivingLicenseImg2) && drivingLicenseImg2.Contains("http://"))
            {
                string path = ParkConfig.ParkImgUrl + "\\台账照片\\随车清单";
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                String fileName = System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".JPG";
                HttpUtil.downloadImage(drivingLicenseImg2, path, fileName);

                drivingLicenseImg2 = path + "\\IMG" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".JPG";
                ImageUtil.CompressImage(path + "\\" + fileName, drivingLicenseImg2, 90, 300, true);
                drivingLicenseImg2 = drivingLicenseImg2.Replace(ParkConfig.ParkImgUrl, "");

            }
            
            String cdmc = "";
            if (data.ContainsKey("cdmc"))
            {
                //厂牌名称
                cdmc = data.GetValue("cdmc").ToString();

            }
            






            // The payload carries no owner name, so the plate number is used as the person name.
            // The same value goes into the ledger's personName column.
            String personName = plateNumber;
            // The plate's older ledger rows are removed first, so the insert at the end replaces
            // them.
            int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate_Parameter where plateNumber='" + SqlText(plateNumber) + "'");
            if (count > 0)
            {
                DBHelper.ExecuteNonQuery("delete from Sys_Park_Plate_Parameter where plateNumber='" + SqlText(plateNumber) + "'");
            }

            long plateId = DBHelper.ExecuteLongValue("select id from Sys_Park_Plate where plateNumber='" + SqlText(plateNumber) + "'");
            // The owner comes from the existing plate row. With no plate, personId is 0 and a new
            // person is created below.
            long personId = plateId > 0 ? DBHelper.ExecuteLongValue("select personId from Sys_Park_Plate where id=" + plateId) : 0;


            Person person = new Person();
            person.pName = personName;
            person.pPhone = "";
            person.pAddress = "";
            person.pParkSpaceCount = 1;
            person.pSex = "男";
            person.departId = 1;
            person.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
            // pNumber and cNumber are MAX of their columns plus 1 at this moment. The person
            // object is filled even when an existing person is reused, but only the create path
            // stores it.
            person.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1).ToString();
            person.plate = new Plate();
            person.plate.plateNumber = plateNumber.ToUpper();
            person.plate.plateIdStr = "";
            person.plate.plateParkingSpaceName = "";
            person.plate.plateType = 1;
            person.plate.authType = 1;
            person.plate.beginTime = System.DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            person.plate.endTime = System.DateTime.Now.AddYears(10).ToString("yyyy-MM-dd") + " 00:00:00";
            person.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
            person.plate.pRemark = "平台台账车辆";
            person.plate.cardNumber = "";
            person.plate.pChargeId = DBHelper.ExecuteScalar("select  TOP 1 id from Sys_Park_ChargeStandard  where 1=1 and (isDel =0 or isDel is null) ORDER BY id");

            person.id = personId;
            person.plate.id = plateId;
            person.plate.personId = personId;

            ResultVO resulvao = new ResultVO();
            resulvao.Code = 0;
            resulvao.Message = "操作失败";
            // An existing person is reused as is, without an Update call. down_plate_parameter
            // instead updates the person it finds by name.
            if (personId <= 0)
            {
                resulvao = PersonDao.Save(person);
                person.id = (resulvao.data as Person).id;
            }
            else
            {
                person.id = personId;
            }
            person.plate.personId = person.id;
            person.id = person.plate.personId;
            person.plate.createName = "小程序";
            // A new plate is saved and its id read back. An existing plate is passed to
            // PlateDao.Update with the fresh defaults built above: the ten-year window, the lowest
            // active charge standard and the 平台台账车辆 remark.
            if (plateId <= 0)
            {
                resulvao = PlateDao.Save(person.plate);
                plateId = (resulvao.data as Plate).id;
            }
            else
            {
                person.plate.id = plateId;
                resulvao = PlateDao.Update(person.plate);
            }

            String authId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组'");
            // Uses the original personId, so the auth-group link is added only when the person was
            // created in this call.
            if (personId <= 0)
            {
                resulvao = PersonDao.SaveAuthGroup(person.id, authId);
            }

            // An operation record is written on every call, whether the plate was new or existing.
            PlateOperationRecord por = new PlateOperationRecord();
            por.personName = person.pName;
            por.personPhone = person.pPhone;
            por.personAddress = person.pAddress;
            por.plateNumber = person.plate.plateNumber;
            por.OpName = "网络";
            por.OpType = 1;
            por.OpContent = "平台台账车辆";
            por.beginTime = person.plate.beginTime;
            por.endTime = person.plate.endTime;
            PlateOperationRecordDao.Save(por);


            StringBuilder updateSql = new StringBuilder();
            updateSql.Append("insert into Sys_Park_Plate_Parameter(plateId,personName,mobile,plateNumber,yunShuLiang,paiFangDuan,engineNum,driverNum,");
            updateSql.Append("driverNum2,carVinNum,registeredTime,goodsName,driverCardImage,driverCardImage2,fuelType,greenNum,");
            updateSql.Append("plateColor,engineImgUrl,createTime,plateType,useCharacter,ownerName,userAddress,vehicleModel,issueDate,huowuName)");
            // Fixed values fill the columns this payload has no source for: yunShuLiang 1 and
            // empty mobile, engine and driver numbers. registerDate is stored both as
            // registeredTime and as issueDate. vehicleType goes into plateType, cdmc into
            // goodsName and model into vehicleModel.
            updateSql.Append(" values(" + (plateId > 0 ? plateId.ToString() : "NULL") + ",'" + SqlText(personName) + "','','" + SqlText(plateNumber) + "',1,'" + SqlText(emissionStandard) + "','','',");
            updateSql.Append("'','" + SqlText(vin) + "','" + SqlText(registerDate) + "','" + SqlText(cdmc) + "','" + SqlText(drivingLicenseImg) + "',");
            updateSql.Append("'" + SqlText(drivingLicenseImg2) + "','" + SqlText(fuelType) + "','','" + SqlText(plateColor) + "','',GetDate(),");
            updateSql.Append("'" + SqlText(vehicleType) + "','" + SqlText(useCharacter) + "','','','" + SqlText(model) + "','" + SqlText(registerDate) + "','')");
            DBHelper.ExecuteNonQuery(updateSql.ToString());
        }

        //自主全量数据下载处理
        public static void down_syncData(JObject json, string topic)
        {
            // Starts a full re-upload of one data set chosen by type. "1" is month members, "2"
            // visitors, "3" blacklist and "4" preferential records. Any other type is ignored, and
            // no reply is published either way.
            string type = "";
            if (json.ContainsKey("type"))
            {
                type = json.GetValue("type").ToString();
            }
            if ("1".Equals(type))
            {
                UploadMonthCars_Pas.upload_month_get();
            }
            else if ("2".Equals(type))
            {
                Upload_Pas.upload_visitor_get();
            }
            else if ("3".Equals(type))
            {
                Upload_Pas.upload_blackcar_get();
            }
            else if ("4".Equals(type))
            {
                Upload_Pas.upload_preferential_get();
            }
        }

        //黑名单下发
        private static void downBlackCar(JObject json, string topic)
        {
            // Adds, edits or removes one blacklist entry and replies with black_uuid. The row is
            // found by black_uuid first and by plate number second, so a row stored without that
            // uuid can still be matched by its plate.
            string plateNumber = "";
            if (json.ContainsKey("plateNumber"))
            {
                plateNumber = json.GetValue("plateNumber").ToString();
            }
            
            string beginTime = "";
            if (json.ContainsKey("beginTime"))
            {
                 beginTime = json.GetValue("beginTime").ToString();
            }
            // A missing or unparseable time leaves DateTime.MinValue, and that value is still
            // written into the row below.
            DateTime bt = new DateTime();
            DateTime.TryParse(beginTime, out bt);

            string endTime = "";
            if (json.ContainsKey("endTime"))
            {
                 endTime = json.GetValue("endTime").ToString();
            }
            DateTime et = new DateTime();
            DateTime.TryParse(endTime, out et);

            string remark = "";
            if (json.ContainsKey("remark"))
            {
                 remark = json.GetValue("remark").ToString();
            }

            string black_uuid = "";
            if (json.ContainsKey("black_uuid"))
            {
                black_uuid = json.GetValue("black_uuid").ToString();
            }

            String createName = "";
            if (json.ContainsKey("createName"))
            {
                 createName = json.GetValue("createName").ToString();
            }
            String createTime = "";
            if (json.ContainsKey("createTime"))
            {
                 createTime = json.GetValue("createTime").ToString();
            }
            string reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                 reservedStr = json.GetValue("reservedStr").ToString();
            }

            string opType = "";
            if (json.ContainsKey("opType"))
            {
                 opType = json.GetValue("opType").ToString();
            }
            int opVal = 0;
            // A non-numeric or missing opType gives 0, which changes nothing and replies failure.
            int.TryParse(opType, out opVal);//1增加 2修改 3删除

            String msg = "数据库处理失败";
            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "downBlackCar");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("black_uuid", black_uuid);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("reservedStr", reservedStr);

            int plateId = 0;
            // Lookup by uuid comes first. An empty uuid only matches rows whose black_uuid is also
            // empty, in which case the plate lookup is not reached.
            plateId = DBHelper.ExecuteScalar("select id from Sys_Park_BlackPlate where black_uuid='" + SqlText(black_uuid) + "' ");
            if(plateId<=0)
            {
                plateId = DBHelper.ExecuteScalar("select id from Sys_Park_BlackPlate where plateNumber='" + SqlText(plateNumber) + "' ");
            }


            int flag = 0;
            switch (opVal)
            {
                // Add and edit are the same upsert: a found row is revived (isDel=0) and
                // overwritten, otherwise a new row is inserted. upload_yun and upload_yun2 are
                // reset to 0, the state that upBlackCar later sets back to 1 when the platform
                // acknowledges.
                case 1:
                case 2:
                    if (plateId > 0)
                    {
                        //修改
                        flag = DBHelper.ExecuteNonQuery("update Sys_Park_BlackPlate set isDel=0,upload_yun=0,upload_yun2=0,plateNumber='" + SqlText(plateNumber) + "',remark='" + SqlText(remark) + "',createName='" + SqlText(createName) + "',black_uuid='" + SqlText(black_uuid) + "',beginTime='" + bt + "',endTime='" + et + "',createTime='" + SqlText(createTime) + "' where id=" + plateId);
                    }
                    else
                    {
                        // Times are concatenated through DateTime's default ToString, so their
                        // text follows the machine's current culture settings.
                        flag = DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime,beginTime,endTime,isDel,black_uuid) values('" + SqlText(plateNumber) + "','" + SqlText(remark) + "','" + SqlText(createName) + "','" + SqlText(createTime) + "','" + bt + "','" + et + "',0,'" + SqlText(black_uuid) + "')");
                    }
                    break;
                // Delete is soft: the row gets isDel=1 and both upload flags reset to 0. If no row
                // was found, flag stays 0 and the reply reports failure.
                case 3:
                    
                    if (plateId > 0)
                    {
                        flag = DBHelper.ExecuteNonQuery("update Sys_Park_BlackPlate set isDel=1,upload_yun=0,upload_yun2=0 where id=" + plateId);
                    }
                    break;
                default:
                    break;
            }

            // Any affected row counts as success, so an update that matched a row reports 成功 even
            // if no value changed.
            msg = flag > 0 ? "成功" : "失败";

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [黑名单下发] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }


        //访客下发
        private static void visitor_sync(JObject json, string topic)
        {
            // Mirrors one visitor record from the platform, keyed by visitor_id, and replies with
            // that id and code 1 or 0.
            string visitor_id = "";
            if (json.ContainsKey("visitor_id"))
            {
                visitor_id = json.GetValue("visitor_id").ToString();
            }
            string plateNumber = "";
            if (json.ContainsKey("plateNumber"))
            {
                plateNumber = json.GetValue("plateNumber").ToString();
            }

            string beginTime = "";
            if (json.ContainsKey("beginTime"))
            {
                beginTime = json.GetValue("beginTime").ToString();
            }
            DateTime bt = new DateTime();
            DateTime.TryParse(beginTime, out bt);

            string endTime = "";
            if (json.ContainsKey("endTime"))
            {
                endTime = json.GetValue("endTime").ToString();
            }
            DateTime et = new DateTime();
            DateTime.TryParse(endTime, out et);

            string remark = "";
            if (json.ContainsKey("remark"))
            {   
                remark = json.GetValue("remark").ToString();
            }

            string opType = "";
            if (json.ContainsKey("opType"))
            {
                opType = json.GetValue("opType").ToString();
            }

            // When opType is absent or empty, operate_type is read instead; either one is parsed
            // into opVal below.
            if (string.IsNullOrEmpty(opType))
            {
                if (json.ContainsKey("operate_type"))
                {
                    opType = json.GetValue("operate_type").ToString();
                }
            }

            int opVal = 0;
            int.TryParse(opType, out opVal);//1增加 2修改 3删除

            string mobile = "";
            if (json.ContainsKey("mobile"))
            {
                mobile = json.GetValue("mobile").ToString();
            }
            string personName = "";
            if (json.ContainsKey("personName"))
            {
                personName = json.GetValue("personName").ToString();
            }

            String createTime = "";
            if (json.ContainsKey("createTime"))
            {
                createTime = json.GetValue("createTime").ToString();
            }

            string type = "";
            if (json.ContainsKey("type"))
            {
                type = json.GetValue("type").ToString();
            }
            int remarkVal = 0;
            // type is parsed into remarkVal and passed to every PlateVisitor call. A non-numeric
            // or missing type gives 0.
            int.TryParse(type, out remarkVal);

            string channelId = "";
            if (json.ContainsKey("channel_id"))
            {
                channelId = json.GetValue("channel_id").ToString();
            }
            // A missing or empty channel_id is stored as "0" rather than left empty.
            if (string.IsNullOrEmpty(channelId))
            {
                channelId = "0";
            }

            string attributes = "";
            if (json.ContainsKey("attributes"))
            {
                attributes = json.GetValue("attributes").ToString();
            }
            string reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }

            string chargeType = "";
            if (json.ContainsKey("chargeType"))
            {
                chargeType = json.GetValue("chargeType").ToString();
            }
            int chargeVal = 0;
            // chargeType and passCount parse to 0 when missing or non-numeric and are passed
            // through unchanged.
            int.TryParse(chargeType, out chargeVal);

            string passCount = "";
            if (json.ContainsKey("passCount"))
            {
                passCount = json.GetValue("passCount").ToString();
            }
            int passVal = 0;
            int.TryParse(passCount, out passVal);

            String msg = "数据库处理失败";
            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "visitor_sync");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("visitor_id", visitor_id);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("reservedStr", reservedStr);

            int flag = 0;

            // Add and edit both check visitor_id: an existing visitor is updated and a new one is
            // saved. opType 3 deletes by visitor_id alone, without checking that the visitor
            // exists first.
            switch (opVal)
            {
                case 1:
                case 2:
                    //修改
                    int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Visitor where visitor_id='" + SqlText(visitor_id) + "' ");
                    if (count > 0)
                    {
                        flag = PlateVisitor.UpdateVisitor(plateNumber, visitor_id, bt, et, mobile, remark, attributes, channelId, remarkVal, personName, createTime, chargeVal, passVal);
                    }
                    else
                    {
                        flag = PlateVisitor.SaveVisitor(plateNumber, visitor_id, bt, et, mobile, remark, attributes, channelId, remarkVal, personName, createTime, chargeVal, passVal);
                    }
                    break;
                case 3:
                    flag = PlateVisitor.DelVisitor(visitor_id);
                    break;
                default:
                    break;
            }

            // A log row is written only after a successful change. Success is still reported if
            // that log write affects no row, because msg is set no matter what the log call
            // returned.
            if (flag > 0)
            {
                flag = PlateVisitor.SaveVisitorLogs(plateNumber, visitor_id, bt, et, mobile, remark, attributes, channelId, remarkVal, personName, opVal, "平台", chargeVal);
                msg = "成功";
            }

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [访客管理下发] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        //平台透传处理
        private static void pass_through(JObject json, String topic)
        {
            // Hands an opaque data payload to one custom integration chosen by pass_type. That
            // integration's result is nested under "data" in the reply, next to the usual code and
            // msg.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            String reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }
            String pass_type = "";
            if (json.ContainsKey("pass_type"))
            {
                pass_type = json.GetValue("pass_type").ToString();
            }
            String uuid = "";
            if (json.ContainsKey("uuid"))
            {
                uuid = json.GetValue("uuid").ToString();
            }
            String data = "";
            if (json.ContainsKey("data"))
            {
                data = json.GetValue("data").ToString();
            }

            Dictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "pass_through");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("uuid", uuid);
            retMap.Add("reservedStr", reservedStr);
            // datamap is the default nested result, code 0 with a failure text. It is replaced by
            // whatever the chosen integration returns.
            IDictionary<String, Object> datamap = new Dictionary<String, Object>();
            datamap.Add("code", 0);
            datamap.Add("msg", "处理失败");
            String msg = "操作失败";
            // A mismatched park_id is answered with the local park id in msg, so the platform can
            // see which park replied.
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                // This one pass_type receives the raw data string rather than parsed JSON, so it
                // is handled even when data is not a JSON object.
                if ("20220923_YZPT".Equals(pass_type))
                {
                    msg = "成功";
                    datamap = DingZhi_JieKou32_Down.ReceiveJson(data);
                }
                else
                {
                    JObject jsondata = null;
                    try
                    {
                        // A parse failure, or data that is JSON but not an object (the cast
                        // throws), leaves jsondata null. The reply then carries the parse-failure
                        // message.
                        jsondata = (JObject)JsonConvert.DeserializeObject(data);
                    }
                    catch (Exception)
                    {
                        //不是JSONObject
                    }


                    if (jsondata == null)
                    {
                        msg = "data字符串转JSON失败";
                    }
                    else
                    {
                        switch (pass_type)
                        {
                            case "20210908_CarDown"://车队
                                msg = "成功";
                                
                                // Here msg is taken from the integration's own result, so this
                                // branch can report failure. The other branches report 成功 whatever
                                // their integration returns.
                                datamap = 透传定制接口.Receive_20210908(retMap, jsondata);
                                msg = datamap["msg"].ToString();
                                break;
                            case "20220105_FJNA":
                                msg = "成功";
                                datamap = DingZhi_JieKou2_Down.ReceiveJson(jsondata, null);
                                break;
                            case "20221123_CZDJ":
                                msg = "成功";
                                datamap = DingZhi_JieKou39_Down.ReceiveJson(jsondata);
                                break;
                            case "20230209_HNXY":
                                msg = "成功";
                                datamap = DingZhi_JieKou25_Down.ReceiveJson(jsondata);
                                break;
                            case "20230913_ZHYWZJJK":
                                msg = "成功";
                                datamap = DingZhi_JieKou66_Upload.ReceiveJson(jsondata);
                                break;
                            case "20240419_HUANGSHI":
                                msg = "成功";
                                datamap = DingZhi_JieKou59_Down.ReceiveJson(jsondata);
                                break;
                            case "20241204_WUXI":
                                msg = "成功";
                                datamap = Park_charge.otherPay.定制项目._2024.接口117_norralin无感支付对接.DingZhi_JieKou117_Down.ReceiveJson(jsondata);
                                break;
                            // An unknown pass_type keeps msg at 操作失败; the reason is given only
                            // inside the nested data.
                            default:
                                datamap["msg"] = "pass_type不匹配";
                                break;
                        }
                    } 
                }
            }
            // data is added after all branches so the reply holds the final datamap, including the
            // default one when no integration ran.
            retMap.Add("data", datamap);

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [平台透传接口] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        //平台锁车解锁处理
        private static void lock_car(JObject json, String topic)
        {
            // Sets or clears the lock on a car inside the park and replies with lock_key and
            // parkInOutOrder echoed from the request.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            String plateNumber = "";
            if (json.ContainsKey("plateNumber"))
            {
                plateNumber = json.GetValue("plateNumber").ToString();
            }
            String parkInOutOrder = "";
            if (json.ContainsKey("parkInOutOrder"))
            {
                parkInOutOrder = json.GetValue("parkInOutOrder").ToString();
            }
            String is_locked = "";
            if (json.ContainsKey("is_locked"))
            {
                is_locked = json.GetValue("is_locked").ToString();
            }
            String lock_key = "";
            if (json.ContainsKey("lock_key"))
            {
                lock_key = json.GetValue("lock_key").ToString();
            }
            String reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "lock_car");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("lock_key", lock_key);
            retMap.Add("parkInOutOrder", parkInOutOrder);
            retMap.Add("reservedStr", reservedStr);


            String msg = "操作失败";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                // The in-park record is found by plate number alone; parkInOutOrder is never
                // checked and is only echoed back.
                long id = DBHelper.ExecuteLongValue("select id from Sys_Park_InParkRecords where plateNumber='" + SqlText(plateNumber) + "'");
                if (id <= 0)
                {
                    msg = "场内找不到此车牌：" + plateNumber;
                }
                else
                {
                    // is_locked goes through SqlId, so "1" writes 1, and a non-numeric value such
                    // as "yes" writes NULL into locking. The lock key is stored as text beside it.
                    int flag = DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set locking=" + SqlId(is_locked) + ",lockingKey='" + SqlText(lock_key) + "' where id=" + id);
                    if (flag > 0)
                    {
                        msg = "成功";
                    }
                }
            }

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [平台锁车解锁] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        //行业对接平台出入场控制接口
        private static void clientCmd(JObject json, String topic)
        {
            // Entry or exit command for a channel. A channel loaded on this host gets onClientCmd.
            // A channel that exists only in the database is forwarded to connected socket clients.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            String type = "";
            if (json.ContainsKey("type"))
            {
                type = json.GetValue("type").ToString();
            }
            String reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }
            String plateNumber = "";
            if (json.ContainsKey("plateNumber"))
            {
                plateNumber = json.GetValue("plateNumber").ToString();
            }
            String channel_id = "";
            if (json.ContainsKey("channel_id"))
            {
                channel_id = json.GetValue("channel_id").ToString();
            }
            long cNumber = 0;
            // channel_id is the channel's cNumber; a non-numeric value gives 0.
            long.TryParse(channel_id, out cNumber);

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "clientCmd");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("reservedStr", reservedStr);

            String msg = "操作失败";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                msg = "成功";

                int ch = 0;
                // Finds the controlList position of the channel: keys 0 to Count-1 are visited,
                // and an entry whose cCameraState is 3 is passed over. A miss leaves ch equal to
                // Count. For example, with three channels and no usable match, ch ends at 3 and
                // the else branch runs.
                for (ch = 0; ch < Form_Main.controlList.Count; ch++)
                {
                    if (Form_Main.controlList[ch].cNumber == cNumber)
                    {
                        if (Form_Main.controlList[ch].cCameraState != 3)
                        {
                            break;
                        }
                    }
                }

                if (ch < Form_Main.controlList.Count)
                {

                    msg = "成功";
                    int typeVal = 0;
                    int.TryParse(type, out typeVal);
                    // The command type parses to 0 when missing. The subscriber receives the plate
                    // and the channel number, not the list position.
                    MyDelegate.onClientCmd?.Invoke(typeVal, plateNumber, cNumber);
                }
                else
                {
                    // V_Park_Control also lists channels handled by other hosts. A match means one
                    // of those should act, so an AllMsg with MsgType 8 is broadcast. Success is
                    // reported even when no socket client is connected and nothing is sent.
                    int flag = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                    if (flag > 0)
                    {
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg allmsg = new AllMsg();
                            allmsg.Code = 1;
                            allmsg.Message = "成功";
                            allmsg.MsgType = 8;

                            IDictionary<String, Object> data = new Dictionary<String, Object>();
                            data.Add("channelId", cNumber.ToString());
                            data.Add("plateNumber", plateNumber);
                            data.Add("type", type.ToString());
                            allmsg.Data = data;

                            SocketService.SendClientList(JsonConvert.SerializeObject(allmsg));
                        }

                        msg = "成功";
                    }
                    else
                    {
                        msg = "此通道编号" + cNumber + "未找到";
                    }
                }
                
            }

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [出入场控制接口] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        //车道监控抓拍，回调图片
        private static void notice_capture(JObject json, string topic)
        {
            // Asks a channel camera for a snapshot. On success nothing is published here. Instead
            // the reply topic travels with the request, either to onReceiveCapture or inside the
            // socket message's data. Only a refusal is answered immediately, by the block at the
            // end.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            String channel_name = "";
            if (json.ContainsKey("channel_name"))
            {
                channel_name = json.GetValue("channel_name").ToString();
            }
            String capture_time = "";
            if (json.ContainsKey("capture_time"))
            {
                capture_time = json.GetValue("capture_time").ToString();
            }
            String channel_id = "";
            if (json.ContainsKey("channel_id"))
            {
                channel_id = json.GetValue("channel_id").ToString();
            }
            long cNumber = 0;
            long.TryParse(channel_id, out cNumber);
            String capture_order = "";
            if (json.ContainsKey("capture_order"))
            {
                capture_order = json.GetValue("capture_order").ToString();
            }
            String reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "notice_capture");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("reservedStr", reservedStr);

            String msg = "";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                // Same position lookup as the other channel handlers: first entry with this
                // cNumber whose cCameraState is not 3, or Count when none.
                int ch = 0;
                for (ch = 0; ch < Form_Main.controlList.Count; ch++)
                {
                    if (Form_Main.controlList[ch].cNumber == cNumber)
                    {
                        if (Form_Main.controlList[ch].cCameraState != 3)
                        {
                            break;
                        }
                    }
                }

                if (ch < Form_Main.controlList.Count)
                {
                    msg = "成功";
                    // The channel position, capture_order, the value 99 and the reply topic are
                    // passed to the local capture subscriber.
                    MyDelegate.onReceiveCapture?.Invoke(ch,capture_order, 99, topic);
                }else{
                    // A channel known only to the database is treated as another host's. Socket
                    // clients get MsgType 7 with gateId, capture_order as remark, 99 and the
                    // topic.
                    int flag = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                    if (flag > 0)
                    {
                        msg = "成功";
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg allmsg = new AllMsg();
                            allmsg.Code = 1;
                            allmsg.Message = "成功";
                            allmsg.MsgType = 7;


                            IDictionary<String, Object> data = new Dictionary<String, Object>();
                            data.Add("gateId", cNumber.ToString());
                            data.Add("remark", capture_order.ToString());
                            data.Add("ParkYunPayType", "99");
                            data.Add("topic", topic);
                            allmsg.Data = data;

                            SocketService.SendClientList(JsonConvert.SerializeObject(allmsg));
                        }
                    }
                    else
                    {
                        msg = "未找到此通道编号：" + cNumber;
                    }

                }
            }
            

            // Only failure texts reach the publish below: park mismatch, an unknown channel, or an
            // empty msg.
            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;

                //不能进行抓拍，直接返回回调图片
                String desc = " [车道监控抓拍下发] ";
                String result = JsonConvert.SerializeObject(retMap);
                NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
                PublishAsync(result, topic);
            }
        }

        //远程开关闸
        private static void operate_liftrod(JObject json, String topic)
        {
            // Remote gate open or close. The reply echoes time, type, channel name and id, and
            // operate_order. The local channel is driven through onReceiveRemoteOpen; a channel
            // owned by another host gets an MsgType 5 broadcast.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            String channel_name = "";
            if (json.ContainsKey("channel_name"))
            {
                channel_name = json.GetValue("channel_name").ToString();
            }
            String operate_time = "";
            if (json.ContainsKey("operate_time"))
            {
                operate_time = json.GetValue("operate_time").ToString();
            }
            String operate_type = "";
            if (json.ContainsKey("operate_type"))
            {
                operate_type = json.GetValue("operate_type").ToString();
            }
            // operate_type is passed on as typeVal without a range check; a missing or non-numeric
            // value means 0.
            int typeVal = 0;
            int.TryParse(operate_type, out typeVal);
            String channel_id = "";
            if (json.ContainsKey("channel_id"))
            {
                channel_id = json.GetValue("channel_id").ToString();
            }
            long cNumber = 0;
            long.TryParse(channel_id, out cNumber);

            String operate_order = "";
            if (json.ContainsKey("operate_order"))
            {
                operate_order = json.GetValue("operate_order").ToString();
            }
            String reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "operate_liftrod");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("operate_time", operate_time);
            retMap.Add("operate_type", typeVal);
            retMap.Add("channel_name", channel_name);
            // channel_id is echoed as the parsed number, so a value like "abc" comes back as 0.
            retMap.Add("channel_id", cNumber);
            retMap.Add("operate_order", operate_order);
            retMap.Add("reservedStr", reservedStr);
            String msg = "";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                int ch = 0;
                for (ch = 0; ch < Form_Main.controlList.Count; ch++)
                {
                    if (Form_Main.controlList[ch].cNumber == cNumber)
                    {
                        if (Form_Main.controlList[ch].cCameraState != 3)
                        {
                            break;
                        }
                    }
                }

                if (ch < Form_Main.controlList.Count)
                {
                    msg = "成功";
                    // The subscriber receives the list position ch, not the channel number,
                    // together with the operation type.
                    MyDelegate.onReceiveRemoteOpen?.Invoke(ch, typeVal);
                }
                else {

                    // A database-only channel is forwarded as MsgType 5 with gateId and type.
                    // Success is reported even when no socket client receives it.
                    int flag = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                    if (flag > 0)
                    {
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg allmsg = new AllMsg();
                            allmsg.Code = 1;
                            allmsg.Message = "成功";
                            allmsg.MsgType = 5;

                            IDictionary<String, Object> data = new Dictionary<String, Object>();
                            data.Add("gateId", cNumber.ToString());
                            data.Add("type", typeVal.ToString());
                            allmsg.Data = data;

                            SocketService.SendClientList(JsonConvert.SerializeObject(allmsg));
                        }
                        msg = "成功";
                    }
                    else
                    {
                        msg = "此通道编号" + cNumber + "未找到";
                    }

                }
            }

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [远程开闸通知] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        //车队模式
        private static void operate_long_liftrod(JObject json, string topic)
        {
            // Same flow as operate_liftrod for the 车队 mode: onReceiveLongRemoteOpen locally,
            // MsgType 11 for channels on other hosts, with its own service name and log label.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            String channel_name = "";
            if (json.ContainsKey("channel_name"))
            {
                channel_name = json.GetValue("channel_name").ToString();
            }
            String operate_time = "";
            if (json.ContainsKey("operate_time"))
            {
                operate_time = json.GetValue("operate_time").ToString();
            }
            String operate_type = "";
            if (json.ContainsKey("operate_type"))
            {
                operate_type = json.GetValue("operate_type").ToString();
            }

            int typeVal = 0;
            int.TryParse(operate_type, out typeVal);
            String channel_id = "";
            if (json.ContainsKey("channel_id"))
            {
                channel_id = json.GetValue("channel_id").ToString();
            }
            long cNumber = 0;
            long.TryParse(channel_id, out cNumber);
            String operate_order = "";
            if (json.ContainsKey("operate_order"))
            {
                operate_order = json.GetValue("operate_order").ToString();
            }
            String reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "operate_long_liftrod");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("operate_time", operate_time);
            retMap.Add("operate_type", typeVal);
            retMap.Add("channel_name", channel_name);
            retMap.Add("channel_id", cNumber);
            retMap.Add("operate_order", operate_order);
            retMap.Add("reservedStr", reservedStr);
            String msg = "";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                // Position lookup shared with the other channel handlers; ch equal to Count means
                // the channel is not loaded here.
                int ch = 0;
                for (ch = 0; ch < Form_Main.controlList.Count; ch++)
                {
                    if (Form_Main.controlList[ch].cNumber == cNumber)
                    {
                        if (Form_Main.controlList[ch].cCameraState != 3)
                        {
                            break;
                        }
                    }
                }

                if (ch < Form_Main.controlList.Count)
                {
                    msg = "成功";
                    // Receives the list position and the operation type, the same arguments as the
                    // single remote-open call.
                    MyDelegate.onReceiveLongRemoteOpen?.Invoke(ch, typeVal);

                }
                else
                {
                    int flag = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                    if (flag > 0)
                    {
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg allmsg = new AllMsg();
                            allmsg.Code = 1;
                            allmsg.Message = "成功";
                            // MsgType 11 distinguishes this request from a plain remote open
                            // (MsgType 5) for the receiving host.
                            allmsg.MsgType = 11;

                            IDictionary<String, Object> data = new Dictionary<String, Object>();
                            data.Add("gateId", cNumber.ToString());
                            data.Add("type", typeVal.ToString());
                            allmsg.Data = data;

                            SocketService.SendClientList(JsonConvert.SerializeObject(allmsg));
                        }
                        msg = "成功";
                    }
                    else
                    {
                        msg = "此通道编号" + cNumber + "未找到";
                    }
                }
            }

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [车队模式通知] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        //无牌车入场处理
        private static void nolicence_in_park(JObject json, string topic)
        {
            // Lets a car without a recognised plate pass at a channel. plateNumber is used both as
            // the car number and as the user id in every forwarded form.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            String plateNumber = "";
            if (json.ContainsKey("plateNumber"))
            {
                plateNumber = json.GetValue("plateNumber").ToString();
            }
            String pay_time = "";
            if (json.ContainsKey("pay_time"))
            {
                pay_time = json.GetValue("pay_time").ToString();
            }

            String channel_id = "";
            if (json.ContainsKey("channel_id"))
            {
                channel_id = json.GetValue("channel_id").ToString();
            }
            long cNumber = 0;
            long.TryParse(channel_id, out cNumber);

            String type = "";
            if (json.ContainsKey("type"))
            {
                type = json.GetValue("type").ToString();
            }
            int typeVal = 0;
            int.TryParse(type, out typeVal);

            String reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "nolicence_in_park");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("reservedStr", reservedStr);
            retMap.Add("plateNumber", plateNumber);

            String msg = "";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                int ch = 0;
                for (ch = 0; ch < Form_Main.controlList.Count; ch++)
                {
                    if (Form_Main.controlList[ch].cNumber == cNumber)
                    {
                        if (Form_Main.controlList[ch].cCameraState != 3)
                        {
                            break;
                        }
                    }
                }

                if (ch < Form_Main.controlList.Count)
                {
                    bool isok = true;
                    // On entry channels (cIOType 1) with ground-loop checking enabled, the car
                    // must be standing on the loop (DiGanFlag), or the request is refused. Exit
                    // channels skip this check.
                    if (ParkConfig.ParkCameraListeningDiGan == 1 && Form_Main.controlList[ch].cIOType == 1)
                    {
                        if (!Form_Main.controlList[ch].DiGanFlag)
                        {
                            msg = "无牌车未触发地感禁止通行";
                            isok = false;
                        }
                    }

                    if (isok)
                    {
                        // The plate goes in twice (number and user id) with the channel position
                        // and the parsed type.
                        MyDelegate.onReceiveInOrOutPark?.Invoke(plateNumber, plateNumber, ch, typeVal);
                        msg = "成功";
                    }
                }
                else
                {
                    int flag = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                    if (flag > 0)
                    {
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg allmsg = new AllMsg();
                            allmsg.Code = 1;
                            allmsg.Message = "成功";
                            // MsgType 4 carries carNumber, userId, gateId and type for the host
                            // that owns the channel. Success is reported even when no socket
                            // client is connected.
                            allmsg.MsgType = 4;

                            IDictionary<String, Object> data = new Dictionary<String, Object>();
                            data.Add("carNumber", plateNumber);
                            data.Add("userId", plateNumber);
                            data.Add("gateId", cNumber.ToString());
                            data.Add("type", typeVal.ToString());
                            allmsg.Data = data;

                            SocketService.SendClientList(JsonConvert.SerializeObject(allmsg));
                        }
                        msg = "成功";
                    }
                    else
                    {
                        msg = "此通道编号" + cNumber + "未找到";
                    }

                }

                

            }

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [无牌车入场请求] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        //数据重传
        private static void settingReUpload(JObject json, string topic)
        {
            // Rewrites upload flags in bulk: upType picks the tables and state the value written.
            // A flag of 1 is what the acknowledgement handlers below set after the platform
            // confirms an upload. The reply carries no reservedStr.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            String upType = "";
            if (json.ContainsKey("upType"))
            {
                upType = json.GetValue("upType").ToString();
            }
            int upTypeVal = 0;
            // upType and state both parse to 0 when missing, so an empty request runs case 0 with
            // state 0.
            int.TryParse(upType, out upTypeVal);

            String state = "";
            if (json.ContainsKey("state"))
            {
                state = json.GetValue("state").ToString();
            }
            int stateVal = 0;
            int.TryParse(state, out stateVal);

            String beginTime = "";
            if (json.ContainsKey("beginTime"))
            {
                beginTime = json.GetValue("beginTime").ToString();
            }
            DateTime bt = new DateTime();
            // An unparseable time stays DateTime.MinValue, which the range cases treat as no time
            // window.
            DateTime.TryParse(beginTime, out bt);

            String endTime = "";
            if (json.ContainsKey("endTime"))
            {
                endTime = json.GetValue("endTime").ToString();
            }
            DateTime et = new DateTime();
            DateTime.TryParse(endTime, out et);

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "settingReUpload");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");

            String msg = "";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                String sql = "";
                switch (upTypeVal)
                {
                    // upType 0 covers the five configuration tables at once, and 1 to 5 each cover
                    // one of them. Sys_Park_AuthGroup uses its upload_yun column; the other four
                    // use upload_yun2.
                    case 0:
                        ExecuteNonQuery("update Sys_Park_Control set upload_yun2="+ stateVal);
                        ExecuteNonQuery("update Sys_Park_Common set upload_yun2=" + stateVal + "  where cType=1");
                        ExecuteNonQuery("update Sys_Park_ChargeStandard set upload_yun2=" + stateVal);
                        ExecuteNonQuery("update Sys_Park_PlateStandard set upload_yun2=" + stateVal);
                        ExecuteNonQuery("update Sys_Park_AuthGroup set upload_yun=" + stateVal);
                        break;
                    case 1:
                        ExecuteNonQuery("update Sys_Park_Control set upload_yun2=" + stateVal);
                        break;
                    case 2:
                        ExecuteNonQuery("update Sys_Park_Common set upload_yun2=" + stateVal + "  where cType=1");
                        break;
                    case 3:
                        ExecuteNonQuery("update Sys_Park_ChargeStandard set upload_yun2=" + stateVal);
                        break;
                    case 4:
                        ExecuteNonQuery("update Sys_Park_PlateStandard set upload_yun2=" + stateVal);
                        break;
                    case 5:
                        ExecuteNonQuery("update Sys_Park_AuthGroup set upload_yun=" + stateVal);
                        break;
                    case 6:
                        // Cases 6 to 9 affect a whole table unless both times parsed. Then only
                        // rows inside the inclusive BETWEEN window are touched. Example: upType 6,
                        // state 0 and both times valid sets upload_yun2 to 0 for every plate
                        // created in that window. If one time is missing, every plate row is set.
                        sql = "update Sys_Park_Plate set upload_yun2 = "+ stateVal;
                        if(bt> DateTime.MinValue && et > DateTime.MinValue)
                        {
                            sql += " where  createTime between '"+bt.ToString("yyyy-MM-dd HH:mm:ss")+"' and '"+et.ToString("yyyy-MM-dd HH:mm:ss") +"' ";
                        }
                        ExecuteNonQuery(sql);
                        break;
                    case 7:
                        sql = "update Sys_Park_InParkRecord_OpLog set upload_yun2=" + stateVal;
                        if (bt > DateTime.MinValue && et > DateTime.MinValue)
                        {
                            sql += " where  opTime between '" + bt.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + et.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        ExecuteNonQuery(sql);
                        break;
                    case 8:
                        sql = "update Sys_Park_BlackPlate set upload_yun2=" + stateVal;
                        if (bt > DateTime.MinValue && et > DateTime.MinValue)
                        {
                            sql += " where  createTime between '" + bt.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + et.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        ExecuteNonQuery(sql);
                        break;
                    case 9:
                        sql = "update Sys_Park_BrakeOpLog set upload_yun2=" + stateVal;
                        if (bt > DateTime.MinValue && et > DateTime.MinValue)
                        {
                            sql += " where  createTime between '" + bt.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + et.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                        }
                        ExecuteNonQuery(sql);
                        break;
                    // 99 ignores the requested state and forces 1. Configuration tables and the
                    // blacklist are flagged wholesale. The record tables only have their NULL or 0
                    // flags set to 1, so rows holding any other value keep it.
                    case 99:
                        stateVal = 1;
                        ExecuteNonQuery("update Sys_Park_Control set upload_yun2=" + stateVal);
                        ExecuteNonQuery("update Sys_Park_Common set upload_yun2=" + stateVal + "  where cType=1");
                        ExecuteNonQuery("update Sys_Park_ChargeStandard set upload_yun2=" + stateVal);
                        ExecuteNonQuery("update Sys_Park_PlateStandard set upload_yun2=" + stateVal);
                        ExecuteNonQuery("update Sys_Park_AuthGroup set upload_yun=" + stateVal);
                        ExecuteNonQuery("update Sys_Park_BlackPlate set upload_yun2=" + stateVal);

                        DBHelper.ExecuteNonQuery("update Sys_Park_OutPayRecords set upload_yun=1 WHERE upload_yun is NULL or upload_yun=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_BrakeOpLog set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecord_OpLog set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_FreeDetails set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_PayDetails set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_PlateOperationRecords set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");
                        DBHelper.ExecuteNonQuery("update Sys_Park_PlateCharge set upload_yun2=1 WHERE upload_yun2 is NULL or upload_yun2=0");

                        break;
                    default:
                        break;
                }                
                // Any matching park id reports success, including upType values that match no case
                // and change nothing.
                msg = "成功";
            }

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [控制数据重传] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        /// <summary>
        /// Logs each statement before running it, so settingReUpload's bulk updates leave a trace
        /// in the network log. The affected-row count is discarded.
        /// </summary>
        private static void ExecuteNonQuery(string sql)
        {
            NetWorkLog.Save("执行脚本：" + sql);
            DBHelper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// Switches cloud payment handling on or off and saves the choice. openState 2 sets the
        /// stop flags and any other value clears them. netType 1 touches only the PAS flag, 2 only
        /// ParkYunPayType_Stop, anything else both. Example: openState 2 with netType 1 sets
        /// ParkYunPayType_PAS_Stop to 1, and ReceiveJson then drops every service except this one.
        /// The reply is always success.
        /// </summary>
        private static void down_PaySetting(JObject json, string topic)
        {
            String openState = GetValue(json, "openState");
            int openStateVal = 0;
            int.TryParse(openState, out openStateVal);
            String netType = GetValue(json, "netType");
            int netTypeVal = 0;
            int.TryParse(netType, out netTypeVal);


            if (openStateVal == 2)
            {
                switch (netTypeVal)
                {
                    case 1:
                        ParkConfig.ParkYunPayType_PAS_Stop = 1;
                        break;
                    case 2:
                        ParkConfig.ParkYunPayType_Stop = 1;
                        break;
                    default:
                        ParkConfig.ParkYunPayType_PAS_Stop = 1;
                        ParkConfig.ParkYunPayType_Stop = 1;
                        break;
                }
            }
            else
            {
                switch (netTypeVal)
                {
                    case 1:
                        ParkConfig.ParkYunPayType_PAS_Stop = 0;
                        break;
                    case 2:
                        ParkConfig.ParkYunPayType_Stop = 0;
                        break;
                    default:
                        ParkConfig.ParkYunPayType_PAS_Stop = 0;
                        ParkConfig.ParkYunPayType_Stop = 0;
                        break;
                }
            }

            // The new flag values are written to Config.ini beside the executable only if that
            // file already exists; otherwise only the in-memory values change.
            IniFiles inif = new Park_common.unit.IniFiles(Application.StartupPath + "\\Config.ini");
            if (inif != null && inif.ExistINIFile())
            {
                inif.IniWriteValue("ParkConfig", "ParkYunPayType_Stop", ParkConfig.ParkYunPayType_Stop + "");
                inif.IniWriteValue("ParkConfig", "ParkYunPayType_PAS_Stop", ParkConfig.ParkYunPayType_PAS_Stop + "");
            }

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "down_PaySetting");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 1);
            retMap.Add("msg", "成功");

            String desc = " [下发支付设置返回] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        private static void down_opPlate(JObject json, string topic)
        {
            // Edits the in-park record of a plate. opType 1 deletes it, 2 renames its plate and 3
            // switches its charge standard by name. Each change is logged with opName as operator
            // and 云平台操作 as source.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            String reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }

            String opType = "";
            if (json.ContainsKey("opType"))
            {
                opType = json.GetValue("opType").ToString();
            }
            int opVal = 0;
            int.TryParse(opType, out opVal);

            String plateNumber = "";
            if (json.ContainsKey("plateNumber"))
            {
                plateNumber = json.GetValue("plateNumber").ToString();
            }

            String newPlateNumber = "";
            if (json.ContainsKey("newPlateNumber"))
            {
                newPlateNumber = json.GetValue("newPlateNumber").ToString();
            }

            String chargeStandardStr = "";
            if (json.ContainsKey("chargeStandardStr"))
            {
                chargeStandardStr = json.GetValue("chargeStandardStr").ToString();
            }

            String opTime = "";
            if (json.ContainsKey("opTime"))
            {
                opTime = json.GetValue("opTime").ToString();
            }

            String opName = "";
            if (json.ContainsKey("opName"))
            {
                opName = json.GetValue("opName").ToString();
            }

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "down_opPlate");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("reservedStr", reservedStr);

            String msg = "";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                msg = "成功";
                // Without an in-park record for the plate nothing changes and the reply names the
                // plate as not present.
                int inParkId = DBHelper.ExecuteScalar("select id from Sys_Park_InParkRecords where plateNumber='" + SqlText(plateNumber) + "'");

                if (inParkId <= 0)
                {
                    msg = "场内不存在此车牌号:" + plateNumber;
                }
                else
                {
                    String newName = opName;
                    int flag = 0;
                    switch (opVal)
                    {
                        case 1:
                            // The plate column is read before the delete only to decide whether a
                            // DEL_RECORD log is written: one log call per fetched row, each
                            // logging the request's plate. A failed read leaves table null, and
                            // the delete still runs but unlogged.
                            DataTable table = null;
                            try
                            {
                                table = DBHelper.ExecuteDataTable("select plateNumber from  Sys_Park_InParkRecords  where id=" + inParkId);
                            }
                            catch (Exception)
                            {

                            }

                            DBHelper.ExecuteNonQuery("delete from  Sys_Park_InParkRecords where id=" + inParkId);

                            if (table != null && table.Rows.Count > 0)
                            { 
                                for (int i = 0; i < table.Rows.Count; i++)
                                {
                                    OtherDao.SaveInParkRecordOpLog(Park_common.unit.EnumUtil.TPARK_InRecord_OPTYPE.DEL_RECORD, newName, plateNumber, "", "", "", "云平台操作");
                                }
                            }
                            break;
                        case 2:
                            // The rename log records the new and the old plate numbers. msg stays
                            // 成功 even if the update touched no row.
                            flag = DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set plateNumber='" + SqlText(newPlateNumber) + "' where id=" + inParkId);
                            OtherDao.SaveInParkRecordOpLog(Park_common.unit.EnumUtil.TPARK_InRecord_OPTYPE.MODIFY_RECORD_PLATENUMBER, newName, newPlateNumber, plateNumber, "", "", "云平台操作");
                            break;
                        case 3:
                            // The standard is found by its cName. An unknown name leaves the
                            // record unchanged and puts the missing name in msg. The old
                            // standard's name is read before the update so the log can show both.
                            int chargeId = DBHelper.ExecuteScalar("select id from Sys_Park_ChargeStandard where cName='" + SqlText(chargeStandardStr) + "'");
                            if (chargeId <= 0)
                            {
                                msg = "不存在此收费标准:" + chargeStandardStr;
                            }
                            else
                            {
                                String oldStandardStr = DBHelper.ExecuteValue("select c.cName from Sys_Park_InParkRecords r INNER JOIN Sys_Park_ChargeStandard c on r.ChargeStandardId=c.id where r.id="+ inParkId);
                                flag = DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set ChargeStandardId=" + chargeId + " where id=" + inParkId);
                                OtherDao.SaveInParkRecordOpLog(Park_common.unit.EnumUtil.TPARK_InRecord_OPTYPE.MODIFY_RECORD_CHARGESTANDARD, newName, plateNumber, "", chargeStandardStr, oldStandardStr, "云平台操作");
                            }
                            break;
                        default:
                            // An opType outside 1 to 3 is rejected only after the in-park record
                            // is confirmed to exist.
                            msg = "无效OpType";
                            break;
                    }
                }
            }

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [下发场内车牌操作返回] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }


        //查询通道中识别车辆
        private static void query_channelPlateInfo(JObject json, string topic)
        {
            // Reports which car is currently at a channel. A channel loaded here is read from
            // Form_Main.InOutPlateList by list position. A channel of another host is read from
            // ReceiveClientAllMsg.CLientPlateList_In by channel number.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }

            String channel_id = "";
            if (json.ContainsKey("channel_id"))
            {
                channel_id = json.GetValue("channel_id").ToString();
            }
            long cNumber = 0;
            long.TryParse(channel_id, out cNumber);


            String reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "query_channelPlateInfo");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("reservedStr", reservedStr);


            String msg = "";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                // ionType defaults to 1 and is taken only from a local channel, so remote channels
                // always report the entry time as passTime.
                int ionType = 1;
                int con = -1;
                for (int ch = 0; ch < Form_Main.controlList.Count; ch++)
                {
                    if (Form_Main.controlList[ch].cNumber == cNumber)
                    {
                        if (Form_Main.controlList[ch].cCameraState != 3)
                        {
                            con = ch;
                            ionType = Form_Main.controlList[ch].cIOType;
                            break;
                        }
                    }
                }
                ParkPlateInfo ppi = null;
                if (con < 0)
                {
                    if (!ReceiveClientAllMsg.CLientPlateList_In.ContainsKey(cNumber))
                    {
                        msg = "此通道现在没有车辆";
                    }
                    else
                    {
                        ppi = ReceiveClientAllMsg.CLientPlateList_In[cNumber];
                    }
                }
                else
                {
                    if (!Form_Main.InOutPlateList.ContainsKey(con))
                    {
                        msg = "此通道现在没有车辆";
                    }
                    else
                    {
                        ppi = Form_Main.InOutPlateList[con];
                    }
                }

                // With no tracked car, a bare recognition result in PlateInfoList2 still counts.
                // Its plate is returned with an empty order and the current time as both
                // inParkTime and passTime.
                if (ppi == null)
                {
                    msg = "此通道现在没有车辆";

                    //判断抓拍识别构件
                    if (Form_Main.PlateInfoList2 != null && Form_Main.PlateInfoList2.ContainsKey(con))
                    {
                        msg = "成功";
                        retMap.Add("plateNumber", Form_Main.PlateInfoList2[con].VNumber);
                        retMap.Add("parkInOutOrder", "");
                        retMap.Add("inParkTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                        retMap.Add("passTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                }
                else{
                    msg = "成功";
                    retMap.Add("plateNumber", ppi.plateNumber);
                    retMap.Add("parkInOutOrder", ppi.parkInOutOrder);
                    retMap.Add("inParkTime", ppi.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    // passTime is the entry time on entry channels (ionType 1) and the exit time
                    // on all others.
                    retMap.Add("passTime", (ionType == 1 ? ppi.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") : ppi.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss")));
                }
            }

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [查询通道识别车辆] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        //无牌出入
        private static void codeInout(JObject json, string topic)
        {
            // Same channel check, ground-loop rule and MsgType 4 forwarding as nolicence_in_park,
            // under the codeInout service name; the log label is shared with it.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            String plateNumber = "";
            if (json.ContainsKey("plateNumber"))
            {
                plateNumber = json.GetValue("plateNumber").ToString();
            }

            String channel_id = "";
            if (json.ContainsKey("channel_id"))
            {
                channel_id = json.GetValue("channel_id").ToString();
            }
            long cNumber = 0;
            long.TryParse(channel_id, out cNumber);

            String type = "";
            if (json.ContainsKey("type"))
            {
                type = json.GetValue("type").ToString();
            }
            int typeVal = 0;
            int.TryParse(type, out typeVal);

            String reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "codeInout");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("reservedStr", reservedStr);

            String msg = "";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                int ch = 0;
                for (ch = 0; ch < Form_Main.controlList.Count; ch++)
                {
                    if (Form_Main.controlList[ch].cNumber == cNumber)
                    {
                        if (Form_Main.controlList[ch].cCameraState != 3)
                        {
                            break;
                        }
                    }
                }

                if (ch < Form_Main.controlList.Count)
                {
                    bool isok = true;
                    // Entry channels refuse the request when ground-loop checking is on and the
                    // loop reports no car.
                    if (ParkConfig.ParkCameraListeningDiGan == 1 && Form_Main.controlList[ch].cIOType == 1)
                    {
                        if (!Form_Main.controlList[ch].DiGanFlag)
                        {
                            msg = "无牌车未触发地感禁止通行";
                            isok = false;
                        }
                    }

                    if (isok)
                    {
                        MyDelegate.onReceiveInOrOutPark?.Invoke(plateNumber, plateNumber, ch, typeVal);
                        msg = "成功";
                    }
                }
                else
                {
                    int flag = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                    if (flag > 0)
                    {
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg allmsg = new AllMsg();
                            allmsg.Code = 1;
                            allmsg.Message = "成功";
                            allmsg.MsgType = 4;

                            IDictionary<String, Object> data = new Dictionary<String, Object>();
                            data.Add("carNumber", plateNumber);
                            data.Add("userId", plateNumber);
                            data.Add("gateId", cNumber.ToString());
                            data.Add("type", typeVal.ToString());
                            allmsg.Data = data;

                            SocketService.SendClientList(JsonConvert.SerializeObject(allmsg));
                        }
                        msg = "成功";
                    }
                    else
                    {
                        msg = "此通道编号" + cNumber + "未找到";
                    }

                }
            }

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [无牌车入场请求] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        //获取支付金额
        private static void query_price(JObject json, String topic)
        {
            // Computes the current fee for a plate and replies with amounts in cents. pay_scene 0
            // bills by plate number. 1 bills the car now at out_channel_id and falls back to
            // plateNumber. Any other scene leaves msg empty, which replies with code 0.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            String plateNumber = "";
            if (json.ContainsKey("plateNumber"))
            {
                plateNumber = json.GetValue("plateNumber").ToString();
            }
            String pay_scene = "";
            if (json.ContainsKey("pay_scene"))
            {
                pay_scene = json.GetValue("pay_scene").ToString();
            }
            int sceneVal = 0;
            int.TryParse(pay_scene, out sceneVal);
            String out_channel_id = "";
            if (json.ContainsKey("out_channel_id"))
            {
                out_channel_id = json.GetValue("out_channel_id").ToString();
            }
            String reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "query_price");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("reservedStr", reservedStr);

            String msg = "";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                // A throwaway exit-channel ControlInfo (cIOType 2) and a blue-plate PlateInfo let
                // ParkPlateDao bill a plate without a real camera event. Both are reused by the
                // fallbacks below.
                ControlInfo controlInfo = new ControlInfo();
                controlInfo.cIOType = 2;
                PlateInfo info = new PlateInfo();
                info.VNumber = "";
                info.PlateColor = "蓝色";
                info.inWay = 1;
                ParkPlateInfo ppi = null;
                switch (sceneVal)
                {
                    case 1:
                        long out_cNumber = 0;
                        long.TryParse(out_channel_id, out out_cNumber);
                        // out_channel_id must parse to a positive number; 0, a negative or a
                        // non-numeric value is refused before any lookup.
                        if (out_cNumber <= 0)
                        {
                            msg = "通道编号必须大于0";
                        }
                        else
                        {

                            int con = -1;
                            // Local channel lookup by cNumber with the usual cCameraState 3 skip;
                            // con stays -1 when the channel is not on this host.
                            for (int con1 = 0; con1 < Form_Main.controlList.Count; con1++)
                            {
                                if (Form_Main.controlList[con1].cNumber == out_cNumber)
                                {
                                    if (Form_Main.controlList[con1].cCameraState != 3)
                                    {
                                        con = con1;
                                        break;
                                    }
                                }
                            }
                            if (con < 0)
                            {
                                if (!ReceiveClientAllMsg.CLientPlateList.ContainsKey(out_cNumber))
                                {
                                    msg = "此通道现在没有车辆出场";
                                }
                                else
                                {
                                    // For another host's channel the tracked plate is re-billed
                                    // from its number alone on the throwaway exit channel. The
                                    // extra false argument matches the local re-billing further
                                    // down.
                                    ppi = ReceiveClientAllMsg.CLientPlateList[out_cNumber];
                                    info.VNumber = ppi.plateNumber;
                                    ppi = ParkPlateDao.GetPlateInfo(controlInfo, info, "admin", true, false);
                                }
                            }
                            else
                            {
                                if (!Form_Main.InOutPlateList.ContainsKey(con))
                                {
                                    msg = "此通道现在没有车辆出场";
                                }
                                else
                                {
                                    ppi = Form_Main.InOutPlateList[con];
                                }
                            }

                            // A tracked car is discarded when its in-park record no longer exists,
                            // for example after the car left, and billing falls back to the
                            // request's plateNumber. Without a plateNumber the reply says no car
                            // is leaving.
                            if (ppi == null || DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where  id=" + ppi.inParkId) <= 0)
                            {
                                if (!string.IsNullOrEmpty(plateNumber))
                                {
                                    info.VNumber = plateNumber;
                                    ppi = ParkPlateDao.GetPlateInfo(controlInfo, info, "admin", true);
                                    // Only 计费成功 and 免费车辆 count as a price. Any other billMsg is
                                    // passed back as msg, and a null result asks the caller to
                                    // check the charge standards.
                                    if (ppi != null && ("计费成功".Equals(ppi.billMsg) || "免费车辆".Equals(ppi.billMsg)))
                                    {
                                        retMap.Add("plateNumber", ppi.plateNumber);
                                        retMap.Add("parkInOutOrder", ppi.parkInOutOrder);
                                        retMap.Add("freeOutMinutes", ParkConfig.prepayFreeTime);
                                        retMap.Add("parkHourMinutes", ppi.parkHourMinutes);
                                        retMap.Add("inParkTime", ppi.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                        retMap.Add("queryTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                        // Each amount is rounded to two decimals, multiplied by
                                        // 100 and cast to int, so 12.50 becomes 1250. factMoney is
                                        // prepaid plus still-to-pay: 3.00 + 9.50 gives 1250.
                                        retMap.Add("receiveMoney", (int)(System.Math.Round(ppi.receiveMoney, 2) * 100));
                                        retMap.Add("factMoney", (int)(System.Math.Round(ppi.prePayMoney + ppi.nowPayMoney, 2) * 100));
                                        retMap.Add("prePayMoney", (int)(System.Math.Round(ppi.prePayMoney, 2) * 100));
                                        retMap.Add("freeMoney", (int)(System.Math.Round(ppi.freeMoney, 2) * 100));
                                        retMap.Add("nowPayMoney", (int)(System.Math.Round(ppi.nowPayMoney, 2) * 100));
                                        msg = "成功";

                                        // areaId comes from the in-park record. smallPark is true
                                        // when that area's parkLevel is above 1: level 2 gives
                                        // true, level 1 false. The raw id and level are returned
                                        // beside it.
                                        int areaId = DBHelper.ExecuteScalar("select Top 1 areaId from Sys_Park_InParkRecords where id=" + ppi.inParkId);

                                        int arealevel = DBHelper.ExecuteScalar("select parkLevel from Sys_Park_Area where id=" + areaId);

                                        retMap.Add("smallPark", arealevel > 1);
                                        retMap.Add("areaId", areaId);
                                        retMap.Add("arealevel", arealevel);
                                        retMap.Add("arrearsInfo", ppi.arrearsInfo);
                                    }
                                    else
                                    {
                                        msg = ppi == null ? "计费失败请检查收费标准" : ppi.billMsg;
                                    }
                                }
                                else
                                {
                                    msg = "此通道现在没有车辆出场";
                                }
                            }
                            else
                            {

                                // Before re-billing a tracked car the plate is re-read from its
                                // in-park record, so a plate changed in the record since capture
                                // is the one billed.
                                if (ppi.inParkId > 0)
                                {
                                    ppi.info.VNumber = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where  id=" + ppi.inParkId);
                                }
                                // This path bills under the logged-in user's name, while the other
                                // paths pass "admin".
                                ppi = ParkPlateDao.GetPlateInfo(ppi.controlInfo, ppi.info, Form_Main.user.userName, true, false);
                                if (ppi == null || (!"计费成功".Equals(ppi.billMsg) && !"免费车辆".Equals(ppi.billMsg)))
                                {
                                    msg = ppi == null ? "计费失败请检查收费标准" : ppi.billMsg;
                                }
                                else
                                {
                                    retMap.Add("plateNumber", ppi.plateNumber);
                                    retMap.Add("parkInOutOrder", ppi.parkInOutOrder);
                                    retMap.Add("freeOutMinutes", ParkConfig.prepayFreeTime);
                                    retMap.Add("parkHourMinutes", ppi.parkHourMinutes);
                                    retMap.Add("inParkTime", ppi.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                    retMap.Add("queryTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                                    retMap.Add("receiveMoney", (int)(System.Math.Round(ppi.receiveMoney, 2) * 100));
                                    retMap.Add("factMoney", (int)(System.Math.Round(ppi.prePayMoney + ppi.nowPayMoney, 2) * 100));
                                    retMap.Add("prePayMoney", (int)(System.Math.Round(ppi.prePayMoney, 2) * 100));
                                    retMap.Add("freeMoney", (int)(System.Math.Round(ppi.freeMoney, 2) * 100));
                                    retMap.Add("nowPayMoney", (int)(System.Math.Round(ppi.nowPayMoney, 2) * 100));

                                    retMap.Add("arrearsInfo", ppi.arrearsInfo);

                                    msg = "成功";

                                    int areaId = DBHelper.ExecuteScalar("select Top 1 areaId from Sys_Park_InParkRecords where id=" + ppi.inParkId);

                                    int arealevel = DBHelper.ExecuteScalar("select parkLevel from Sys_Park_Area where id=" + areaId);

                                    retMap.Add("smallPark", arealevel > 1);
                                    retMap.Add("areaId", areaId);
                                    retMap.Add("arealevel", arealevel);
                                }
                                
                            }
                        }

                        break;
                    // Scene 0 bills the given plate directly on the throwaway exit channel, with
                    // the same success tests and cent conversion as scene 1.
                    case 0:
                        info.VNumber = plateNumber;
                        ppi = ParkPlateDao.GetPlateInfo(controlInfo, info, "admin", true);
                        if (ppi != null && ("计费成功".Equals(ppi.billMsg) || "免费车辆".Equals(ppi.billMsg)))
                        {
                            retMap.Add("plateNumber", ppi.plateNumber);
                            retMap.Add("parkInOutOrder", ppi.parkInOutOrder);
                            retMap.Add("freeOutMinutes", ParkConfig.prepayFreeTime);
                            retMap.Add("parkHourMinutes", ppi.parkHourMinutes);
                            retMap.Add("inParkTime", ppi.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            retMap.Add("queryTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            retMap.Add("receiveMoney", (int)(System.Math.Round(ppi.receiveMoney, 2) * 100));
                            retMap.Add("factMoney", (int)(System.Math.Round(ppi.prePayMoney + ppi.nowPayMoney, 2) * 100));
                            retMap.Add("prePayMoney", (int)(System.Math.Round(ppi.prePayMoney, 2) * 100));
                            retMap.Add("freeMoney", (int)(System.Math.Round(ppi.freeMoney, 2) * 100));
                            retMap.Add("nowPayMoney", (int)(System.Math.Round(ppi.nowPayMoney, 2) * 100));
                            retMap.Add("arrearsInfo", ppi.arrearsInfo);
                            msg = "成功";

                            int areaId = DBHelper.ExecuteScalar("select Top 1 areaId from Sys_Park_InParkRecords where id=" + ppi.inParkId);

                            int arealevel = DBHelper.ExecuteScalar("select parkLevel from Sys_Park_Area where id=" + areaId);

                            retMap.Add("smallPark", arealevel > 1);
                            retMap.Add("areaId", areaId);
                            retMap.Add("arealevel", arealevel);
                        }
                        else
                        {
                            msg = ppi == null ? "计费失败请检查收费标准" : ppi.billMsg;
                        }
                        break;
                }
            }

            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [获取支付金额] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        //支付订单通知
        private static void prepay_order(JObject json, string topic)
        {
            // Records a payment made through the platform and, for plateless cars, can open the
            // exit gate. Replies carry plateNumber, trade_no and the amount in cents. A repeated
            // notification with a known trade_no is answered with success and creates no second
            // record.
            String park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            String plateNumber = "";
            if (json.ContainsKey("plateNumber"))
            {
                plateNumber = json.GetValue("plateNumber").ToString();
            }
            String isUnlicensed = "";
            if (json.ContainsKey("isUnlicensed"))
            {
                isUnlicensed = json.GetValue("isUnlicensed").ToString();
            }
            int isUn = 0;
            int.TryParse(isUnlicensed, out isUn);
            String parkInOutOrder = "";
            if (json.ContainsKey("parkInOutOrder"))
            {
                parkInOutOrder = json.GetValue("parkInOutOrder").ToString();
            }
            String trade_no = "";
            if (json.ContainsKey("trade_no"))
            {
                trade_no = json.GetValue("trade_no").ToString();
            }
            String authCode = "";
            if (json.ContainsKey("authCode"))
            {
                authCode = json.GetValue("authCode").ToString();
            }
            String pay_channel = "";
            if (json.ContainsKey("pay_channel"))
            {
                pay_channel = json.GetValue("pay_channel").ToString();
            }
            String pay_type = "";
            if (json.ContainsKey("pay_type"))
            {
                pay_type = json.GetValue("pay_type").ToString();
            }
            String pay_time = "";
            if (json.ContainsKey("pay_time"))
            {
                pay_time = json.GetValue("pay_time").ToString();
            }
            String pay_money = "";
            if (json.ContainsKey("pay_money"))
            {
                pay_money = json.GetValue("pay_money").ToString();
            }
            int pay_money_num = 0;
            int.TryParse(pay_money, out pay_money_num);
            // pay_money is in cents: 1250 becomes 12.50. A missing value gives 0, which skips both
            // the pay-before-entry insert and the prepay save.
            decimal pay_decimal = System.Math.Round((decimal)(pay_money_num * 0.01), 2);
            String out_channel_id = "";
            if (json.ContainsKey("out_channel_id"))
            {
                out_channel_id = json.GetValue("out_channel_id").ToString();
            }
            long out_channel_num = 0;
            long.TryParse(out_channel_id, out out_channel_num);
            String reservedStr = "";
            if (json.ContainsKey("reservedStr"))
            {
                reservedStr = json.GetValue("reservedStr").ToString();
            }
            String pay_state = "";
            if (json.ContainsKey("pay_state"))
            {
                pay_state = json.GetValue("pay_state").ToString();
            }
            int pay_state_num = 0;
            int.TryParse(pay_state, out pay_state_num);
            String pay_message = "";
            if (json.ContainsKey("pay_message"))
            {
                pay_message = json.GetValue("pay_message").ToString();
            }
            String pay_scene = "";
            if (json.ContainsKey("pay_scene"))
            {
                pay_scene = json.GetValue("pay_scene").ToString();
            }
            int pay_sceneVal = 0;
            int.TryParse(pay_scene, out pay_sceneVal);

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "prepay_order");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("plateNumber", plateNumber);
            retMap.Add("trade_no", trade_no);
            retMap.Add("pay_money", pay_money_num);
            retMap.Add("reservedStr", reservedStr);
            String msg = "处理失败";
            // Only pay_state 1 is processed. Any other state is answered as not successful without
            // touching records.
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号："+JaldeViaInfo.parkId;
            }
            else if(pay_state_num != 1)
            {
                msg = "支付状态非成功";
            }
            else
            {

                int count = 0;
                // With no trade_no the duplicate check is skipped, so every such notification is
                // processed as new.
                if (string.IsNullOrEmpty(trade_no))
                {
                    count = 0;
                }
                else
                {
                    // trade_no is matched against yunOrderNumber, the column where both insert
                    // paths store it.
                    count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + SqlText(trade_no) + "'");
                }
                //不存在时,车主先缴纳费用再入场
                if (count<=0 && pay_decimal > 0 && ParkConfig.ParkPayForm_InPayMode == 1 && out_channel_num == 1000)
                {
                    // Pay-before-entry case: a new positive payment for channel number 1000 while
                    // InPayMode is 1 becomes a prepay row. The row has no in-park record (InParkID
                    // NULL) and its own orderNumber made of the plate plus millisecond time. count
                    // is then set to 1, so the reply is success and the normal path is skipped.
                    StringBuilder updateSql = new StringBuilder();
                    String orderNumber = plateNumber + "_" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff");

                    updateSql.Append("insert into Sys_Park_OutParkRecords_PayDetails(plateNumber,InParkTime,prePayMoney,prepayType,ChargeTime,ChargeName,orderNumber,InParkID,yunOrderNumber,yunPayTime,yunPayChannel) values(");
                    updateSql.Append("'" + SqlText(plateNumber) + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," + pay_decimal + ","+ (int)Park_common.unit.EnumUtil.TPARK_PrePayType.YUN_PAS_PAY+",");
                    updateSql.Append("GetDate(),'车主先缴费再入场','" + SqlText(orderNumber) + "',NULL,'" + SqlText(trade_no) + "','" + SqlText(pay_time) + "','" + SqlText(pay_channel) + "')");
                    DBHelper.ExecuteNonQuery(updateSql.ToString());
                    count=1;
                }

                // count above 0 means this trade_no is already known, or was just stored above, so
                // the notification is acknowledged without further work.
                if(count > 0) {

                    NetWorkLog.Save("订单号已存在：" + trade_no);
                    msg = "成功";
                }
                else
                {

                    int prePayType = 0;
                    // pay_type maps to a local prepay type, and unknown values fall back to
                    // YUN_PAS_PAY. A non-empty authCode then overrides the result with BESTPAY_PAY
                    // whatever pay_type said.
                    switch (pay_type)
                    {
                        case "1":
                        case "2":
                        case "6":
                            prePayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.YUN_PAS_PAY;
                            break;
                        case "3":
                            prePayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.BESTPAY_PAY;
                            break;
                        case "4":
                            prePayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.ALIPAY_PAY;
                            break;
                        case "5":
                            prePayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.WXPAY_PAY;
                            break;
                        case "7":
                            prePayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.CCBPAY;
                            break;
                        default:
                            prePayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.YUN_PAS_PAY;
                            break;
                    }

                    if (!string.IsNullOrEmpty(authCode))
                    {
                        prePayType = (int)Park_common.unit.EnumUtil.TPARK_PrePayType.BESTPAY_PAY;
                    }

                    PayMsg pmsg = new PayMsg();
                    pmsg.PlateNumber = plateNumber;
                    pmsg.Money = pay_decimal;
                    pmsg.PrePayType = prePayType;
                    pmsg.PrePayTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_PrePayType), pmsg.PrePayType);

                    // isUnlicensed 1 asks for the gate to be opened after payment instead of only
                    // announcing the payment.
                    bool isgate = false;
                    if (isUn == 1)
                    {
                        isgate = true;
                    }

                    // cNumber holds the controlList position of the local exit channel, or -1 when
                    // the channel is handled elsewhere.
                    int cNumber = -1;
                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                    {
                        if (Form_Main.controlList[i].cNumber == out_channel_num)
                        {
                            if (Form_Main.controlList[i].cCameraState != 3)
                            {
                                cNumber = i;
                                break;
                            }
                        }
                    }

                    try
                    {
                        // A payment for a plate with no in-park record is refused with the plate
                        // in msg and nothing stored.
                        int flag_12 = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + SqlText(plateNumber) + "'");

                        if (flag_12 <= 0)
                        {
                            msg = "场内找不到此车牌："+plateNumber;
                        }
                        else
                        {
                            ControlInfo controlInfo = new ControlInfo();
                            controlInfo.cIOType = 2;
                            PlateInfo info = new PlateInfo();
                            info.VNumber = plateNumber;
                            info.PlateColor = "蓝色";
                            info.inWay = 1;
                            // The car is billed again so the payment is saved against its current
                            // record and the reply can carry parkInOutOrder.
                            ParkPlateInfo ppit = ParkPlateDao.GetPlateInfo(controlInfo, info, "admin", true);
                            if (ppit == null || (!"计费成功".Equals(ppit.billMsg) && !"免费车辆".Equals(ppit.billMsg)))
                            {
                                msg = (ppit == null ? "计费失败" : ppit.billMsg);
                            }
                            else
                            {
                                pmsg.PlateNumber = ppit.plateNumber;
                                retMap.Add("parkInOutOrder", ppit.parkInOutOrder);

                                int inWay_22 = DBHelper.ExecuteScalar("select inWay from Sys_Park_InParkRecords where id=" + ppit.inParkId);
                                // The gate request is dropped for a temporary plate (containing 临)
                                // whose in-park record has an inWay other than 3. The payment is
                                // then announced instead of opening the gate.
                                if (isgate && inWay_22 != 3 && ppit.plateNumber.Contains("临"))
                                {
                                    isgate = false;
                                }

                                // A zero amount still counts as success, without saving a prepay
                                // row.
                                if (pay_decimal > 0)
                                {
                                    ResultVO resultVO = ParkPlateDao.SavePrePayByPlate(ppit, "", pay_decimal, prePayType, Form_Main.user.userName, trade_no, pay_time, pay_channel);
                                    if (resultVO.Code != 1)
                                    {
                                        msg = "数据库保存失败";
                                    }
                                    else
                                    {
                                        msg = "成功";
                                    }
                                }
                                else
                                {
                                    msg = "成功";
                                }
                                // Gate path: a local channel opens only if it is an exit (cIOType
                                // 2), and onReceiveInOrOutPark gets type 2. A remote channel is
                                // sent MsgType 4 with type 2 when socket clients exist. No payment
                                // message is raised in this path.
                                if (isgate)
                                {
                                    if (cNumber >= 0)
                                    {
                                        if (Form_Main.controlList[cNumber].cIOType == 2)
                                        {
                                            isgate = true;
                                            MyDelegate.onReceiveInOrOutPark?.Invoke(plateNumber, plateNumber, cNumber, 2);
                                        }
                                    }
                                    else
                                    {
                                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                        {
                                            isgate = true;
                                            AllMsg allmsg = new AllMsg();
                                            allmsg.Code = 1;
                                            allmsg.Message = "成功";
                                            allmsg.MsgType = 4;

                                            IDictionary<String, Object> data = new Dictionary<String, Object>();
                                            data.Add("carNumber", plateNumber);
                                            data.Add("userId", plateNumber);
                                            data.Add("gateId", out_channel_num.ToString());
                                            data.Add("type", "2");
                                            allmsg.Data = data;

                                            SocketService.SendClientList(JsonConvert.SerializeObject(allmsg));
                                        }
                                    }
                                }
                                else
                                {
                                    // Announce path: the payment goes to onPayMsg and
                                    // PayMsgThread, and to socket clients as MsgType 3 once saving
                                    // succeeded. Code is fixed at 200 here and Message carries
                                    // msg.
                                    pmsg.MsgType = 3;
                                    pmsg.Code = 200;
                                    pmsg.Message = msg;
                                    MyDelegate.onPayMsg?.Invoke(pmsg);
                                    NetWorkLog.Save("正常发送|"+ pmsg.PlateNumber + " |支付结果通知：" + (pmsg.Code == 200 ? "【支付成功】" : pmsg.Message) + "|金额：" + pmsg.Money + "|类型：" + pmsg.PrePayTypeStr);
                                    PayMsgThread.onPayMsg(pmsg);

                                    if ("成功".Equals(msg) && SocketService.clientList != null && SocketService.clientList.Count > 0)
                                    {
                                        AllMsg allmsg = new AllMsg();
                                        allmsg.Code = 1;
                                        allmsg.Message = "成功";
                                        allmsg.MsgType = 3;
                                        allmsg.Data = pmsg;
                                        SocketService.SendClientList(JsonConvert.SerializeObject(allmsg));
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e1)
                    {
                        // An exception here is logged and leaves msg at its last value, and the
                        // reply is then built from that value.
                        NetWorkLog.Save("支付结果处理异常：" + e1.Message);
                    }
                }
            }
            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [支付订单通知] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        //优惠下发
        private static void freeToPlate(JObject json, string topic)
        {
            // Applies a platform discount to a car in the park, or removes one when del is "1".
            // The reply echoes plate, orderNumber, userRuleId and del.
            string park_id = GetValue(json, "park_id");
            string reservedStr = GetValue(json, "reservedStr");
            string plateNumber = GetValue(json, "plateNumber");
            String orderNumber = GetValue(json, "orderNumber");
            String userRuleId = GetValue(json, "userRuleId");

            String ruleName = GetValue(json, "ruleName");

            String shopName = GetValue(json, "shopName");

            // Rule and shop names are cut to their first 16 characters before being stored.
            if (ruleName.Length > 16)
            {
                ruleName = ruleName.Substring(0, 16);
            }
            if (shopName.Length > 16)
            {
                shopName = shopName.Substring(0, 16);
            }

            String shopId = GetValue(json, "shopId");

            String begin_time = GetValue(json, "begin_time");
            DateTime tmpstart = new DateTime();
            DateTime.TryParse(begin_time, out tmpstart);

            String end_time = GetValue(json, "end_time");
            DateTime tmpend = new DateTime();
            DateTime.TryParse(end_time, out tmpend);

            String free_unit = GetValue(json, "free_unit");
            int free_unitVal = 0;
            int.TryParse(free_unit, out free_unitVal);

            String freeType = GetValue(json, "freeType");
            int free_type = 0;
            int.TryParse(freeType, out free_type);

            String freeMoney = GetValue(json, "freeMoney");
            long freeMoney_cent = 0;
            long.TryParse(freeMoney, out freeMoney_cent);
            // freeMoney is in cents: 350 becomes 3.50, and a non-numeric value becomes 0.
            decimal free_money_decimal = Math.Round((decimal)(freeMoney_cent) / 100, 2);

            String freeTime = GetValue(json, "freeTime");
            long free_time = 0;
            long.TryParse(freeTime, out free_time);

            String freeDiscount = GetValue(json, "freeDiscount");
            int free_discount = 0;
            int.TryParse(freeDiscount, out free_discount);

            String freeReason = GetValue(json, "freeReason");
            String del = GetValue(json, "del");

            IDictionary<String, Object> retMap = new Dictionary<String, Object>();
            retMap.Add("service_name", "freeToPlate");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", 0);
            retMap.Add("msg", "");
            retMap.Add("plateNumber", plateNumber);
            retMap.Add("orderNumber", orderNumber);
            retMap.Add("userRuleId", userRuleId);
            retMap.Add("del", del);
            retMap.Add("reservedStr", reservedStr);
            string msg = "";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号："+JaldeViaInfo.parkId;
            }
            else if ("1".Equals(del))
            {
                // Removal is by orderNumber only. When no row matches, the reply names the unknown
                // order.
                int flag = DBHelper.ExecuteNonQuery("delete from Sys_Park_OutParkRecords_FreeDetails where orderNumber='" + SqlText(orderNumber) + "'");
                if (flag > 0)
                {
                    msg = "成功";
                }
                else
                {
                    msg = "不存在此订单号："+ orderNumber;
                }
            }
            else
            {
                bool isok = true;
                // With DiscountBySmallParkGet on, only cars whose in-park record has InParkTime2
                // set may receive a discount.
                if (ParkConfig.DiscountBySmallParkGet == 1)
                {
                    string inparkTime = DBHelper.ExecuteValue("select InParkTime2 from Sys_Park_InParkRecords where plateNumber='"+SqlText(plateNumber)+"'");
                    if (string.IsNullOrEmpty(inparkTime))
                    {
                        msg = "非地库车辆不能领取优惠券";
                        isok = false;
                    }
                }

                if (isok)
                {
                    // A known orderNumber means the discount was already applied, so the reply is
                    // success without a second row.
                    int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where orderNumber='" + SqlText(orderNumber) + "'");

                    if (count > 0)
                    {
                        msg = "成功";
                    }
                    else
                    {
                        int Under_time = 0;

                        // Under_time is the whole minutes left until end_time; an end already in
                        // the past gives 0. An end 90.5 minutes away gives 90.
                        Under_time = (int)(tmpend - System.DateTime.Now).TotalMinutes;

                        if (Under_time < 0)
                        {
                            Under_time = 0;
                        }


                        int freeType_44 = free_type;
                        FreeMsg fmsg = new FreeMsg();
                        fmsg.PlateNumber = plateNumber;
                        fmsg.FreeType = freeType_44;
                        fmsg.FreeTypeStr = Enum.GetName(typeof(Park_common.unit.EnumUtil.TPARK_FreeType), fmsg.FreeType);

                        // freeValue depends on the type: 2 stores yuan, 1 minutes after unit
                        // conversion, 3 the discount number, and 4 or any other type "0". Example:
                        // type 1 with freeTime 2 and free_unit 3 gives 2 × 24 × 60 = 2880. Unit 2
                        // would give 120, and other units keep the number as minutes.
                        switch (freeType_44)
                        {
                            case 2:/*2金额*/
                                fmsg.freeValue = free_money_decimal.ToString();
                                break;
                            case 1:/*1按时长*/
                                switch (free_unitVal)
                                {
                                    case 2: /*时*/
                                        free_time = 60 * free_time;
                                        break;
                                    case 3: /*天*/
                                        free_time = 24 * 60 * free_time;
                                        break;
                                }
                                fmsg.freeValue = free_time.ToString();
                                break;
                            case 3:/*3折扣金额*/
                                fmsg.freeValue = free_discount.ToString();
                                break;
                            case 4: /*全免付*/
                                fmsg.freeValue = "0";
                                break;
                            default: /*全免付*/
                                fmsg.freeValue = "0";
                                break;
                        }

                        try
                        {
                            ControlInfo control = new ControlInfo();
                            control.cIOType = 2;
                            PlateInfo plate = new PlateInfo();
                            plate.VNumber = plateNumber;
                            plate.PlateColor = "蓝色";
                            plate.inWay = 1;
                            // The car must be billable now; that bill supplies the inParkId the
                            // discount is attached to.
                            ParkPlateInfo ppi = ParkPlateDao.GetPlateInfo(control, plate, "admin", true);
                            if (ppi == null || (!"计费成功".Equals(ppi.billMsg) && !"免费车辆".Equals(ppi.billMsg)))
                            {
                                msg = ppi == null ? "计费失败" : ppi.billMsg;
                            }
                            else
                            {
                                int isglobal = 0;
                                // Type 6 is saved with isglobal 1; every other type saves 0.
                                if (freeType_44 == 6)
                                {//获取券劵
                                    isglobal = 1;
                                }

                                bool isok1 = true;
                                // With notAddDiscounts on, one discount of each free type per
                                // in-park record is allowed, and a second of the same type is
                                // refused.
                                if (ParkConfig.notAddDiscounts == 1)
                                {
                                    int count1 = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where InParkID=" + ppi.inParkId + " and freeType=" + freeType_44);
                                    if (count1 > 0)
                                    {
                                        msg = "此优惠券已领取,只能领取一次";
                                        isok1 = false;
                                    }
                                }

                                if (isok1)
                                {
                                    ResultVO resultVO = ParkPlateDao.SaveFreeByPlate(ppi, orderNumber, fmsg.freeValue, userRuleId, ruleName, Under_time, freeType_44, freeReason, shopName, begin_time, end_time, isglobal);
                                    if (resultVO.Code != 1)
                                    {
                                        msg = "保存失败";
                                    }
                                    else
                                    {
                                        msg = "成功";

                                        // Type 7 writes the raw freeTime value as the record's new
                                        // ChargeStandardId; the unit conversion above applies only
                                        // to type 1.
                                        if(freeType_44 == 7)
                                        {
                                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords  set ChargeStandardId=" + free_time + " where id=" + ppi.inParkId);
                                        }

                                        // After the discount the car is billed again. If nothing
                                        // is left to pay, the record's chargeTime is set to the
                                        // server's current time.
                                        ppi = ParkPlateDao.GetPlateInfo(control, plate, "admin", true);
                                        if (ppi != null)
                                        {
                                            NetWorkLog.Save("收到优惠券后重新计费：" + ppi.nowPayMoney);
                                            if(ppi.nowPayMoney <= 0)
                                            {
                                                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords  set chargeTime=GetDate() where id=" + ppi.inParkId);

                                            }
                                        }
                                    }

                                    // The discount notice is raised and broadcast as MsgType 2
                                    // after a save failure as well as after success, with msg in
                                    // Message.
                                    fmsg.MsgType = 2;
                                    fmsg.Code = 200;
                                    fmsg.Message = msg;
                                    MyDelegate.onReceiveDiscountTicket?.Invoke(fmsg);
                                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                    {
                                        AllMsg allmsg = new AllMsg();
                                        allmsg.Code = 1;
                                        allmsg.Message = "成功";
                                        allmsg.MsgType = 2;
                                        allmsg.Data = fmsg;
                                        SocketService.SendClientList(JsonConvert.SerializeObject(allmsg));
                                    }
                                }
                            }
                        }
                        catch (Exception e1)
                        {
                            // An exception is logged and leaves msg as it was, and the reply is
                            // built from that.
                            NetWorkLog.Save("优惠处理异常：" + e1.Message);
                        }
                    }
                }
            }
            retMap["msg"] = msg;
            if ("成功".Equals(msg))
            {
                retMap["code"] = 1;
            }
            else
            {
                retMap["code"] = 0;
            }

            String desc = " [优惠通知下发] ";
            String result = JsonConvert.SerializeObject(retMap);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + desc + result);
            PublishAsync(result, topic);
        }

        /// <summary>
        /// Acknowledgement of an uploaded entry record. With a matching park_id and code "1", the
        /// row whose id came back in reservedStr gets upload_yun2 = 1. Nothing is published. A
        /// non-numeric reservedStr becomes NULL in the WHERE clause, which matches no row under SQL
        /// comparison rules.
        /// </summary>
        private static void inpark(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }

                    int flag = DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_yun2=1 where id=" + SqlId(reservedStr));
                }
            }
            else
            {
                // An acknowledgement for another park is only logged.
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Acknowledgement of an uploaded exit record: same checks as inpark, flagging
        /// Sys_Park_OutParkRecords by the returned id.
        /// </summary>
        private static void outpark(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }
                    int flag = DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_yun2=1 where id=" + SqlId(reservedStr));
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Acknowledgement for pay records. opType "3" confirms a deletion: the row is removed by
        /// id, and if that removes nothing, rows matching both plateNumber and parkInOutOrder are
        /// removed instead. Other opTypes set upload_yun = 1 on the returned id.
        /// </summary>
        private static void outPayData(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }

                    string opType = "";
                    if (json.ContainsKey("opType"))
                    {
                        opType = json.GetValue("opType").ToString();
                    }

                    if ("3".Equals(opType))
                    {
                        int flag = 0;
                        if (!string.IsNullOrEmpty(reservedStr))
                        {
                            flag = DBHelper.ExecuteNonQuery("delete from Sys_Park_OutPayRecords  where id=" + SqlId(reservedStr));
                        }
                        if (flag <= 0)
                        {
                            string plateNumber = "";
                            if (json.ContainsKey("plateNumber"))
                            {
                                plateNumber = json.GetValue("plateNumber").ToString();
                            }
                            string parkInOutOrder = "";
                            if (json.ContainsKey("parkInOutOrder"))
                            {
                                parkInOutOrder = json.GetValue("parkInOutOrder").ToString();
                            }
                            // The fallback delete needs both plate and order; either one missing
                            // leaves the rows in place.
                            if (!string.IsNullOrEmpty(plateNumber) && !string.IsNullOrEmpty(parkInOutOrder))
                            {
                                DBHelper.ExecuteNonQuery("delete from Sys_Park_OutPayRecords  where  plateNumber='" + SqlText(plateNumber) + "' and parkInOutOrder='" + SqlText(parkInOutOrder) + "'");
                            }
                        }
                    }
                    else
                    {
                        int flag = DBHelper.ExecuteNonQuery("update Sys_Park_OutPayRecords set upload_yun=1 where id=" + SqlId(reservedStr));
                    }
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Channel acknowledgement. opType 3 removes the channel row with the returned id only if
        /// it is soft-deleted (isDel=1); other opTypes mark it uploaded. A row not marked deleted
        /// survives a delete acknowledgement.
        /// </summary>
        private static void upChannel(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                if ("1".Equals(code))
                {
                    string opType = "";
                    if (json.ContainsKey("opType"))
                    {
                        opType = json.GetValue("opType").ToString();
                    }
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }

                    if ("3".Equals(opType))
                    {
                        DBHelper.ExecuteNonQuery("delete from Sys_Park_Control where isDel=1 and id=" + SqlId(reservedStr));
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_Control set upload_yun2=1 where id=" + SqlId(reservedStr));
                    }
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Same pattern on Sys_Park_Common rows of cType 1, keyed by cCode rather than id.
        /// </summary>
        private static void upAuthType(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                string opType = "";
                if (json.ContainsKey("opType"))
                {
                    opType = json.GetValue("opType").ToString();
                }
                if ("1".Equals(code))
                {
                    
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }
                    if ("3".Equals(opType))
                    {
                        DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=1 and isDel=1 and cCode=" + SqlId(reservedStr));
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_Common set upload_yun2=1 where cType=1 and cCode=" + SqlId(reservedStr));
                    }
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Same pattern for auth groups, whose flag column is upload_yun rather than upload_yun2.
        /// </summary>
        private static void upAuthGroups(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                string opType = "";
                if (json.ContainsKey("opType"))
                {
                    opType = json.GetValue("opType").ToString();
                }
                if ("1".Equals(code))
                {
                    
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }
                    if ("3".Equals(opType))
                    {
                        DBHelper.ExecuteNonQuery("delete from Sys_Park_AuthGroup where  isDel=1 and id=" + SqlId(reservedStr));
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_AuthGroup set upload_yun=1 where  id=" + SqlId(reservedStr));
                    }
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Same pattern for plate standards: delete only soft-deleted rows on opType 3, otherwise
        /// flag upload_yun2.
        /// </summary>
        private static void upPlateStandard(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                string opType = "";
                if (json.ContainsKey("opType"))
                {
                    opType = json.GetValue("opType").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }
                    if ("3".Equals(opType))
                    {
                        DBHelper.ExecuteNonQuery("delete from Sys_Park_PlateStandard where  isDel=1 and id=" + SqlId(reservedStr));
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_PlateStandard set upload_yun2=1 where  id=" + SqlId(reservedStr));
                    }
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Same pattern for charge standards.
        /// </summary>
        private static void upChargeStandard(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                string opType = "";
                if (json.ContainsKey("opType"))
                {
                    opType = json.GetValue("opType").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }
                    if ("3".Equals(opType))
                    {
                        DBHelper.ExecuteNonQuery("delete from Sys_Park_ChargeStandard where  isDel=1 and id=" + SqlId(reservedStr));
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_ChargeStandard set upload_yun2=1 where  id=" + SqlId(reservedStr));
                    }
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Member acknowledgement carries two local ids: reservedStr1 for the person and
        /// reservedStr2 for the plate. It also carries the platform's personID and plateID, stored
        /// as personIdStr and plateIdStr. Without a person id nothing is updated; without a plate
        /// id only the person is.
        /// </summary>
        private static void upload_month_member(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr_person = "";
                    if (json.ContainsKey("reservedStr1"))
                    {
                        reservedStr_person = json.GetValue("reservedStr1").ToString();
                    }
                    string reservedStr_plate = "";
                    if (json.ContainsKey("reservedStr2"))
                    {
                        reservedStr_plate = json.GetValue("reservedStr2").ToString();
                    }

                    string personId = "";
                    if (json.ContainsKey("personID"))
                    {
                        personId = json.GetValue("personID").ToString();
                    }
                    string plateId = "";
                    if (json.ContainsKey("plateID"))
                    {
                        plateId = json.GetValue("plateID").ToString();
                    }

                    if (string.IsNullOrEmpty(reservedStr_person))
                    {
                        return;
                    }
                    DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun2=1,personIdStr='" + SqlText(personId) + "' where  id=" + SqlId(reservedStr_person));
                    if (string.IsNullOrEmpty(reservedStr_plate))
                    {
                        return;
                    }
                    DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun2=1,plateIdStr='" + SqlText(plateId) + "' where  id=" + SqlId(reservedStr_plate));

                    return;
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Marks the plate operation record with the returned id as uploaded.
        /// </summary>
        private static void upload_month_delete(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }
                    DBHelper.ExecuteNonQuery("update Sys_Park_PlateOperationRecords set upload_yun2=1 where  id=" + SqlId(reservedStr));
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Marks the plate charge record with the returned id as uploaded.
        /// </summary>
        private static void upload_month_order(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }
                    DBHelper.ExecuteNonQuery("update Sys_Park_PlateCharge set upload_yun2=1 where  id=" + SqlId(reservedStr));
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Marks the free-detail row with the returned id as uploaded.
        /// </summary>
        private static void uploadFreeDetails(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }
                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_FreeDetails set upload_yun2=1 where  id=" + SqlId(reservedStr));
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Marks the pay-detail row with the returned id as uploaded.
        /// </summary>
        private static void uploadPrePayDetails(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }
                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_PayDetails set upload_yun2=1 where  id=" + SqlId(reservedStr));
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Marks the in-park operation log row with the returned id as uploaded.
        /// </summary>
        private static void opPlate(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecord_OpLog set upload_yun2=1 where  id=" + SqlId(reservedStr));
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Blacklist acknowledgement. opType 3 removes the row by id outright, with no isDel check
        /// here. Other opTypes store the platform's black_uuid and mark the row uploaded, which
        /// lets downBlackCar find it by uuid later.
        /// </summary>
        private static void upBlackCar(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }
                    string black_uuid = "";
                    if (json.ContainsKey("black_uuid"))
                    {
                        black_uuid = json.GetValue("black_uuid").ToString();
                    }
                    string opType = "";
                    if (json.ContainsKey("opType"))
                    {
                        opType = json.GetValue("opType").ToString();
                    }
                    if ("3".Equals(opType))
                    {
                        DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate  where  id=" + SqlId(reservedStr));
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_BlackPlate set black_uuid='"+SqlText(black_uuid)+"',upload_yun2=1 where  id=" + SqlId(reservedStr));
                    }
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }

        /// <summary>
        /// Marks the gate operation log row with the returned id as uploaded.
        /// </summary>
        private static void upBrakeOpLog(JObject json)
        {
            string park_id = "";
            if (json.ContainsKey("park_id"))
            {
                park_id = json.GetValue("park_id").ToString();
            }
            if (JaldeViaInfo.parkId.Equals(park_id))
            {
                string code = "";
                if (json.ContainsKey("code"))
                {
                    code = json.GetValue("code").ToString();
                }
                if ("1".Equals(code))
                {
                    string reservedStr = "";
                    if (json.ContainsKey("reservedStr"))
                    {
                        reservedStr = json.GetValue("reservedStr").ToString();
                    }
                    DBHelper.ExecuteNonQuery("update Sys_Park_BrakeOpLog set upload_yun2=1 where  id=" + SqlId(reservedStr));
                }
            }
            else
            {
                NetWorkLog.Save("解析AI智慧云停车服务数据异常：车场编号不匹配");
            }
        }


        /// <summary>
        /// Returns "" for a missing key instead of throwing, so callers never get null from an
        /// absent field. Present values come back as their JSON text: a number 12 becomes "12".
        /// </summary>
        private static String GetValue(JObject json, String key)
        {
            string result = "";
            if (json.ContainsKey(key))
            {
                result = json.GetValue(key).ToString();
            }
            return result;
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside a quoted SQL string literal; null
        /// becomes "". Example: A'B becomes A''B.
        /// </summary>
        private static String SqlText(String value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only values that parse as long, re-rendered by long.ToString: " 42" becomes "42"
        /// and "+7" becomes "7". "" or "4a" becomes the literal NULL, so the surrounding statement
        /// compares with NULL instead of failing to parse.
        /// </summary>
        private static String SqlId(String value)
        {
            long id;
            if (long.TryParse(value, out id))
            {
                return id.ToString();
            }
            return "NULL";
        }

        /// <summary>
        /// Sends a reply only when it has text, a client exists, IsLogin is set and the client is
        /// connected; otherwise the reply is dropped silently. The payload is UTF-8 with
        /// at-least-once QoS and no retain flag. The client's publish task is not awaited, so a
        /// send failure is not seen here.
        /// </summary>
        public static void PublishAsync(string result, String topic)
        {
            if (!string.IsNullOrEmpty(result) && mqttClient != null && JaldeViaInfo.IsLogin)
            {
                if (mqttClient.IsConnected)
                {
                    NetWorkLog.Save("发送AI智慧云停车服务端数据  " + result + "| 主题：" + topic);
                    byte[] content = Encoding.GetEncoding("UTF-8").GetBytes(result);
                    var message = new MQTTnet.MqttApplicationMessageBuilder()
                                               .WithTopic(topic)
                                               .WithPayload(content)
                                               .WithAtLeastOnceQoS()
                                               .WithRetainFlag(false)
                                               .Build();
                    mqttClient.PublishAsync(message);
                }
            }
        }

        #region AI智慧云停车平台下全部支付对接

        /// <summary>
        /// Vehicle type names padded with spaces. down_plate_parameter strips the spaces and
        /// matches by index against plateType_id, so entries added to one array need a partner at
        /// the same position in the other.
        /// </summary>
        private static string[] plateType_name = new String[] {
                "重型普通半挂车      ",
                "重型罐式半挂车      ",
                "重型平板半挂车      ",
                "重型集装箱半挂车    ",
                "重型自卸半挂车      ",
                "重型特殊结构半挂车  ",
                "重型仓栅式半挂车    ",
                "重型旅居半挂车      ",
                "重型专项作业半挂车  ",
                "重型低平板半挂车    ",
                "中型普通半挂车      ",
                "中型厢式半挂车      ",
                "中型罐式半挂车      ",
                "中型平板半挂车      ",
                "中型集装箱半挂车    ",
                "中型自卸半挂车      ",
                "中型特殊结构半挂车  ",
                "中型仓栅式半挂车    ",
                "中型旅居半挂车      ",
                "中型专项作业半挂车  ",
                "中型低平板半挂车    ",
                "轻型普通半挂车      ",
                "轻型厢式半挂车      ",
                "轻型罐式半挂车      ",
                "轻型平板半挂车      ",
                "轻型自卸半挂车      ",
                "轻型仓栅式半挂车    ",
                "轻型旅居半挂车      ",
                "轻型专项作业半挂车  ",
                "轻型低平板半挂车    ",
                "电车                ",
                "无轨电车            ",
                "有轨电车            ",
                "全挂车              ",
                "重型普通全挂车      ",
                "重型厢式全挂车      ",
                "重型罐式全挂车      ",
                "重型平板全挂车      ",
                "重型集装箱全挂车    ",
                "重型自卸全挂车      ",
                "重型仓栅式全挂车    ",
                "重型旅居全挂车      ",
                "重型专项作业全挂车  ",
                "中型普通全挂车      ",
                "中型厢式全挂车      ",
                "中型罐式全挂车      ",
                "中型平板全挂车      ",
                "中型集装箱全挂车    ",
                "中型自卸全挂车      ",
                "中型仓栅式全挂车    ",
                "中型旅居全挂车      ",
                "中型专项作业全挂车  ",
                "轻型普通全挂车      ",
                "轻型厢式全挂车      ",
                "轻型罐式全挂车      ",
                "轻型平板全挂车      ",
                "轻型自卸全挂车      ",
                "轻型仓栅式全挂车    ",
                "轻型旅居全挂车      ",
                "轻型专项作业全挂车  ",
                "货车                ",
                "重型普通货车        ",
                "重型厢式货车        ",
                "重型封闭货车        ",
                "重型罐式货车        ",
                "重型平板货车        ",
                "重型集装厢车        ",
                "重型自卸货车        ",
                "重型特殊结构货车    ",
                "重型仓栅式货车      ",
                "中型普通货车        ",
                "中型厢式货车        ",
                "中型封闭货车        ",
                "中型罐式货车        ",
                "中型平板货车        ",
                "中型集装厢车        ",
                "中型自卸货车        ",
                "中型特殊结构货车    ",
                "中型仓栅式货车      ",
                "轻型普通货车        ",
                "轻型厢式货车        ",
                "轻型封闭货车        ",
                "轻型罐式货车        ",
                "轻型平板货车        ",
                "轻型自卸货车        ",
                "轻型特殊结构货车    ",
                "轻型仓栅式货车      ",
                "微型普通货车        ",
                "微型厢式货车        ",
                "微型封闭货车        ",
                "微型罐式货车        ",
                "微型自卸货车        ",
                "微型特殊结构货车    ",
                "微型仓栅式货车      ",
                "普通低速货车        ",
                "厢式低速货车        ",
                "罐式低速货车        ",
                "自卸低速货车        ",
                "仓栅式低速货车      ",
                "轮式机械            ",
                "轮式装载机械        ",
                "轮式挖掘机械        ",
                "轮式平地机械        ",
                "客车                ",
                "大型普通客车        ",
                "大型双层客车        ",
                "大型卧铺客车        ",
                "大型铰接客车        ",
                "大型越野客车        ",
                "大型轿车            ",
                "大型专用客车        ",
                "大型专用校车        ",
                "中型普通客车        ",
                "中型双层客车        ",
                "中型卧铺客车        ",
                "中型铰接客车        ",
                "中型越野客车        ",
                "中型轿车            ",
                "中型专用客车        ",
                "中型专用校车        ",
                "小型普通客车        ",
                "小型越野客车        ",
                "小型轿车            ",
                "小型专用客车        ",
                "小型专用校车        ",
                "微型普通客车        ",
                "微型越野客车        ",
                "微型轿车            ",
                "摩托车              ",
                "普通正三轮摩托车    ",
                "轻便正三轮摩托车    ",
                "正三轮载客摩托车    ",
                "正三轮载货摩托车    ",
                "侧三轮摩托车        ",
                "普通二轮摩托车      ",
                "轻便二轮摩托车      ",
                "三轮汽车            ",
                "三轮汽车            ",
                "牵引车              ",
                "重型半挂牵引车      ",
                "重型全挂牵引车      ",
                "中型半挂牵引车      ",
                "中型全挂牵引车      ",
                "轻型半挂牵引车      ",
                "轻型全挂牵引车      ",
                "拖拉机              ",
                "大型轮式拖拉机      ",
                "小型轮式拖拉机      ",
                "手扶拖拉机          ",
                "手扶变形运输机      ",
                "其他                ",
                "其它                ",
                "专项作业车          ",
                "大型专项作业车      ",
                "中型专项作业车      ",
                "小型专项作业车      ",
                "微型专项作业车      ",
                "重型专项作业车      ",
                "轻型专项作业车      ",
            };
        /// <summary>
        /// Codes written in place of a matched type name. Some carry trailing spaces, and those are
        /// stored with the spaces.
        /// </summary>
        private static string[] plateType_id = new String[] {
                "B11", "B13", "B14", "B15", "B16", "B17", "B18","B19","B1A","B1B","B21","B22",
                "B23", "B24", "B25", "B26", "B27", "B28", "B29", "B2A", "B2B", "B31",
                "B32", "B33", "B34", "B35", "B36", "B37", "B38","B39","D  ","D11","D12" ,"G  "
                ,"G11","G12","G13","G14","G15","G16","G17","G18","G19","G21",
                "G22","G23","G24","G25","G26","G27","G28","G29","G31","G32",
                "G33","G34","G35","G36","G37","G38","H  ","H11","H12","H13",
                "H14","H15","H16","H17","H18","H19","H21","H22","H23","H24",
                "H25","H26","H27","H28","H29","H31","H32","H33","H34","H35",
                "H37","H38","H39","H41","H42","H43","H44","H45","H46","H47",
                "H51","H52","H53","H54","H55","J  ","J11","J12","J13","K  " ,
                "K11","K12","K13","K14","K15","K16","K17","K18","K21","K22",
                "K23","K24","K25","K26","K27","K28","K31","K32","K33","K34",
                "K38","K41","K42","K43","M  ","M11","M12","M13","M14","M15" ,
                "M21","M22","N  ","N11","Q  ","Q11","Q12","Q21","Q22","Q31" ,
                "Q32","T  ","T11","T21","T22","T23","X  ","X99","Z  ","Z11" ,
                "Z21","Z31","Z41","Z51","Z71"
        };
     
        /// <summary>
        /// True while the link is meant to stay down; MqttClient_Disconnected reconnects only while
        /// it is false.
        /// </summary>
        private static bool IsStop = false;
        /// <summary>
        /// Set by Stop and copied into IsStop after a connect attempt finishes, so a Stop that
        /// arrives during ConnectAsync still ends in a disconnect.
        /// </summary>
        private static bool IsStopRequested = false;
        /// <summary>
        /// Single shared client used by every publish. It is replaced with a new instance on each
        /// connect attempt, so references to it should not be kept across reconnects.
        /// </summary>
        public static IMqttClient mqttClient = null;

        private delegate Task ConnectMqttServerAsyncEventHandler();

        /// <summary>
        /// Reconnect hook raised by MqttClient_Disconnected; Start detaches and then attaches
        /// ConnectMqttServerAsync, so repeated Starts leave one copy of that handler.
        /// </summary>
        private static event ConnectMqttServerAsyncEventHandler OtherConnectMqtt1;

        /// <summary>
        /// Resets the login and stop flags, attaches the reconnect hook and shows the Starting
        /// state. It then runs the connect on the thread pool without waiting, so it returns before
        /// any connection exists.
        /// </summary>
        public static void Start()
        {
            JaldeViaInfo.IsLogin = false;
            IsStop = false;
            IsStopRequested = false;
            OtherConnectMqtt1 -= ConnectMqttServerAsync;
            OtherConnectMqtt1 += ConnectMqttServerAsync;
            Form_Main.onFormSetAppState(Form_Main.AppState.Starting, 9);
            _ = Task.Run(async () =>
            {
                await ConnectMqttServerAsync();
            });
        }

        /// <summary>
        /// Sets both stop flags first, so the Disconnected handler logs instead of reconnecting,
        /// then disconnects in the background if connected. If a connect is still running,
        /// IsStopRequested makes ConnectMqttServerAsync disconnect once it completes.
        /// </summary>
        public static void Stop()
        {
            try
            {
                IsStop = true;
                IsStopRequested = true;
                Form_Main.onFormSetAppState(Form_Main.AppState.Stoping, 9);

                if (mqttClient.IsConnected)
                {
                    try
                    {
                        _ = Task.Run(async () =>
                        {
                            await DisConnectMqttServerAsync();
                        });
                    }
                    catch (Exception)
                    {
                        Form_Main.onFormSetAppState(Form_Main.AppState.Error, 9);
                    }
                }
            }
            catch (Exception e)
            {
                NetWorkLog.Save("AI智慧云停车服务端停止异常：" + e.Message);
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 9);
            }
        }


        /// <summary>
        /// Always builds a fresh client. An existing one is disconnected, detached from all four
        /// handlers and disposed, then after a one-second pause replaced, so old handlers cannot
        /// fire alongside new ones. Errors during teardown are ignored.
        /// </summary>
        private static async Task ConnectMqttServerAsync()
        {
            //有则关闭
            if (mqttClient == null)
            {
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;
            }
            else
            {
                try
                {
                    await DisConnectMqttServerAsync();
                    mqttClient.ApplicationMessageReceived -= MqttClient_ApplicationMessageReceived;
                    mqttClient.Connected -= MqttClient_ConnectedAsync;
                    mqttClient.Disconnected -= MqttClient_Disconnected;
                    MqttNetGlobalLogger.LogMessagePublished -= MqttNetTrace_TraceMessagePublished;
                    mqttClient.Dispose();
                }
                catch (Exception)
                {

                }
                DateUtil.Delay(1000);
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;
            }

            if (!mqttClient.IsConnected)
            {
                try
                {
                    // Server and credentials come from JaldeViaInfo. The session is clean, the
                    // client id equals the park id, and keep-alive is 30 seconds.
                    var options = new MqttClientOptionsBuilder()
                        .WithTcpServer(JaldeViaInfo.IPAddress, JaldeViaInfo.Port)
                        .WithCredentials(JaldeViaInfo.userName, JaldeViaInfo.password)
                        .WithCleanSession(true)
                        .WithClientId(JaldeViaInfo.parkId)
                        .WithKeepAlivePeriod(TimeSpan.FromMilliseconds(30000))
                        .WithKeepAliveSendInterval(TimeSpan.FromMilliseconds(30000))
                        .Build();
                    await mqttClient.ConnectAsync(options);
                    // Copies the request flag. A Stop that came in during ConnectAsync becomes an
                    // immediate disconnect, which the Disconnected handler then treats as final.
                    IsStop = IsStopRequested;
                    if (IsStopRequested)
                    {
                        await DisConnectMqttServerAsync();
                    }
                }
                catch (Exception ex)
                {
                    // A failed connect only logs and shows the Stoped state; nothing in this
                    // method schedules a retry.
                    Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 9);
                    NetWorkLog.Save("AI智慧云停车服务端连接异常：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Disconnect errors are logged, never thrown, so teardown in ConnectMqttServerAsync and
        /// the background call in Stop carry on.
        /// </summary>
        private static async Task DisConnectMqttServerAsync()
        {
            try
            {
                await mqttClient.DisconnectAsync();
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("AI智慧云停车服务端停止异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Any warning or error from MQTTnet's global log clears IsLogin. PublishAsync then drops
        /// replies until the Connected handler sets the flag again.
        /// </summary>
        private static void MqttNetTrace_TraceMessagePublished(object sender, MqttNetLogMessagePublishedEventArgs e)
        {
            if (e.TraceMessage.Level == MQTTnet.Diagnostics.MqttNetLogLevel.Error || e.TraceMessage.Level == MQTTnet.Diagnostics.MqttNetLogLevel.Warning)
            {
                JaldeViaInfo.IsLogin = false;
                NetWorkLog.Save("AI智慧云停车服务连接异常  level:" + e.TraceMessage.Level + "|" + e.TraceMessage.Message);
            }

        }

        /// <summary>
        /// Runs on every connect and reconnect. It marks the host logged in, subscribes to the
        /// park's CallBack/# and Common topics on ServerDown, and sends a heartbeat before starting
        /// the heartbeat loop. It also resets the day marker and uploads pay state. When
        /// GetQrCodeState is 1 it rebuilds every enabled channel's QR address.
        /// </summary>
        private static void MqttClient_ConnectedAsync(object sender, EventArgs e)
        {
            NetWorkLog.Save("AI智慧云停车服务启动已连接");
            JaldeViaInfo.IsLogin = true;
            Form_Main.onFormSetAppState(Form_Main.AppState.Started, 9);

            // The subscription is not awaited; only a faulted task is handled, by logging the
            // inner error and setting the Error state.
            mqttClient.SubscribeAsync(new List<TopicFilter>{
                new TopicFilter("ServerDown/" + JaldeViaInfo.parkId + "/CallBack/#", MQTTnet.Protocol.MqttQualityOfServiceLevel.AtLeastOnce),
                new TopicFilter("ServerDown/" + JaldeViaInfo.parkId + "/Common", MQTTnet.Protocol.MqttQualityOfServiceLevel.AtLeastOnce) }).ContinueWith(t =>
            {
                NetWorkLog.Save("AI智慧云停车服务端订阅异常：" + t.Exception.InnerException.Message);
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 9);
            }, TaskContinuationOptions.OnlyOnFaulted);

            UploadBaseInfo_Pas.UploadHeartBeat();
            Pas_HeartBeat.Start();
            Upload_State.uploadDayTime = "";
            Upload_State.UploadPayState();

            if (ParkConfig.GetQrCodeState == 1)
            {
                DataTable dataTable = null;
                try
                {
                    // Channels with cCameraState 3 are left out, the same rule the channel lookups
                    // use; a failed query leaves dataTable null and skips the QR step.
                    dataTable = DBHelper.ExecuteDataTable("select id,cNumber,cName,cIOType from V_Park_Control where cCameraState<>3");
                }
                catch (Exception)
                {

                }
                //取出已启用的通道，生成通道二维码地址
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        long cNumber;
                        long.TryParse(dataTable.Rows[i]["cNumber"].ToString(), out cNumber);
                        long idx;
                        long.TryParse(dataTable.Rows[i]["id"].ToString(), out idx);
                        int cIOType;
                        int.TryParse(dataTable.Rows[i]["cIOType"].ToString(), out cIOType);
                        string cName = dataTable.Rows[i]["cName"].ToString();
                        int controlId = -1;
                        for (int j = 0; j < Form_Main.controlList.Count; j++)
                        {
                            if (Form_Main.controlList[j].cNumber == cNumber)
                            {
                                if (Form_Main.controlList[j].cCameraState != 3)
                                {
                                    controlId = j;
                                    break;
                                }
                            }
                        }
                        // The base address depends on yunServerType: 1, 2 and 3 each have their
                        // own, and any other value uses the default.
                        string url = "https://portal-a.example";
                        if (JaldeViaInfo.yunServerType == 1)
                        {
                            url = "https://portal-b.example";
                        }
                        else if (JaldeViaInfo.yunServerType == 2)
                        {
                            url = "https://portal-c.example";
                        }
                        else if (JaldeViaInfo.yunServerType == 3)
                        {
                            url = "https://portal-d.example";
                        }

                        string jSON = "";

                        // Entry channels (cIOType 1) get the entryCode page and all others the pay
                        // index page. Both carry parkNumber and channelId in the query string.
                        if(cIOType == 1)
                        {
                            jSON = url + "/h5/parkpages/pay/entryCode?parkNumber=" + JaldeViaInfo.parkId + "&channelId=" + cNumber;
                        }
                        else
                        {
                            jSON = url + "/h5/parkpages/pay/index?parkNumber=" + JaldeViaInfo.parkId + "&channelId=" + cNumber;
                        }



                        RunLog.Save("主机服务-获取到通道二维码： 通道=" + cName + "|二维码=" + jSON);
                        // The address is stored in the row's qrCodeUrl2 and, when the channel is
                        // loaded here, in its in-memory ControlInfo too.
                        DBHelper.ExecuteNonQuery("update Sys_Park_Control set qrCodeUrl2='" + SqlText(jSON) + "' where id=" + idx);
                        if (controlId >= 0)
                        {
                            Form_Main.controlList[controlId].qrCodeUrl2 = jSON;
                        }
                    }
                }
            }

        }



        /// <summary>
        /// Clears IsLogin and, unless a stop is intended, reconnects through OtherConnectMqtt1
        /// without awaiting the returned task. The Stoped state is shown in both cases; a
        /// successful reconnect later shows Started again.
        /// </summary>
        private static void MqttClient_Disconnected(object sender, EventArgs e)
        {
            JaldeViaInfo.IsLogin = false;
            if (!IsStop)
            {
                NetWorkLog.Save("AI智慧云停车服务掉线,开始重连...");
                OtherConnectMqtt1();
            }
            else
            {
                NetWorkLog.Save("AI智慧云停车服务已关闭");
            }
            Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 9);
        }

        /// <summary>
        /// Every payload is decoded as UTF-8 and passed with its original ServerDown topic;
        /// ReceiveJson does the topic rewrite and all error handling.
        /// </summary>
        private static void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            string recivedMsg = System.Text.Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
            ReceiveJson(recivedMsg, e.ApplicationMessage.Topic);
        }

        #endregion
    }
}
