/*
 * A Quartz job that, after Start has registered it through DingZhiUtil.StartJob with the number
 * 123, calls DingZhi_JieKou123_Upload.heart at second 0 of every minute.
 */
using Park_charge.otherPay.定制项目;
using Quartz;

namespace Park_charge.Quartz
{
    /// <summary>
    /// 每分钟向平台发一次心跳
    /// </summary>
    class DingZhi_JieKou123_HeartQuartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            otherPay.定制项目._2025.接口123_湖南省环保门禁台账对接.DingZhi_JieKou123_Upload.heart();
        }
        public static void Start()
        {
            DingZhiUtil.StartJob<DingZhi_JieKou123_HeartQuartz>(123, "0 0/1 * * * ?");
        }
    }
}
