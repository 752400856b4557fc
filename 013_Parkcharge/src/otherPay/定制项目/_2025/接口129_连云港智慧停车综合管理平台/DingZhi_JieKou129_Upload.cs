/*
 * Uploads drive-in and drive-out records. The two public methods fix ioType to 1 or 2 and share
 * one private uploader, which adds appid, parknumber and a timestamp, signs the data and posts it
 * with the lane picture.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2025.接口129_连云港智慧停车综合管理平台
{
    /// <summary>
    /// 连云港智慧停车综合管理平台：驶入、驶离记录（附车道抓拍照片），参数带应用编号、车场编号与时间戳，按密钥签名
    /// </summary>
    class DingZhi_JieKou129_Upload
    {
        public const string indexStr = "{dz129}";

        public static void uploadDriveInto(ParkPlateInfo plate)
        {
            UploadInOutData(plate, 1);
        }

        public static void uploadDriveOut(ParkPlateInfo plate)
        {
            UploadInOutData(plate, 2);
        }

        private static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiRecord.With(plate, ioType, "appid", ParkConfig.ParkServer_DingZhi_JieKou129_appid, "parknumber", ParkConfig.ParkServer_DingZhi_JieKou129_parknumber, "timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            // Signed with the configured key once all fields are present.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou129_key));
            // ioType 1 goes to /api/driveInto and any other value to /api/driveOut; indexStr is
            // passed along as the record's tag.
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou129_httpUrl + (ioType == 1 ? "/api/driveInto" : "/api/driveOut"), data, plate, ioType, indexStr);
        }
    }
}
