/*
 * Two park-registration dialogs reuse Form_UploadParkInfo. Each passes its platform's HttpUrl and
 * the Config.ini key names that the base class is given to fill.
 */
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.bayshuncyun;
using Park_manage.park.parkSetting;

namespace Park_manage.park.netPay
{
    /// <summary>
    /// 一键注册车场(PAS平台)：车场信息提交到平台，平台给的连接参数保存到Config.ini，并启用此平台和记下服务器类型
    /// </summary>
    public class Form_JaldeViaAdd : Form_UploadParkInfo
    {
        public Form_JaldeViaAdd(int serverType) : base("一键注册车场", JaldeViaInfo.HttpUrl,
            "ParkNetPay_JaldeVia_IPAddress", "ParkNetPay_JaldeVia_Port", "ParkNetPay_JaldeVia_UserName", "ParkNetPay_JaldeVia_Pwd",
            "ParkNetPay_JaldeVia_ParkId", "ParkNetPay_JaldeVia_HttpUrl")
        {
            // fixedValues holds settings that do not come from the platform reply: here the PAS
            // enable flag "1" and the server type chosen by the caller.
            fixedValues.Add("ParkYunPayType_PAS", "1");
            fixedValues.Add("ParkNetPay_JaldeVia_yunServerType", serverType.ToString());
        }
    }

    /// <summary>
    /// 一键注册车场(BS平台)：平台给的车场编号、AppId、秘钥和通道码保存到Config.ini
    /// </summary>
    public class Form_BSYunAdd : Form_UploadParkInfo
    {
        public Form_BSYunAdd() : base("一键注册车场", BSYunInfo.HttpUrl,
            "ParkNetPay_BSYun_ParkId", "ParkNetPay_BSYun_AppId", "ParkNetPay_BSYun_Secret", "ParkNetPay_BSYun_qrCode")
        {
        }
    }
}
