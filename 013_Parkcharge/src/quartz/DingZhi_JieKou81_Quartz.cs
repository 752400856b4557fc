/*
 * A Quartz job that, after Start has registered it through DingZhiUtil.StartJob with the number
 * 81, calls DingZhi_JieKou81_Upload.UploadParkDevices at second 0 of every fifth minute.
 */
using Park_charge.otherPay.定制项目;
using Quartz;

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
            DingZhiUtil.StartJob<DingZhi_JieKou81_Quartz>(81, "0 0/5 * * * ?");
        }
    }
}
