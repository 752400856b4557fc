/*
 * A Quartz job, which Start registers to fire at second 0 of every minute, pushes parking data
 * when the interface setting is 1 and an upload token exists. The auto setting picks plate data
 * checking (0, and only when plate updating is 1) or the daily upload (1), and space counts are
 * pushed on even minutes.
 */
using Park_middleWare;
using Park_charge.Quartz;
using Park_common.config;
using Quartz;
using System;

namespace Park_charge.otherPay.定制项目._2023.接口77_北京市区级停车资源管理平台
{
    class DingZhi_JieKou77_Quartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            if (ParkConfig.ParkServer_DingZhi_JieKou77_Open == 1)
            {
                // Without a token nothing runs this minute, not even the space-count push, and the
                // next trigger checks again.
                if(string.IsNullOrEmpty( DingZhi_JieKou77_Upload.token))
                {
                    return;
                }
                if(ParkConfig.ParkServer_DingZhi_JieKou77_auto==0)
                {
                    //开始自动更新消息车牌
                    if (ParkConfig.ParkServer_DingZhi_JieKou77_autoUpPlate == 1)
                    {
                        Park_charge.backup.dev.BJUpload.dataCheck();
                    }
                }
                else if(ParkConfig.ParkServer_DingZhi_JieKou77_auto == 1)
                {
                    //日推送
                    Park_charge.backup.dev.BJUpload.uploadDataByDay();
                }

                //停车资源 推送
                if (DateTime.Now.Minute % 2 == 0)
                {
                    // Because the trigger fires every minute, this runs on every second call, for
                    // example at 10:02 but not at 10:03.
                    DingZhi_JieKou77_Upload.UploadSpaceNum();
                }
                
            }
        }

        public static void Start()
        {
            IJobDetail upJob = JobBuilder.Create<DingZhi_JieKou77_Quartz>()
                                .WithIdentity("job_JieKou77_TimeQuartz", "group_JieKou77_TimeQuartz")
                                .Build();

            ITrigger upTigger = TriggerBuilder.Create()
                                    .WithIdentity("trigger_JieKou77_TimeQuartz", "group_JieKou77_TimeQuartz")
                                    .WithCronSchedule("0 0/1 * * * ?")
                                    .Build();
            QuartzBase.add(upJob, upTigger, Convert.ToString(QuartzBase.IJobDetailName.DingZhi_JieKou77_TimeQuartz));
        }
    }
}
