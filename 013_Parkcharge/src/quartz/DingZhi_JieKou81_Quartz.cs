using Park_middleWare;
using Quartz;
using System;

namespace Park_charge.Quartz
{
    /// <summary>
    /// 每5分钟上传一次车场设备，平台以此判断车场在线
    /// </summary>
    class DingZhi_JieKou81_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            otherPay.定制项目._2023.接口81_宜居智慧停车平台.DingZhi_JieKou81_Upload.UploadParkDevices();
        }
        public static void Start()
        {
            IJobDetail jobDetail1 = JobBuilder.Create<DingZhi_JieKou81_Quartz>().WithIdentity("job_JieKou81_TimeQuartz", "group_JieKou81_TimeQuartz")
             .Build();
            ITrigger jobTrigger1 = TriggerBuilder.Create().WithIdentity("trigger_JieKou81_TimeQuartz", "group_JieKou81_TimeQuartz").WithCronSchedule("0 0/5 * * * ?")
             .Build();
            QuartzBase.add(jobDetail1, jobTrigger1, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou81_TimeQuartz));
        }
    }
}
