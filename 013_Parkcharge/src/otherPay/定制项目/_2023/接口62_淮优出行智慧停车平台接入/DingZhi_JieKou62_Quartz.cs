/*
 * A Quartz job that calls DingZhi_JieKou62_Upload.heart at second 0 of every minute via the cron
 * "0 0/1 * * * ?", registered under number 62.
 */
using Quartz;

namespace Park_charge.otherPay.定制项目._2023.接口62_淮优出行智慧停车平台接入
{
    /// <summary>
    /// 定时任务：每分钟心跳
    /// </summary>
    class DingZhi_JieKou62_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context) { DingZhi_JieKou62_Upload.heart(); }

        public static void Start() { DingZhiUtil.StartJob<DingZhi_JieKou62_Quartz>(62, "0 0/1 * * * ?"); }
    }
}
