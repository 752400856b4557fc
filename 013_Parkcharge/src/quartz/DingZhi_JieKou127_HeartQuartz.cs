/*
 * A Quartz job that, after Start has registered it through DingZhiUtil.StartJob with the number
 * 127, calls DingZhi_JieKou127_Upload.heart at second 0 of every minute.
 */
using Park_charge.otherPay.定制项目;
using Quartz;

namespace Park_charge.Quartz
{
    /// <summary>
    /// 每分钟向平台发一次心跳
    /// </summary>
    class DingZhi_JieKou127_HeartQuartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            otherPay.定制项目._2025.接口127_荆门门禁平台对接.DingZhi_JieKou127_Upload.heart();
        }
        public static void Start()
        {
            DingZhiUtil.StartJob<DingZhi_JieKou127_HeartQuartz>(127, "0 0/1 * * * ?");
        }
    }
}
