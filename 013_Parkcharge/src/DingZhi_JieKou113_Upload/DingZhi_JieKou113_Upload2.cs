/*
 * Sends this booth's records to interface 113 through the exchange methods it inherits. init
 * requests an authorization code once and logs the reply. UploadInOutData builds an entry or exit
 * record, adds the company code and the capture picture, and sends it as a CRJL message.
 */
using Newtonsoft.Json;
using Park_charge.logs;
using Park_charge.otherPay.定制项目;
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

namespace Park_charge
{
    /// <summary>
    /// 接口113（建工管理系统，WebService）在岗亭端的部分：启动时取授权码、车辆出入记录。
    /// 报文交换（getSqm、sjjhjk）在 Park_manage 的同名类（后台与岗亭共用）
    /// </summary>
    class DingZhi_JieKou113_Upload2 : Park_manage.定制项目._2024.接口113_张家口市门禁系统.DingZhi_JieKou113_Upload2
    {
        /// <summary>
        /// 启动时以账号、密码取一次授权码，检验平台可用
        /// </summary>
        public static void init()
        {
            NetWorkLog.Save("接口113 取授权码：" + Invoke(Sqm));
        }

        /// <summary>
        /// 车辆出入记录（报文类型"CRJL"，ioType：1进场 2出场），附车道抓拍照片
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("qydm", ParkConfig.ParkServer_DingZhi_JieKou113_companyCode);
            NetWorkLog.Save("发送平台数据：[113出入记录] " + JsonConvert.SerializeObject(data));
            // The picture is added only after the request has been logged, so the log holds the
            // record without the image, while the JSON that is sent includes it.
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            NetWorkLog.Save("收到平台数据：[113出入记录] " + sendMsg("CRJL", JsonConvert.SerializeObject(data)));
        }
    }
}
