namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 接口116台账平台（配置ParkServer_DingZhi_JieKou116_*）
    /// </summary>
    public class DingZhi_JieKou116_Upload : DingZhiAesUpload<DingZhi_JieKou116_Upload>
    {
    }
}
