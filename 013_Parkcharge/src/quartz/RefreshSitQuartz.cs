/*
 * A Quartz job that runs every 5 seconds and recounts parking spaces through SpaceNumRefresh. It
 * picks the weighbridge, Xinjiang or standard routine from the config flags.
 */
using Park_middleWare;
using Park_charge.quartz.spaceNum;
using Park_common.config;
using Quartz;
using System;

namespace Park_charge.Quartz
{
    /// <summary>
    /// 每5秒重新计算车位数（运行中的主界面：磅房、出入库或Form_Main）
    /// </summary>
    class RefreshSitQuartz : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // If both custom flags are 1, the DorveVan check comes first, so refreshBF runs and
            // refreshXJ never does.
            if (ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1)
            {
                SpaceNumRefresh.refreshBF();
            }
            else if (ParkConfig.ParkServer_DingZhi_XingJiangOpen == 1)
            {
                SpaceNumRefresh.refreshXJ();
            }
            else
            {
                SpaceNumRefresh.refresh();
            }
        }

        public static void Start()
        {
            IJobDetail jobDetail = JobBuilder.Create<RefreshSitQuartz>().WithIdentity("RefreshSitQuartzjob", "RefreshSitQuartzgroup").Build();
            ITrigger jobTrigger = TriggerBuilder.Create().WithIdentity("RefreshSitQuartztrigger", "RefreshSitQuartzgroup").WithCronSchedule("0/5 * * * * ?").Build();
            QuartzBase.add(jobDetail, jobTrigger, Convert.ToString(QuartzBase.IJobDetailName.RefreshSitQuartz));
        }
    }
}
