/*
 * Receives JSON commands from the server over MQTT, applies each one to the local parking database
 * or to gate hardware, and publishes a JSON reply. Start connects a single shared MQTT client on a
 * background task. Once connected, the client subscribes to everything under the park's topic
 * prefix, and each incoming payload goes to ReceiveJson, which reads SessionType and calls one
 * handler. Most handlers check ParkNumber against rrybYunInfo.parkId, do their work, add
 * OperateResult and ResultDiscription to the request object and pass it to PublishAsync. The
 * client, the stop flags and the reconnect event are static state shared by every method, and Stop
 * sets the flags before disconnecting so that the disconnect handler does not reconnect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Net;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Net.Sockets;
using Park_charge.logs;
using System.IO;
using Newtonsoft.Json;
using Park_common.unit;
using static Park_common.unit.EnumUtil;
using Park_common.config;
using Newtonsoft.Json.Linq;
using Park_charge.otherPay.common;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.plate;
using Park_common.entity.chargeSys;
using MQTTnet;
using MQTTnet.Client;
using Park_common.entity.otherPay.rryb;
using MQTTnet.Protocol;
using MQTTnet.Diagnostics;
using Park_common.entity.control;
using Park_charge.otherPay.myServer;
using System.Windows.Forms;
using Park_common.entity.unit;
using Park_charge_dao.plate;
using Park_charge_dao.plate.visitor;
using Park_manage_dao.plate;

namespace Park_charge.otherPay.pay.rrybyun
{
    /// <summary>
    /// A static-only class that is never instantiated. Each handler runs on its caller's thread;
    /// for incoming messages, that is the thread raising the MQTT client's received event.
    /// </summary>
    class Down_rrybYun
    {
        /// <summary>
        /// Becomes true once Stop has been called. While it is true, neither a publish on a dropped
        /// connection nor a disconnect starts a reconnect. Start clears it, and
        /// ConnectMqttServerAsync overwrites it from IsStopRequested after each successful connect.
        /// </summary>
        static bool IsStop = false;
        /// <summary>
        /// Only Stop sets this and only Start clears it. A connect that is already in flight when
        /// Stop runs can therefore still see the request after ConnectAsync returns, and disconnect
        /// again.
        /// </summary>
        static bool IsStopRequested = false;
        /// <summary>
        /// Passed as the second argument to every Form_Main.onFormSetAppState call made in this
        /// class.
        /// </summary>
        const int RrybConnectType = 9;
        /// <summary>
        /// Entry point for every incoming payload: it logs the payload, parses it and dispatches on
        /// SessionType. Anything that is not a JSON object is dropped without a reply. So is any
        /// SessionType without a case, including a missing one.
        /// </summary>
        static void ReceiveJson(string msg)
        {
            // Each raw payload is logged before parsing, so payloads that fail to parse still
            // appear in the network log.
            NetWorkLog.Save("收到人人优泊服务端数据：" + msg);
            JObject json=null;
            try
            {
                // The cast throws for valid JSON that is not an object, such as an array. That
                // exception is swallowed together with parse errors and leaves json null, so the
                // message is ignored.
                json =(JObject) JsonConvert.DeserializeObject(msg);
            }
            catch (Exception) {
                
            }
            if (json != null)
            {
                int SessionType = 0;
                string itemValue = GetValue(json, "SessionType");
                // TryParse leaves 0 for a missing or non-numeric SessionType, and 0 matches no
                // case below, so such messages get no reply.
                int.TryParse(itemValue, out SessionType);
                // Both keys are removed because every handler adds them again with JObject.Add,
                // which throws when the property already exists. A request that already carried
                // them would otherwise fail before its reply was built.
                if (json.ContainsKey("OperateResult")) {
                    json.Remove("OperateResult");
                }
                if (json.ContainsKey("ResultDiscription"))
                {
                    json.Remove("ResultDiscription");
                }
                // Each case first picks the reply topic, which PublishAsync later formats with the
                // park id, and then calls the handler. The handler appends its result to the same
                // object.
                string topic = "";
                switch (SessionType) {
                    case (int)TPARK_YunCommond.recv_lock_car://12290:/车辆锁定
                        topic = Topic_rrybYun.lock_car;
                        lock_car(json,topic);
                        break;
                    case (int)TPARK_YunCommond.down_account_info://12292://下载月卡
                        topic = Topic_rrybYun.reply_account_info;
                        down_month_notice(json, topic);
                        break;
                    case (int)TPARK_YunCommond.down_month_charge_text://12296:/查询月卡授权收费标准
                        topic = Topic_rrybYun.reply_month_charge;
                        query_month_chargeStandInfo(json, topic);
                        break;
                    case (int)TPARK_YunCommond.down_pay_month_car://40000/月卡车增加或修改
                        topic = Topic_rrybYun.reply_pay_month_car;
                        down_month_operation(json, topic);
                        break;
                    case (int)TPARK_YunCommond.query_month_charge://12294:/网络充值月卡/续费
                        // Three different request types (monthly add or modify, network renewal
                        // and monthly operation) all reply on the same reply_pay_month_car topic.
                        topic = Topic_rrybYun.reply_pay_month_car;
                        down_month_operation2(json, topic);
                        break;
                    case (int)TPARK_YunCommond.down_pay_month_apply_text://40002:/月卡操作
                        topic = Topic_rrybYun.reply_pay_month_car;
                        down_month_save(json, topic);
                        break;
                    case (int)TPARK_YunCommond.query_pay_money://12297:/查询按停车场收费标准计算得的应收金额
                        // The amount query replies on send_money rather than a reply_ topic. The
                        // object it sends is built from scratch, not echoed.
                        topic = Topic_rrybYun.send_money;
                        query_price(json, topic);
                        break;
                    case (int)TPARK_YunCommond.down_pay_money://12304:/临时卡预收费
                        topic = Topic_rrybYun.reply_money;
                        prepay_order(json, topic);
                        break;
                    case (int)TPARK_YunCommond.down_discount://12307:/临时车免费券
                        topic = Topic_rrybYun.discount;
                        discount(json, topic);
                        break;
                    case (int)TPARK_YunCommond.down_changeCharge://51000:/免费券修改收费标准ID
                        topic = Topic_rrybYun.discount2;
                        discount2(json, topic);
                        break;
                    case (int)TPARK_YunCommond.upload_park_booking://12320
                        topic = Topic_rrybYun.upload_park_booking;
                        visitor_add(json, topic);
                        break;
                    case (int)TPARK_YunCommond.upload_park_remotebrake://12324:/通知开关闸
                        topic = Topic_rrybYun.upload_park_remotebrake;
                        remotebrake(json,topic);
                        break;
                    case (int)TPARK_YunCommond.westTheft_InOutPark://40001:/无牌车出入
                        topic = Topic_rrybYun.unlicensed2_inout;
                        nolicence_in_park(json,topic);
                        break;
                    case (int)TPARK_YunCommond.down_get_ftp://16385:/图片上传FTP
                        // Image requests get no reply here. upload_image only queues an upload or
                        // logs why it could not.
                        upload_image(json);
                        break;
                    //BackUrl
                    case (int)TPARK_YunCommond.RecordInOut://8193: 进出车上传
                        // From here on, the parsed object is handed to Back_rrybYun unchanged.
                        // This class adds no result fields and publishes nothing for these types.
                        Back_rrybYun.PARK_MSG_ENTER_EXIT(json);
                        break;
                    case (int)TPARK_YunCommond.modify_plate_num://8197: 修改车牌
                        Back_rrybYun.PARK_MSG_EDIT_PLATE(json);
                        break;
                    case (int)TPARK_YunCommond.DeleteCard://13457: 线上删卡通知
                        Back_rrybYun.PARK_MSG_DEL_PLATE(json);
                        break;
                    case (int)TPARK_YunCommond.app_user_account:                    //13456:/2.1.6.	平台对手机端月卡的返回
                        Back_rrybYun.PARK_GUEST_INFO_UPLOAD(json);
                        break;
                    case (int)TPARK_YunCommond.net_recharge:                        //12295:/2.1.8.	平台对月卡网络充值返回
                        Back_rrybYun.PARK_GUEST_CHARGE_UP(json);
                        break;
                    case 8200:                  //8200:/车辆操作
                        Back_rrybYun.PARK_MSG_VEHICLE_OPERATE(json);
                        break;
                }
            }
        }
        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="json"></param>
        static void upload_image(JObject json) {
            string plateNumber = GetValue(json, "PlateNumber");//车牌号码
            string PhotoType = GetValue(json, "PhotoType");//图片类型出场：2入场：1
            int photoTypeInt;
            // photoTypeInt stays 0 when PhotoType is missing or not numeric, which sends the
            // request down the exit branch below.
            int.TryParse(PhotoType,out photoTypeInt);
            string RedirectUrl = GetValue(json, "RedirectUrl");//返回地址
            string PhotoFileName = GetValue(json, "PhotoFileName");//图片名称
            if (string.IsNullOrEmpty(PhotoFileName)) {
                string EnterTime = GetValue(json, "EnterTime");//入场时间
                string ExitTime = GetValue(json, "ExitTime");//离场时间
                // inOutTime keeps DateTime.MinValue only when no name gets built. In that case
                // PhotoFileName stays empty and the folder step below is skipped.
                DateTime inOutTime = DateTime.MinValue;
                // PhotoType 1 uses EnterTime and the "In" suffix. Any other type, including a
                // missing one parsed as 0, uses ExitTime and the "Out" suffix.
                if (photoTypeInt == 1)
                {
                    if (!string.IsNullOrEmpty(EnterTime))
                    {
                        long times;
                        long.TryParse(EnterTime,out times);
                        inOutTime = DateUtil.GetDateTime(times);
                        // The rebuilt name is Plate-, the 14-digit yyyyMMddHHmmss stamp, a dash,
                        // the plate text and In.JPG. For plate ABC123 entering, that is
                        // Plate-<stamp>-ABC123In.JPG; the exit branch ends in Out.JPG instead.
                        PhotoFileName = "Plate-" + inOutTime.ToString("yyyyMMddHHmmss") + "-" + plateNumber + "In.JPG";
                    }
                }
                else {
                    if (!string.IsNullOrEmpty(ExitTime))
                    {
                        long times;
                        long.TryParse(ExitTime, out times);
                        inOutTime = DateUtil.GetDateTime(times);
                        PhotoFileName = "Plate-" + inOutTime.ToString("yyyyMMddHHmmss") + "-" + plateNumber + "Out.JPG";
                    }
                }

                // An empty name here means the needed time field was absent. Then nothing is
                // uploaded and nothing is logged.
                if (!string.IsNullOrEmpty(PhotoFileName))
                {
                    // The first eight characters of the stamp, its yyyyMMdd part, name the day
                    // subfolder under ParkConfig.ParkImgUrl. Photos are therefore looked up in one
                    // folder per day.
                    string filePath = ParkConfig.ParkImgUrl + @"\" + inOutTime.ToString("yyyyMMddHHmmss").Substring(0, 8) + @"\" + PhotoFileName;
                    // IsInImageFolder runs before the file check. A name that resolves outside the
                    // image folder is treated like a missing file and goes to the same log line.
                    if (IsInImageFolder(filePath) && File.Exists(filePath))
                    {
                        UploadImage_rrybYun.execUploadQueue(json, filePath, RedirectUrl);
                    }
                    else
                    {
                        NetWorkLog.Save(plateNumber + "|图片上传失败，图片找不到：" + filePath + "，PhotoFileName=" + PhotoFileName);
                    }
                }
            }
            else {
                string Time = "";
                try
                {
                    // For a name like Plate-<stamp>-ABC123Out.JPG this takes <stamp>. A name
                    // without any dash throws IndexOutOfRangeException, which is swallowed and
                    // leaves Time empty.
                    Time = PhotoFileName.Split('-')[1];
                }
                catch (Exception) {
                }
                // An empty segment, for example from a name starting Plate--, also ends here with
                // a log line and no upload.
                if (string.IsNullOrEmpty(Time))
                {
                    NetWorkLog.Save(plateNumber + "|图片上传失败，时间解析错误，PhotoFileName=" + PhotoFileName);
                    return;
                }
                // Only the first eight characters of the segment are used. The timestamp in the
                // name must start with yyyyMMdd for the day folder to be the one the photo was
                // stored in.
                string filePath = ParkConfig.ParkImgUrl + @"\" + Time.Substring(0, 8) + @"\" + PhotoFileName;
                if (IsInImageFolder(filePath) && File.Exists(filePath))
                {
                    UploadImage_rrybYun.execUploadQueue(json, filePath, RedirectUrl);
                }
                else
                {
                    NetWorkLog.Save(plateNumber + "|图片上传失败，图片找不到：" + filePath + "，PhotoFileName=" + PhotoFileName);
                }
            }
        }
        /// <summary>
        /// 无牌车出入
        /// </summary>
        /// <param name="json"></param>
        static void nolicence_in_park(JObject json,string topic)
        {
            string ParkNumber = GetValue(json, "ParkNumber");
            string plateNumber = GetValue(json, "PlateNumber");//车牌号码
            string itemValue = GetValue(json, "EnterExitType");
            int EnterExitType;
            int.TryParse(itemValue, out EnterExitType);
            string deviceNumber = GetValue(json, "DeviceNumber");//摄像机编号
            long cNumber;
            // A missing or non-numeric DeviceNumber gives 0, which then has to equal a lane's
            // cNumber to be found.
            long.TryParse(deviceNumber,out cNumber);
            string Remark = "操作失败";
            // Every handler starts with this park check. Because it compares the string form of
            // rrybYunInfo.parkId, a ParkNumber of 0012 does not match park 12.
            if (!rrybYunInfo.parkId.ToString().Equals(ParkNumber))
            {
                Remark = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else
            {
                // The loop takes the first controlList entry with the requested number whose
                // cCameraState is not 3. Entries in state 3 are passed over, so a later entry with
                // the same number can still be chosen. index stays -1 when none qualifies.
                int index = -1;
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == cNumber)
                    {
                        if (Form_Main.controlList[i].cCameraState == 3)
                        {
                            continue;
                        }
                        index = i;
                        break;
                    }
                }
                if (index >= 0)
                {
                    bool isOpen = true;
                    // When ParkConfig.ParkCameraListeningDiGan is 1 and the lane's cIOType is 1,
                    // the lane's DiGanFlag must be set. Otherwise the request is refused with a
                    // reason and no event is raised.
                    if (ParkConfig.ParkCameraListeningDiGan == 1 && Form_Main.controlList[index].cIOType == 1)
                    {
                        if (!Form_Main.controlList[index].DiGanFlag)
                        {
                            Remark = "无牌车未触发地感禁止通行";
                            isOpen = false;
                        }
                    }
                    if (isOpen)
                    {
                        // The plate text is passed as both the first and the second argument,
                        // followed by the lane index and EnterExitType. With no subscriber, the ?.
                        // call does nothing, but the reply still reports success.
                        MyDelegate.onReceiveInOrOutPark?.Invoke(plateNumber, plateNumber, index, EnterExitType);
                        Remark = "成功";
                    }
                }
                else
                {
                    // A lane not found in controlList is looked up in V_Park_Control by number.
                    // Only when a row exists is the command forwarded to the socket clients.
                    int ret = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                    if (ret > 0)
                    {
                        // Success is reported once the lane exists in the view, even when no
                        // socket client is connected and nothing is sent.
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg allMsg = new AllMsg();
                            allMsg.Code = 1;
                            allMsg.Message = "成功";
                            // MsgType 4 is the value this class uses for unlicensed entry and exit
                            // messages. The others are 5 for remote gate, 2 for discount and 3 for
                            // payment. gateId and type carry the lane number and EnterExitType as
                            // strings.
                            allMsg.MsgType = 4;
                            Dictionary<string, string> dict = new Dictionary<string, string>();
                            dict.Add("carNumber", plateNumber);
                            dict.Add("userId", plateNumber);
                            dict.Add("gateId", cNumber.ToString());
                            dict.Add("type", EnterExitType.ToString());
                            allMsg.Data = dict;
                            SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                        }
                        Remark = "成功";
                    }
                    else
                    {
                        Remark = "此通道编号" + cNumber + "未找到";
                    }
                }
            }
            // OperateResult is 1 only for the exact success text. Every reason string, the park
            // mismatch included, yields 0.
            json.Add("OperateResult", "成功".Equals(Remark) ? 1 : 0);
            json.Add("ResultDiscription", Remark);
            string data = JsonConvert.SerializeObject(json);
            string logText2 = "服务器下发无牌车出入通知-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText2 + "]" + data);
            // The reply is the original request object with the two result fields appended, so the
            // server gets its own fields back alongside the outcome.
            PublishAsync(data, topic);//发送响应报文
         
        }
        /// <summary>
        /// 通知开关闸
        /// </summary>
        /// <param name="json"></param>
        static void remotebrake(JObject json, string topic)
        {
            string plateNumber = GetValue(json, "PlateNumber");//车牌号码
            string ParkNumber = GetValue(json, "ParkNumber");
            string ControlNumber = GetValue(json, "ControlNumber");
            long cNumber;
            long.TryParse(ControlNumber, out cNumber);
            string OpenGateType = GetValue(json, "OpenGateType");
            int openGateType;
            int.TryParse(OpenGateType, out openGateType);
            // OpenGateType is inverted into the local code: 1 becomes 0, and anything else becomes
            // 1. That includes a missing value, which parses to 0.
            if (openGateType == 1)
            {
                openGateType = 0;//开门
            }
            else {
                openGateType = 1;//关门
            }
            string Remark = "操作失败";
            if (!rrybYunInfo.parkId.ToString().Equals(ParkNumber))
            {
                Remark = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else
            {
                int index = -1;
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == cNumber)
                    {
                        if (Form_Main.controlList[i].cCameraState == 3)
                        {
                            continue;
                        }
                        index = i;
                        break;
                    }
                }
                if (index >= 0)
                {
                    Remark = "成功";
                    // Unlike the unlicensed path, there is no DiGanFlag check here. The delegate
                    // receives the lane index and the converted open or close code.
                    MyDelegate.onReceiveRemoteOpen?.Invoke(index, openGateType);
                }
                else
                {
                    // This is the same database fallback as for unlicensed vehicles, sent with
                    // MsgType 5 and a payload of only gateId and the converted type.
                    int ret = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                    if (ret > 0)
                    {
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg allMsg = new AllMsg();
                            allMsg.Code = 1;
                            allMsg.Message = "成功";
                            allMsg.MsgType = 5;
                            Dictionary<string, string> dict = new Dictionary<string, string>();
                            dict.Add("gateId", cNumber.ToString());
                            dict.Add("type", openGateType.ToString());
                            allMsg.Data = dict;
                            SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                        }
                        Remark = "成功";
                        
                    }
                    else {
                        Remark = "此通道编号" + cNumber + "未找到";
                    }
                   
                }
            }
            json.Add("OperateResult", "成功".Equals(Remark) ? 1 : 0);
            json.Add("ResultDiscription", Remark);
            string data = JsonConvert.SerializeObject(json);
            string logText2 = "服务器下发开关闸通知-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText2 + "]" + data);
            PublishAsync(data, topic);//发送响应报文
        }
        /// <summary>
        /// 预定
        /// </summary>
        /// <param name="json"></param>
        static void visitor_add(JObject json, string topic)
        {
            string plateNumber = GetValue(json, "PlateNumber");//车牌号码
            string ParkNumber = GetValue(json, "ParkNumber");
            string BookingType = GetValue(json, "BookingType");
            int bookingTypeInt;
            int.TryParse(BookingType, out bookingTypeInt);
            string BeginTime = GetValue(json, "BeginTime");
            long begin;
            long.TryParse(BeginTime, out begin);
            // All three times come from numeric fields passed through DateUtil.GetDateTime. A
            // missing field parses to 0 and is converted like any other value rather than being
            // rejected.
            DateTime beginTime = DateUtil.GetDateTime(begin);
            string EndTime = GetValue(json, "EndTime");
            long end;
            long.TryParse(EndTime, out end);
            DateTime endTime = DateUtil.GetDateTime(end);
            string itemValue = GetValue(json, "PrepayMoney");
            decimal money;
            decimal.TryParse(itemValue, out money);
            string BookingPhone = GetValue(json, "BookingPhone");
            string BookingName = GetValue(json, "BookingName");
            string itemValue2 = GetValue(json, "BookingTime");
            long bookingTime;
            long.TryParse(itemValue2, out bookingTime);
            DateTime createTime = DateUtil.GetDateTime(bookingTime);
            string Remark = "操作失败";
            if (!rrybYunInfo.parkId.ToString().Equals(ParkNumber))
            {
                Remark = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else
            {
                int ret = 0;
                int mode = 1;
                // BookingType 1 saves or updates the booking. Any other value, including a missing
                // one, deletes it, and the log then records mode 3 instead of 1.
                if (bookingTypeInt == 1)
                {
                    // Existence is tested by visitor_id equal to the plate text. That is the same
                    // value passed as the first two arguments to UpdateVisitor and SaveVisitor.
                    int retCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Visitor where visitor_id='" + SqlStr(plateNumber) + "' ");
                    if (retCount>0)
                    {
                        ret = PlateVisitor.UpdateVisitor(plateNumber, plateNumber, beginTime, endTime, BookingPhone, "", "", "", 0, BookingName, createTime.ToString("yyyy-MM-dd HH:mm:ss"),0);
                    }
                    else
                    {
                        ret = PlateVisitor.SaveVisitor(plateNumber, plateNumber, beginTime, endTime, BookingPhone, "", "", "", 0, BookingName, createTime.ToString("yyyy-MM-dd HH:mm:ss"),0);
                    }
                }
                else
                {
                    mode = 3;
                    ret = PlateVisitor.DelVisitor(plateNumber);
                }
                // If the visitor change reports no affected row, no log is written and the reply
                // keeps the default failure text.
                if (ret > 0)
                {
                    // The log row carries the same plate, times, phone and name, the mode chosen
                    // above and a fixed operator text.
                    ret = PlateVisitor.SaveVisitorLogs(plateNumber, plateNumber, beginTime, endTime, BookingPhone, "", "", "", 0, BookingName, mode, "平台", 0);
                    Remark = "成功";
                }
            }
            json.Add("OperateResult", "成功".Equals(Remark) ? 1 : 0);
            json.Add("ResultDiscription", Remark);
            string data = JsonConvert.SerializeObject(json);
            string logText2 = "服务器下发车位预定通知-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText2 + "]" + data);
            PublishAsync(data, topic);//发送响应报文
        }
        /// <summary>
        /// 优惠券
        /// </summary>
        /// <param name="json"></param>
        static void discount(JObject json, string topic)
        {
            string plateNumber = GetValue(json, "PlateNumber");//车牌号码
            string ParkNumber = GetValue(json, "ParkNumber");
            // The order number is today's yyyyMMdd followed by SessionId; SessionId 57 becomes
            // yyyyMMdd57. The same SessionId on a later day yields a different number and is not
            // treated as a repeat.
            string orderNumber =DateTime.Now.ToString("yyyyMMdd")+ GetValue(json, "SessionId");
            string FreeMode = GetValue(json, "FreeMode");
            int freeMode;
            int.TryParse(FreeMode, out freeMode);
            string itemFreeTime = GetValue(json, "FreeTime");
            int freeTime;
            // Each numeric field parses to 0 when absent. A mode 1 request without FreeTime
            // therefore passes validation with a zero-minute value.
            int.TryParse(itemFreeTime, out freeTime);
            string itemFreeMoney = GetValue(json, "FreeMoney");
            decimal freeMoney;
            decimal.TryParse(itemFreeMoney, out freeMoney);
            string itemFreeProportion = GetValue(json, "FreeProportion");
            decimal freeProportion;
            decimal.TryParse(itemFreeProportion, out freeProportion);
            string itemBeginTime = GetValue(json, "BeginTime");
            // Without BeginTime or EndTime, the window defaults to the whole current day, from
            // 00:00:00 to 23:59:59.
            DateTime beginTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd") +" 00:00:00") ;
            if (!string.IsNullOrEmpty(itemBeginTime))
            {
                long begin;
                long.TryParse(itemBeginTime, out begin);
                beginTime = DateUtil.GetDateTime(begin);
            }
            string itemEndTime = GetValue(json, "EndTime");
            DateTime endTime = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd")+ " 23:59:59");
            if (!string.IsNullOrEmpty(itemEndTime))
            {
                long end;
                long.TryParse(itemEndTime, out end);
                endTime = DateUtil.GetDateTime(end);
            }
            string FreePartyNum = GetValue(json, "FreePartyNum");
            long freePartyNumLong;
            long.TryParse(FreePartyNum, out freePartyNumLong);
            string FreeNumber = GetValue(json, "FreeNumber");
            string FreePlace = GetValue(json, "FreePlace");
            string Remark = GetValue(json, "Remark");
            string itemOperateTime = GetValue(json, "OperateTime");
            long operateTime;
            long.TryParse(itemOperateTime, out operateTime);
            DateTime createTime = DateUtil.GetDateTime(operateTime);
            string OperateName = GetValue(json, "OperateName");
            string result = "操作失败";
            if (!rrybYunInfo.parkId.ToString().Equals(ParkNumber))
            {
                result = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else
            {
                // Rejected values are a negative time for mode 1, a negative amount for mode 2,
                // and, for mode 5, a proportion outside the open range 0 to 1. Zero time or zero
                // amount passes, and other modes are not range-checked here.
                if ((freeMode == 1 && freeTime < 0)//优惠时间
                    || (freeMode == 2 && freeMoney < 0)//优惠金额
                    || (freeMode == 5 && freeProportion <= 0)//优惠比例
                    || (freeMode == 5 && freeProportion >= 1))
                {
                    result = "优惠时间或优惠金额或优惠比例小于等于0";
                }
                else {
                    // If a row is already saved under this order number, success is returned at
                    // once and nothing else is touched.
                    int ret = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where orderNumber='" + SqlStr(orderNumber) + "'");
                    if (ret > 0)
                    {
                        result = "成功";
                    }
                    else
                    {
                        int freeMinutes = 0;
                        // freeMinutes counts from now to the end of the window, not from
                        // BeginTime. With the default end and a request at 18:00, that is 359.98
                        // minutes, truncated to 359. A window already over gives 0.
                        freeMinutes = (int)(endTime - DateTime.Now).TotalMinutes;
                        if (freeMinutes < 0)
                        {
                            freeMinutes = 0;
                        }
                        int useFreeType = 0;
                        FreeMsg free = new FreeMsg();
                        free.PlateNumber = plateNumber;//需要优惠的车牌号码
                        free.freeValue = "0";
                        // Server modes map to local free types. Mode 1 (time) becomes 1, 2 (money)
                        // becomes 2, 5 (proportion) becomes 3, and 3 becomes 5 with value 0. Any
                        // other mode leaves useFreeType at 0 and is refused below.
                        switch (freeMode)
                        {
                            case 1://优惠时间
                                useFreeType = 1;
                                free.freeValue = freeTime.ToString();
                                break;
                            case 2://优惠金额
                                useFreeType = 2;
                                free.freeValue = freeMoney.ToString();
                                break;
                            case 5://优惠比例
                                useFreeType = 3;
                                // The proportion is rounded to two decimals and stored as a whole
                                // percentage: 0.756 becomes 0.76, then 76.
                                free.freeValue = ((int)(Math.Round(freeProportion,2) * 100)).ToString();
                                break;
                            case 3:
                                useFreeType = 5;
                                free.freeValue = "0";
                                break;
                            default:
                                free.freeValue = "0";
                                break;
                        }
                        free.FreeType = useFreeType;//优惠类型
                        // Enum.GetName gives the TPARK_FreeType member name for this number, or
                        // null when no member has it.
                        free.FreeTypeStr =Enum.GetName(typeof(EnumUtil.TPARK_FreeType),free.FreeType);
                        if (useFreeType <= 0)
                        {
                            result = "优惠类型错误";
                        }
                        else
                        {
                            try
                            {
                                // GetPlateInfo is called with an exit-type lane (cIOType 2), a
                                // blue plate colour and inWay 1, the same inputs that prepay_order
                                // and query_price use, to obtain the vehicle's current billing.
                                ControlInfo controlInfo = new ControlInfo();
                                controlInfo.cIOType = 2;
                                PlateInfo cPlateInfo = new PlateInfo();
                                cPlateInfo.VNumber = plateNumber;
                                cPlateInfo.PlateColor = "蓝色";
                                cPlateInfo.inWay = 1;
                                ParkPlateInfo parkPlateInfo = ParkPlateDao.GetPlateInfo(controlInfo, cPlateInfo, "admin", true);
                                // Only the billing-success and free-vehicle messages are accepted.
                                // Any other billMsg is returned to the server as the reason, and a
                                // null result becomes a generic billing failure.
                                if (parkPlateInfo == null || (!"计费成功".Equals(parkPlateInfo.billMsg) && !"免费车辆".Equals(parkPlateInfo.billMsg)))
                                {
                                    result = parkPlateInfo == null ? "计费失败" : parkPlateInfo.billMsg;
                                }
                                else
                                {
                                    bool isFreeNext = true;
                                    // With ParkConfig.notAddDiscounts set to 1, a stay may receive
                                    // each free type only once. A second coupon of the same type
                                    // for the same InParkID is refused.
                                    if (ParkConfig.notAddDiscounts == 1)
                                    {
                                        int ret2 = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where InParkID=" +parkPlateInfo.inParkId +" and freeType=" + useFreeType);
                                        if(ret2 > 0)
                                        {
                                            result = "此优惠券已领取,只能领取一次";
                                            isFreeNext = false;
                                        }
                                    }
                                    if (isFreeNext) {
                                        ResultVO isAuthOper = ParkPlateDao.SaveFreeByPlate(parkPlateInfo, orderNumber, free.freeValue, FreeNumber, FreePlace, freeMinutes, useFreeType, Remark, OperateName, beginTime.ToString("yyyy-MM-dd HH:mm:ss"), endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                                        // Code 1 from SaveFreeByPlate is the only result treated
                                        // as a saved discount.
                                        if (isAuthOper.Code!=1)
                                        {
                                            result = "保存失败";
                                        }
                                        else
                                        {
                                            result = "成功";
                                        }
                                        // Peripherals and socket clients are notified whether or
                                        // not the save succeeded. The outcome travels in
                                        // free.Message while free.Code stays 200.
                                        free.MsgType = 2;//2优惠通知
                                        free.Code = 200;
                                        free.Message = result;
                                        MyDelegate.onReceiveDiscountTicket?.Invoke(free);//通知外设

                                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                        {//发给移动端
                                            AllMsg allMsg = new AllMsg();
                                            allMsg.Code = 1;
                                            allMsg.Message = "成功";
                                            allMsg.MsgType = 2;
                                            allMsg.Data = free;
                                            SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // An exception from billing, saving or notifying is logged. The
                                // reply then carries whatever result text had been set before the
                                // throw.
                                NetWorkLog.Save("优惠处理异常：" + e.Message);
                            }
                        }
                    }
                }
            }
            json.Add("OperateResult", "成功".Equals(result) ? 1 : 0);
            json.Add("ResultDiscription", result);
            string data = JsonConvert.SerializeObject(json);
            string logText2 = "服务器下发商家优惠通知-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText2 + "]" + data);
            PublishAsync(data, topic);//发送响应报文
        }
        /// <summary>
        /// /修改收费标准
        /// </summary>
        /// <param name="json"></param>
        static void discount2(JObject json, string topic)
        {
            string plateNumber = GetValue(json, "PlateNumber");//车牌号码
            string ParkNumber = GetValue(json, "park_id");
            string levelStr = GetValue(json, "level");
            long level;
            long.TryParse(levelStr, out level);
            string Remark = "操作失败";
            if (!rrybYunInfo.parkId.ToString().Equals(ParkNumber))
            {
                Remark = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else
            {
                // Selecting id by id only confirms that the standard exists. A missing or
                // non-numeric level is queried as 0.
                int levelId = DBHelper.ExecuteScalar("select id from Sys_Park_ChargeStandard where id=" + level);
                if (levelId <= 0)
                {
                    Remark = "收费标准ID找不到";
                }
                else {
                    // The in-park record is found by exact plate text.
                    int inParkId= DBHelper.ExecuteScalar("select id from Sys_Park_InParkRecords where  plateNumber='" + SqlStr(plateNumber) + "'");
                    if (inParkId <= 0)
                    {
                        Remark = "车牌在场内找不到";
                    }
                    else {
                        // Success is set before the update runs and does not depend on how many
                        // rows the update changes.
                        Remark = "成功";
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set ChargeStandardId=" + levelId + "  where id=" + inParkId);
                    }
                }
            }
            json.Add("OperateResult", "成功".Equals(Remark) ? 1 : 0);
            json.Add("ResultDiscription", Remark);
            string data = JsonConvert.SerializeObject(json);
            string logText2 = "优惠券修改收费标准-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText2 + "]" + data);
            PublishAsync(data, topic);//发送响应报文
        }
        /// <summary>
        /// 预支付
        /// 有可能出现同时推送多次，出现短时间上传相同SessionId的支付数据
        /// </summary>
        /// <param name="json"></param>
        static void prepay_order(JObject json, string topic)
        {
            string plateNumber = GetValue(json, "PlateNumber");//车牌号码
            string itemValue = GetValue(json, "PrepayMoney");
            decimal money;
            decimal.TryParse(itemValue, out money);
            // Repeats are detected through this order number, today's date plus SessionId, checked
            // against yunOrderNumber in the pay details. A repeat within the same day is
            // acknowledged as success without storing the payment again.
            string orderNumber = DateTime.Now.ToString("yyyyMMdd")+GetValue(json, "SessionId");
            string ParkNumber = GetValue(json, "ParkNumber");
            string Reamrk = "操作失败";
            if (!rrybYunInfo.parkId.ToString().Equals(ParkNumber))
            {
                Reamrk = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else
            {
                int ret = 0;
                if (string.IsNullOrEmpty(orderNumber))
                {
                    ret = 0;
                }
                else
                {
                    ret = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='" + SqlStr(orderNumber) + "'");
                }
                if (ret > 0)
                {//订单号已存在
                    NetWorkLog.Save("订单号已存在：" + orderNumber);
                    Reamrk = "成功";
                }
                else
                {
                    // Prepay type 4 is used for every payment from this path and is passed to
                    // SavePrePayByPlate as the pay type.
                    int type = 4;
                    PayMsg pay = new PayMsg();
                    pay.PlateNumber = plateNumber;//需要查询的车牌号码
                    pay.Money = money;//缴费金额 
                    pay.PrePayType = type;
                    pay.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), pay.PrePayType);
                    try
                    {
                        // A plate with no in-park record is refused before billing, so no payment
                        // is stored for a vehicle that is not in the park.
                        int isInPark = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + SqlStr(plateNumber) + "'");
                        if (isInPark <= 0)
                        {
                            Reamrk = "场内找不到此车牌：" + plateNumber;
                        }
                        else
                        {
                            ControlInfo controlInfo = new ControlInfo();
                            controlInfo.cIOType = 2;
                            PlateInfo cPlateInfo = new PlateInfo();
                            cPlateInfo.VNumber = plateNumber;
                            cPlateInfo.PlateColor = "蓝色";
                            cPlateInfo.inWay = 1;
                            ParkPlateInfo parkPlateInfo = ParkPlateDao.GetPlateInfo(controlInfo, cPlateInfo, "admin", true);
                            if (parkPlateInfo == null || (!"计费成功".Equals(parkPlateInfo.billMsg) && !"免费车辆".Equals(parkPlateInfo.billMsg)))
                            {
                                Reamrk = parkPlateInfo == null ? "计费失败" : parkPlateInfo.billMsg;
                            }
                            else
                            {
                                // From here on, the notifications carry the plate text returned by
                                // the billing lookup rather than the request's text.
                                pay.PlateNumber = parkPlateInfo.plateNumber;
                                // A zero or negative amount stores nothing, but it still counts as
                                // success and still notifies peripherals and socket clients.
                                if (money > 0)
                                {
                                    // The payment is stored against the billed stay together with
                                    // the amount, type 4, a fixed operator text, the order number,
                                    // the current time and a fixed channel text. Only Code 1
                                    // counts as saved.
                                    ResultVO res = ParkPlateDao.SavePrePayByPlate(parkPlateInfo, "", money, type, "平台", orderNumber, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "微信");
                                    if (res.Code != 1)
                                    {
                                        Reamrk = "数据库保存失败";
                                    }
                                    else
                                    {
                                        Reamrk = "成功";
                                    }
                                }
                                else
                                {
                                    Reamrk = "成功";
                                }
                                pay.MsgType = 3;//3支付结果通知
                                pay.Code = 200;
                                pay.Message = Reamrk;
                                
                                // MyDelegate.onPayMsg and PayMsgThread.onPayMsg receive the
                                // message on both success and failure. Socket clients hear only
                                // about successful payments.
                                MyDelegate.onPayMsg?.Invoke(pay);//通知外设
                                
                                NetWorkLog.Save("正常发送|" + pay.PlateNumber + " |支付结果通知：" + (pay.Code == 200?"【支付成功】" : pay.Message)+"|金额：" + pay.Money + "|类型：" + pay.PrePayTypeStr);
                               
                                PayMsgThread.onPayMsg(pay);
                                if ("成功".Equals(Reamrk))
                                {
                                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                    {//发给移动端
                                        AllMsg allMsg = new AllMsg();
                                        allMsg.Code = 1;
                                        allMsg.Message = "成功";
                                        allMsg.MsgType = 3;
                                        allMsg.Data = pay;
                                        SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        NetWorkLog.Save("支付结果处理异常：" + e.Message);
                    }
                }
            }
            json.Add("OperateResult", "成功".Equals(Reamrk) ? 1 :0);
            json.Add("ResultDiscription", Reamrk);
            string data = JsonConvert.SerializeObject(json);
            string logText2 = "服务器下发临时卡预交费通知-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText2 + "]" + data);
            PublishAsync(data, topic);//发送响应报文
        }
        //查询临时卡应收金额
        static void query_price(JObject json, string topic)
        {
            string plateNumber = GetValue(json, "PlateNumber");//车牌号码
            string ParkNumber = GetValue(json, "ParkNumber");
            // json is replaced by an empty object here. On failure the reply holds only
            // OperateResult and ResultDiscription; on success it holds the fields added below plus
            // those two.
            json = new JObject();
            string Remark2 = "操作失败";
            if (!rrybYunInfo.parkId.ToString().Equals(ParkNumber))
            {
                Remark2 = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else
            {
                ControlInfo controlInfo = new ControlInfo();
                controlInfo.cIOType = 2;
                PlateInfo cPlateInfo = new PlateInfo();
                cPlateInfo.VNumber = "";
                cPlateInfo.PlateColor = "蓝色";
                cPlateInfo.inWay = 1;

                ParkPlateInfo cInfo = null;
                cPlateInfo.VNumber = plateNumber;
                cInfo = ParkPlateDao.GetPlateInfo(controlInfo, cPlateInfo, "admin", true);
                if (cInfo != null && ("计费成功".Equals(cInfo.billMsg) || "免费车辆".Equals(cInfo.billMsg)))
                {
                    // SessionNumber takes the current value of the shared
                    // Upload_rrybYun.SessionNumber counter, and the post-increment advances it for
                    // later messages.
                    json.Add("SessionNumber",Upload_rrybYun.SessionNumber++) ;//递增值
                    json.Add("SessionType",(int)TPARK_YunCommond.query_pay_money);//数据包类型
                    json.Add("ParkNumber",ParkNumber);//停车场编号
                    json.Add("RedirectUrl","");//返回地址
                    json.Add("CredentialsType",1);//认证类型
                    json.Add("CardType",1);//0 A卡 1 B 卡
                    json.Add("PlateNumber",plateNumber);//车牌号码
                    string orderNumber = cInfo.parkInOutOrder;
                    long orderNumberInt;
                    long.TryParse(orderNumber, out orderNumberInt);
                    // parkInOutOrder is sent as a number; an order text that is not numeric
                    // becomes 0.
                    json.Add("InternetOrder", orderNumberInt);//订单号
                    json.Add("KeepTime", cInfo.parkHourMinutes);//停留时间
                    json.Add("EnterTime",DateUtil.GetTimeSpan( cInfo.InParkTime));//入场时间
                    // ReceiveMoney adds the free amount back to what is paid and due. Free 2,
                    // prepaid 3 and now due 5 give ReceiveMoney 10, DiscountMoney 2 and FactMoney
                    // 8.
                    json.Add("ReceiveMoney", Math.Round(cInfo.freeMoney+ cInfo.nowPayMoney + cInfo.prePayMoney, 2) );//应收金额
                    json.Add("DiscountMoney",Math.Round( cInfo.freeMoney, 2));//折扣优惠
                    json.Add("FactMoney", Math.Round(cInfo.prePayMoney + cInfo.nowPayMoney,2));//实收金额
                    json.Add("PrepayMoney", Math.Round(cInfo.prePayMoney, 2));//预交金额
                    // NowpayMoney is always sent as 0; the amount still due is already included in
                    // FactMoney above.
                    json.Add("NowpayMoney", 0);//补缴金额
                    json.Add("TcLevelNumber",cInfo.ChargeStandardId );//收费标准
                    json.Add("Remark","" );//备注
                    Remark2 = "成功";
                }
                else
                {
                    Remark2 = cInfo == null? "计费失败请检查收费标准": cInfo.billMsg;
                }
            }
            json.Add("OperateResult", "成功".Equals(Remark2) ? 1 : 0);
            json.Add("ResultDiscription", Remark2);
            string data = JsonConvert.SerializeObject(json);
            string logText2 = "服务器下发临时卡应收金额查询通知-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText2 + "]" + data);
            PublishAsync(data, topic);//发送响应报文
        }
        /// <summary>
        /// 月卡拟办/人员（删除整个人员/修改政府机关/修改人员名称月卡数量/修改月卡标准/修改特征组）/车（消权/换车/更换权限组/修改月卡车牌）
        /// </summary>
        /// <param name="json"></param>
        static void down_month_save(JObject json, string topic)
        {
            string DepartName = GetValue(json, "DepartName");//政府机关
            string GuestNumber = GetValue(json, "GuestNumber");//人员编号
            long GuestNumberLong;
            long.TryParse(GuestNumber, out GuestNumberLong);
            string GuestName = GetValue(json, "GuestName");//人员名称
            string itemValue4 = GetValue(json, "ParkingSpaceCount");//车位数
            int ParkingSpaceCount;
            int.TryParse(itemValue4, out ParkingSpaceCount);
            string PlateNumber = GetValue(json, "PlateNumber");//车牌号码
            string InternetNumber = GetValue(json, "InternetNumber");//车牌互联编号
            string ParkingSpaceNum = GetValue(json, "ParkingSpaceNum");//月卡名称
            string AuthGroupName = GetValue(json, "AuthGroupName");//特征组
            string HCLevelName = GetValue(json, "HCLevelName");//月卡标准
            string TCLevelName = GetValue(json, "TCLevelName");//临卡标准
            string itemValue5 = GetValue(json, "OperateType");//操作：1消权2删除3换车4特征组5修改车位数6VIP7临卡标准8政府机关9姓名99删除全部
            int OperateType;
            int.TryParse(itemValue5, out OperateType);
            string OperateName = GetValue(json, "OperateName");//操作人
            string parkid = GetValue(json, "ParkNumber");
            string Remark = "操作失败";
            // Every OperateType requires GuestName, PlateNumber and a positive numeric
            // GuestNumber, including types that do not use them, such as delete-all.
            if (!rrybYunInfo.parkId.ToString().Equals(parkid))
            {
                Remark = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else if (string.IsNullOrEmpty(GuestName) || string.IsNullOrEmpty(PlateNumber) || GuestNumberLong <= 0)
            {
                Remark = "参数有误！";
            }
            else
            {
                // personId is looked up by personIdStr equal to GuestNumber, and plateId by
                // plateIdStr equal to InternetNumber within that person. Each case checks
                // whichever of the two it needs.
                int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where personIdStr='" + SqlStr(GuestNumber) + "'");
                int plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where  plateIdStr='" + SqlStr(InternetNumber) + "' and personId=" + personId);
                int ret = 0;
                switch (OperateType)
                {
                    case 1://消权
                        if (plateId <= 0)
                        {
                            Remark = "车牌找不到";
                        }
                        else
                        {
                            // Only the plate row is removed. The person is kept even if it now has
                            // no plates.
                            ret = DBHelper.ExecuteNonQuery("DELETE FROM Sys_Park_Plate WHERE id=" + plateId);
                            Remark = ret > 0 ? "平台-消权成功" : "平台-消权失败";
                        }
                        break;
                    case 2://删除人员
                        if (personId <= 0)
                        {
                            Remark = "人员找不到";
                        }
                        else
                        {
                            // Only the person row is deleted; this statement does not remove that
                            // person's plates.
                            ret = DBHelper.ExecuteNonQuery("DELETE FROM Sys_Park_Person WHERE id=" + personId);
                            Remark = ret > 0 ? "平台-删除成功" : "平台-删除失败";
                        }
                        break;
                    case 3://换车
                        if (plateId <= 0)
                        {
                            Remark = "车牌找不到";
                        }
                        else
                        {
                            // Changing the plate number also resets upload_yun and upload_yun2 to
                            // 0, as the other edits in this method do.
                            ret = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set  upload_yun=0,upload_yun2=0,plateNumber='" + SqlStr(PlateNumber) + "' WHERE id=" + plateId);
                        }
                        Remark = ret > 0 ? "平台-换车成功" : "平台-换车失败";
                        break;
                    case 4://特征组
                        if (personId <= 0)
                        {
                            Remark = "人员找不到";
                        }
                        else if (!string.IsNullOrEmpty(AuthGroupName))
                        {
                            // Existing group links are deleted before the new names are resolved.
                            // If no name matches a group, the person is left without groups and
                            // the reply keeps the default failure text.
                            DBHelper.ExecuteNonQuery("delete from Sys_Park_PersonAndAuthGroup where personId=" + personId);
                            List<long> groupIds = new List<long>();
                            long groupId = 0;
                            // AuthGroupName is a comma-separated list. Unknown names and repeated
                            // ids are skipped, so A,B,A with only A known inserts a single link.
                            string[] groupNames = AuthGroupName.Split(',');
                            for (int i = 0; i < groupNames.Length; i++)
                            {
                                groupId = DBHelper.ExecuteLongValue("Select id From Sys_Park_AuthGroup where aName='" + SqlStr(groupNames[i]) + "'");
                                if (groupId > 0 && !groupIds.Contains(groupId))
                                {
                                    groupIds.Add(groupId);
                                }
                            }
                            if (groupIds.Count > 0)
                            {
                                for (int i = 0; i < groupIds.Count; i++)
                                {
                                    // ret sums the inserted rows, so success needs at least one
                                    // link to be written.
                                    ret += DBHelper.ExecuteNonQuery("insert into  Sys_Park_PersonAndAuthGroup(personId,authGroupId) values(" + personId + "," + groupIds[i] + ") ");
                                }
                                Remark = ret > 0 ? "平台-修改权限组成功" : "平台-修改权限组失败";
                            }
                        }
                        else
                        {
                            Remark = "权限组名称不能为空";
                        }
                        break;
                    case 5://修改车位数
                        if (personId <= 0)
                        {
                            Remark = "人员找不到";
                        }
                        else
                        {
                            ret = DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=0,upload_yun2=0,pParkSpaceCount=" + ParkingSpaceCount + " WHERE id=" + personId);
                            Remark = ret > 0 ? "平台-修改车位数成功" : "平台-修改车位数失败";
                        }
                        break;
                    case 6://VIP
                        // VIP changes are always refused. The refusal text has no success word, so
                        // OperateResult is 0.
                        Remark = "不支持修改VIP";
                        break;
                    case 7://临卡标准和长期车标准
                        if (plateId <= 0)
                        {
                            Remark = "车牌找不到";
                        }
                        else
                        {
                            int plateStandard = 0;
                            int pChargeId = 0;
                            // Either standard, or both, can be given by name, and a name that
                            // matches nothing is skipped. ret holds the row count of whichever
                            // update ran last, and that count decides the reply.
                            if (!string.IsNullOrEmpty(HCLevelName))
                            {
                                plateStandard = DBHelper.ExecuteScalar("select id from Sys_Park_PlateStandard where pName='" + SqlStr(HCLevelName) + "'");
                                if (plateStandard > 0)
                                {
                                    ret = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,plateStandard=" + plateStandard + " WHERE id=" + plateId);
                                }
                            }
                            if (!string.IsNullOrEmpty(TCLevelName))
                            {
                                pChargeId = DBHelper.ExecuteScalar("select id from Sys_Park_ChargeStandard where cName='" + SqlStr(TCLevelName) + "'");
                                if (pChargeId > 0)
                                {
                                    ret = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,pChargeId=" + pChargeId + " WHERE id=" + plateId);
                                }
                            }
                            Remark = ret > 0 ? "平台-修改临卡标准和长期车标准成功" : "平台-修改临卡标准和长期车标准失败";
                        }
                        break;
                    case 8://政府机关
                        if (personId <= 0)
                        {
                            Remark = "人员找不到";
                        }
                        else
                        {
                            int departId = 0;
                            if (!string.IsNullOrEmpty(DepartName))
                            {
                                departId = DBHelper.ExecuteScalar("Select id From Sys_Park_Depart where dName='" + SqlStr(DepartName) + "'");
                            }
                            // An empty or unknown department name leaves departId at 0. No update
                            // runs and the reply reports failure.
                            if (departId > 0)
                            {
                                ret = DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=0,upload_yun2=0,departId=" + departId + " WHERE id=" + personId);
                            }
                            Remark = ret > 0 ? "平台-修改部门成功" : "平台-修改部门失败";
                        }
                        break;
                    case 9://姓名
                        if (personId <= 0)
                        {
                            Remark = "人员找不到";
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(GuestName))
                            {
                                ret = DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=0,upload_yun2=0,pName='" + SqlStr(GuestName) + "' WHERE id=" + personId);
                            }
                            Remark = ret > 0 ? "平台-修改人员姓名成功" : "平台-修改人员姓名失败";
                        }
                        break;
                    case 99://删除全部
                        // Delete-all removes every row of Sys_Park_Person without using personId
                        // or plateId. Plate rows are not touched by this statement.
                        ret = DBHelper.ExecuteNonQuery("DELETE FROM Sys_Park_Person ");
                        Remark = ret > 0 ? "平台-删除全部成功" : "平台-删除全部失败";
                        break;
                    default:
                        Remark = "OperateType无效";
                        break;
                }
            }
            // This method tests for the success word as a substring rather than by equality,
            // because its remarks put a prefix and an action name around that word.
            json.Add("OperateResult", Remark.Contains("成功") ? 1 : 0);
            json.Add("ResultDiscription", Remark);
            string data = JsonConvert.SerializeObject(json);
            string logText2 = "服务下发月卡操作通知-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText2 + "]" + data);
            PublishAsync(data, topic);//发送响应报文
        }
        /// <summary>
        /// 月卡车增加或修改
        /// </summary>
        /// <param name="json"></param>
        static void down_month_operation(JObject json, string topic)
        {
            string DepartName = GetValue(json, "DepartName");//政府机关
            string GuestNumber = GetValue(json, "GuestNumber");//人员编号
            long GuestNumberLong;
            long.TryParse(GuestNumber, out GuestNumberLong);
            string GuestName = GetValue(json, "GuestName");//人员名称
            string itemValue3 = GetValue(json, "Gender");//性别
            string itemValue3_1 = GetValue(json, "MobilePhone");//手机
            string itemValue3_2 = GetValue(json, "IDCardNumber");//身份证
            string itemValue3_3 = GetValue(json, "HomeAddress");//地址
            string itemValue3_4 = GetValue(json, "GuestRemark");//备注
            string itemValue4 = GetValue(json, "ParkingSpaceCount");//车位数
            int ParkingSpaceCount;
            int.TryParse(itemValue4, out ParkingSpaceCount);
            string PlateNumber = GetValue(json, "PlateNumber");//车牌号码
            string InternetNumber = GetValue(json, "InternetNumber");//车牌互联编号
            string ParkingSpaceNum = GetValue(json, "ParkingSpaceNum");//月卡名称
            string RateRule = GetValue(json, "RateRule");//计费规则
            string itemValue4_1 = GetValue(json, "AxisType");//月卡月卡类型
            int AxisType;
            int.TryParse(itemValue4_1, out AxisType);
            string itemValue6 = GetValue(json, "BeginTime");//起始有效期
            long BeginTimem;
            long.TryParse(itemValue6, out BeginTimem);
            DateTime BeginTimeD = DateUtil.GetDateTime(BeginTimem);
            string itemValue7 = GetValue(json, "EndTime");//结束有效期
            long EndTimem;
            long.TryParse(itemValue7, out EndTimem);
            DateTime EndTimeD = DateUtil.GetDateTime(EndTimem);
            string itemValue8 = GetValue(json, "AccountBalance");//月余额
            decimal balance;
            decimal.TryParse(itemValue8, out balance);
            string Visitant = GetValue(json, "Visitant");//是否允许访客
            string AuthGroupName = GetValue(json, "AuthGroupName");//特征组
            string HCLevelName = GetValue(json, "HCLevelName");//月卡标准
            string TCLevelName = GetValue(json, "TCLevelName");//临卡标准
            string itemValue9 = GetValue(json, "ReceiveMoney");//应收金额
            decimal ReceiveMoney;
            decimal.TryParse(itemValue9, out ReceiveMoney);
            string itemValue10 = GetValue(json, "FactMoney");//实收金额
            decimal FactMoney;
            decimal.TryParse(itemValue10, out FactMoney);
            string ChargeRemark = GetValue(json, "ChargeRemark");//计费备注
            string itemValue11 = GetValue(json, "OperateType");//操作类型
            int OperateType;
            int.TryParse(itemValue11, out OperateType);
            string OperateName = GetValue(json, "OperateName");//操作人
            string parkid = GetValue(json, "ParkNumber");
            string Remark = "操作失败";
            if (!rrybYunInfo.parkId.ToString().Equals(parkid))
            {
                Remark = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else if (string.IsNullOrEmpty(GuestName) || string.IsNullOrEmpty(PlateNumber) || GuestNumberLong <= 0)
            {
                Remark = "参数有误！";
            }
            else if (OperateType == 4 || OperateType == 5)
            {
                // The plate is looked up by InternetNumber within the person first, then by plate
                // number within the person. For an unknown person, both lookups run with personId
                // 0.
                int plateId = 0;
                int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where personIdStr='" + SqlStr(GuestNumber) + "'");
                plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where  plateIdStr='" + SqlStr(InternetNumber) + "' and personId=" + personId);
                if (plateId <= 0)
                {
                    plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where  plateNumber='" + SqlStr(PlateNumber) + "' and personId=" + personId);
                }
                Person property = new Person();
                property.pName = GuestName;
                property.personIdStr = GuestNumber;
                // The department defaults to id 1, with its name read from the database. A
                // non-empty DepartName replaces the name and sets the id from a lookup by that
                // name.
                property.departId = 1;
                property.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
                if (!string.IsNullOrEmpty(DepartName))
                {
                    property.departName = DepartName;
                    property.departId = DBHelper.ExecuteScalar("select  id from Sys_Park_Depart where dName='" + SqlStr(DepartName) + "'");
                }
                property.pAddress = itemValue3_3;
                property.pPhone = itemValue3_1;
                property.pParkSpaceCount = ParkingSpaceCount;
                // Sex is set to a fixed value whatever the request contains.
                property.pSex = "男";
                // pNumber here and the plate's cNumber below are the current maximum plus one, for
                // example 41 when the largest is 40. They are computed even when an existing
                // person or plate is being updated.
                property.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1).ToString();
                property.plate = new Plate();
                property.plate.plateNumber = PlateNumber.ToUpper();
                property.plate.plateIdStr = InternetNumber;
                property.plate.plateParkingSpaceName = ParkingSpaceNum;
                property.plate.plateType = 1;
                property.plate.authType = 1;
                property.plate.pRemark = ChargeRemark;
                // AxisType maps to authType: 3 to 1, 6 to 7, 7 to 4 and 8 to 11. Any other value
                // keeps the default 1.
                switch (AxisType)
                {
                    case 3:
                        property.plate.authType = 1;
                        break;
                    case 6:
                        property.plate.authType = 7;
                        break;
                    case 7:
                        property.plate.authType = 4;
                        break;
                    case 8:
                        property.plate.authType = 11;
                        break;
                }
                property.plate.beginTime = BeginTimeD.ToString("yyyy-MM-dd HH:mm:ss");
                property.plate.endTime = EndTimeD.ToString("yyyy-MM-dd HH:mm:ss");
                property.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
                property.plate.cardNumber = "";
                // Both standards are looked up by name and assigned only when found; otherwise the
                // Plate object keeps its own default values.
                int pChargeId = DBHelper.ExecuteScalar("select id from Sys_Park_ChargeStandard where cName='" + SqlStr(TCLevelName) + "'");
                if (pChargeId > 0)
                {
                    property.plate.pChargeId = pChargeId;
                }
                int plateStandard = DBHelper.ExecuteScalar("select id from Sys_Park_PlateStandard where pName='" + SqlStr(HCLevelName) + "'");
                if (plateStandard >0)
                {
                    property.plate.plateStandard = plateStandard;
                }
                property.id = personId;
                property.plate.id = plateId;
                property.plate.personId = personId;
                property.plate.balance = balance;
                ResultVO dmsg = new ResultVO();
                dmsg.Code= 0;
                dmsg.Message = "系统异常";
                // An existing person (personId above 0) is updated, otherwise saved as new. Later
                // the plate is updated when plateId was found, and saved as new otherwise.
                if (personId > 0)
                {//存在则是修改
                    dmsg = PersonDao.UpdateByJaldeVia(property);
                }
                else
                {
                    dmsg = PersonDao.Save(property);
                }
                // A null result or any Code other than 1 stops the work here, before the plate is
                // written.
                if (dmsg == null || dmsg.Code != 1)
                {
                    Park_common.logs.Log.Debug("人员操作失败：" + dmsg.Message);
                    Remark = "人员操作失败";
                }
                else
                {
                    // For a new person, the id assigned by PersonDao.Save is read back from
                    // dmsg.data and copied to both the plate and the person. The plate save and
                    // the auth group link then use the stored id.
                    if (personId <= 0)
                    {//是新增因为更新是已有的值
                        long plateNumLong = (dmsg.data as Person).id;
                        property.plate.personId = plateNumLong;
                        property.id = property.plate.personId;
                    }
                    if (plateId > 0)
                    {
                        dmsg = PlateDao.Update(property.plate);
                    }
                    else
                    {
                        dmsg = PlateDao.Save(property.plate);
                    }
                    
                    long retPlateId = (dmsg.data as Plate).id;
                    if (dmsg.Code != 1)
                    {
                        Park_common.logs.Log.Debug("车牌操作失败：" + dmsg.Message);
                        Remark = "车牌操作失败";
                    }
                    else
                    {
                        string authgroupId = "";
                        // Without AuthGroupName, the group named 全部权限组 is linked. Groups flagged
                        // by isDel are ignored, and if none is found no link is made but the
                        // operation still succeeds.
                        if (string.IsNullOrEmpty(AuthGroupName))
                        {
                            authgroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组' and (isDel=0 or isDel is null)");
                        }
                        else
                        {
                            authgroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='" + SqlStr(AuthGroupName) + "' and (isDel=0 or isDel is null)");
                        }
                        if (!string.IsNullOrEmpty(authgroupId))
                        {
                            dmsg = PersonDao.SaveAuthGroup(property.id, authgroupId);
                        }
                        PlateCharge charge = new PlateCharge();
                        charge.personId = property.id;
                        charge.personName = property.pName;
                        charge.personPhone = property.pPhone;
                        charge.personAddress = property.pAddress;
                        charge.plateNumber = property.plate.plateNumber;
                        charge.pParkSpaceCount = property.pParkSpaceCount;
                        charge.plateParkingSpaceName = property.plate.plateParkingSpaceName;
                        charge.createName = OperateName;
                        charge.beginTime = property.plate.beginTime;
                        charge.endTime = property.plate.endTime;
                        charge.chargeType = 2;
                        charge.authType = property.plate.authType;
                        charge.receiveMoney = ReceiveMoney;
                        charge.factMoney = FactMoney;
                        charge.remark = ChargeRemark;
                        // The charge order number is M followed by the current time down to the
                        // second.
                        charge.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        if (EndTimeD > BeginTimeD)
                        {
                            // payCount is the first element of DateUtil.toResult for the
                            // begin-to-end span in months. An end that is not after the begin
                            // gives 0.
                            int[] ret3 = DateUtil.toResult(BeginTimeD, EndTimeD, DateUtil.diffResultFormat.month);
                            int days = ret3[0];
                            charge.payCount = days;
                        }
                        else
                        {
                          charge.payCount = 0;
                        }
                        charge.payUnit = "月";
                        // The charge record and the operation log are written without checking
                        // their results. Success is reported once the plate write has returned
                        // Code 1.
                        PlateChargeDao.Save(charge);
                        PlateOperationRecord logV = new PlateOperationRecord();
                        logV.personName = property.pName;
                        logV.personPhone = property.pPhone;
                        logV.personAddress = property.pAddress;
                        logV.plateNumber = property.plate.plateNumber;
                        logV.OpName = OperateName;
                        logV.OpType = 2;
                        logV.OpContent = "服务器下发月卡充值/授权通知";
                        logV.beginTime = property.plate.beginTime;
                        logV.endTime = property.plate.endTime;
                        PlateOperationRecordDao.Save(logV);
                        Remark = "成功";
                    }
                }
            }
            else {
                Remark = "OperateType错误";
            }
            json.Add("OperateResult", "成功".Equals(Remark) ? 1 : 0);
            json.Add("ResultDiscription", Remark);
            string data = JsonConvert.SerializeObject(json);
            string logText2 = "服务器下发月卡充值/授权通知-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText2 + "]" + data);
            PublishAsync(data, topic);//发送响应报文
        }
        /// <summary>
        /// 月卡续费
        /// </summary>
        /// <param name="json"></param>
        static void down_month_operation2(JObject json, string topic)
        {
            string DepartName = GetValue(json, "DepartName");//政府机关
            string GuestNumber = GetValue(json, "GuestNumber");//人员编号
            long GuestNumberLong;
            long.TryParse(GuestNumber, out GuestNumberLong);
            string GuestName = GetValue(json, "GuestName");//人员名称
            string itemValue3 = GetValue(json, "Gender");//性别
            string itemValue3_1 = GetValue(json, "MobilePhone");//手机
            string itemValue3_2 = GetValue(json, "IDCardNumber");//身份证
            string itemValue3_3 = GetValue(json, "HomeAddress");//地址
            string itemValue3_4 = GetValue(json, "GuestRemark");//备注
            string itemValue4 = GetValue(json, "ParkingSpaceCount");//车位数
            int ParkingSpaceCount;
            int.TryParse(itemValue4, out ParkingSpaceCount);
            string PlateNumber = GetValue(json, "PlateNumber");//车牌号码
            string InternetNumber = GetValue(json, "InternetNumber");//车牌互联编号
            string ParkingSpaceNum = GetValue(json, "ParkingSpaceNum");//月卡名称
            string RateRule = GetValue(json, "RateRule");//计费规则
            string itemValue4_1 = GetValue(json, "AxisType");//月卡月卡类型
            int AxisType;
            int.TryParse(itemValue4_1, out AxisType);
            string itemValue6 = GetValue(json, "BeginTime");//起始有效期
            long BeginTimem;
            long.TryParse(itemValue6, out BeginTimem);
            DateTime BeginTimeD = DateUtil.GetDateTime(BeginTimem);
            string itemValue7 = GetValue(json, "EndTime");//结束有效期
            long EndTimem;
            long.TryParse(itemValue7, out EndTimem);
            DateTime EndTimeD = DateUtil.GetDateTime(EndTimem);
            string itemValue8 = GetValue(json, "AccountBalance");//月余额
            decimal balance;
            decimal.TryParse(itemValue8, out balance);
            string Visitant = GetValue(json, "Visitant");//是否允许访客
            string AuthGroupName = GetValue(json, "AuthGroupName");//特征组
            string HCLevelName = GetValue(json, "HCLevelName");//月卡标准
            string TCLevelName = GetValue(json, "TCLevelName");//临卡标准
            string itemValue9 = GetValue(json, "ReceiveMoney");//应收金额
            decimal ReceiveMoney;
            decimal.TryParse(itemValue9, out ReceiveMoney);
            string itemValue10 = GetValue(json, "FactMoney");//实收金额
            decimal FactMoney;
            decimal.TryParse(itemValue10, out FactMoney);
            string ChargeRemark = GetValue(json, "ChargeRemark");//计费备注
            string itemValue11 = GetValue(json, "OperateType");//操作类型
            int OperateType;
            int.TryParse(itemValue11, out OperateType);
            string OperateName = GetValue(json, "OperateName");//操作人
            // An empty OperateName is replaced with a fixed platform text, and that text is then
            // used as the creator of the charge record.
            if (string.IsNullOrEmpty(OperateName))
            {
                OperateName = "平台";
            }
            string parkid = GetValue(json, "ParkNumber");
            string Remark = "操作失败";
            if (!rrybYunInfo.parkId.ToString().Equals(parkid))
            {
                Remark = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else if (string.IsNullOrEmpty(PlateNumber))
            {
                Remark = "参数有误！";
            }
            else if (OperateType == 4 || OperateType == 5)
            {
                // The plate is found by number alone, across all persons, and its owner is taken
                // from that row. OperateType must still be 4 or 5.
                int plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where  plateNumber='" + SqlStr(PlateNumber) + "'");
                int personId = DBHelper.ExecuteScalar("select personId from Sys_Park_Plate where id=" + plateId);
                if (plateId <= 0 || personId <= 0)
                {
                    Remark = "车牌找不到";
                }
                else {
                    //检查是否禁用网络续费车牌
                    int isNoPayNet = DBHelper.ExecuteScalar("select noNetPay from Sys_Park_Plate where  plateNumber='" + SqlStr(PlateNumber) + "'");
                    // A plate with noNetPay equal to 1 is refused before any change is made.
                    if (isNoPayNet == 1) {
                        Remark = "此车牌已被禁止续费";
                    }
                    else {
                        StringBuilder plateBuilder = new StringBuilder();
                        // Of the validity fields, only the end time changes. createTime becomes
                        // the database's GetDate(), and EndTimeD is written using DateTime's
                        // default string form.
                        plateBuilder.Append("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,createTime=GetDate(), endTime='" + EndTimeD + "'");
                        // A balance of 0 or less leaves the stored balance unchanged.
                        if (balance > 0)
                        {
                            plateBuilder.Append(",balance=" + balance);
                        }
                        // With ParkConfig.ParkFix_SpaceTo1_XuQi set to 1, every plate of the owner
                        // gets the new end time; otherwise only the matched plate does.
                        if (ParkConfig.ParkFix_SpaceTo1_XuQi == 1)
                        {//纠正大于1车位数车辆续费问题
                            plateBuilder.Append(" where personId=" + personId);
                        }
                        else
                        {//正常
                            plateBuilder.Append(" where id=" + plateId);
                        }
                        // The update's row count is not checked. The reply reports success even if
                        // the read-back below fails or returns no row.
                        DBHelper.ExecuteNonQuery(plateBuilder.ToString());
                        //重新查找月卡续费后的信息

                        System.Data.DataTable dt = null;
                        try
                        {
                            // Reading back through V_Park_PlateList_Query gives the values after
                            // the update, so the charge record and log carry the new end time and
                            // the owner's current details.
                            dt = DBHelper.ExecuteDataTable("select *  FROM V_Park_PlateList_Query where plateId=" + plateId);
                        }
                        catch (Exception) { }
                        if (dt != null && dt.Rows.Count > 0) {
                            int personId1;
                            int.TryParse(dt.Rows[0]["personId"].ToString(), out personId1);
                            int authType1;
                            int.TryParse(dt.Rows[0]["authType"].ToString(), out authType1);
                            int pParkSpaceCount2;
                            int.TryParse(dt.Rows[0]["pParkSpaceCount"].ToString(), out pParkSpaceCount2);
                            PlateCharge charge = new PlateCharge();
                            charge.personId = personId1;
                            charge.personName = dt.Rows[0]["pName"].ToString();
                            charge.personPhone = dt.Rows[0]["pPhone"].ToString();
                            charge.personAddress = dt.Rows[0]["pAddress"].ToString();
                            charge.plateNumber = dt.Rows[0]["plateNumber"].ToString();
                            charge.pParkSpaceCount = pParkSpaceCount2;
                            charge.plateParkingSpaceName = dt.Rows[0]["plateParkingSpaceName"].ToString();
                            charge.createName = OperateName;
                            charge.beginTime = dt.Rows[0]["beginTime"].ToString();
                            charge.endTime = dt.Rows[0]["endTime"].ToString();
                            charge.chargeType = 2;
                            charge.authType = authType1;
                            charge.receiveMoney = Math.Round(ReceiveMoney,2);
                            charge.factMoney = Math.Round(FactMoney,2);
                            charge.remark = ChargeRemark;
                            charge.yunPayChannel = "网络充值";
                            charge.yunPayTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            charge.yunOrderNumber = "";
                            charge.orderNumber = "m" + DateTime.Now.ToString("yyyyMMddHHmmss");
                            // A renewal always records payCount 1, whatever the span between the
                            // old and new end times.
                            charge.payCount = 1;
                            charge.payUnit = "月";
                            PlateChargeDao.Save(charge);
                            PlateOperationRecord log = new PlateOperationRecord();
                            log.personName = dt.Rows[0]["pName"].ToString();
                            log.personPhone = dt.Rows[0]["pPhone"].ToString();
                            log.personAddress = dt.Rows[0]["pAddress"].ToString();
                            log.plateNumber = dt.Rows[0]["plateNumber"].ToString();
                            // The log names the locally logged-in user rather than OperateName.
                            log.OpName = Form_Main.user.userName;
                            log.beginTime = dt.Rows[0]["beginTime"].ToString();
                            log.endTime = dt.Rows[0]["endTime"].ToString();
                            log.OpType = 5;
                            log.OpContent = "网络充值";
                            PlateOperationRecordDao.Save(log);

                        }
                        Remark = "成功";
                    }
                }
            }
            else
            {
                Remark = "OperateType错误";
            }
            json.Add("OperateResult", "成功".Equals(Remark) ? 1 : 0);
            json.Add("ResultDiscription", Remark);
            string data = JsonConvert.SerializeObject(json);
            string logText2 = "服务器下发月卡充值/授权通知-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText2 + "]" + data);
            PublishAsync(data, topic);//发送响应报文
        }
        /// <summary>
        /// 查询月卡授权收费标准
        /// </summary>
        /// <param name="json"></param>
        static void query_month_chargeStandInfo(JObject json, string topic)
        {
            string plateNumberS = GetValue(json, "PlateNumberS");
            string ParkNumber = GetValue(json, "ParkNumber");
            string Remark = "操作失败";
            Dictionary<string, object> data = new Dictionary<string, object>();
            // The request's SessionNumber is echoed back, while the reply's SessionType is fixed
            // to down_month_charge_text.
            string SessionTypeStr = GetValue(json, "SessionNumber");
            long SessionTypeLong;
            long.TryParse(SessionTypeStr, out SessionTypeLong);
            data.Add("SessionNumber", SessionTypeLong);
            data.Add("SessionType", (int)TPARK_YunCommond.down_month_charge_text);
            data.Add("AssociateKey", 0);
            data.Add("ParkNumber",rrybYunInfo.parkId);
            // RedirectUrl and PlateNumberS both carry the queried plate text.
            data.Add("RedirectUrl", plateNumberS);
            data.Add("CredentialsType", (int)TPARK_CredentialsType.CREDENTIALS_PLATENUMBER);//0为月卡通行证  1为月卡车牌号码
            data.Add("PlateNumberS", plateNumberS);
            data.Add("CardNumberS", 0);
            if (!rrybYunInfo.parkId.ToString().Equals(ParkNumber))
            {
                Remark = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else
            {
                int personId = DBHelper.ExecuteScalar("select personId from Sys_Park_Plate where  plateNumber='" + SqlStr(plateNumberS) + "'");
                if (personId <= 0)
                {
                    Remark = "找不到此车牌";
                }
                else
                {
                    decimal price = 0;
                    System.Data.DataTable dt = null;
                    try
                    {
                        dt = DBHelper.ExecuteDataTable("select * from Sys_Park_Person where id=" + personId);
                    }
                    catch (Exception) { }
                    // Success is assumed from here on. A banned plate later replaces it, and a
                    // missing person row still yields a success reply that holds only the header
                    // fields.
                    Remark = "成功";
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // The loop runs exactly once, so only the first person row is used.
                        for (int i = 0; i < 1; i++)
                        {
                            long pParkSpaceCount;
                            long.TryParse(dt.Rows[i]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                            data.Add("ParkingSpaceNumS", pParkSpaceCount.ToString());//需要充值月卡的车位数
                            data.Add("ParkingSpaceCount", pParkSpaceCount);//车位数
                            data.Add("MasterName", dt.Rows[i]["pName"].ToString());
                            data.Add("HomeAddress", dt.Rows[i]["pAddress"].ToString());
                            data.Add("MobilePhone", dt.Rows[i]["pPhone"].ToString());
                            System.Data.DataTable plateRows = null;
                            string pWhere = "";
                            if(!string.IsNullOrEmpty(plateNumberS))
                            {
                                pWhere = "and plateNumber='"+ SqlStr(plateNumberS) + "'";
                            }
                            try
                            {
                                // Only plates with authType above 0 are listed, limited to the
                                // queried plate number when one was given.
                                plateRows = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where 1=1  and  authType>0  "+ pWhere+ "  and personId=" + personId);
                            }
                            catch (Exception) { }
                            List<Dictionary<string,object>> PlateList = new List<Dictionary<string, object>>();
                            if (plateRows != null && plateRows.Rows.Count > 0)
                            {
                                // PlateCount counts every row returned, including plates skipped
                                // below because of noNetPay.
                                data.Add("PlateCount", plateRows.Rows.Count);
                                // PlateToPlace is 1 when the owner has at most one parking space
                                // and 2 otherwise.
                                if (pParkSpaceCount <= 1)
                                {
                                    data.Add("PlateToPlace", 1);
                                }
                                else {
                                    data.Add("PlateToPlace", 2);
                                }
                                for (int j = 0; j < plateRows.Rows.Count; j++)
                                {
                                    long plateId;
                                    long.TryParse(plateRows.Rows[j]["plateId"].ToString(), out plateId);
                                    long plateStandard;
                                    long.TryParse(plateRows.Rows[j]["plateStandard"].ToString(), out plateStandard);

                                    int authTypeCode = 0,  authTypeCode2 = 0;
                                    int.TryParse(plateRows.Rows[j]["authTypeCode"].ToString(), out authTypeCode);
                                    int.TryParse(plateRows.Rows[j]["authType"].ToString(), out authTypeCode2);

                                    int noNetPay;//1车辆禁此次续费
                                    int.TryParse(plateRows.Rows[j]["noNetPay"].ToString(),out noNetPay);
                                    // A banned plate is left out of PlateList and turns the whole
                                    // reply into a failure, even if other plates were listed.
                                    if (noNetPay == 1) {
                                        Remark = "此车牌被禁止续费";
                                        continue;
                                    }
                                    DateTime createTime;
                                    DateTime.TryParse(plateRows.Rows[j]["beginTime"].ToString(),out createTime);
                                    DateTime endTime;
                                    DateTime.TryParse(plateRows.Rows[j]["endTime"].ToString(), out endTime);
                                    // Price is the pMoney of the plate's own standard, rounded to
                                    // two decimals when added. A plate whose standard id is
                                    // missing or not numeric is looked up with id 0.
                                    price = DBHelper.ExecuteDecimal("select pMoney from Sys_Park_PlateStandard where id=" + plateStandard);
                                    Dictionary<string, object> dict = new Dictionary<string, object>();
                                    dict.Add("PlateNumber", plateRows.Rows[j]["plateNumber"].ToString());//车牌号
                                    dict.Add("ParkingSpaceNum", plateRows.Rows[j]["plateParkingSpaceName"].ToString());//月卡名称
                                    // VehicleType and InternetCharge are the same fixed values for
                                    // every plate.
                                    dict.Add("VehicleType", (int)TPARK_yunVehicleType.TPARK_VehicleType_large);//车辆类型：1小型车2大型车
                                    dict.Add("InternetCharge", (int)TPARK_yunChargeType.TPARK_Normal);//是否允许网上充值1月卡2补偿3临卡4临卡车位差
                                    // authTypeCode maps to AxisType: 0 to 1, 1 to 3, 3 to 6, 2 to
                                    // 7, 4 to 8, 6 to 11, and anything else to 1.
                                    switch (authTypeCode)
                                    {
                                        case 0:dict.Add("AxisType", 1);//月卡类型
                                            break;
                                        case 1:dict.Add("AxisType", 3);
                                            break;
                                        case 3:dict.Add("AxisType", 6);
                                            break;
                                        case 2:dict.Add("AxisType", 7);
                                            break;
                                        case 4:dict.Add("AxisType", 8);
                                            break;
                                        case 6:dict.Add("AxisType", 11);
                                            break;
                                        default:
                                            dict.Add("AxisType", 1);
                                            break;
                                    }
                                    dict.Add("BeginTime",DateUtil.GetTimeSpan( createTime));//月卡起始时间
                                    dict.Add("EndTime", DateUtil.GetTimeSpan(endTime));//月卡结束时间
                                    dict.Add("Price",Math.Round(price,2));//金额
                                    dict.Add("ChargeUnit", "月");//计费单位
                                    dict.Add("TimeSegBegin", "00:00:00");//时段起始时间
                                    dict.Add("TimeSegEnd", "23:59:59");//时段结束时间                                    
                                    PlateList.Add(dict);
                                }
                            }
                            else
                            {
                                data.Add("PlateCount", 0);//车牌个数
                            }
                            data.Add("PlateList", PlateList);
                        }
                    }
                }
            }
            data.Add("OperateResult", "成功".Equals(Remark) ? 1 : 0);
            data.Add("ResultDiscription", Remark);
            string data2 = JsonConvert.SerializeObject(data);
            string logText3 = "服务器下发读取月卡收费标准-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText3 + "]" + data2);
            PublishAsync(data2, topic);//发送响应报文
        }
        /// <summary>
        /// 下载月卡数据
        /// </summary>
        /// <param name="json"></param>
        static void down_month_notice(JObject json, string topic)
        {
            string ParkNumber = GetValue(json, "ParkNumber");
            string GuestNumber = GetValue(json, "GuestNumber");//人员编号
            string GuestName = GetValue(json, "GuestName");//人员名字
            string Gender = GetValue(json, "Gender");//性别
            string MobilePhone = GetValue(json, "MobilePhone");//手机
            string IDCardNumber = GetValue(json, "IDCardNumber");//身份证
            string HomeAddress = GetValue(json, "HomeAddress");//地址
            string GuestRemark = GetValue(json, "GuestRemark");//备注
            string PlateNumber = GetValue(json, "PlateNumber");//车牌号码
            string ParkingSpaceNum = GetValue(json, "ParkingSpaceNum");//车牌名称
            string PlateRemark = GetValue(json, "PlateRemark");//计费备注
            string itemValue = GetValue(json, "OperateType");//操作类型
            int OperateType;
            int.TryParse(itemValue, out OperateType);
            string OperateName = GetValue(json, "OperateName");//操作人
            string itemValue2 = GetValue(json, "OperateTime");//操作时间
            long OperateTime;
            long.TryParse(itemValue2, out OperateTime);
            string Remark = "操作失败";
            if (!rrybYunInfo.parkId.ToString().Equals(ParkNumber))
            {
                Remark = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else
            {
                int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where personIdStr='" + SqlStr(GuestNumber) + "'");
                if (personId <= 0)
                {
                    personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + SqlStr(GuestName) + "'");
                }
                // The plate lookup runs even when no person was found, using personId 0. The
                // person check below then decides the reply.
                int plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where  plateNumber='" + SqlStr(PlateNumber) + "' and personId=" + personId);
                if (personId <= 0)
                {//找不到此关系
                    Remark = "此人员找不到";
                }
                else if (plateId <= 0)
                {//找不到此关系
                    Remark = "此车牌找不到";
                }
                else
                {
                    PlateOperationRecord propery = new PlateOperationRecord();
                    // OperateType 1 is refused, 2 edits and 3 deletes. Any other value leaves the
                    // default failure text.
                    switch (OperateType)
                    {
                        case 1://新增人员+车牌不允许新增车牌
                            Remark = "此协议不能添加车牌";
                            break;
                        case 2://修改人员+车牌
                            StringBuilder builder = new StringBuilder();
                            // Both the person and the plate edit reset upload_yun and upload_yun2.
                            // The plate's createName and createTime are overwritten with the
                            // operator and OperateTime.
                            builder.Append("update Sys_Park_Person set upload_yun=0,upload_yun2=0,pName='" + SqlStr(GuestName)+"',pSex='"+SqlStr(Gender)+"',");
                            builder.Append("pAddress='" + SqlStr(HomeAddress) + "',pPhone='" + SqlStr(MobilePhone) + "',IDCardNumber='" + SqlStr(IDCardNumber) + "' ");
                            builder.Append(" where id=" + personId);
                            DBHelper.ExecuteNonQuery(builder.ToString());
                            builder.Clear();
                            builder.Append("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,plateParkingSpaceName='" + SqlStr(ParkingSpaceNum) + "',pRemark='" + SqlStr(PlateRemark)+"',");
                            builder.Append("createName='"+SqlStr(OperateName)+"',createTime='"+DateUtil.GetDateTime(OperateTime).ToString("yyyy-MM-dd HH:mm:ss") + "' ");
                            builder.Append(" where id=" + plateId);
                            DBHelper.ExecuteNonQuery(builder.ToString());
                            // Success is set without checking either update's row count.
                            Remark = "成功";
                            propery.personName = GuestName;
                            propery.personPhone = MobilePhone;
                            propery.personAddress = HomeAddress;
                            propery.plateNumber = PlateNumber;
                            propery.OpName = OperateName;
                            propery.OpType = 2;
                            propery.OpContent = "服务器下发月卡变更通知";
                            propery.beginTime = "";
                            propery.endTime = "";
                            PlateOperationRecordDao.Save(propery);
                            break;
                        case 3://删除车辆
                            // Rows for the operation log are selected by plateIdStr equal to
                            // GuestNumber, while the delete below removes the plate found earlier
                            // by plate number. When this select returns no rows, nothing is
                            // deleted.
                            System.Data.DataTable dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateIdStr='" + SqlStr(GuestNumber) + "'");
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    // Each row's log is written in its own try block, so one bad
                                    // row stops neither the other rows nor the delete.
                                    try
                                    {
                                        propery = new PlateOperationRecord();
                                        propery.personIdStr = dt.Rows[i]["personIdStr"].ToString();
                                        propery.plateIdStr = dt.Rows[i]["plateIdStr"].ToString();
                                        propery.personName = dt.Rows[i]["pName"].ToString();
                                        propery.personPhone = dt.Rows[i]["pPhone"].ToString();
                                        propery.personAddress = dt.Rows[i]["pAddress"].ToString();
                                        propery.plateNumber = dt.Rows[i]["plateNumber"].ToString();
                                        propery.beginTime = dt.Rows[i]["beginTime"].ToString();
                                        propery.endTime = dt.Rows[i]["endTime"].ToString();
                                        long personId1;
                                        long.TryParse(dt.Rows[i]["personId"].ToString(),out personId1);
                                        propery.personId = personId1;
                                        long plateId4;
                                        long.TryParse(dt.Rows[i]["plateId"].ToString(), out plateId4);
                                        propery.plateId = plateId4;
                                        propery.pSex = dt.Rows[i]["pSex"].ToString();
                                        int departId;
                                        int.TryParse(dt.Rows[i]["departId"].ToString(),out departId);
                                        propery.departId = departId;
                                        int pParkSpaceCount;
                                        int.TryParse(dt.Rows[i]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                                        propery.pParkSpaceCount = pParkSpaceCount;
                                        propery.pNumber = dt.Rows[i]["pNumber"].ToString();
                                        int plateType;
                                        int.TryParse(dt.Rows[i]["plateType"].ToString(),out plateType);
                                        propery.plateType = plateType;
                                        propery.plateParkingSpaceName = dt.Rows[i]["plateParkingSpaceName"].ToString();
                                        int authType;
                                        int.TryParse(dt.Rows[i]["authType"].ToString(),out authType);
                                        propery.authType = authType;
                                        int pChargeId;
                                        int.TryParse(dt.Rows[i]["pChargeId"].ToString(), out pChargeId);
                                        propery.pChargeId = pChargeId;
                                        int plateStandard;
                                        int.TryParse(dt.Rows[i]["plateStandard"].ToString(), out plateStandard);
                                        propery.plateStandard = plateStandard;
                                        decimal balance;
                                        decimal.TryParse(dt.Rows[i]["balance"].ToString(),out balance);
                                        propery.balance = balance;
                                        propery.cNumber = dt.Rows[i]["cNumber"].ToString();
                                        propery.pRemark = dt.Rows[i]["pRemark"].ToString();
                                        propery.cardNumber = dt.Rows[i]["cardNumber"].ToString();
                                        propery.groupName = dt.Rows[i]["groupName"].ToString();
                                        propery.OpName = OperateName;
                                        propery.OpType = 3;
                                        propery.OpContent = "平台-车辆删除";
                                        PlateOperationRecordDao.Save(propery);
                                    }
                                    catch (Exception e) {
                                        Park_charge.logs.NetWorkLog.Save("月卡删除异常：" + e.Message);
                                    }
                                }
                                // After the plate is removed, the person row is deleted as well if
                                // it has no plates left.
                                int num = DBHelper.ExecuteNonQuery("delete from Sys_Park_Plate where id=" + plateId);
                                Remark = num > 0 ? "成功" : "删除失败";
                                int retCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where personId="+personId);
                                if (retCount <= 0)
                                {
                                    DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where id=" + personId);
                                }
                            }
                            else
                            {
                                Remark = "找不到此车辆编号的记录";
                            }
                            break;
                    }
                }
            }
            json.Add("OperateResult", "成功".Equals(Remark) ? 1 : 0);
            json.Add("ResultDiscription", Remark);
            string data = JsonConvert.SerializeObject(json);
            string logText2 = "服务器下发月卡变更通知-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText2 + "]" + data);
            PublishAsync(data, topic);//发送响应报文
        }
        /// <summary>
        /// 锁定车
        /// </summary>
        /// <param name="json"></param>
        static void lock_car(JObject json, string topic)
        {
            string itemValue = GetValue(json, "LockType");
            int LockType;
            int.TryParse(itemValue, out LockType);
            if (LockType == 1)
            {
                LockType = 1;
            }
            else
            {
                LockType = 0;
            }
            string plateNumber = GetValue(json, "PlateNumber");
            string ParkNumber = GetValue(json, "ParkNumber");
            string result = "操作失败";
            if (!rrybYunInfo.parkId.ToString().Equals(ParkNumber))
            {
                result = "停车场编号不匹配,本地停车场编号：" + rrybYunInfo.parkId;
            }
            else
            {
                // The in-park record is found by exact plate text. A plate not in the park is
                // refused with the plate in the reason.
                long id = DBHelper.ExecuteLongValue("select id from Sys_Park_InParkRecords where plateNumber='" + SqlStr(plateNumber) + "'");
                if (id <= 0)
                {
                    result = "场内找不到此车牌：" + plateNumber;
                }
                else {
                    int rows = DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set locking=" + LockType + " where id="+id);
                    // Success requires the update to change a row. A record that is found but not
                    // updated leaves the default failure text.
                    if (rows >0)
                    {
                        result = "成功";
                    }
                }
            }
            json.Add("OperateResult", "成功".Equals(result) ? 1 : 0);
            json.Add("ResultDiscription", result);
            string data = JsonConvert.SerializeObject(json);
            string logText2 = "服务器下发锁车通知-返回内容";
            NetWorkLog.Save("发送人人优泊：[" + logText2 + "]" + data);
            PublishAsync(data, topic);//发送响应报文
        }

        /// <summary>
        /// Returns a field's text, or an empty string when the key is absent, so the callers'
        /// TryParse calls fall back to 0 instead of throwing. Key matching is exact and
        /// case-sensitive. Concatenating with an empty string turns a numeric token such as 12290
        /// into the text 12290.
        /// </summary>
        static string GetValue(JObject json, string key)
        {
            string itemValue = "";
            if (json.ContainsKey(key))
            {
                itemValue = json.GetValue(key) + "";
            }
            return itemValue;
        }
        /// <summary>
        /// Doubles every single quote so the value can be placed inside a quoted SQL literal; for
        /// example, it's becomes it''s. Null becomes an empty string.
        /// </summary>
        static string SqlStr(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// Resolves both the image folder and the candidate path to absolute form and checks that
        /// the candidate starts with the folder, ignoring case. An invalid path makes GetFullPath
        /// throw, and the catch then returns false.
        /// </summary>
        private static bool IsInImageFolder(string filePath)
        {
            try
            {
                // Ensuring a trailing separator makes a sibling folder such as img2 fail the
                // prefix test against the folder img.
                string baseDir = Path.GetFullPath(ParkConfig.ParkImgUrl + @"\");
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += Path.DirectorySeparatorChar;
                }
                string fullPath = Path.GetFullPath(filePath);
                return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Delegate type for the reconnect event below. Its only handler in this class is
        /// ConnectMqttServerAsync.
        /// </summary>
        private delegate Task ConnectMqttServerAsyncEventHandler();
        /// <summary>
        /// Reconnect hook raised by PublishAsync and by the disconnect handler. The Task returned
        /// when it is raised is not awaited by either caller.
        /// </summary>
        private static event ConnectMqttServerAsyncEventHandler OtherConnectMqtt1;
        /// <summary>
        /// The single shared client, replaced on each reconnect. PublishAsync and every handler
        /// read this field.
        /// </summary>
        public static IMqttClient mqttClient = null;
        /// <summary>
        /// 发送成功接口
        /// </summary>
        public static void PublishAsync(string result,string topic)
        {
            // A reply is published only when it is non-empty, the client exists, the connected
            // handler has recorded the login, and the client reports a live connection.
            if (!string.IsNullOrEmpty(result))
            {
                if (mqttClient != null && rrybYunInfo.IsLogin)
                {
                    if (mqttClient.IsConnected)
                    {
                        // The topic is a format string. Any {0} in it is replaced by the park id,
                        // so a pattern containing {0} sent for park 12 gets 12 in that place.
                        topic = string.Format(topic, rrybYunInfo.parkId);
                        //转码字节
                        byte[] messageBytes = Encoding.GetEncoding("UTF-8").GetBytes(result);
                        // Replies are sent UTF-8 encoded, at QoS 2 (exactly once), with the retain
                        // flag off.
                        MqttApplicationMessage item = new MqttApplicationMessageBuilder().WithTopic(topic).WithPayload(messageBytes).WithExactlyOnceQoS().WithRetainFlag(false).Build();
                        // The returned task is not awaited, so this method returns before the
                        // publish completes.
                        mqttClient.PublishAsync(item);
                    }
                    else
                    {
                        // Instead of publishing, a send on a dropped connection starts a
                        // reconnect, unless Stop was called. The reply itself is not resent.
                        if (!IsStop)
                        {
                            OtherConnectMqtt1();
                        }
                    }
                }
            } 
        }
        /// <summary>
        /// 启动
        /// </summary>
        public static void Start()
        {
            // Resets the login state and both stop flags, then runs the connect on a pool thread
            // so the caller returns immediately.
            rrybYunInfo.IsLogin = false;
            IsStop = false;
            IsStopRequested = false;
            // Removing before adding keeps exactly one reconnect handler, however many times Start
            // runs.
            OtherConnectMqtt1 -= new ConnectMqttServerAsyncEventHandler(ConnectMqttServerAsync);
            OtherConnectMqtt1 += new ConnectMqttServerAsyncEventHandler(ConnectMqttServerAsync);
            Form_Main.onFormSetAppState(Form_Main.AppState.Starting, RrybConnectType);
            Task.Run(async () =>
            {
                await ConnectMqttServerAsync();
            });
        }
        /// <summary>
        /// 停止
        /// </summary>
        public static void Stop()
        {
            try
            {
                // Both flags are set before disconnecting, so neither the disconnect event nor a
                // connect still in progress will reconnect.
                IsStop = true;
                IsStopRequested = true;
                Form_Main.onFormSetAppState(Form_Main.AppState.Stoping, RrybConnectType);
                // If the client is not connected, only the flags and the displayed state change. A
                // connect that is underway sees IsStopRequested when it returns.
                if (mqttClient != null && mqttClient.IsConnected)
                {
                    try
                    {
                        // The disconnect runs on a pool thread, so this catch sees only failures
                        // to start that task. Errors from the disconnect itself are logged by
                        // DisConnectMqttServerAsync.
                        Task.Run(async () =>
                        {
                            await DisConnectMqttServerAsync();
                        });
                    }
                    catch (Exception)
                    {
                        Form_Main.onFormSetAppState(Form_Main.AppState.Error, RrybConnectType);
                    }
                }
            }
            catch (Exception e)
            {
                NetWorkLog.Save("人人优泊服务端停止异常：" + e.Message);
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, RrybConnectType);
            }
        }

        /// <summary>
        /// Creates a client (after disconnecting any old one) and connects it.
        /// </summary>
        static async Task ConnectMqttServerAsync()
        {
            // The first call creates the client and attaches the three client handlers and the
            // global log handler.
            if (mqttClient == null)
            {
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;
            }
            else {

                // On later calls, the old client is disconnected while its handlers are still
                // attached. It is then detached, disposed and, after DateUtil.Delay(1000),
                // replaced by a new client with the same handlers.
                await DisConnectMqttServerAsync();
                mqttClient.ApplicationMessageReceived -= MqttClient_ApplicationMessageReceived;
                mqttClient.Connected -= MqttClient_ConnectedAsync;
                mqttClient.Disconnected -= MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished -= MqttNetTrace_TraceMessagePublished;
                mqttClient.Dispose();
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
                    // The broker address comes from rrybYunInfo.IPAddress and Port, with the
                    // stored credentials, a clean session, the park id as client id, and a
                    // 30-second keep-alive period and send interval.
                    IMqttClientOptions clientOptions = new MqttClientOptionsBuilder()
                        .WithTcpServer(rrybYunInfo.IPAddress, rrybYunInfo.Port)
                        //账号密码
                        .WithCredentials(rrybYunInfo.userName, rrybYunInfo.password)
                        //是否保持cleanSession会话
                        .WithCleanSession(true)
                        //订阅的客户端id
                        .WithClientId(rrybYunInfo.parkId + "")
                        //从上次ConnAck 收到数据开始，需要在周期发送PINGREQ数据包
                        .WithKeepAlivePeriod(TimeSpan.FromMilliseconds(30000))
                        //PINGREQ 数据包的周期发送数据的间隔，SOCKET定义发送PINGREQ间隔时间不超过 KeepAlivePeriod
                        .WithKeepAliveSendInterval(TimeSpan.FromMilliseconds(30000))
                        .Build();
                    await mqttClient.ConnectAsync(clientOptions);
                    // A Stop called meanwhile disconnects the new connection.
                    IsStop = IsStopRequested;
                    if (IsStopRequested)
                    {
                        await DisConnectMqttServerAsync();
                    }
                }
                catch (Exception ex)
                {
                    // A failed connect shows the stopped state and is logged; this catch schedules
                    // no retry itself.
                    Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, RrybConnectType);
                    NetWorkLog.Save("人人优泊服务端连接异常：" + ex.Message);
                }
            }
        }
        /// <summary>
        /// Disconnects the current client and logs any failure instead of throwing, so Stop and
        /// reconnects carry on.
        /// </summary>
        static async Task DisConnectMqttServerAsync()
        {
            try
            {
                await mqttClient.DisconnectAsync();
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("人人优泊服务端停止异常：" + ex.Message);
            }
        }
        /// <summary>
        /// Attached to the MQTTnet global logger; it ignores every message it receives.
        /// </summary>
        private static void MqttNetTrace_TraceMessagePublished(object sender, MqttNetLogMessagePublishedEventArgs e)
        {
        }

        /// <summary>
        /// Runs once the connection is up. It marks the login so PublishAsync will send, shows the
        /// started state, and then subscribes.
        /// </summary>
        private static void MqttClient_ConnectedAsync(object sender, EventArgs e)
        {
            NetWorkLog.Save("人人优泊服务启动已连接");
            rrybYunInfo.IsLogin = true;
            Form_Main.onFormSetAppState(Form_Main.AppState.Started, RrybConnectType);
            // Subscribes to everything under platform/park/<park id>/ with QoS 2. A failed
            // subscription is logged and shown as an error.
            mqttClient.SubscribeAsync(
                new List<TopicFilter>
                {
            new TopicFilter("platform/park/"+ rrybYunInfo.parkId + "/#",MqttQualityOfServiceLevel.ExactlyOnce),
                }
            ).ContinueWith(t =>
            {
                // t.Exception holds the subscription failure; only its inner exception's message
                // is logged.
                NetWorkLog.Save("人人优泊服务端订阅异常：" + t.Exception.InnerException.Message);
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, RrybConnectType);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        private static void MqttClient_Disconnected(object sender, EventArgs e)
        {
            // Reconnects on every unexpected disconnect, a failed connect included. After Stop
            // it only reports the stopped state.
            if (!IsStop)
            {
                OtherConnectMqtt1();
            }
            // The stopped state is shown even when a reconnect has just been started above.
            NetWorkLog.Save("人人优泊服务启动已关闭");
            Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, RrybConnectType);
        }

        private static void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            // The payload bytes are decoded as UTF-8 and handled synchronously on the thread
            // raising this event.
            string msg = Encoding.UTF8.GetString(e.ApplicationMessage.Payload);
            ReceiveJson(msg);
        }
    }
}
