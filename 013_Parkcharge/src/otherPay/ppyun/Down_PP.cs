namespace Park_charge.otherPay.ppyun
{
    /// <summary>
    /// PP云服务处理器：由 PYun SDK 在收到平台服务请求时回调
    /// </summary>
    public class Down_PP : PYun.ServiceHandler
    {
    }
}
