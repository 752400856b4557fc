/*
 * Start registers this Quartz job under id 75 with cron 0 0/1 * * * ?. Each run passes the 75 tag
 * and UploadInOutData to the shared resend routine, so resends are signed and posted like live
 * records.
 */
using Quartz;

namespace Park_charge.otherPay.定制项目._2023.接口75_烟台运宇超低平台门禁系统
{
    /// <summary>
    /// 定时任务：每分钟补传平台未接收的进出记录
    /// </summary>
    class DingZhi_JieKou75_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context) { DingZhiUtil.ResendPending(DingZhi_JieKou75_Upload.indexStr, DingZhi_JieKou75_Upload.UploadInOutData); }

        public static void Start() { DingZhiUtil.StartJob<DingZhi_JieKou75_Quartz>(75, "0 0/1 * * * ?"); }
    }
}
