/*
 * Init assigns the inherited onConnect and onReceive callbacks to the 105 uploader's
 * authentication request and byte parser. It opens nothing itself, and any later assignment to
 * either callback replaces these.
 */
namespace Park_charge.otherPay.定制项目._2024
{
    /// <summary>
    /// 接口105平台的TCP连接在岗亭端的部分：连上后先做身份认证，收到的报文交 DingZhi_JieKou105_Upload 解析。
    /// 连接、收发在 Park_manage.定制项目._2024.SocketClient_105（后台与岗亭共用）
    /// </summary>
    class SocketClient_105 : Park_manage.定制项目._2024.SocketClient_105
    {
        public static void Init()
        {
            onConnect = DingZhi_JieKou105_Upload.AuthenticationRequest;
            onReceive = DingZhi_JieKou105_Upload.ReceiveBytes;
        }
    }
}
