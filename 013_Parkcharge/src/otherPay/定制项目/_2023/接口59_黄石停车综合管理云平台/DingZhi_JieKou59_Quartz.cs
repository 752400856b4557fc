/*
 * A Quartz job that calls UploadHeart at second 0 of every minute via the cron "0 0/1 * * * ?",
 * registered under number 59.
 */
using Quartz;

namespace Park_charge.otherPay.定制项目._2023.接口59_黄石停车综合管理云平台
{
    /// <summary>
    /// 定时任务：每分钟发送车场心跳（余位、在线状态）
    /// </summary>
    class DingZhi_JieKou59_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context) { DingZhi_JieKou59_Upload.UploadHeart(); }

        public static void Start() { DingZhiUtil.StartJob<DingZhi_JieKou59_Quartz>(59, "0 0/1 * * * ?"); }
    }
}
