/*
 * A Quartz job that, after Start has registered it through DingZhiUtil.StartJob with the number
 * 126, calls DingZhi_JieKou126_Upload.heart at second 0 of every minute.
 */
using Park_charge.otherPay.定制项目;
using Quartz;

namespace Park_charge.Quartz
{
    /// <summary>
    /// 每分钟向平台发一次心跳
    /// </summary>
    class DingZhi_JieKou126_HeartQuartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            otherPay.定制项目._2025.接口126_桐易停平台对接.DingZhi_JieKou126_Upload.heart();
        }
        public static void Start()
        {
            DingZhiUtil.StartJob<DingZhi_JieKou126_HeartQuartz>(126, "0 0/1 * * * ?");
        }
    }
}
