/*
 * Start registers this Quartz job under id 71 with cron 0 0/1 * * * ?. Each run hands the 71 tag
 * and UploadInOutData to the shared resend routine, so resent records go through the same signing
 * and posting path as live ones.
 */
using Quartz;

namespace Park_charge.otherPay.定制项目._2023.接口71_山西华伦机电台账
{
    /// <summary>
    /// 定时任务：每分钟补传平台未接收的进出记录
    /// </summary>
    class DingZhi_JieKou71_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context) { DingZhiUtil.ResendPending(DingZhi_JieKou71_Upload.indexStr, DingZhi_JieKou71_Upload.UploadInOutData); }

        public static void Start() { DingZhiUtil.StartJob<DingZhi_JieKou71_Quartz>(71, "0 0/1 * * * ?"); }
    }
}
