/*
 * Covers the booth-side calls to the Anyang platform, using GetToken and token1 inherited from the
 * base class. Every request goes through Send, which wraps the operation fields with organ,
 * ipctype and a freshly fetched token. It posts them to httpUrl/restapi/transportControl/ plus
 * put_data or get_data. Pass records and gate-open records share PutPassData, while vehicleCheck
 * and UploadVehicleByCheckJson route the platform's answer into Release, which updates the lane
 * display.
 */
using Newtonsoft.Json.Linq;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.IO;

namespace Park_charge.otherPay.定制项目._2023.接口82_安阳市台账上传
{
    /// <summary>
    /// 安阳市台账平台在岗亭端的部分：通行记录、异常开闸记录，进出前的车辆通行校验、小程序扫码录入的台账上报（平台答复后放行或拒绝）。
    /// 取token、企业信息、设备状态与管控措施在 Park_manage.定制项目._2024.DingZhi_JieKou82_Upload（后台与岗亭共用）
    /// </summary>
    class DingZhi_JieKou82_Upload : Park_manage.定制项目._2024.DingZhi_JieKou82_Upload
    {
        /// <summary>
        /// 车辆通行记录（ioType：1进场 2出场），附车道抓拍的车牌照片
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plateInfo, int ioType)
        {
            // The lane number is chosen by direction and turned into a string. headPhoto is the
            // pass image, bodyPhoto is empty and passType is 1.
            PutPassData(" [车辆通行记录上传] ", plateInfo.plateNumber, plateInfo.plateColor, DingZhiUtil.PassTime(plateInfo, ioType),
                (ioType == 1 ? plateInfo.InParkControlNumber : plateInfo.OutParkControlNumber) + "", ioType, DingZhiUtil.PassImage(plateInfo, ioType), "", 1);
        }

        /// <summary>
        /// 遥控器等异常开闸的通行记录（无牌车）：picId为车道相机抓拍的图片名，bodyPic为监控抓拍的车身照片（可为空），passType为通行方式；返回平台应答
        /// </summary>
        public static string UploadInOutData2(string picId, string bodyPic, string cNumber, int ioType, int passType)
        {
            // picId is a file name joined to ParkImgUrl, while bodyPic is used as a full path. The
            // plate is fixed to 无牌车 with no colour, and the pass time is now.
            JObject obj = PutPassData(" [异常开闸记录上传] ", "无牌车", "", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), cNumber, ioType, Image(ParkConfig.ParkImgUrl + picId), Image(bodyPic), passType);
            // Returns the reply as compact JSON, or an empty string when there was no reply or no
            // token.
            return obj == null ? "" : obj.ToString(Newtonsoft.Json.Formatting.None);
        }

        private static JObject PutPassData(string comment, string plateNumber, string plateColor, string passTime, string cNumber, int ioType, string headPhoto, string bodyPhoto, int passType)
        {
            // When token1 is null or empty, nothing is sent and null is returned.
            if (string.IsNullOrEmpty(token1))
            {
                return null;
            }
            long number;
            // A cNumber that does not parse leaves number at 0.
            long.TryParse(cNumber, out number);
            // gateCodeB adds a long to a string, so it is concatenation: cNumber "3" gives 67
            // followed by "03", i.e. "6703", and an unparsable cNumber gives "6400".
            JObject value = new JObject { { "enterpriseID", ParkConfig.ParkServer_DingZhi_JieKou82_qybh }, { "vehicleNo", plateNumber }, { "plateColor", plateColor },
                { "passTime", passTime }, { "direction", ioType == 1 ? "1" : "2" }, { "gateCodeB", (65 + number - 1) + number.ToString().PadLeft(2, '0') },
                { "passType", passType }, { "headPhoto", headPhoto }, { "bodyPhoto", bodyPhoto } };
            return Send(comment, "put_data", "putVehPassData", value);
        }

        private static string Image(string path)
        {
            // A missing file gives an empty string. Otherwise the thumbnail, limited by the 300
            // argument, has its data-URI prefix removed so that only raw base64 is sent.
            return File.Exists(path) ? ImageUtil.GetThumImageToBase64_LimitSize(path, 300).Replace("data:image/jpg;base64,", "") : "";
        }

        /// <summary>
        /// 车辆通行校验：平台答复允许（pass为1）时保存进出场记录并开闸，否则拒绝；无答复时也拒绝
        /// </summary>
        public static void vehicleCheck(ParkPlateInfo plate, int index, string plateNumber, string plateColor, string cNumber)
        {
            // dzbh pads the lane number to two digits, so "3" becomes "03".
            JObject value = new JObject { { "enterpriseID", ParkConfig.ParkServer_DingZhi_JieKou82_qybh }, { "vehicleNo", plateNumber },
                { "plateColor", plateColor }, { "dzbh", cNumber.PadLeft(2, '0') } };
            JObject item = FirstData(Send(" [车辆通行校验] ", "get_data", "vehicleCheck", value));
            // Passing needs a success reply with a non-empty data array whose first object has
            // pass equal to "1" exactly.
            bool pass = item != null && "1".Equals(item.Value<string>("pass"));
            // Any unusable reply, including a non-success result or an empty array, shows
            // 平台无应答,禁止通行. Otherwise the platform's reason is used, falling back to 允许通行 or 禁止通行.
            string reason = item == null ? "平台无应答,禁止通行" : (item.Value<string>("reason") ?? (pass ? "允许通行" : "禁止通行"));
            Release(plate, index, pass, reason);
        }

        /// <summary>
        /// 小程序扫码录入的台账（车牌、颜色、排放阶段、燃料、识别代号、货物）上报平台；平台接收后放行在车道等待的该车辆
        /// </summary>
        public static void UploadVehicleByCheckJson(JObject json)
        {
            JObject value = new JObject { { "enterpriseID", ParkConfig.ParkServer_DingZhi_JieKou82_qybh } };
            // Copies the nine listed keys from the scan JSON, and any key missing there is sent as
            // an empty string.
            foreach (string key in new[] { "plateNumber", "plateColor", "paiFangDuan", "fuelType", "carVinNum", "engineNum", "ownerName", "huowuName", "huowuNum" })
            {
                value.Add(key, json.Value<string>(key) ?? "");
            }
            JObject obj = Send(" [车辆台账上报] ", "put_data", "shareVehData", value);
            bool pass = obj != null && "success".Equals(obj.Value<string>("result"));
            // Upper-cased and trimmed before matching; the empty-string fallback above keeps it
            // non-null.
            string plateNumber = value.Value<string>("plateNumber").ToUpper().Trim();
            // Only the first lane whose waiting plate matches is released, using the lane index as
            // key. The comparison is ordinal and case-sensitive against the stored plate number.
            foreach (KeyValuePair<int, ParkPlateInfo> item in Form_Main.InOutPlateList)
            {
                if (item.Value != null && plateNumber.Equals(item.Value.plateNumber))
                {
                    Release(item.Value, item.Key, pass, pass ? "台账已录入,允许通行" : "上传台账信息失败,请重新扫码上传");
                    return;
                }
            }
            // Reached when no lane matches: the platform has already received the ledger, and
            // nothing is released.
            NetWorkLog.Save("台账已上报，车道上没有等待的车辆：" + plateNumber);
        }

        private static JObject Send(string comment, string action, string ipctype, JObject value)
        {
            // The token is fetched on every call and sent inside the body. ipctype names the
            // operation, and value carries its fields.
            JObject todatas = new JObject { { "organ", ParkConfig.ParkServer_DingZhi_JieKou82_organ }, { "ipctype", ipctype }, { "access_token", GetToken() }, { "value", value } };
            string url = ParkConfig.ParkServer_DingZhi_JieKou82_httpUrl + "/restapi/transportControl/" + action;
            return DingZhiUtil.PostJson(comment, url, todatas.ToString(Newtonsoft.Json.Formatting.None));
        }

        private static JObject FirstData(JObject obj)
        {
            // Only a reply whose result is success and whose data is an array counts; anything
            // else gives null, as does an empty array.
            JArray data = obj != null && "success".Equals(obj.Value<string>("result")) ? obj["data"] as JArray : null;
            return data != null && data.Count > 0 ? data[0] as JObject : null;
        }

        /// <summary>
        /// 放行：按车道进出类型保存入场或出场记录，成功后开闸；拒绝：显示并播报原因，记为无通行权限
        /// </summary>
        private static void Release(ParkPlateInfo plate, int index, bool pass, string message)
        {
            ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
            msgInfo.content = message;
            msgInfo.plateNumber = plate.plateNumber;
            NetWorkLog.Save((pass ? "允许通行：" : "禁止通行：") + plate.plateNumber + "|" + message);
            if (pass)
            {
                // The lane's cIOType picks the record: 1 saves an entry, and any other value saves
                // an exit.
                ResultVO result = Form_Main.controlList[index].cIOType == 1 ? SysParkPlateDao.SaveInPark(plate, Form_Main.controlList[index]) : SysParkPlateDao.SaveOutPark(plate, Form_Main.controlList[index]);
                // The gate opens only after the record saves. On failure the save message replaces
                // the platform text for display, and neither a gate command nor a refusal is sent.
                if (result.Code == 1)
                {
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, plate.controlInfo, msgInfo);
                }
                else
                {
                    message = result.Message;
                }
            }
            else
            {
                // The refusal is stored as a 无通行权限 event before the refusal display and voice are
                // sent.
                ThreadInOutUtil.SaveDB_InOutRecord(plate, plate.controlInfo, EnumUtil.TPARK_INOUT_EVENT.无通行权限, message);
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plate.controlInfo, msgInfo);
            }
            // In every branch, the final message (possibly the save error) is written to the plate
            // and the lane UI is refreshed.
            plate.resultContent = message;
            Form_Main.onInOutParkUI_Public(plate, index);
        }
    }
}
