/*
 * Builds the common in/out record, adds the authorization type and posts it with this interface's
 * tag. The entry, exit and resend entry points all go through the same Upload.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2022.接口14_兰叶宁卫进出记录上传
{
    /// <summary>
    /// 进出记录上传：JSON提交到 httpUrl，平台应答 code 为0或200时打上 {dz14}，未打标记的记录由补传再发
    /// </summary>
    class DingZhi_JieKou14_Upload
    {
        public const string indexStr = "{dz14}";

        private static void Upload(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("authType", plate.authTypeStr);
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou14_httpUrl, data, plate, ioType, indexStr);
        }

        public static void UploadCarIn(ParkPlateInfo plate) { Upload(plate, 1); }

        public static void UploadCarOut(ParkPlateInfo plate) { Upload(plate, 2); }

        /// <summary>
        /// Upload has the (plate, ioType) shape that Resend expects, so re-sent rows take the same
        /// path as live ones.
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, Upload); }
    }
}
