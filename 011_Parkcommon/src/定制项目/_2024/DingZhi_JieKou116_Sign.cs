namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 台账平台（接口116）的签名与加密，与接口104的规则相同
    /// </summary>
    public class DingZhi_JieKou116_Sign : DingZhi_JieKou104_Sign
    {
    }
}
