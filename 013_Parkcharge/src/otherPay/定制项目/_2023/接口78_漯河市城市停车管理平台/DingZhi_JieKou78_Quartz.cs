/*
 * Start registers this Quartz job under id 78 with cron 0 0/1 * * * ?, and each run only calls
 * heartbeat.
 */
using Quartz;

namespace Park_charge.otherPay.定制项目._2023.接口78_漯河市城市停车管理平台
{
    /// <summary>
    /// 定时任务：每分钟心跳
    /// </summary>
    class DingZhi_JieKou78_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context) { DingZhi_JieKou78_Upload.heartbeat(); }

        public static void Start() { DingZhiUtil.StartJob<DingZhi_JieKou78_Quartz>(78, "0 0/1 * * * ?"); }
    }
}
