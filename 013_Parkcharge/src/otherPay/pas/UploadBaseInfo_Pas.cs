/*
 * Each method pushes one kind of base data to PAS. The heartbeat posts an empty body. The other
 * methods give Upload_Pas.UploadRows a query for at most ten rows whose upload flag is null or 0,
 * plus the column that is sent as reservedStr. No flag is set here, so the same rows are sent
 * again on every call until a callback marks them.
 */
using System.Collections.Generic;

namespace Park_charge.otherPay.pas
{
    /// <summary>
    /// PAS平台基础资料上传：未上传（或已标记删除）的记录逐条上传，平台回调后由 Down_Pas 标记或删除
    /// </summary>
    public class UploadBaseInfo_Pas
    {
        /// <summary>
        /// 心跳
        /// </summary>
        public static void UploadHeartBeat()
        {
            // Post still adds service_name, park_id and sign, so the heartbeat carries only those
            // fields.
            Upload_Pas.Post("heartbeat", new Dictionary<string, object>());
        }

        /// <summary>
        /// 上传车道
        /// </summary>
        public static void UploadGate()
        {
            Upload_Pas.UploadRows("upChannel", "select top 10 * from Sys_Park_Control where upload_yun2 is null or upload_yun2=0", "id");
        }

        /// <summary>
        /// 上传车辆类型（授权类型）
        /// </summary>
        public static void UploadCarType()
        {
            // Only rows with cType 1 are sent, and cCode rather than id goes out as reservedStr.
            Upload_Pas.UploadRows("upAuthType", "select top 10 * from Sys_Park_Common where cType=1 and (upload_yun2 is null or upload_yun2=0)", "cCode");
        }

        /// <summary>
        /// 上传免费组
        /// </summary>
        public static void upAuthGroups()
        {
            // This table is filtered on upload_yun, while the other tables here use upload_yun2.
            Upload_Pas.UploadRows("upAuthGroups", "select top 10 * from Sys_Park_AuthGroup where upload_yun is null or upload_yun=0", "id");
        }

        /// <summary>
        /// 上传月租标准
        /// </summary>
        public static void upPlateStandard()
        {
            Upload_Pas.UploadRows("upPlateStandard", "select top 10 * from Sys_Park_PlateStandard where upload_yun2 is null or upload_yun2=0", "id");
        }

        /// <summary>
        /// 上传收费标准
        /// </summary>
        public static void upChargeStandard()
        {
            Upload_Pas.UploadRows("upChargeStandard", "select top 10 * from Sys_Park_ChargeStandard where upload_yun2 is null or upload_yun2=0", "id");
        }
    }
}
