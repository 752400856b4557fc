/*
 * Runs as a Quartz job. Start registers it through QuartzBase under the Quartz_16 name, and Stop
 * deletes it by that same name, so the two must use one identifier. Each run builds the request
 * map, adds a sign computed over the fields already in it, posts the map as JSON, and folds the
 * reply into the shared counts shown by the main form.
 */
using Park_charge.unit;
using Park_common.unit;
using Park_middleWare.config;
using Park_middleWare.other._4;
using Park_middleWare.other._6;
using Quartz;
using System;
using System.Collections.Generic;

namespace Park_middleWare
{
    /// <summary>
    /// 南京鼓楼: each minute the park's space counts, signed with SysUpload16_Key, posted to SysUpload16_HttpUrl.
    /// </summary>
    internal class Quartz_16 : IJob
    {
        public void Execute(IJobExecutionContext context)
        {
            // The setting is checked on each run rather than in Start, so the job still fires
            // while the upload is off and then does nothing.
            if (middleConfig.SysUpload16 == 1)
            {
                int[] number = Upload_6.GetCarNumber();
                Dictionary<string, object> map = new Dictionary<string, object>();
                map.Add("appId", middleConfig.SysUpload16_AppId);
                map.Add("parkCode", middleConfig.SysUpload16_parkCode);
                map.Add("lng", middleConfig.SysUpload16_lng);
                map.Add("lat", middleConfig.SysUpload16_lat);
                map.Add("totalNum", number[0]);
                map.Add("leftNum", number[1]);
                map.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now).ToString());
                // sign is added last, so it is computed over the seven fields before it and is not
                // part of its own input.
                map.Add("sign", Sign_4.CreateSign(map, middleConfig.SysUpload16_Key));
                string reply = HttpUtil.PostByJson(middleConfig.SysUpload16_HttpUrl, map);
                Form_Main.uploadResult.result_16 = Upload_6.Count(Form_Main.uploadResult.result_16, reply);
            }
        }

        public static void Start()
        {
            IJobDetail job = JobBuilder.Create<Quartz_16>().WithIdentity("job1_Quartz_16", "group1_Quartz_16").Build();
            ITrigger trigger = TriggerBuilder.Create().WithIdentity("trigger1_Quartz_16", "group1_Quartz_16").WithCronSchedule("0 0/1 * * * ?").Build();
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.Quartz_16));
        }

        public static void Stop()
        {
            QuartzBase.delete(Convert.ToString(QuartzBase.IJobDetailName.Quartz_16));
        }
    }
}
