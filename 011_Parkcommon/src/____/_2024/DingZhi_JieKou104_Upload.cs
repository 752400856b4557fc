namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 接口104台账平台（配置ParkServer_DingZhi_JieKou104_*）
    /// </summary>
    public class DingZhi_JieKou104_Upload : DingZhiAesUpload<DingZhi_JieKou104_Upload>
    {
    }
}
