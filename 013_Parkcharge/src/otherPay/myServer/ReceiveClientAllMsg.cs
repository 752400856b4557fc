/*
 * Takes raw text from client connections, cuts out each balanced JSON object that contains
 * MsgNumber, and turns it into a parking record. That record is passed to the payment clouds, ETC
 * channels and custom upload interfaces that the ParkConfig and *Info flags switch on. Receive
 * does the framing and logging. ExecuteMsg deserializes the message, copies the vehicle fields
 * into a new ParkPlateInfo, and branches on message type and entry/exit stage. Static dictionaries
 * hold the latest stage 1 record per entry control, the latest stage 2 record per exit control,
 * and a cache of each control's park area, which is used to adjust Form_Main.parkAreasList space
 * counts.
 */
using Newtonsoft.Json;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.inout;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.bayshuncyun;
using Park_common.entity.otherPay.bolian;
using Park_common.entity.otherPay.jtcyun;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.otherPay.ppyun;
using Park_common.entity.otherPay.tingzhihui;
using Park_common.entity.otherPay.zongyun;
using Park_common.otherPay.dravalor.entity;
using Park_common.unit;
using Park_charge;
using Park_charge.otherPay.etc;
using Park_charge.otherPay.etc.etc1;
using Park_charge.otherPay.etc.etc2;
using Park_charge.otherPay.etc.etc5;
using Park_charge.otherPay.dravalor;
using Park_charge.otherPay.pas;
using Park_charge.otherPay.定制项目;
using Park_charge.otherPay.定制项目._2023.接口55_无锡市智慧停车;
using Park_charge.otherPay.定制项目._2024.接口117_norralin无感支付对接;
using Park_charge.otherPay.定制项目._2024.接口91_苏州市通停通付平台;
using Park_charge.otherPay.定制项目._2022.接口11_zalrevel;
using Park_charge.otherPay.定制项目._2022.接口12_高强市政道闸系统;
using Park_charge.otherPay.定制项目._2022.接口20_南京智慧城市上传;
using Park_charge.otherPay.定制项目._2022.接口21_济南巨源停车系统对接;
using Park_charge.otherPay.定制项目._2022.接口24_北京通畅朝阳预约系统;
using Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台;
using Park_charge.otherPay.定制项目._2022.接口32_源众对接平台;
using Park_charge.otherPay.定制项目._2022.接口34_第三方进出上传;
using Park_charge.otherPay.定制项目._2022.接口42_百购一体化;
using Park_charge.otherPay.定制项目._2022.接口48_河北沧州平台上报;
using Park_charge.otherPay.定制项目._2023.接口47_上报第三方数据协议6._0;
using Park_charge.otherPay.定制项目._2023.接口50_江苏连云港上报;
using Park_charge.otherPay.定制项目._2023.接口52_天沐沃科平台;
using Park_charge.otherPay.定制项目._2023.接口53_20230513进出推送;
using Park_charge.otherPay.定制项目._2023.接口54_20230530局域网接口;
using Park_charge.otherPay.定制项目._2023.接口57_车辆门禁上传;
using Park_charge.otherPay.定制项目._2023.接口58_20230725局域网接口;
using Park_charge.otherPay.定制项目._2023.接口59_黄石停车综合管理云平台;
using Park_charge.otherPay.定制项目._2023.接口60_利德铁路货场门控接口;
using Park_charge.otherPay.定制项目._2023.接口61_佛山南海区车辆出入识别系统;
using Park_charge.otherPay.定制项目._2023.接口62_淮优出行智慧停车平台接入;
using Park_charge.otherPay.定制项目._2023.接口63_calmevel进出记录上传;
using Park_charge.otherPay.定制项目._2023.接口64_雄忻高铁四标三工区;
using Park_charge.otherPay.定制项目._2023.接口65_安荣信数采平台台账;
using Park_charge.otherPay.定制项目._2023.接口66_智慧伊吾闸机系统接口;
using Park_charge.otherPay.定制项目._2023.接口67_张家口机动车企业门禁;
using Park_charge.otherPay.定制项目._2023.接口70_广州增城智慧停车对接;
using Park_charge.otherPay.定制项目._2023.接口73_一卡通与金门来门禁;
using Park_charge.otherPay.定制项目._2023.接口76_吉林长春智慧停车对接;
using Park_charge.otherPay.定制项目._2023.接口78_漯河市城市停车管理平台;
using Park_charge.otherPay.定制项目._2023.接口80_黄石多维接入网关http接入;
using Park_charge.otherPay.定制项目._2023.接口81_宜居智慧停车平台;
using Park_charge.otherPay.定制项目._2024.接口87_硅钢门禁对接;
using Park_charge.otherPay.定制项目._2024.接口88_车辆排队接口;
using Park_charge.otherPay.定制项目._2024.接口89_工地设备数据传输标准协议;
using Park_charge.otherPay.定制项目._2024.接口90_成都综合管理平台;
using Park_charge.otherPay.定制项目._2024.接口92_威海市综合停车平台;
using Park_charge.otherPay.定制项目._2024.接口97_人车企平台出土点数据接入;
using Park_charge.otherPay.定制项目.接口1_高新区接口;
using Park_charge.otherPay.定制项目.接口2_福建南安接口;
using Park_charge.otherPay.定制项目.接口9_吉林平台;
using Park_charge.otherPay.定制项目.接口10_瑞森停车;
using Park_charge.otherPay.pay.bsyun;
using Park_charge.otherPay.pay.rrybyun;
using Park_charge.otherPay.ppyun;
using Park_charge.otherPay.tzhyun;
using Park_charge.otherPay.zongyun;
using Park_charge.otherPay.jtcyun;
using Park_charge.otherPay.bolian;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.myServer
{
    /// <summary>
    /// Every member is static, so the three dictionaries are shared by all callers of Receive for
    /// the life of the process. Records are replaced by key rather than accumulated, so each
    /// dictionary holds at most one record per control number.
    /// </summary>
    class ReceiveClientAllMsg
    {
        /// <summary>
        /// 所有的进出信息 key=始终时间
        /// </summary>
        public static Dictionary<long, ParkPlateInfo> CLientPlateList = new Dictionary<long, ParkPlateInfo>();

        /// <summary>
        /// 所有的入场进场车辆信息 key=进场时间
        /// </summary>
        public static Dictionary<long, ParkPlateInfo> CLientPlateList_In = new Dictionary<long, ParkPlateInfo>();

        /// <summary>
        /// Maps a control number to its cParkAreaId. On stage 3 the control number is the
        /// InParkControlNumber, and on stage 4 it is the OutParkControlNumber. ExecuteMsg fills the
        /// cache on the first stage 3/4 message from each control, so the database is queried once
        /// per control and later messages reuse the cached id. Nothing in this class removes
        /// entries.
        /// </summary>
        private static Dictionary<long, int> parkAreas = new Dictionary<long, int>();


        /// <summary>
        /// Splits a chunk of received text into JSON objects. It strips CR and LF, drops any text
        /// that starts with a closing brace before the first opening brace, and then walks the rest
        /// counting braces; each time the count returns to zero, the slice from start to that brace
        /// is one object. Only objects that contain the text MsgNumber are logged with the sender
        /// ip and passed to ExecuteMsg. Example: x}{"MsgNumber":1}{"a":2} yields two objects, and
        /// only the first is dispatched.
        /// </summary>
        public static void Receive(string strReceiveData, string ip)
        {
            // Holds the most recently cut object; it is overwritten for each balanced object
            // found, so nothing carries over from one object to the next.
            string strCmd = "";
            // Empty text and the exact strings null and NULL count as no data and end the call at
            // once. The comparison is exact and case-sensitive, so text such as Null or " null"
            // goes on to parsing.
            if ("".Equals(strReceiveData) || "null".Equals(strReceiveData) || "NULL".Equals(strReceiveData))
            {
                return;
            }
            // Line breaks are removed before any index search, so an object split across lines is
            // scanned as one run of text, and every index found below refers to this stripped
            // string.
            strReceiveData = strReceiveData.Replace("\r", "");//去除所有换行键的话就在替换的第二个参数加入“”即可，此方法也可删除所有指定字符，只是第二个参数不一样；  
            strReceiveData = strReceiveData.Replace("\n", "");
            // start and end are the first opening brace and the first closing brace. If either one
            // is missing (-1), the checks below skip the whole chunk.
            int start = strReceiveData.IndexOf("{");
            int end = strReceiveData.IndexOf("}");
            // A closing brace that comes before the first opening brace is left over from an
            // object that was cut off. The loop drops everything up to and including that brace
            // and searches again, until the first brace is an opening one or one kind of brace
            // runs out. Example: "}a}{...}" first loses "}" and then "a}", which leaves "{...}"
            // with start 0.
            while (start >= 0 && end >= 0 && start > end)
            {
                strReceiveData = strReceiveData.Substring(end + 1);
                start = strReceiveData.IndexOf("{");
                end = strReceiveData.IndexOf("}");
            }
            // Scanning starts only when text remains and an opening brace comes before a closing
            // one. After the trimming loop, start is the index of the first opening brace, which
            // is where the first slice begins.
            if (strReceiveData.Length > 0 && start >= 0 && end >= 0 && start < end)
            {
                // Nesting depth of the object being scanned. It rises on every opening brace and
                // falls on every closing brace, and a top-level object ends where the depth
                // returns to zero.
                int bracketsCount = 0;
                // The loop covers the whole string, so several objects sent in one chunk are all
                // found in one call. A last object whose braces never balance never brings the
                // depth back to zero, so it is not dispatched.
                for (int i = 0; i < strReceiveData.Length; i++)
                {
                    char d = strReceiveData[i];
                    if ("{"[0] == d)
                    {
                        bracketsCount++;
                    }
                    else if ("}"[0] == d)
                    {
                        bracketsCount--;
                        if (bracketsCount == 0)
                        {
                            // The length is (i + 1) - start so that the closing brace at i is
                            // included. Example: start 0 and a closing brace at i = 14 give a
                            // 15-character slice covering indexes 0 to 14.
                            strCmd = strReceiveData.Substring(start, (i + 1) - start);
                            // Only objects that contain the MsgNumber field name are treated as
                            // client commands. Other balanced objects are skipped and not logged.
                            if (strCmd.Contains("MsgNumber"))
                            {
                                // The object is logged before ExecuteMsg runs, so every dispatched
                                // object appears in the network log even if its handling throws
                                // later.
                                NetWorkLog.Save("解析客户端数据  " + ip + " " + strCmd);
                                // ExecuteMsg is called inline, so the next object in the same
                                // chunk is scanned only after this one has been fully handled.
                                ExecuteMsg(strCmd, ip);
                            }
                            // The next slice starts just after this closing brace, so any text
                            // between two objects becomes the front of the next slice.
                            start = i + 1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles one framed message. It deserializes the text into ClientMsgInfo, copies the
        /// vehicle data into a new ParkPlateInfo, and switches on MsgType. Type 1 carries
        /// entry/exit stages (EnterExitType 1 to 4). Type 2 carries a payment with a scanned pay
        /// code at stage 2. Type 99 is accepted with no action, and any other type is logged. All
        /// behaviour is chosen by static flags in ParkConfig and the *Info classes, so one message
        /// can go out to several uploads in a single call.
        /// </summary>
        private static void ExecuteMsg(String message,String ip)
        {
            // Stays null when deserialization throws. The null check below then skips all
            // processing, so malformed JSON produces only a log line.
            ClientMsgInfo data = null;
            try
            {
                data = JsonConvert.DeserializeObject<ClientMsgInfo>(message);
            }
            catch (Exception jsow)
            {
                // The log line keeps the full JSON text together with the exception message, so a
                // message that failed to parse can be inspected later.
                NetWorkLog.Save("解析收费主机数据异常1：" + jsow.Message + "|json=" + message);
            }
            if (data != null)
            {
                // A message without Data gets no handling apart from the result fields that are
                // set at the end.
                if (data.Data != null)
                {
                    EnterExitPlateInfo item = data.Data;
                    // A new ParkPlateInfo is built for each message instead of reusing the
                    // deserialized item. This object is stored in the static dictionaries and
                    // passed to every upload below. Fields that are not copied keep the values a
                    // new ParkPlateInfo starts with.
                    ParkPlateInfo plateinfo = new ParkPlateInfo();
                    // The fields are copied one by one from the wire record: entry data (InPark*),
                    // the *2 fields, exit data (OutPark*), the money fields and payCode. Nothing
                    // is recalculated here, so nowPayMoney as sent decides every payment branch
                    // below.
                    plateinfo.inWay = item.inWay;
                    plateinfo.plateNumber = item.plateNumber;
                    plateinfo.parkInOutOrder = item.parkInOutOrder;
                    plateinfo.plateNumberChar = item.plateNumberChar;
                    plateinfo.authType = item.authType;
                    plateinfo.visitorOrder = item.visitorOrder;
                    plateinfo.authTypeCode = item.authTypeCode;
                    plateinfo.authTypeStr = item.authTypeStr;
                    plateinfo.plateType = item.plateType;
                    plateinfo.plateTypeStr = item.plateTypeStr;
                    plateinfo.plateColor = item.plateColor;
                    plateinfo.inParkId = item.inParkId;
                    plateinfo.outParkId = item.outParkId;
                    plateinfo.cParkType = item.cParkType;
                    plateinfo.InParkTime = item.InParkTime;
                    plateinfo.InParkControlName = item.InParkControlName;
                    plateinfo.InParkControlNumber = item.InParkControlNumber;
                    plateinfo.InParkUserName = item.InParkUserName;
                    plateinfo.InParkControlImageName = item.InParkControlImageName;
                    plateinfo.InParkControlImageNameCopy = item.InParkControlImageNameCopy;
                    plateinfo.SpaceTo1State = item.SpaceTo1State;
                    plateinfo.SpaceTo1Time = item.SpaceTo1Time;
                    plateinfo.ChargeStandardId = item.ChargeStandardId;
                    plateinfo.InParkRemark = item.InParkRemark;
                    plateinfo.resultContent = item.resultContent;
                    plateinfo.InParkTime2 = item.InParkTime2;
                    plateinfo.InParkControlName2 = item.InParkControlName2;
                    plateinfo.InParkControlNumber2 = item.InParkControlNumber2;
                    plateinfo.InParkUserName2 = item.InParkUserName2;
                    plateinfo.InParkControlImageName2 = item.InParkControlImageName2;
                    plateinfo.InParkControlImageName2Copy = item.InParkControlImageName2Copy;
                    plateinfo.ChargeStandardId2 = item.ChargeStandardId2;
                    plateinfo.OutParkTime2 = item.OutParkTime2;
                    plateinfo.OutParkControlName2 = item.OutParkControlName2;
                    plateinfo.OutParkControlNumber2 = item.OutParkControlNumber2;
                    plateinfo.OutParkUserName2 = item.OutParkUserName2;
                    plateinfo.OutParkControlImageName2 = item.OutParkControlImageName2;
                    plateinfo.OutParkControlImageName2Copy = item.OutParkControlImageName2Copy;
                    plateinfo.OutParkTime = item.OutParkTime;
                    plateinfo.OutParkControlName = item.OutParkControlName;
                    plateinfo.OutParkControlNumber = item.OutParkControlNumber;
                    plateinfo.OutParkUserName = item.OutParkUserName;
                    plateinfo.OutParkControlImageName = item.OutParkControlImageName;
                    plateinfo.OutParkControlImageNameCopy = item.OutParkControlImageNameCopy;
                    plateinfo.receiveMoney = item.receiveMoney;
                    plateinfo.billMsg = item.billMsg;
                    plateinfo.freeMoney = item.freeMoney;
                    plateinfo.freeRemark = item.freeRemark;
                    plateinfo.nowPayMoney = item.nowPayMoney;
                    plateinfo.prePayMoney = item.prePayMoney;
                    plateinfo.parkHourStr = item.parkHourStr;
                    plateinfo.parkHourMinutes = item.parkHourMinutes;
                    plateinfo.chargeTime = item.chargeTime;
                    plateinfo.noLicenceUserId = item.noLicenceUserId;
                    plateinfo.payCode = item.payCode;
                    switch (data.MsgType)
                    {
                        case 1:
                            
                            #region 进出消息
                            // EnterExitType splits entry/exit notices into stages. Stage 1 stores
                            // the entry record. Stage 2 handles a vehicle waiting at an exit and
                            // its payment. Stages 3 and 4 share one branch that updates space
                            // counts and uploads entry or exit records. Any other stage value
                            // matches no case and is dropped without a log line.
                            switch (data.Data.EnterExitType)
                            {
                                case 1:
                                    //入场
                                    if (ParkConfig.ParkYunPayType_PAS == 1)
                                    {
                                        // Sends the stage 1 record to PAS when that channel is on;
                                        // this is the only upload made for stage 1.
                                        Upload_Pas.UploadPreCarIn(plateinfo);
                                    }
                                    //保留 进场信息
                                    if (CLientPlateList_In.ContainsKey(plateinfo.InParkControlNumber))
                                    {
                                        // Dictionary.Add throws when the key already exists, so
                                        // any older record for the same entry control is removed
                                        // first. The dictionary therefore keeps only the latest
                                        // stage 1 record per InParkControlNumber. Example: if two
                                        // vehicles reach control 3 one after the other, only the
                                        // second is kept.
                                        CLientPlateList_In.Remove(plateinfo.InParkControlNumber);
                                    }
                                    CLientPlateList_In.Add(plateinfo.InParkControlNumber, plateinfo);
                                    break;
                                case 2:
                                    //预出场
                                    if (CLientPlateList.ContainsKey(plateinfo.OutParkControlNumber))
                                    {
                                        // The record for this exit control is removed first, so
                                        // the Add after the cleanup cannot hit a duplicate key.
                                        // One pending exit record is kept per
                                        // OutParkControlNumber.
                                        CLientPlateList.Remove(plateinfo.OutParkControlNumber);
                                    }
                                    // Any exception during the cleanup is swallowed, so the new
                                    // record is still stored below even if the scan fails part way
                                    // through.
                                    try
                                    {
                                        // Keys are collected into a separate list because removing
                                        // entries from a Dictionary while enumerating it throws.
                                        // The scan drops every stored record for the same plate
                                        // that already has an OutParkTime, so a vehicle that moves
                                        // from one exit lane to another keeps only its newest
                                        // pending record. Example: plate A is stored at control 5
                                        // with an exit time and is then seen at control 7; only
                                        // the control 7 record remains.
                                        List<long> keys = new List<long>();
                                        foreach (KeyValuePair<long, ParkPlateInfo> kv in CLientPlateList)
                                        {
                                            // A stored record with a null plateNumber simply does
                                            // not match, and cleanup continues past it.
                                            if (kv.Value.plateNumber != null && kv.Value.plateNumber.Equals(data.Data.plateNumber) && kv.Value.OutParkTime > DateTime.MinValue)
                                            {
                                                keys.Add(kv.Key);
                                            }

                                        }
                                        for (int i = 0; i < keys.Count; i++)
                                        {
                                            if (CLientPlateList.ContainsKey(keys[i]))
                                            {
                                                CLientPlateList.Remove(keys[i]);
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // Stores the new pending exit under its exit control number.
                                    // Within this class, it is replaced only by a later stage 2
                                    // message for the same control, or for the same plate once
                                    // this record has an exit time.
                                    CLientPlateList.Add(plateinfo.OutParkControlNumber, plateinfo);
                                    //检查是否需要第三方缴费了
                                    bool isCloudPayOut = false;
                                    // Records whether a cloud branch below has already sent or
                                    // requested a QR code for this exit. The PAS block further
                                    // down reads it so that no second QR message is sent.
                                    bool isQrCodePayOut = false;
                                    // Everything to do with collecting money at the exit runs only
                                    // when the amount due is positive. A zero or negative
                                    // nowPayMoney skips the ETC call, the custom interface chain
                                    // and the cloud switch, but the PAS block after this if still
                                    // runs.
                                    if (plateinfo.nowPayMoney > 0)
                                    {
                                        // ETC payment by plate is tried first and does not depend
                                        // on any flag below, so it runs alongside whichever other
                                        // payment path is enabled.
                                        ETCUtil.PayByPlate(plateinfo);
                                        // The custom interfaces form an else-if chain, so only the
                                        // first enabled interface in this order handles the
                                        // charge, even when several are switched on. The cloud
                                        // switch after the chain runs whichever branch, if any,
                                        // was taken.
                                        if (ParkConfig.ParkServer_DingZhi_JieKou2_Open == 1)
                                        {
                                            isCloudPayOut = true;
                                            DingZhi_JieKou2_Down.cloudPayThread(plateinfo);
                                        }
                                        else if (ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1)
                                        {
                                            //高新的接口1
                                            isCloudPayOut = true;
                                            DingZhi_JieKou1_Upload.UploadPayCharge(plateinfo);
                                        }
                                        else if (ParkConfig.ParkServer_DingZhi_JieKou5_Open == 1)
                                        {
                                            isCloudPayOut = true;
                                            DingZhi_JieKou5_Upload.cloudPayThread(plateinfo);
                                        }
                                        else if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
                                        {
                                            //吉林平台 收费机对接
                                            isCloudPayOut = true;
                                            DingZhi_JieKou9_Upload.cloudPayThread(plateinfo);
                                        }
                                        else if (ParkConfig.ParkServer_DingZhi_JieKou21_Open == 1)
                                        {
                                            //济南巨源停车系统对接
                                            isCloudPayOut = true;
                                            DingZhi_JieKou21_Upload.cloudPayThread(plateinfo);
                                        }
                                        else if (ParkConfig.ParkServer_DingZhi_JieKou32_Open == 1)
                                        {
                                            //源众对接平台
                                            isCloudPayOut = true;
                                            // For this interface, the exit step is a query for the
                                            // plate's data before it leaves; the whole record is
                                            // passed.
                                            DingZhi_JieKou32_Upload.queryPlateInfoBeforeLeave(plateinfo);
                                        }
                                        else if (ParkConfig.ParkServer_DingZhi_JieKou42_Open == 1)
                                        {
                                            //百购一体化
                                            isCloudPayOut = true;
                                            // Only the plate, the amount due and the parked
                                            // minutes are passed, not the whole record.
                                            DingZhi_JieKou42_Upload.geneParkRight(plateinfo.plateNumber, plateinfo.nowPayMoney, plateinfo.parkHourMinutes);
                                        }
                                        
                                        else if (ParkConfig.ParkServer_DingZhi_JieKou78_Open == 1)
                                        {
                                            //漯河市城市停车管理平台
                                            DingZhi_JieKou78_Upload.UploadCarOutByNet(plateinfo, 0);
                                        }
                                        else if(ParkConfig.ParkServer_DingZhi_JieKou55_Open == 1)
                                        {
                                            if(plateinfo.nowPayMoney > 0)
                                            {
                                                // autopay is set to 1 when CheckService returns true
                                                // and to 0 otherwise, and applyPay is sent only for
                                                // 1. The value stays on plateinfo, so later branches
                                                // in this call that read autopay see it.
                                                plateinfo.autopay = DingZhi_JieKou55_Upload.CheckService(plateinfo) ? 1 : 0;
                                                if(plateinfo.autopay == 1)
                                                {
                                                    DingZhi_JieKou55_Upload.applyPay(plateinfo);
                                                }
                                            }
                                        }
                                        else if (ParkConfig.ParkServer_DingZhi_JieKou91_Open == 1)
                                        {
                                            if (plateinfo.nowPayMoney > 0)
                                            {
                                                // This follows the same pattern with an upper limit.
                                                // The payment request goes out only when the service
                                                // check passed and the amount is above 0 and at most
                                                // 300. Example: 250 with a passing check is applied;
                                                // 350 is not, even though autopay is still set to 1.
                                                plateinfo.autopay = DingZhi_JieKou91_Upload.getDeparturePayInfo(plateinfo) ? 1 : 0;
                                                if (plateinfo.autopay == 1 && plateinfo.nowPayMoney > 0 && plateinfo.nowPayMoney <= 300)
                                                {
                                                    DingZhi_JieKou91_Upload.applyPayment(plateinfo);
                                                }
                                            }
                                        }
                                        else if (ParkConfig.ParkServer_DingZhi_JieKou117_Open == 1)
                                        {
                                            if (plateinfo.nowPayMoney > 0)
                                            {
                                                // autopay is set to 1 or 0 from checkService, and
                                                // applyPay follows only when it is 1.
                                                plateinfo.autopay = DingZhi_JieKou117_Upload.checkService(plateinfo) ? 1 : 0;
                                                if (plateinfo.autopay == 1)
                                                {
                                                    DingZhi_JieKou117_Upload.applyPay(plateinfo);
                                                }
                                            }
                                        }

                                        // ParkYunPayType selects one cloud platform. Each case
                                        // acts only when that platform's own switches are on,
                                        // except case 9, which uploads without a switch check.
                                        // Values with no case do nothing.
                                        switch (ParkConfig.ParkYunPayType)
                                        {
                                            case 1:
                                                //科云
                                                if (DravaLorInfo.IsOpenAutoPay == 1)
                                                {
                                                    //自动支付
                                                    isCloudPayOut = true;
                                                    Upload_KY.RequestAutoPay(plateinfo);
                                                }
                                                break;
                                            case 2:
                                                //声源
                                                if (PPYunInfo.IsOpenAutoPay == 1)
                                                {
                                                    //自动支付
                                                    isCloudPayOut = true;
                                                    // Pre-pay upload with an empty pay code and mode 3.
                                                    // The scanned-code path in the MsgType 2 branch
                                                    // calls the same method with the code and 6.
                                                    Upload_PP.UploadPrePay(plateinfo, "", 3);
                                                }
                                                // Auto pay and the dynamic QR code are separate
                                                // switches, so both can fire for the same exit.
                                                if (PPYunInfo.IsOpenDongQrCode == 1)
                                                {
                                                    isQrCodePayOut = true;

                                                    //动态二维码
                                                    long initTime = 1573228800000;//2019-11-09 00:00:00
                                                    // t is a time stamp in whole minutes. Take the
                                                    // milliseconds of now plus 15 minutes, subtract
                                                    // initTime, then divide by 1000 and by 60 using
                                                    // integer division, which drops any remainder.
                                                    // Example: a difference of 90,060,000 ms gives
                                                    // 90,060 s and then 1,501 minutes, so t is "1501".
                                                    string sign_t = Convert.ToString((DateUtil.GetMilliseconds(DateTime.Now.AddMinutes(15)) - initTime) / 1000 / 60);
                                                    // The link carries t, a key from
                                                    // Sign_PP.GetQrCodeKey computed over t followed by
                                                    // PPYunInfo.QrCodeSecret, and the exit control
                                                    // number as gate_id. The order of concatenation
                                                    // matters: t comes before the secret.
                                                    string url = PPYunInfo.QrCodeUrl + "?t=" + sign_t + "&s=" + Sign_PP.GetQrCodeKey(sign_t + PPYunInfo.QrCodeSecret) + "&gate_id=" + plateinfo.OutParkControlNumber;
                                                    // The QR message is MsgType 6 with Code 1. Its Data
                                                    // map holds carNumber, gateId (the exit control
                                                    // number as text) and qrCodeUrl, and the serialized
                                                    // JSON goes to SocketService.SendClientList.
                                                    AllMsg qrcodemsg = new AllMsg();
                                                    qrcodemsg.Code = 1;
                                                    qrcodemsg.Message = "成功";
                                                    qrcodemsg.MsgType = 6;
                                                    Dictionary<string, string> data3 = new Dictionary<string, string>();
                                                    data3.Add("carNumber", plateinfo.plateNumber);
                                                    data3.Add("gateId", "" + plateinfo.OutParkControlNumber);
                                                    data3.Add("qrCodeUrl", url);
                                                    qrcodemsg.Data = data3;
                                                    SocketService.SendClientList(JsonConvert.SerializeObject(qrcodemsg));
                                                }
                                                break;
                                            case 3:
                                                //博联
                                                if (BoLianYunInfo.IsOpenAutoPay == 1)
                                                {
                                                    // Asks the platform for this vehicle's pay status,
                                                    // using the entry park id, the plate and the entry
                                                    // time. The exit is paid from the wallet only when
                                                    // there is a reply, net_status is 1, and either the
                                                    // parsed balance covers the amount or autopay in the
                                                    // reply is 1.
                                                    BoLianGetPayStatu getPayStatu = Upload_BL.GetPayStatus(plateinfo.inParkId, plateinfo.plateNumber, plateinfo.InParkTime);
                                                    if (getPayStatu != null && getPayStatu.net_status == 1)
                                                    {
                                                        decimal money;
                                                        // TryParse leaves money at 0 when balance is missing
                                                        // or not a number, so in that case only autopay == 1
                                                        // can trigger the wallet exit. Example: balance
                                                        // "12.50" with 10 due pays; balance "abc" with
                                                        // autopay 0 does not.
                                                        decimal.TryParse(getPayStatu.balance, out money);

                                                        if (money >= plateinfo.nowPayMoney || getPayStatu.autopay == 1)
                                                        {
                                                            isCloudPayOut = true;
                                                            Upload_BL.UploadCarOut(plateinfo, "wallet");
                                                        }
                                                    }
                                                }

                                                // The QR switch is checked even when the wallet exit
                                                // above was made, so both can happen for one exit.
                                                if (BoLianYunInfo.IsOpenDongQrCode == 1)
                                                {
                                                    // GetQrCodeState chooses the QR path. A value of 1
                                                    // sends a QR message to clients at once, with the
                                                    // fixed text qrCodeUrl in the qrCodeUrl field. Any
                                                    // other value asks Upload_BL.GetQrCodeUrl for this
                                                    // gate's link instead. Both paths set
                                                    // isQrCodePayOut.
                                                    if (ParkConfig.GetQrCodeState == 1)
                                                    {
                                                        isQrCodePayOut = true;
                                                        //动态二维码  直接返回二维码结果
                                                        AllMsg qrcodemsg = new AllMsg();
                                                        qrcodemsg.Code = 1;
                                                        qrcodemsg.Message = "成功";
                                                        qrcodemsg.MsgType = 6;
                                                        Dictionary<string, string> data3 = new Dictionary<string, string>();
                                                        data3.Add("carNumber", plateinfo.plateNumber);
                                                        data3.Add("gateId", "" + plateinfo.OutParkControlNumber);
                                                        data3.Add("qrCodeUrl", "qrCodeUrl");
                                                        qrcodemsg.Data = data3;
                                                        SocketService.SendClientList(JsonConvert.SerializeObject(qrcodemsg));
                                                    }
                                                    else
                                                    {
                                                        isQrCodePayOut = true;
                                                        Upload_BL.GetQrCodeUrl("" + plateinfo.OutParkControlNumber);
                                                    }
                                                }
                                                break;
                                            case 6:
                                                //停之聚
                                                if (TZHYunInfo.IsOpenAutoPay == 1)
                                                {
                                                    // Pre-exit upload with an empty pay code for auto
                                                    // pay. The scanned-code path calls the same method
                                                    // with the code.
                                                    isCloudPayOut = true;
                                                    Upload_TZH.UploadPreCarOut(plateinfo, "");
                                                }
                                                break;
                                            case 7:
                                                //捷通畅
                                                if (JTCYunInfo.IsOpenAutoPay == 1)
                                                {
                                                    isCloudPayOut = true;
                                                    // In this method, autopay is set only by the 55, 91
                                                    // and 117 branches above. A value of 1 starts the
                                                    // coupon auto pay with pay_model; any other value
                                                    // sends the notice that the exit needs manual
                                                    // payment.
                                                    if(plateinfo.autopay == 1)
                                                    {
                                                        Upload_JTC.car_autopay_coupon(plateinfo, plateinfo.pay_model);
                                                    }
                                                    else
                                                    {
                                                        //通知手动支付
                                                        Upload_JTC.car_autopay_state(plateinfo);
                                                    }
                                                }
                                                if (JTCYunInfo.IsOpenDongQrCode == 1)
                                                {
                                                    // Unlike case 3, nothing is requested when
                                                    // GetQrCodeState is not 1. No QR message is sent and
                                                    // isQrCodePayOut stays false, so the PAS QR block
                                                    // below can still send one.
                                                    if (ParkConfig.GetQrCodeState == 1)
                                                    {
                                                        isQrCodePayOut = true;
                                                        //动态二维码  直接返回二维码结果
                                                        AllMsg qrcodemsg = new AllMsg();
                                                        qrcodemsg.Code = 1;
                                                        qrcodemsg.Message = "成功";
                                                        qrcodemsg.MsgType = 6;
                                                        Dictionary<string, string> data3 = new Dictionary<string, string>();
                                                        data3.Add("carNumber", plateinfo.plateNumber);
                                                        data3.Add("gateId", "" + plateinfo.OutParkControlNumber);
                                                        data3.Add("qrCodeUrl", "qrCodeUrl");
                                                        qrcodemsg.Data = data3;
                                                        SocketService.SendClientList(JsonConvert.SerializeObject(qrcodemsg));
                                                    }
                                                }
                                                break;
                                            case 8:
                                                //贝顺云自动扣费
                                                if (BSYunInfo.IsOpenAutoPay == 1)
                                                {
                                                    isCloudPayOut = true;
                                                    // Auto pay for this platform goes through
                                                    // noSensePayment. The scanned-code path uses scanGun
                                                    // instead.
                                                    Upload_BS.noSensePayment(plateinfo);
                                                }

                                                if (BSYunInfo.IsOpenDongQrCode == 1)
                                                {
                                                    // Same QR rule as case 7: only GetQrCodeState == 1
                                                    // produces a message, and there is no fallback
                                                    // request.
                                                    if (ParkConfig.GetQrCodeState == 1)
                                                    {
                                                        isQrCodePayOut = true;
                                                        //动态二维码  直接返回二维码结果
                                                        AllMsg qrcodemsg = new AllMsg();
                                                        qrcodemsg.Code = 1;
                                                        qrcodemsg.Message = "成功";
                                                        qrcodemsg.MsgType = 6;
                                                        Dictionary<string, string> data3 = new Dictionary<string, string>();
                                                        data3.Add("carNumber", plateinfo.plateNumber);
                                                        data3.Add("gateId", "" + plateinfo.OutParkControlNumber);
                                                        data3.Add("qrCodeUrl", "qrCodeUrl");
                                                        qrcodemsg.Data = data3;
                                                        SocketService.SendClientList(JsonConvert.SerializeObject(qrcodemsg));
                                                    }
                                                }
                                                break;
                                            case 9:
                                                //融易泊云平台
                                                Upload_rrybYun.UploadInOutDataPre(plateinfo, 2);
                                                break;
                                        }
                                    }
                                    // The PAS block sits outside the amount check, so it runs for
                                    // every stage 2 message when PAS is on. The pre-exit upload is
                                    // sent even for a free exit; only the QR message needs a
                                    // positive amount.
                                    if (ParkConfig.ParkYunPayType_PAS == 1)
                                    {
                                        if (JaldeViaInfo.ParkNetPay_PASUpOtherData == 1)
                                        {
                                            //车场s5上传云通道数据
                                            Upload_Pas.UploadPreCarOut(plateinfo, "");
                                        }
                                        if (plateinfo.nowPayMoney > 0)
                                        {
                                            // The PAS QR message is sent only when no cloud branch
                                            // above has set isQrCodePayOut. As a result, each
                                            // stage 2 message produces at most one QR message or
                                            // request. This one sends the text qrCodeUrl2, which
                                            // differs from the cloud branches' text.
                                            if (!isQrCodePayOut && JaldeViaInfo.IsOpenDongQrCode == 1)
                                            {
                                                if (ParkConfig.GetQrCodeState == 1)
                                                {
                                                    isQrCodePayOut = true;
                                                    //动态二维码  直接返回二维码结果
                                                    AllMsg qrcodemsg = new AllMsg();
                                                    qrcodemsg.Code = 1;
                                                    qrcodemsg.Message = "成功";
                                                    qrcodemsg.MsgType = 6;
                                                    Dictionary<string, string> data3 = new Dictionary<string, string>();
                                                    data3.Add("carNumber", plateinfo.plateNumber);
                                                    data3.Add("gateId", "" + plateinfo.OutParkControlNumber);
                                                    data3.Add("qrCodeUrl", "qrCodeUrl2");
                                                    qrcodemsg.Data = data3;
                                                    SocketService.SendClientList(JsonConvert.SerializeObject(qrcodemsg));
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case 3:
                                // Stages 3 and 4 share this branch, and every step below tests the
                                // stage again. Stage 3 uses the entry control number and stage 4
                                // uses the exit control number.
                                case 4:
                                    //获取当前车场剩余车位
                                    int parkAreaId = 0;
                                    // The control the vehicle passed through; it is the key into
                                    // the parkAreas cache.
                                    long controlNum = 0;
                                    if (data.Data.EnterExitType == 3)
                                    {
                                        controlNum = plateinfo.InParkControlNumber;
                                    }
                                    else
                                    {
                                        controlNum = plateinfo.OutParkControlNumber;
                                    }
                                    // On the first message from a control, the area id is read
                                    // from the V_Park_Control view (the first row whose cNumber
                                    // matches) and cached. Later messages from the same control
                                    // skip the query.
                                    if (parkAreas.ContainsKey(controlNum))
                                    {
                                        parkAreaId = parkAreas[controlNum];
                                    }
                                    else
                                    {
                                        parkAreaId = DBHelper.ExecuteScalar("select Top 1 cParkAreaId from V_Park_Control where cNumber=" + controlNum);
                                        parkAreas.Add(controlNum, parkAreaId);
                                    }
                                    // Space counts change only when Form_Main.parkAreasList knows
                                    // the area and its Self_RemainCount is not negative. Stage 3
                                    // takes a space, stage 4 gives one back, and a result below
                                    // zero is set to 0. Example: a count of 0 with an entry
                                    // becomes -1 and is clamped to 0; a count of 5 with an exit
                                    // becomes 6. A stored negative count is left as it is.
                                    if (Form_Main.parkAreasList != null && Form_Main.parkAreasList.ContainsKey(parkAreaId))
                                    {
                                        if (Form_Main.parkAreasList[parkAreaId].Self_RemainCount >= 0)
                                        {
                                            if (Form_Main.parkAreasList[parkAreaId].Self_RemainCount < 0)
                                            {
                                                Form_Main.parkAreasList[parkAreaId].Self_RemainCount = 0;
                                            }
                                            if (data.Data.EnterExitType == 3)
                                            {
                                                Form_Main.parkAreasList[parkAreaId].Self_RemainCount--;
                                            }
                                            else
                                            {
                                                Form_Main.parkAreasList[parkAreaId].Self_RemainCount++;
                                            }
                                            // Clamping after the decrement means an entry into a
                                            // full area keeps the count at 0. A negative count
                                            // would also block future adjustments through the
                                            // check above.
                                            if (Form_Main.parkAreasList[parkAreaId].Self_RemainCount < 0)
                                            {
                                                Form_Main.parkAreasList[parkAreaId].Self_RemainCount = 0;
                                            }
                                        }
                                    }

                                    //在出口现场电脑上 如果存储这次的ETC支付渠道标记
                                    if (data.Data.EnterExitType == 4)
                                    {
                                        // When a vehicle leaves, the payList entries keyed by this
                                        // exit control are removed, but only for the ETC channels
                                        // that are switched on.
                                        if (ParkConfig.ParkNetPay_ETC1_Open == 1)
                                        {
                                            ETC1.payList.Remove(plateinfo.OutParkControlNumber);
                                        }
                                        if (ParkConfig.ParkNetPay_ETC2_Open == 1)
                                        {
                                            ETC2.payList.Remove(plateinfo.OutParkControlNumber);
                                        }
                                    }

                                    // Completed entries and exits go to the one selected cloud
                                    // platform. Each type sends an entry upload for stage 3 and an
                                    // exit upload for stage 4, with these differences: type 1 also
                                    // sends a pay record when money was due, type 3 marks the exit
                                    // as cash, type 4 uploads only entries, and type 8 passes 1 or
                                    // 2 for the stage.
                                    if (ParkConfig.ParkYunPayType == 1)
                                    {
                                        //科云
                                        if (item.EnterExitType == 3)
                                        {
                                            Upload_KY.UploadCarIn(plateinfo);
                                        }
                                        else
                                        {
                                            Upload_KY.UploadCarOut(plateinfo);
                                            if (plateinfo.nowPayMoney > 0)
                                            {
                                                Upload_KY.UploadPayRecord(plateinfo);
                                            }
                                        }
                                    }
                                    else if (ParkConfig.ParkYunPayType == 2)
                                    {
                                        //声源
                                        if (item.EnterExitType == 3)
                                        {
                                            Upload_PP.UploadCarIn(plateinfo);
                                        }
                                        else
                                        {
                                            Upload_PP.UploadCarOut(plateinfo);
                                        }
                                    }
                                    else if (ParkConfig.ParkYunPayType == 3)
                                    {
                                        //博联云
                                        if (item.EnterExitType == 3)
                                        {
                                            Upload_BL.UploadCarIn(plateinfo);
                                        }
                                        else
                                        {
                                            // The cash channel here sits beside the wallet channel
                                            // used for auto pay at stage 2 and the sweepcode
                                            // channel used for scanned codes; all three go through
                                            // the same UploadCarOut method.
                                            Upload_BL.UploadCarOut(plateinfo, "cash");
                                        }
                                    }
                                    else if (ParkConfig.ParkYunPayType == 4)
                                    {
                                        //中叶无人值守云
                                        if (item.EnterExitType == 3)
                                        {
                                            Upload_ZY.UploadCarIn(plateinfo);
                                        }
                                        else
                                        {
                                            //中叶只走入场通知 推送收费信息由中叶云主动查询
                                        }
                                    }
                                    else if (ParkConfig.ParkYunPayType == 6)
                                    {
                                        //停之聚
                                        if (item.EnterExitType == 3)
                                        {
                                            Upload_TZH.UploadCarIn(plateinfo);
                                        }
                                        else
                                        {
                                            Upload_TZH.UploadCarOut(plateinfo);
                                        }
                                    }
                                    else if (ParkConfig.ParkYunPayType == 7)
                                    {
                                        //捷通畅
                                        if (item.EnterExitType == 3)
                                        {
                                            Upload_JTC.UploadCarIn(plateinfo);
                                        }
                                        else
                                        {
                                            Upload_JTC.UploadCarOut(plateinfo);
                                        }
                                    }
                                    else if (ParkConfig.ParkYunPayType == 8)
                                    {
                                        //贝顺云
                                        if (item.EnterExitType == 3)
                                        {
                                            Upload_BS.uploadInOutRecord(plateinfo, 1);
                                        }
                                        else
                                        {
                                            Upload_BS.uploadInOutRecord(plateinfo, 2);
                                        }
                                    }
                                    //Parking_1本地上传云通道  前端主机相关
                                    if (ParkConfig.ParkYunPayType_PAS == 1)
                                    {
                                        // PAS uploads run in addition to the selected cloud
                                        // platform, not instead of it.
                                        if (item.EnterExitType == 3)
                                        {
                                            //车辆入场
                                            Upload_Pas.UploadCarIn(plateinfo);
                                        }
                                        else if (item.EnterExitType == 4)
                                        {
                                            //车辆出场
                                            Upload_Pas.UploadCarOut(plateinfo);
                                        }
                                    }
                                    //ETC5
                                    if (ParkConfig.ParkNetPay_ETC5_Open == 1)
                                    {
                                        // Entries always go to ETC5 when it is on, but an exit is
                                        // uploaded only when plateinfo.autopay equals 2.
                                        if (item.EnterExitType == 3)
                                        {
                                            //车辆入场
                                            ETC5.UploadCarIn(plateinfo, 0);
                                        }
                                        else if (item.EnterExitType == 4)
                                        {
                                            //车辆出场
                                            if (plateinfo.autopay == 2)
                                            {
                                                ETC5.UploadCarOut(plateinfo, 0);
                                            }
                                        }
                                    }

                                    // From here on, each custom interface is checked with its own
                                    // if, so every enabled interface receives the record, unlike
                                    // the else-if chain for stage 2 payments. Calls happen in the
                                    // order written, which does not follow the interface numbers.
                                    // Most interfaces get 1 for entry and 2 for exit; in the
                                    // ternary form any stage other than 3 maps to 2, which here
                                    // can only be stage 4.
                                    if (ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1)
                                    {
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            //高新区的接口
                                            DingZhi_JieKou1_Upload.UploadInOutData(plateinfo, 1);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou1_Upload.UploadInOutData(plateinfo, 2);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
                                    {
                                        //吉林平台 收费机对接
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou9_Upload.UploadCarIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            // The amount is zeroed on a copy before the exit notice,
                                            // so this call reports the exit with no charge. The
                                            // shared plateinfo keeps its amount for later uploads.
                                            ParkPlateInfo jieKou9Info = (ParkPlateInfo)SysUtil.CloneObject(plateinfo);
                                            jieKou9Info.nowPayMoney = 0;
                                            DingZhi_JieKou9_Upload.cloudPayThread(jieKou9Info);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou10_Open == 1)
                                    {
                                        //瑞森停车接口
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou10_Upload.UploadInData(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou10_Upload.UploadOutData(plateinfo);
                                        }
                                    }

                                    if (ParkConfig.ParkServer_DingZhi_JieKou11_Open == 1)
                                    {
                                        //新疆好地方的接口
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou11_Upload.carIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou11_Upload.carOut(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou20_Open == 1)
                                    {
                                        //南京智慧城市上传
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou20_Upload.UploadCarIn(plateinfo, 0);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou20_Upload.UploadCarOut(plateinfo, 0);
                                        }
                                    }

                                    if (ParkConfig.ParkServer_DingZhi_JieKou21_Open == 1)
                                    {
                                        //济南巨源停车
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou21_Upload.inPark(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou21_Upload.outPark(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou24_Open == 1)
                                    {
                                        //北京通畅朝阳预约系统
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou24_Upload.UploadCarIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou24_Upload.UploadCarOut(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou25_Open == 1)
                                    {
                                        //河南新乡城管监管平台
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou25_Upload.UploadCarIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou25_Upload.UploadCarOut(plateinfo);
                                        }
                                        // UploadParkSpace runs after both entry and exit uploads
                                        // and takes no record argument.
                                        DingZhi_JieKou25_Upload.UploadParkSpace();
                                    }
                                    //上报第三方数据协议6.0
                                    if (ParkConfig.ParkServer_DingZhi_JieKou47_Open == 1)
                                    {
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou47_Upload.UploadInData(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou47_Upload.UploadOutData(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1)
                                    {
                                        //高强市 政府停车资源管理平台  上传过车信息 、道闸mac入口枪机1 入口枪机2 中 抓拍机识别的数据 
                                        DingZhi_JieKou12_Upload.carPass(data.Data.EnterExitType == 3 ? 1 : 2, plateinfo);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou48_Open == 1)
                                    {
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou48_Upload.UploadCarIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou48_Upload.UploadCarOut(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou50_Open == 1)
                                    {
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou50_Upload.UploadCarIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou50_Upload.UploadCarOut(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou52_Open == 1)
                                    {
                                        //天沐沃科平台对接
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou52_Upload.UploadCarIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou52_Upload.UploadCarOut(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou53_Open == 1)
                                    {
                                        //20230513进出推送
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou53_Upload.UploadCarIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou53_Upload.UploadCarOut(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou54_Open == 1)
                                    {
                                        //20230530局域网接口
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou54_Upload.UploadCarInOut(plateinfo, 1);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou54_Upload.UploadCarInOut(plateinfo, 2);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou55_Open == 1)
                                    {
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou55_Upload.UploadCarIn(plateinfo, 0);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou55_Upload.UploadCarOut(plateinfo, 0);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou57_Open == 1)
                                    {
                                        //车辆门禁上传
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou57_Upload.UploadCarIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou57_Upload.UploadCarOut(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou58_Open == 1)
                                    {
                                        //20230725局域网接口
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou58_Upload.UploadCarInOut(plateinfo, 1);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou58_Upload.UploadCarInOut(plateinfo, 2);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou59_Open == 1)
                                    {
                                        //黄石停车综合管理云平台
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou59_Upload.UploadCarIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou59_Upload.UploadCarOut(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1)
                                    {
                                        //利德铁路货场门控接口
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou60_Upload.UploadInOutData(plateinfo, 1);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou60_Upload.UploadInOutData(plateinfo, 2);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou61_Open == 1)
                                    {
                                        //佛山南海区车辆出入识别系统
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou61_Upload.UploadCarIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou61_Upload.UploadCarOut(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou62_Open == 1)
                                    {
                                        //淮优出行智慧停车平台接入
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou62_Upload.UploadCarIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou62_Upload.UploadCarOut(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou63_Open == 1)
                                    {
                                        //20230828 calmevel进出记录上传接口
                                        DingZhi_JieKou63_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou64_Open == 1)
                                    {
                                        //20230910 pritedor
                                        DingZhi_JieKou64_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou65_Open == 1)
                                    {
                                        //20230908 安荣信数采平台台账接口
                                        DingZhi_JieKou65_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou67_Open == 1)
                                    {
                                        //20230912 张家口机动车企业门禁 
                                        DingZhi_JieKou67_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou70_Open == 1)
                                    {
                                        //20230920 广州增城智慧停车对接
                                        DingZhi_JieKou70_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou73_Open == 1)
                                    {
                                        //20231106 一卡通与金门来门禁
                                        DingZhi_JieKou73_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    // Interface 78 also has a branch in the stage 2 payment chain;
                                    // here it receives the plain entry or exit record.
                                    if (ParkConfig.ParkServer_DingZhi_JieKou78_Open == 1)
                                    {
                                        //20231122 漯河市城市停车管理平台
                                        DingZhi_JieKou78_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou80_Open == 1)
                                    {
                                        //20231128 黄石多维接入网关- http接入
                                        DingZhi_JieKou80_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou81_Open == 1)
                                    {
                                        //20231205 宜居智慧停车平台接入
                                        DingZhi_JieKou81_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou87_Open == 1)
                                    {
                                        //20240610 硅钢门禁对接
                                        DingZhi_JieKou87_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou88_Open == 1)
                                    {
                                        //20240613 车辆排队接口
                                        DingZhi_JieKou88_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou89_Open == 1)
                                    {
                                        //20240614 工地设备数据传输标准协议
                                        DingZhi_JieKou89_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou90_Open == 1)
                                    {
                                        //20240614 成都综合管理平台
                                        DingZhi_JieKou90_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    // Stage 3 uploads the entry. On exit there is no separate exit
                                    // upload: applyPayment is called here only when autopay is 0.
                                    // The stage 2 chain calls applyPayment when the service check
                                    // passed and the amount is at most 300.
                                    if (ParkConfig.ParkServer_DingZhi_JieKou91_Open == 1)
                                    {
                                        //20240621 苏州市通停通付平台
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou91_Upload.UploadInData(plateinfo);
                                        }
                                        else if (plateinfo.autopay == 0)
                                        {
                                            DingZhi_JieKou91_Upload.applyPayment(plateinfo);
                                        }
                                    }
                                    // Interface 117 receives entry and exit uploads here; its pay
                                    // request is made only in the stage 2 chain.
                                    if (ParkConfig.ParkServer_DingZhi_JieKou117_Open == 1)
                                    {
                                        //20240624 norralin无感支付对接
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou117_Upload.uploadCarIn(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou117_Upload.uploadCarOut(plateinfo);
                                        }
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou92_Open == 1)
                                    {
                                        //20240626 威海市综合停车平台
                                        DingZhi_JieKou92_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou97_Open == 1)
                                    {
                                        //20240627 人车企平台出土点数据接入
                                        DingZhi_JieKou97_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    // Interface 76 is called after 97, which shows that the order
                                    // of these blocks does not follow the interface numbers.
                                    if (ParkConfig.ParkServer_DingZhi_JieKou76_Open == 1)
                                    {
                                        //20231110 吉林长春智慧停车对接
                                        DingZhi_JieKou76_Upload.UploadInOutData(plateinfo, data.Data.EnterExitType == 3 ? 1 : 2);
                                    }
                                    if (ParkConfig.ParkServer_DingZhi_JieKou66_Open == 1)
                                    {
                                        //20230915 智慧伊吾闸机系统接口
                                        //进入场库
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            //进场
                                            DingZhi_JieKou66_Upload.UploadInPark(plateinfo);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou66_Upload.UploadOutPark(plateinfo);
                                        }

                                    }
                                    //第三方上传服务接口34 20220311
                                    if (ParkConfig.ParkServer_DingZhi_JieKou34_Open == 1)
                                    {
                                        // Interface 34 is last in the sequence; UploadCarInOut
                                        // takes 1 for entry and 2 for exit.
                                        if (data.Data.EnterExitType == 3)
                                        {
                                            DingZhi_JieKou34_Upload.UploadCarInOut(plateinfo, 1);
                                        }
                                        else if (data.Data.EnterExitType == 4)
                                        {
                                            DingZhi_JieKou34_Upload.UploadCarInOut(plateinfo, 2);
                                        }
                                    }

                                    break;
                            }
                            #endregion
                            break;
                        // MsgType 2 is a payment with a scanned pay code. It acts only at stage 2;
                        // any other stage is ignored. The code in plateinfo.payCode goes to the
                        // selected platform's scanned-code call and, when they are enabled, to PAS
                        // and interface 9 as well.
                        case 2:
                            //预进出的支付
                            if (data.Data.EnterExitType == 2)//出场需要支付
                            {
                                // As in stage 2 handling, only the platform chosen by
                                // ParkYunPayType is used, and each one acts only when its bar code
                                // switch is on.
                                if (ParkConfig.ParkYunPayType == 1)
                                {
                                    //科云
                                    if (DravaLorInfo.IsOpenBarCode == 1)
                                    {
                                        //着码支付
                                        if (SocketClient_KY.client != null && SocketClient_KY.client.IsStarted)
                                        {
                                            // Type 1 pays only while the SocketClient_KY client
                                            // exists and has started; otherwise no payment call is
                                            // made.
                                            Upload_KY.BarCodePay(plateinfo, plateinfo.payCode);
                                            message = "支付中...";
                                        }
                                        else
                                        {
                                            message = "断网无法支付";
                                        }
                                    }
                                }
                                else if (ParkConfig.ParkYunPayType == 2)
                                {
                                    //声源
                                    if (Park_common.entity.otherPay.ppyun.PPYunInfo.IsOpenBarCode == 1)
                                    {
                                        // Pre-pay upload with the scanned code and mode 6,
                                        // compared with an empty code and mode 3 for auto pay at
                                        // stage 2.
                                        Upload_PP.UploadPrePay(plateinfo, plateinfo.payCode, 6);
                                        message = "支付中...";
                                    }
                                }
                                else if (ParkConfig.ParkYunPayType == 3)
                                {
                                    //博联
                                    if (Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenBarCode == 1)
                                    {
                                        // Exit upload with the sweepcode channel and the code. The
                                        // same method handles wallet exits at stage 2 and cash
                                        // exits at stage 4.
                                        Upload_BL.UploadCarOut(plateinfo, "sweepcode", plateinfo.payCode);
                                        message = "支付中...";
                                    }
                                }
                                else if (ParkConfig.ParkYunPayType == 4)
                                {
                                    //中叶
                                    if (ZongYunInfo.IsOpenBarCode == 1)
                                    {
                                        //着码支付
                                        Upload_ZY.UploadPrePay(plateinfo, plateinfo.payCode);
                                        // Type 4 sends the scanned code through UploadPrePay; at
                                        // stage 4 this platform uploads only entries.
                                        message = "支付中...";
                                    }
                                }
                                else if (ParkConfig.ParkYunPayType == 6)
                                {
                                    //停之聚
                                    if (TZHYunInfo.IsOpenBarCode == 1)
                                    {
                                        
                                        //着码支付
                                        message = "支付中...";
                                        Upload_TZH.UploadPreCarOut(plateinfo, plateinfo.payCode);
                                    }
                                }
                                else if (ParkConfig.ParkYunPayType == 7)
                                {
                                    //捷通畅
                                    if (JTCYunInfo.IsOpenBarCode == 1)
                                    {
                                        //着码支付
                                        message = "支付中...";
                                        // Type 7 uses sweepcode_pay with the code, which is
                                        // separate from the coupon and manual-payment calls at
                                        // stage 2.
                                        Upload_JTC.sweepcode_pay(plateinfo, plateinfo.payCode);
                                    }
                                }
                                else if (ParkConfig.ParkYunPayType == 8)
                                {
                                    //贝顺云扫码支付
                                    if (BSYunInfo.IsOpenBarCode == 1)
                                    {
                                        message = "支付中...";
                                        // Type 8 uses scanGun with the code, while auto pay at
                                        // stage 2 uses noSensePayment.
                                        Upload_BS.scanGun(plateinfo, plateinfo.payCode);
                                    }
                                }
                                //Parking+
                                if (ParkConfig.ParkYunPayType_PAS == 1)
                                {
                                    // PAS gets the same pre-exit upload as at stage 2, this time
                                    // with the pay code instead of an empty string.
                                    Upload_Pas.UploadPreCarOut(plateinfo, plateinfo.payCode);
                                }
                                //吉林平台 收费机对接扫码
                                if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
                                {
                                    // Interface 9 receives the scanned code whichever cloud
                                    // platform is selected.
                                    DingZhi_JieKou9_Upload.UploadPreCarOut(plateinfo, plateinfo.payCode);
                                }


                            }
                            break;
                        // Type 99 has its own empty case, so it never reaches the invalid-type
                        // log.
                        case 99:
                            break;
                        default:
                            // Unknown message types are logged together with the full JSON text.
                            NetWorkLog.Save("解析收费主机数据 [无效类型]|json=" + message);
                            break;
                    }
                }
                data.ResultCode = 1;
                data.ResultMsg = "成功";
            }
        }

    }
}
