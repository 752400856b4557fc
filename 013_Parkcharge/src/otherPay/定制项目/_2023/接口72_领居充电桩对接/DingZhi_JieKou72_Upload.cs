/*
 * On exit, asks the charging platform in the background whether the plate charged between its in
 * and out times. If it did, a time discount is saved for the plate and the discount-ticket event
 * is raised for the main window to pick up. The query is signed over parkId, plate, both times and
 * timestamp with the app secret, and the reply's data.charged decides the outcome.
 */
using Newtonsoft.Json.Linq;
using Park_charge.otherPay.common;
using Park_charge.unit;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Park_charge.otherPay.定制项目._2023.接口72_领居充电桩对接
{
    /// <summary>
    /// 领居充电桩：出场时查询车辆停车期间是否充电，充过电的核减 freeTime 小时停车时长（时长优惠），并通知主界面重新计费
    /// </summary>
    class DingZhi_JieKou72_Upload
    {
        public static void ParkCoupon(ParkPlateInfo plate)
        {
            // Runs on a thread-pool task, so ParkCoupon returns before the query finishes.
            // Exceptions inside are not seen by the caller, and the event can fire after the exit
            // flow has moved on.
            Task.Factory.StartNew(() =>
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou72_parkId);
                data.Add("plateNumber", plate.plateNumber);
                data.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                data.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
                data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou72_appSecret));
                JObject jo = DingZhiUtil.PostJson(" [充电查询] ", ParkConfig.ParkServer_DingZhi_JieKou72_httpUrl, data);
                JObject result = jo == null ? null : jo.GetValue("data") as JObject;
                // Stops silently when there is no reply, when charged is anything other than true
                // (case-insensitive), or when freeTime is zero or negative.
                if (result == null || !"true".Equals(DingZhiUtil.GetValue(result, "charged"), StringComparison.OrdinalIgnoreCase) || ParkConfig.ParkServer_DingZhi_JieKou72_freeTime <= 0)
                {
                    return;
                }
                // freeTime is in hours and the saved value is in minutes, so freeTime 2 gives
                // "120".
                string minutes = (ParkConfig.ParkServer_DingZhi_JieKou72_freeTime * 60).ToString();
                // The record id is the park id followed by the current time to the millisecond.
                // The operator is the user logged into the main window.
                ResultVO vo = ParkPlateDao.SaveFreeByPlate(plate, ParkConfig.ParkServer_DingZhi_JieKou72_parkId + DateTime.Now.ToString("yyyyMMddHHmmssfff"), minutes, "1", "充电优惠", 0,
                    (int)EnumUtil.TPARK_FreeType.时长优惠, "充电桩核减时长", ThreadHardUtil.MainWindow.user.userName);
                FreeMsg freeMsg = new FreeMsg { PlateNumber = plate.plateNumber, FreeType = (int)EnumUtil.TPARK_FreeType.时长优惠, FreeTypeStr = "充电优惠", freeValue = minutes, MsgType = 2 };
                // Save code 1 maps to 200/成功 and any other code to 500/保存失败. The event is raised
                // in both cases, but only if a handler is attached.
                freeMsg.Code = vo.Code == 1 ? 200 : 500;
                freeMsg.Message = vo.Code == 1 ? "成功" : "保存失败";
                MyDelegate.onReceiveDiscountTicket?.Invoke(freeMsg);
            });
        }
    }
}
