/*
 * Start registers this Quartz job under id 67 with cron 0 0/1 * * * ?. Execute always calls
 * UploadVehicle first and then runs the four fetch calls only on qualifying minutes.
 */
using Quartz;
using System;

namespace Park_charge.otherPay.定制项目._2023.接口67_张家口机动车企业门禁
{
    /// <summary>
    /// 定时任务：每分钟上传车辆台账；每10分钟取消息通知、重污染管控方案的启停和黑名单
    /// </summary>
    class DingZhi_JieKou67_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            DingZhi_JieKou67_Upload.UploadVehicle();
            // Uses the wall-clock minute at run time: 10:20 and 10:30 pass, 10:25 does not, and a
            // run that starts after its minute has rolled over skips the fetches.
            if (DateTime.Now.Minute % 10 == 0)
            {
                DingZhi_JieKou67_Upload.GETXXTZ();
                DingZhi_JieKou67_Upload.GETQDGKFA();
                DingZhi_JieKou67_Upload.GETGBGKFA();
                DingZhi_JieKou67_Upload.GETHMDLB();
            }
        }

        public static void Start() { DingZhiUtil.StartJob<DingZhi_JieKou67_Quartz>(67, "0 0/1 * * * ?"); }
    }
}
