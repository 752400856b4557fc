/*
 * Builds JSON request bodies for the device behind a login handle and sends them to ISAPI paths
 * through CHCNetLEDSDK.NET_DVR_STDXMLConfig. Each sender nests Dictionary and List objects,
 * serializes them with JsonConvert, logs the body, sends it and logs the reply. The reply is not
 * parsed and nothing is returned. The allow-list methods add, change or delete a plate record.
 * SendVoice plays one text with a volume plan, and the SendMsg overloads show text lines on the
 * LED screen. Volumes and time windows are read from ParkConfig on each call.
 */
using Newtonsoft.Json;
using Park_charge.logs;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Park_charge.unit.ralribex
{
    /// <summary>
    /// Has no fields; every method is static and builds its request from scratch, so calls share no
    /// data.
    /// </summary>
    class HKLedUtil
    {
        /// <summary>
        /// 发送修改白名单消息
        /// </summary>
        /// <param name="HKUserId"></param>
        /// <param name="id">id</param>
        /// <param name="plate">车牌</param>
        /// <param name="plateColor">车牌颜色</param>
        /// <param name="beginTime">授权开始时间</param>
        /// <param name="endTime">授权结束时间</param>
        /// <param name="opType">1新增 2修改</param>
        public static void SendAddWhiteCar(int HKUserId, string id, string plate, string plateColor, string beginTime, string endTime, int opType)
        {
            // Root object; it serializes to {"LicensePlateInfoList":[{...}]} with exactly one
            // plate record, since the list receives a single LicenseInfo.
            Dictionary<string, object> jsonObj = new Dictionary<string, object>();

            List<Dictionary<string, object>> LicensePlateInfoList = new List<Dictionary<string, object>>();
            Dictionary<string, object> LicenseInfo = new Dictionary<string, object>();

            LicenseInfo.Add("id", id);
            // Maps the Chinese color name to the device code; any other text, including null,
            // reaches default and is sent as other.
            switch (plateColor)
            {
                case "蓝色"://蓝牌  
                    LicenseInfo.Add("plateColor", "blue"); //"plateColor":"yellow", //"blue":蓝色;"yellow":黄色;"white":白色;"black":黑色;"green":绿色;"other":其他类型  
                    break;
                case "黄色"://黄牌  
                    LicenseInfo.Add("plateColor", "yellow"); //"plateColor":"yellow", //"blue":蓝色;"yellow":黄色;"white":白色;"black":黑色;"green":绿色;"other":其他类型  
                    break;
                case "白色"://白牌  
                    LicenseInfo.Add("plateColor", "white"); //"plateColor":"yellow", //"blue":蓝色;"yellow":黄色;"white":白色;"black":黑色;"green":绿色;"other":其他类型  
                    break;
                case "黑色"://黑牌  
                    LicenseInfo.Add("plateColor", "black"); //"plateColor":"yellow", //"blue":蓝色;"yellow":黄色;"white":白色;"black":黑色;"green":绿色;"other":其他类型  
                    break;
                case "绿色"://绿牌  
                    LicenseInfo.Add("plateColor", "green"); //"plateColor":"yellow", //"blue":蓝色;"yellow":黄色;"white":白色;"black":黑色;"green":绿色;"other":其他类型  
                    break;
                default://其他  
                    LicenseInfo.Add("plateColor", "other"); //"plateColor":"yellow", //"blue":蓝色;"yellow":黄色;"white":白色;"black":黑色;"green":绿色;"other":其他类型  
                    break;
            }
            // plateType, listType and certificateType are constants, so every record sent here is
            // an allow-list entry of the same plate and certificate type whatever the caller
            // passes.
            LicenseInfo.Add("plateType", "stdCivilAndMilitay");
            LicenseInfo.Add("listType", "allowList"); //"listType":"allowList" //"allowList":白名单;"blockList":黑名单;"temporaryList":临时名单;"VIPList":贵宾名单;"guestList":访客名单;"otherList":其他;"lockList":禁止名单 
            LicenseInfo.Add("LicensePlate", plate);
            LicenseInfo.Add("certificateType", "ID");
            // opType 1 gives operationType add and operation new; every other value, not only 2,
            // gives modify and change.
            LicenseInfo.Add("operationType", opType == 1 ? "add" : "modify");
            // Replaces every space with T, turning a "yyyy-MM-dd HH:mm:ss" string into
            // "yyyy-MM-ddTHH:mm:ss"; a null beginTime throws here.
            LicenseInfo.Add("createTime", beginTime.Replace(" ", "T"));
            // Takes at most the first ten characters of endTime, the date part of a "yyyy-MM-dd
            // HH:mm:ss" string; Math.Min stops Substring from throwing when endTime is shorter, in
            // which case the whole string is sent.
            LicenseInfo.Add("effectiveStartDate", endTime.Substring(0, Math.Min(10, endTime.Length)));//裁剪到天数
            LicenseInfo.Add("effectiveTime", endTime.Replace(" ", "T"));
            LicenseInfo.Add("operation", opType == 1 ? "new" : "change");//new表示下发新的白名单数据;change表示修改已有的白名单数据

            LicensePlateInfoList.Add(LicenseInfo);

            jsonObj.Add("LicensePlateInfoList", LicensePlateInfoList);// 添加控制指令到JSON对象  

            // requestItemName only labels the two log lines; reqUrl targets channel 1 with
            // format=json.
            string requestItemName = " [新增或修改白名单] ";
            string reqUrl = "/ISAPI/Traffic/channels/1/licensePlateAuditData/record?format=json";
            string jsonStr = JsonConvert.SerializeObject(jsonObj);//序列化JSON对象，将JSON对象转字符串  

            HLog.Save("发送：" + requestItemName + "|请求参数：" + jsonStr);
            // The reply is only logged; the method neither inspects nor returns it, so a rejected
            // request shows up only in the HLog output.
            string result = Park_cameraSDK.ralribex.CHCNetLEDSDK.NET_DVR_STDXMLConfig(HKUserId, jsonStr, reqUrl);
            HLog.Save("发送：" + requestItemName + "|返回结果：" + result);
        }

        /// <summary>
        /// 发送删除白名单消息
        /// </summary>
        /// <param name="HKUserId"></param>
        /// <param name="plate">车牌</param>
        public static void SendDelWhiteCar(int HKUserId, string plate)
        {
            // Body is {"deleteAllEnabled":false,"licensePlate":[plate]}: one plate per call.
            Dictionary<string, object> jsonObj = new Dictionary<string, object>();

            //是否全部删除，TRUE表示全部清空白名单库
            jsonObj.Add("deleteAllEnabled", false);

            //删除车牌数组
            List<string> licensePlate = new List<string>();
            licensePlate.Add(plate);
            jsonObj.Add("licensePlate", licensePlate);

            string requestItemName = " [删除白名单] ";
            // Deletion uses its own path and identifies the record by plate text alone, with no id
            // or color.
            string reqUrl = "/ISAPI/Traffic/channels/1/DelLicensePlateAuditData?format=json";
            string jsonStr = JsonConvert.SerializeObject(jsonObj);//序列化JSON对象，将JSON对象转字符串  

            HLog.Save("发送：" + requestItemName + "|请求参数：" + jsonStr);
            string result = Park_cameraSDK.ralribex.CHCNetLEDSDK.NET_DVR_STDXMLConfig(HKUserId, jsonStr, reqUrl);
            HLog.Save("发送：" + requestItemName + "|返回结果：" + result);
        }

        /// <summary>
        /// 发送语音播报消息
        /// </summary>
        /// <param name="HKUserId"></param>
        /// <param name="customValue"></param>
        public static void SendVoice(int HKUserId, string customValue)
        {
            // Body is {"CombinateBroadcast":{...}} holding the volume plan, the broadcast switches
            // and one BroadcastInfo item that carries customValue.
            Dictionary<string, object> jsonObj = new Dictionary<string, object>();

            Dictionary<string, object> BroadcastPlanList = new Dictionary<string, object>();
            //非法车辆警示，Gather Information
            Dictionary<string, object> Illegal = new Dictionary<string, object>();
            // Illegal and PedestrianAlert are sent as empty JSON objects {}.
            BroadcastPlanList.Add("Illegal", Illegal);

            //行人警示
            Dictionary<string, object> PedestrianAlert = new Dictionary<string, object>();
            BroadcastPlanList.Add("PedestrianAlert", PedestrianAlert);

            // volumeTimeEnabled is true only when ParkVoice_AutoVoiceSize is exactly 1; any other
            // value turns the timed volume off.
            BroadcastPlanList.Add("volumeTimeEnabled", Park_common.config.ParkConfig.ParkVoice_AutoVoiceSize == 1 ? true : false);//自动调节音量音量
            // A list of lists: each of its two items is itself a one-element list, so it
            // serializes as [[{day block}],[{night block}]].
            List<object> VolumeTimeBlockList = new List<object>();
            List<Dictionary<string, object>> itemListDay = new List<Dictionary<string, object>>();
            Dictionary<string, object> itemDay = new Dictionary<string, object>();
            // Day block: id 1 with ParkVoice_DaySize and the day begin and end strings from
            // ParkConfig, passed through as they are.
            itemDay.Add("id", 1);//白天模式
            itemDay.Add("volume", Park_common.config.ParkConfig.ParkVoice_DaySize);//哪个时间段选择不同的音量大小
            itemDay.Add("beginTime", Park_common.config.ParkConfig.ParkVoice_BeginDateHMS_Day);
            itemDay.Add("endTime", Park_common.config.ParkConfig.ParkVoice_EndDateHMS_Day);
            itemListDay.Add(itemDay);
            VolumeTimeBlockList.Add(itemListDay);

            List<Dictionary<string, object>> itemListNigth = new List<Dictionary<string, object>>();
            Dictionary<string, object> itemNigth = new Dictionary<string, object>();
            // Night block, built the same way with id 2 and the night settings.
            itemNigth.Add("id", 2);//休息模式
            itemNigth.Add("volume", Park_common.config.ParkConfig.ParkVoice_NightSize);//哪个时间段选择不同的音量大小
            itemNigth.Add("beginTime", Park_common.config.ParkConfig.ParkVoice_BeginDateHMS_Night);
            itemNigth.Add("endTime", Park_common.config.ParkConfig.ParkVoice_EndDateHMS_Night);
            itemListNigth.Add(itemNigth);
            VolumeTimeBlockList.Add(itemListNigth);

            BroadcastPlanList.Add("VolumeTimeBlockList", VolumeTimeBlockList);
            BroadcastPlanList.Add("ctrlMode", "platform"); //只能填写platform，lan无效
            BroadcastPlanList.Add("vehicleBroadcastEnabled", true); //模板播报开关，Trigger voice broadcasting if the damage of vehicle exists. TRUE-enabled（default）, FALSE-disabled.
            // The null is still added, so with JsonConvert's default settings the body contains
            // "times":null rather than leaving the key out.
            BroadcastPlanList.Add("times", null); //播出次数
            BroadcastPlanList.Add("allowListBroadcastEnabled", false); //允许白名单，Trigger voice broadcasting if the vehicle is in allow list. TRUE-enabled, FALSE-disabled.
            BroadcastPlanList.Add("blockListBroadcastEnabled", false); //黑名单播报，Trigger voice broadcasting if the vehicle is in black list.TRUE-enabled, FALSE-disabled.
            BroadcastPlanList.Add("temporaryListBroadcastEnabled", false); //临时名单播报，Trigger voice broadcasting if the vehicle is in temporary list. TRUE-enabled, FALSE-disabled.

            // Chooses the single top-level volume. With auto volume on, it is the day size when
            // DateUtil.CheckTimeDiff returns true for now against the day window, and the night
            // size otherwise. With auto volume off it is 1. Only one branch runs, so Add never
            // meets a duplicate key.
            if (Park_common.config.ParkConfig.ParkVoice_AutoVoiceSize == 1)
            {
                if (DateUtil.CheckTimeDiff(DateTime.Now, Park_common.config.ParkConfig.ParkVoice_BeginDateHMS_Day, Park_common.config.ParkConfig.ParkVoice_EndDateHMS_Day))
                {
                    BroadcastPlanList.Add("volume", Park_common.config.ParkConfig.ParkVoice_DaySize);
                }
                else
                {
                    BroadcastPlanList.Add("volume", Park_common.config.ParkConfig.ParkVoice_NightSize);
                }
            }
            else
                BroadcastPlanList.Add("volume", 1); //固定音量


            // One wrapper {"BroadcastInfo":{"id":1,"customValue":...}}, so each call speaks
            // exactly one text.
            List<Dictionary<string, object>> BroadcastInfoList = new List<Dictionary<string, object>>();
            Dictionary<string, object> BroadcastInfo = new Dictionary<string, object>();
            Dictionary<string, object> item = new Dictionary<string, object>();
            item.Add("id", 1);
            item.Add("customValue", customValue); //这个播报的内容  
            BroadcastInfo.Add("BroadcastInfo", item);
            BroadcastInfoList.Add(BroadcastInfo);
            BroadcastPlanList.Add("BroadcastInfoList", BroadcastInfoList);

            jsonObj.Add("CombinateBroadcast", BroadcastPlanList);



            string requestItemName = " [播报语音] ";
            // Unlike the allow-list requests, this goes to a Parking path under channel 1.
            string reqUrl = "/ISAPI/Parking/channels/1/voiceBroadcastInfo/combinateBroadcast?format=json";
            string jsonStr = JsonConvert.SerializeObject(jsonObj);//序列化JSON对象，将JSON对象转字符串  

            HLog.Save("发送：" + requestItemName + "|请求参数：" + jsonStr);
            string result = Park_cameraSDK.ralribex.CHCNetLEDSDK.NET_DVR_STDXMLConfig(HKUserId, jsonStr, reqUrl);
            HLog.Save("发送：" + requestItemName + "|返回结果：" + result);
        }

        public static void SendSetVol(int HKUserId, int VolSize)
        {

        }

        //海康发送内容 
        public static void SendMsg(int HKUserId, List<string> textList, List<string> textColorList, int cLEDRelation, bool isPass)
        {
            // textList and textColorList are read by the same index, so textColorList needs at
            // least as many items as textList or the loop throws ArgumentOutOfRangeException; an
            // empty textList sends an empty ShowInfoList.
            Dictionary<string, object> jsonObj = new Dictionary<string, object>();

            Dictionary<string, object> BroadcastPlanList = new Dictionary<string, object>();

            BroadcastPlanList.Add("sid", 1);

            // isPass drives both this flag and the target scene: true sends passingVehicle to
            // multiScene/1, false sends noVehicle to multiScene/2.
            BroadcastPlanList.Add("passingVehicle", isPass ? "passingVehicle" : "noVehicle");//进场noVehicle 出场passingVehicle控制指令是否有车辆通过  
            BroadcastPlanList.Add("passingIconType", "passing");//车辆通过提示符

            BroadcastPlanList.Add("showFreeEnabled", true);
            // displayTime and the display switches below are constants; no parameter changes them.
            BroadcastPlanList.Add("displayTime", 60);

            BroadcastPlanList.Add("vehicleDisplayEnabled", true);//控制指令是否允许过车判断
            BroadcastPlanList.Add("allowListDisplayEnabled", false);//控制指令是否允许白名单车辆判断  
            BroadcastPlanList.Add("blockListDisplayEnabled", false);//控制指令是否允许黑名单车辆判断   
            BroadcastPlanList.Add("temporaryListDisplayEnabled", false);//控制指令是否允许临时车辆判断  

            BroadcastPlanList.Add("speedMode", "slowMode");//slowMode、quickMode慢速、快速

            BroadcastPlanList.Add("ctrlMode", "platform"); //platform：控制指令来自集中管理平台，默认platform

            List<Dictionary<string, object>> LEDConfigurationList = new List<Dictionary<string, object>>();

            Dictionary<string, object> LEDConfigurationListItem = new Dictionary<string, object>();

            Dictionary<string, object> LEDConfiguration = new Dictionary<string, object>();

            // A single LEDConfiguration with id 1 carries every text line; its brightness and
            // enabled values are constants.
            LEDConfiguration.Add("id", 1);
            LEDConfiguration.Add("brightness", 1);
            LEDConfiguration.Add("enabled", true);

            List<Dictionary<string, object>> ShowInfoList = new List<Dictionary<string, object>>();
            for (int i = 0; i < textList.Count; i++)
            {
                Dictionary<string, object> ShowInfoTemp = new Dictionary<string, object>();
                Dictionary<string, object> ShowInfo = new Dictionary<string, object>();
                // Each text becomes its own ShowInfo numbered from 1 (index 0 becomes id 1, index
                // 1 becomes id 2), and each ShowInfo holds exactly one LineInfo whose id is always
                // 1.
                ShowInfo.Add("id", i + 1); //这里可以是为多行：针对这行 
                ShowInfo.Add("fontSize", 16); //默认16：单行最多显示16个汉字
                //控制指令文字颜色类型，red红色、green绿色、yellow黄色，默认为红色 
                switch (textColorList[i])
                {
                    // Unknown color names, and null, reach default and display red, the same as
                    // 红色.
                    case "红色"://红色  
                        ShowInfo.Add("fontColor", "red");//red红色、green绿色、yellow黄色，默认为红色 
                        break;
                    case "绿色"://绿色  
                        ShowInfo.Add("fontColor", "green");//red红色、green绿色、yellow黄色，默认为红色 
                        break;
                    case "黄色"://黄色  
                        ShowInfo.Add("fontColor", "yellow");//red红色、green绿色、yellow黄色，默认为红色 
                        break;
                    default://其他  
                        ShowInfo.Add("fontColor", "red");//red红色、green绿色、yellow黄色，默认为红色 
                        break;
                }
                ShowInfo.Add("speedType", "medium");//低速low，中速medium，高速high
                ShowInfo.Add("displayMode", "instant"); //利用哪一项进行显示，该状态flashing为闪烁，instant不闪烁显示
                List<Dictionary<string, object>> LineInfoList = new List<Dictionary<string, object>>();
                Dictionary<string, object> LineInfoTemp = new Dictionary<string, object>();
                Dictionary<string, object> LineInfo = new Dictionary<string, object>();

                LineInfo.Add("id", 1);//须根据实际驱动，指定到某行，
                string text = textList[i];
                // cLEDRelation 1 removes every colon and comma, so "A:B,C" is sent as "ABC"; any
                // other value sends the text unchanged.
                if (cLEDRelation == 1)
                {
                    text = text.Replace(":", "").Replace(",", "");
                }
                LineInfo.Add("customValue", text);

                // Each level is wrapped in a one-key object before being listed, giving
                // ShowInfoList:[{"ShowInfo":{...,"LineInfoList":[{"LineInfo":{...}}]}}].
                LineInfoTemp.Add("LineInfo", LineInfo);
                LineInfoList.Add(LineInfoTemp);
                ShowInfo.Add("LineInfoList", LineInfoList);
                ShowInfoTemp.Add("ShowInfo", ShowInfo);
                ShowInfoList.Add(ShowInfoTemp);
            }
            LEDConfiguration.Add("ShowInfoList", ShowInfoList);
            LEDConfigurationListItem.Add("LEDConfiguration", LEDConfiguration);
            LEDConfigurationList.Add(LEDConfigurationListItem);
            BroadcastPlanList.Add("LEDConfigurationList", LEDConfigurationList);

            Dictionary<string, object> LedInfo = new Dictionary<string, object>();
            // LedInfo is constant: serial communication and a fixed networkCtrlInfo that no
            // parameter changes.
            LedInfo.Add("communicateMode", "serial");
            Dictionary<string, object> networkCtrlInfo = new Dictionary<string, object>();
            networkCtrlInfo.Add("ipaddr", "0.0.0.0");
            networkCtrlInfo.Add("portNo", 10000);
            LedInfo.Add("networkCtrlInfo", networkCtrlInfo);
            BroadcastPlanList.Add("LedInfo", LedInfo);

            jsonObj.Add("SingleSceneLEDConfigurations", BroadcastPlanList);//添加控制指令到JSON对象  


            string requestItemName = " [海康LED] ";
            // Scene 1 for a passing vehicle and scene 2 otherwise, matching the passingVehicle
            // flag set earlier.
            string reqUrl = (isPass ? "/ISAPI/Parking/channels/1/LEDConfigurations/multiScene/1?format=json" : "/ISAPI/Parking/channels/1/LEDConfigurations/multiScene/2?format=json");
            string jsonStr = JsonConvert.SerializeObject(jsonObj);//序列化JSON对象，将JSON对象转字符串  

            HLog.Save("发送：" + requestItemName + "|请求参数：" + jsonStr);
            string result = Park_cameraSDK.ralribex.CHCNetLEDSDK.NET_DVR_STDXMLConfig(HKUserId, jsonStr, reqUrl);
            HLog.Save("发送：" + requestItemName + "|返回结果：" + result);
        }


        //海康发送内容 
        public static void SendMsg(int HKUserId, List<string> textList, List<string> textColorList, int cLEDRelation, bool isPass, string qrCode)
        {
            // Builds the same body as the five-parameter SendMsg and adds a QRCodeImg list. The
            // two overloads repeat the code rather than call each other, so a change to a shared
            // field has to be made in both.
            Dictionary<string, object> jsonObj = new Dictionary<string, object>();

            Dictionary<string, object> BroadcastPlanList = new Dictionary<string, object>();

            BroadcastPlanList.Add("sid", 1);

            BroadcastPlanList.Add("passingVehicle", isPass ? "passingVehicle" : "noVehicle");//进场noVehicle 出场passingVehicle控制指令是否有车辆通过  
            BroadcastPlanList.Add("passingIconType", "passing");//车辆通过提示符

            BroadcastPlanList.Add("showFreeEnabled", true);
            BroadcastPlanList.Add("displayTime", 60);

            BroadcastPlanList.Add("vehicleDisplayEnabled", true);//控制指令是否允许过车判断
            BroadcastPlanList.Add("allowListDisplayEnabled", false);//控制指令是否允许白名单车辆判断  
            BroadcastPlanList.Add("blockListDisplayEnabled", false);//控制指令是否允许黑名单车辆判断   
            BroadcastPlanList.Add("temporaryListDisplayEnabled", false);//控制指令是否允许临时车辆判断  

            BroadcastPlanList.Add("speedMode", "slowMode");//slowMode、quickMode慢速、快速

            BroadcastPlanList.Add("ctrlMode", "platform"); //platform：控制指令来自集中管理平台，默认platform

            List<Dictionary<string, object>> LEDConfigurationList = new List<Dictionary<string, object>>();

            Dictionary<string, object> LEDConfigurationListItem = new Dictionary<string, object>();

            Dictionary<string, object> LEDConfiguration = new Dictionary<string, object>();

            LEDConfiguration.Add("id", 1);
            LEDConfiguration.Add("brightness", 1);
            LEDConfiguration.Add("enabled", true);

            List<Dictionary<string, object>> ShowInfoList = new List<Dictionary<string, object>>();
            for (int i = 0; i < textList.Count; i++)
            {
                Dictionary<string, object> ShowInfoTemp = new Dictionary<string, object>();
                Dictionary<string, object> ShowInfo = new Dictionary<string, object>();
                ShowInfo.Add("id", i + 1); //这里可以是为多行：针对这行 
                ShowInfo.Add("fontSize", 16); //默认16：单行最多显示16个汉字
                //控制指令文字颜色类型，red红色、green绿色、yellow黄色，默认为红色 
                switch (textColorList[i])
                {
                    case "红色"://红色  
                        ShowInfo.Add("fontColor", "red");//red红色、green绿色、yellow黄色，默认为红色 
                        break;
                    case "绿色"://绿色  
                        ShowInfo.Add("fontColor", "green");//red红色、green绿色、yellow黄色，默认为红色 
                        break;
                    case "黄色"://黄色  
                        ShowInfo.Add("fontColor", "yellow");//red红色、green绿色、yellow黄色，默认为红色 
                        break;
                    default://其他  
                        ShowInfo.Add("fontColor", "red");//red红色、green绿色、yellow黄色，默认为红色 
                        break;
                }
                ShowInfo.Add("speedType", "medium");//低速low，中速medium，高速high
                ShowInfo.Add("displayMode", "instant"); //利用哪一项进行显示，该状态flashing为闪烁，instant不闪烁显示
                List<Dictionary<string, object>> LineInfoList = new List<Dictionary<string, object>>();
                Dictionary<string, object> LineInfoTemp = new Dictionary<string, object>();
                Dictionary<string, object> LineInfo = new Dictionary<string, object>();

                LineInfo.Add("id", 1);//须根据实际驱动，指定到某行，
                string text = textList[i];
                // Same colon and comma removal as the other overload when cLEDRelation is 1.
                if (cLEDRelation == 1)
                {
                    text = text.Replace(":", "").Replace(",", "");
                }
                LineInfo.Add("customValue", text);

                LineInfoTemp.Add("LineInfo", LineInfo);
                LineInfoList.Add(LineInfoTemp);
                ShowInfo.Add("LineInfoList", LineInfoList);
                ShowInfoTemp.Add("ShowInfo", ShowInfo);
                ShowInfoList.Add(ShowInfoTemp);
            }
            LEDConfiguration.Add("ShowInfoList", ShowInfoList);
            LEDConfigurationListItem.Add("LEDConfiguration", LEDConfiguration);
            LEDConfigurationList.Add(LEDConfigurationListItem);
            BroadcastPlanList.Add("LEDConfigurationList", LEDConfigurationList);

            Dictionary<string, object> LedInfo = new Dictionary<string, object>();
            LedInfo.Add("communicateMode", "serial");
            Dictionary<string, object> networkCtrlInfo = new Dictionary<string, object>();
            networkCtrlInfo.Add("ipaddr", "0.0.0.0");
            networkCtrlInfo.Add("portNo", 10000);
            LedInfo.Add("networkCtrlInfo", networkCtrlInfo);
            BroadcastPlanList.Add("LedInfo", LedInfo);
            //二维码图片
            List<Dictionary<string, object>> QRCodeImg = new List<Dictionary<string, object>>();
            // QRCodeImg is a one-element list holding a single QRCodeBase64 field, attached after
            // LedInfo.
            Dictionary<string, object> QRCodeImgItem = new Dictionary<string, object>();
            QRCodeImgItem.Add("QRCodeBase64", "");
            QRCodeImg.Add(QRCodeImgItem);
            BroadcastPlanList.Add("QRCodeImg", QRCodeImg);

            jsonObj.Add("SingleSceneLEDConfigurations", BroadcastPlanList);//添加控制指令到JSON对象  


            string requestItemName = " [海康LED] ";
            // Target scene and log label match the other overload, so the log lines of the two
            // overloads look the same.
            string reqUrl = (isPass ? "/ISAPI/Parking/channels/1/LEDConfigurations/multiScene/1?format=json" : "/ISAPI/Parking/channels/1/LEDConfigurations/multiScene/2?format=json");
            string jsonStr = JsonConvert.SerializeObject(jsonObj);//序列化JSON对象，将JSON对象转字符串  

            HLog.Save("发送：" + requestItemName + "|请求参数：" + jsonStr);
            string result = Park_cameraSDK.ralribex.CHCNetLEDSDK.NET_DVR_STDXMLConfig(HKUserId, jsonStr, reqUrl);
            HLog.Save("发送：" + requestItemName + "|返回结果：" + result);
        }
    }
}
