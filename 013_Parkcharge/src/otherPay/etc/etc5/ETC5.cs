/*
 * ETC5 calls never reach a platform. Pay ignores payCode and type and returns
 * ETCUtil.NotConnected's result for this payList. The single-record uploads log the plate number,
 * and UploadInOutData logs how many rows it was given.
 */
using System.Collections.Generic;
using System.Data;
using Park_common.entity.chargeSys;

namespace Park_charge.otherPay.etc.etc5
{
    /// <summary>
    /// ETC5 平台扣费与进出记录上传。平台协议不在本程序中：Pay 应答未支付，记录不上传（不标记 {etc5}，留待补传）
    /// </summary>
    public class ETC5
    {
        public static Dictionary<long, string> payList = new Dictionary<long, string>();

        public static Result_ETC Pay(ParkPlateInfo plateInfo, string payCode, int type)
        {
            return ETCUtil.NotConnected(payList, plateInfo, "ETC5");
        }

        public static void UploadCarIn(ParkPlateInfo plateInfo, int type)
        {
            logs.NetWorkLog.Save(plateInfo.plateNumber + "|ETC5平台未接入，入场记录未上传");
        }

        public static void UploadCarOut(ParkPlateInfo plateInfo, int type)
        {
            logs.NetWorkLog.Save(plateInfo.plateNumber + "|ETC5平台未接入，出场记录未上传");
        }

        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // A null or empty table writes no log line at all.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                logs.NetWorkLog.Save("ETC5平台未接入，" + dataTable.Rows.Count + "条记录未上传");
            }
        }
    }
}
