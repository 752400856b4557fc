/*
 * Holds helpers shared by the customized platform interfaces. With extends DingZhiUtil's common
 * in/out record with extra name/value pairs. PostWithPicture adds the lane snapshot and submits
 * the record through DingZhiUtil.PostRecord. ToResult converts the platform's reply into a
 * ResultVO.
 */
using Newtonsoft.Json.Linq;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目
{
    /// <summary>
    /// 接口80起的平台共用：进出记录加上平台要求的字段与车道抓拍照片后提交，平台对进出校验的应答转为 ResultVO
    /// </summary>
    static class DingZhiRecord
    {
        /// <summary>
        /// 进出记录的通用字段（DingZhiUtil.InOutRecord）加上 fields（名称、值依次排列）
        /// </summary>
        public static Dictionary<string, object> With(ParkPlateInfo plate, int ioType, params object[] fields)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            // Pairs are read two at a time, and an unpaired trailing name is dropped. For example,
            // ("a", 1, "b") adds only a. Names must be strings, and a name already in the record
            // makes Add throw.
            for (int i = 0; i + 1 < fields.Length; i += 2)
            {
                data.Add((string)fields[i], fields[i + 1]);
            }
            return data;
        }

        /// <summary>
        /// 加上车道抓拍照片（picture，不参与签名）后提交，平台接收时在记录上打上接口标识
        /// </summary>
        public static JObject PostWithPicture(string url, Dictionary<string, object> data, ParkPlateInfo plate, int ioType, string indexStr, string token = null)
        {
            // Add throws if data already holds "picture", so each dictionary can be posted this
            // way only once.
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            return DingZhiUtil.PostRecord(url, data, plate, ioType, indexStr, token);
        }

        /// <summary>
        /// code为0或200时Code为1，否则为0；Message为msg，data为应答data中的status。无应答（null）时为null，调用方视为平台未作决定
        /// </summary>
        public static ResultVO ToResult(JObject obj)
        {
            if (obj == null)
            {
                return null;
            }
            ResultVO result = new ResultVO();
            // For example, code "200" gives Code 1, while code "500" or a missing code gives 0.
            result.Code = DingZhiUtil.IsValue(obj, "code", "0", "200") ? 1 : 0;
            result.Message = DingZhiUtil.GetValue(obj, "msg");
            JObject data = obj["data"] as JObject;
            result.data = data != null ? data.Value<string>("status") : null;
            return result;
        }
    }
}
