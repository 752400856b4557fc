/*
 * Runs one upload pass every 10 seconds through Quartz, calling the uploads of platforms 2, 3, 4,
 * 5, 7, 8, 9, 10, 11 and 13 in that order, each only when its SysUpload flag is 1.
 * DisallowConcurrentExecution keeps a slow pass from overlapping the next one. Start registers the
 * job under the SysUpload name, and Stop removes it by that same name.
 */
using Park_common.logs;
using Park_middleWare.config;
using Park_middleWare.other;
using Park_middleWare.other._10_selvabex;
using Park_middleWare.other._11_衡水物料运输企业门禁;
using Park_middleWare.other._13_襄阳景区平台上传进出记录;
using Park_middleWare.other._4;
using Park_middleWare.other._5;
using Park_middleWare.other._7;
using Park_middleWare.other._8;
using Park_middleWare.other._9_苏州门禁台账上传;
using Quartz;
using System;

namespace Park_middleWare.quartz
{
    /// <summary>
    /// 台账上传: every 10 seconds one pass of each enabled platform's uploads (each reads a few rows per pass).
    /// </summary>
    [DisallowConcurrentExecution]
    internal class QuartzUpload : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // One try covers all platforms, so an exception in one skips the platforms after it
            // for this pass. The next pass starts again from platform 2.
            try
            {
                if (middleConfig.SysUpload2 == 1)
                {
                    Upload_2.upload();
                }
                if (middleConfig.SysUpload3 == 1)
                {
                    // Platform 3 has two sub-switches, one for in/out records and one for vehicle
                    // info, and each is checked on its own.
                    if (middleConfig.SysUpload3_CarInOut == 1)
                    {
                        Upload_3.upload();
                    }
                    if (middleConfig.SysUpload3_CarInfo == 1)
                    {
                        Upload_3.uploadByPlate();
                    }
                }
                if (middleConfig.SysUpload4 == 1)
                {
                    Upload_4.UploadInOutData();
                    Upload_4.UploadMonthlyUserRecharge();
                }
                if (middleConfig.SysUpload5 == 1)
                {
                    Upload_5.UploadInOutData();
                }
                if (middleConfig.SysUpload7 == 1)
                {
                    // initCInfo is called before UploadInOutData on every pass, unlike platform 3,
                    // where Start calls it once.
                    Upload_7.initCInfo();
                    Upload_7.UploadInOutData();
                }
                if (middleConfig.SysUpload8 == 1)
                {
                    Upload_8.upload_month_member();
                    Upload_8.upload_month_delete();
                    Upload_8.UploadInOutData();
                }
                if (middleConfig.SysUpload9 == 1)
                {
                    Upload_9.UploadInOutData();
                    Upload_9.UploadPlate();
                }
                if (middleConfig.SysUpload10 == 1)
                {
                    Upload_10.UploadInOutData();
                }
                // 衡水: only after the platform accepted the token (AuthenticationResponse)
                if (middleConfig.SysUpload11 == 1 && middleConfig.SysUpload11_AuthFlag)
                {
                    Upload_11.UploadVehicleAccessRecordRequest();
                    Upload_11.UploadVehicleRequest();
                }
                if (middleConfig.SysUpload13 == 1)
                {
                    Upload_13.UploadInOutData();
                }
            }
            catch (Exception ex)
            {
                Log.Error("台账上传异常：" + ex.Message);
            }
        }

        public static void Start()
        {
            // Runs only if platform 3 is enabled when Start is called; enabling it later does not
            // call initCInfo until Start runs again.
            if (middleConfig.SysUpload3 == 1)
            {
                Upload_3.initCInfo();
            }
            IJobDetail job = JobBuilder.Create<QuartzUpload>().WithIdentity("job1_SysUpload", "group1_SysUpload").Build();
            // The cron fires at seconds 0, 10, 20, 30, 40 and 50 of every minute.
            ITrigger trigger = TriggerBuilder.Create().WithIdentity("trigger1_SysUpload", "group1_SysUpload").WithCronSchedule("0/10 * * * * ?").Build();
            // The name from QuartzBase.IJobDetailName.SysUpload is the key Stop uses to delete the
            // job.
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.SysUpload));
        }

        public static void Stop()
        {
            QuartzBase.delete(Convert.ToString(QuartzBase.IJobDetailName.SysUpload));
        }
    }
}
