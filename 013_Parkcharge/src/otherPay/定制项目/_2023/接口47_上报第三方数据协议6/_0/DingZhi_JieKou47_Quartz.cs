/*
 * A Quartz job that calls UploadSpaceNumber. The cron "0 0/1 * * * ?" fires at second 0 of every
 * minute, and the job is registered under number 47.
 */
using Quartz;

namespace Park_charge.otherPay.定制项目._2023.接口47_上报第三方数据协议6._0
{
    /// <summary>
    /// 定时任务：每分钟上报车位数量
    /// </summary>
    class DingZhi_JieKou47_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context) { DingZhi_JieKou47_Upload.UploadSpaceNumber(); }

        public static void Start() { DingZhiUtil.StartJob<DingZhi_JieKou47_Quartz>(47, "0 0/1 * * * ?"); }
    }
}
