using Park_charge.unit;
using Park_common.unit;
using Park_middleWare.config;
using Park_middleWare.other._4;
using Park_middleWare.other.result;
using System;
using System.Collections.Generic;

namespace Park_middleWare.other._6
{
    /// <summary>
    /// 车位数据上传1: the park's total and free spaces, signed with appSecret, posted to SysUpload6_Url.
    /// </summary>
    internal class Upload_6
    {
        /// <summary>
        /// {总车位数, 剩余车位数}: the top area's allTotalCount less the cars in the park.
        /// </summary>
        public static int[] GetCarNumber()
        {
            int allTotal = DBHelper.ExecuteScalar("select Top 1 allTotalCount from Sys_Park_Area where parkLevel=1");
            int inPark = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords");
            return new int[] { allTotal, Math.Max(allTotal - inPark, 0) };
        }

        /// <summary>
        /// An empty reply (no answer, or an error) counts as a failure.
        /// </summary>
        public static Result_Count Count(Result_Count result, string reply)
        {
            if (result == null)
            {
                result = new Result_Count();
            }
            if (string.IsNullOrEmpty(reply))
            {
                result.FailCount++;
            }
            else
            {
                result.SuccessCount++;
            }
            return result;
        }

        public static void UploadCarNumber()
        {
            int[] number = GetCarNumber();
            Dictionary<string, object> map = new Dictionary<string, object>();
            map.Add("appKey", middleConfig.SysUpload6_appKey);
            map.Add("totalNum", number[0]);
            map.Add("leftNum", number[1]);
            map.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now).ToString());
            map.Add("sign", Sign_4.CreateSign(map, middleConfig.SysUpload6_appSecret));
            string reply = HttpUtil.PostByJson(middleConfig.SysUpload6_Url, map);
            Form_Main.uploadResult.result_6 = Count(Form_Main.uploadResult.result_6, reply);
        }
    }
}
