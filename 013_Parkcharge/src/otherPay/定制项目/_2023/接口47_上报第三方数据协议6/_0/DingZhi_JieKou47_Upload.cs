/*
 * Reports vehicle entries, exits, paid orders and parking-space counts to a third-party platform
 * as JSON over HTTP. Entry and exit uploads look up the area for the gate's control number once,
 * cache it in areaList, and attach its number and name as garage fields. An exit also posts one
 * charge item. When receiveMoney is positive, the exit then posts a separate order through
 * UploadNetPayData. Every upload logs its request and reply; image uploads log a shortened image
 * and post the full one.
 */
using Newtonsoft.Json;
using Park_charge.inout;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using Park_manage_dao.plate;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Park_charge.otherPay.定制项目._2023.接口47_上报第三方数据协议6._0
{
	/// <summary>
	/// 参考文档：接口47-上报第三方数据协议6.0.pdf
	/// </summary>
	class DingZhi_JieKou47_Upload
	{
		/// <summary>
		/// Cache keyed by control number, shared by entry and exit uploads; it is filled lazily and
		/// never cleared.
		/// </summary>
		static Dictionary<long, AreaInfo> areaList = null;

		/// <summary>
		/// Area number and name for one control, read once from the area table joined to the
		/// control view.
		/// </summary>
		private class AreaInfo
		{
			/// <summary>
			/// 区域名称
			/// </summary>
			public String areaName;
			/// <summary>
			/// 区域编号
			/// </summary>
			public long areaId;
		}

		/// <summary>
		/// SQL字符串值转义
		/// </summary>
		/// <param name="value">原始值</param>
		/// <returns></returns>
		private static String SqlValue(String value)
		{
			// Doubles each single quote so the name can sit inside a '...' SQL literal, e.g. a'b
			// becomes a''b; null stays null.
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// 接口47：车辆入场数据、入场图片文件等发送给服务端。
		/// </summary>
		/// <param name="plate">车辆信息</param>
		public static void UploadInData(ParkPlateInfo plate)
		{
			// The cache is created on first use by either upload method.
			if (areaList == null)	//从数据库获取区域信息缓存起来
				areaList = new Dictionary<long, AreaInfo>();
			if (!areaList.ContainsKey(plate.InParkControlNumber))
			{
				AreaInfo areaInfo = new AreaInfo();
				// Both queries use the same join on control number and name and take the first
				// match. Because the cache key is the number alone, the name seen on the first
				// call decides the cached area.
				areaInfo.areaId = DBHelper.ExecuteLongValue("select Top 1 a.parkNumber from Sys_Park_Area a INNER JOIN V_Park_Control c on a.id=c.cParkAreaId where c.cNumber=" + plate.InParkControlNumber + " and c.cName='" + SqlValue(plate.InParkControlName) + "'");
				areaInfo.areaName = DBHelper.ExecuteValue("select Top 1 a.parkName from Sys_Park_Area a INNER JOIN V_Park_Control c on a.id=c.cParkAreaId where c.cNumber=" + plate.InParkControlNumber + " and c.cName='" + SqlValue(plate.InParkControlName) + "'");
				areaList.Add(plate.InParkControlNumber, areaInfo);
			}

			Dictionary<String, Object> data = new Dictionary<string, object>();
			data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou47_parkId);
			data.Add("plateNumber", plate.plateNumber);
			String imgUrl = "";
			data.Add("entryTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
			imgUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
			// Thumbnail as base64 with its data-URI prefix removed below; the log gets a shortened
			// copy and the post gets the full string.
			String payInBase64 = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl, 300);
			payInBase64 = payInBase64.Replace("data:image/jpg;base64,", "");
			if (!String.IsNullOrEmpty(payInBase64) && payInBase64.Length > 50)
			{
				data.Add("imageBase64", payInBase64.Substring(0, 50) + "....");
			}
			else
			{
				data.Add("imageBase64", payInBase64);
			}
			// authType 0 is reported as "TEMP"; any other value is reported as "FIXNOLIMIT".
			data.Add("chargeType", plate.authType == 0 ? "TEMP" : "FIXNOLIMIT");
			data.Add("channelNo", plate.InParkControlNumber.ToString());
			data.Add("channelName", plate.InParkControlName);
			if (areaList.ContainsKey(plate.InParkControlNumber))
			{
				data.Add("garageNo", areaList[plate.InParkControlNumber].areaId.ToString());
				data.Add("garageName", areaList[plate.InParkControlNumber].areaName.ToString());
			}
			else
			{
				data.Add("garageNo", "");
				data.Add("garageName", "");
			}
			// Vehicle type is fixed for every upload.
			data.Add("carType", "小型车");

			String str = " [进场接口] ";
			String postJson = JsonConvert.SerializeObject(data);
			logs.NetWorkLog.Save("发送服务端数据：" + str + postJson);
			// The full image replaces the shortened log copy before the body is serialized again
			// for the post.
			data["imageBase64"] = payInBase64;
			postJson = JsonConvert.SerializeObject(data);
			string resultdata = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou47_httpUrl + "/parkmall/carStart", postJson);
			logs.NetWorkLog.Save("收到服务端数据：" + str + resultdata);
		}

		/// <summary>
		/// 接口47：车辆出场数据、出场图片文件等发送给服务端。
		/// （出口摄像机推送）
		/// </summary>
		/// <param name="plate">车辆信息</param>
		public static void UploadOutData(ParkPlateInfo plate)
		{
			if (areaList == null)   //从数据库获取区域信息缓存起来
				areaList = new Dictionary<long, AreaInfo>();
			// Cached separately by exit control number, using the same lookup as entry.
			if (!areaList.ContainsKey(plate.OutParkControlNumber))
			{
				AreaInfo areaInfo = new AreaInfo();
				areaInfo.areaId = DBHelper.ExecuteLongValue("select Top 1 a.parkNumber from Sys_Park_Area a INNER JOIN V_Park_Control c on a.id=c.cParkAreaId where c.cNumber=" + plate.OutParkControlNumber + " and c.cName='" + SqlValue(plate.OutParkControlName) + "'");
				areaInfo.areaName = DBHelper.ExecuteValue("select Top 1 a.parkName from Sys_Park_Area a INNER JOIN V_Park_Control c on a.id=c.cParkAreaId where c.cNumber=" + plate.OutParkControlNumber + " and c.cName='" + SqlValue(plate.OutParkControlName) + "'");
				areaList.Add(plate.OutParkControlNumber, areaInfo);
			}

			Dictionary<String, Object> data = new Dictionary<string, object>();
			data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou47_parkId);
			data.Add("plateNumber", plate.plateNumber);
			String imgUrl = "";
			// The exit payload carries the entry time as well as the exit time.
			data.Add("entryTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
			data.Add("exitTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
			imgUrl = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
			String payInBase64 = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl, 300);
			payInBase64 = payInBase64.Replace("data:image/jpg;base64,", "");
			if (!String.IsNullOrEmpty(payInBase64) && payInBase64.Length > 50)
			{
				data.Add("imageBase64", payInBase64.Substring(0, 50) + "....");
			}
			else
			{
				data.Add("imageBase64", payInBase64);
			}
			data.Add("chargeType", plate.authType == 0 ? "TEMP" : "FIXNOLIMIT");
			data.Add("channelNo", plate.OutParkControlNumber.ToString());
			data.Add("channelName", plate.OutParkControlName);
			if (areaList.ContainsKey(plate.OutParkControlNumber))
			{
				data.Add("garageNo", areaList[plate.OutParkControlNumber].areaId.ToString());
				data.Add("garageName", areaList[plate.OutParkControlNumber].areaName.ToString());
			}
			else
			{
				data.Add("garageNo", "");
				data.Add("garageName", "");
			}
			List<Dictionary<String, Object>> chargeItems = new List<Dictionary<String, Object>>();
			Dictionary<String, Object> chargeItem = new Dictionary<string, object>();
			// incomeAmount is the sum of current and prepaid payments, rounded to 2 places, e.g.
			// 3.456 + 2 = 5.456 gives 5.46.
			chargeItem.Add("incomeAmount", Math.Round(plate.nowPayMoney + plate.prePayMoney, 2));
			// chargeAmount is the amount receivable; couponAmount below is the free amount. Both
			// are rounded to 2 places.
			chargeItem.Add("chargeAmount", Math.Round(plate.receiveMoney, 2));
			chargeItem.Add("deductAmount", 0);
			chargeItem.Add("qn", plate.parkInOutOrder);
			chargeItem.Add("couponAmount", Math.Round(plate.freeMoney, 2));
			chargeItem.Add("miscAmount", 0);
			// chargeType 2 is reported as online WeChat payment; any other value is reported as
			// cash.
			chargeItem.Add("payType", plate.chargeType == 2 ? "ONLINE" : "CASH");
			chargeItem.Add("paymentChannel", plate.chargeType == 2 ? "微信" : "现金");
			chargeItems.Add(chargeItem);
			data.Add("chargeItems", chargeItems);

			String str = " [出场接口] ";
			String postJson = JsonConvert.SerializeObject(data);
			logs.NetWorkLog.Save("发送服务端数据：" + str + postJson);
			data["imageBase64"] = payInBase64;
			postJson = JsonConvert.SerializeObject(data);
			string resultdata = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou47_httpUrl + "/parkmall/carEnd", postJson);
			logs.NetWorkLog.Save("收到服务端数据：" + str + resultdata);

			//如果有收费金额，则发送支付订单信息
			if (plate.receiveMoney > 0)
			{
				UploadNetPayData(plate);
			}
		}

		/// <summary>
		/// 接口47-订单上报
		/// </summary>
		/// <param name="plate"></param>
		public static void UploadNetPayData(ParkPlateInfo plate)
		{
			// This payload uses PascalCase keys, unlike the other uploads; the order number is the
			// in/out order id.
			Dictionary<String, Object> payData = new Dictionary<string, object>();
			payData.Add("OrderNo", plate.parkInOutOrder);
			payData.Add("ParkCode", ParkConfig.ParkServer_DingZhi_JieKou47_parkId);
			payData.Add("ParkName", ParkConfig.ParkServer_DingZhi_JieKou47_parkName);
			payData.Add("CarNo", plate.plateNumber);
			payData.Add("EnterTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
			payData.Add("ExitTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
			payData.Add("OrderTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
			// TotalMoney is the receivable amount, while OrderMoney is the prepaid plus current
			// payments; both are rounded to 2 places.
			payData.Add("TotalMoney", Math.Round(plate.receiveMoney, 2));
			payData.Add("OrderMoney", Math.Round((plate.prePayMoney + plate.nowPayMoney), 2));
			payData.Add("CouponMoney", Math.Round(plate.freeMoney, 2));
			payData.Add("DeduMoney", 0);
			// Deduction is always 0 and pay type is always 1 for this report.
			payData.Add("PayType", 1);
			String postStr = " [临停电子支付订单上报] ";
			String postJson = JsonConvert.SerializeObject(payData);
			logs.NetWorkLog.Save("发送服务端数据：" + postStr + postJson);
			string resultdata = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou47_httpUrl + "/parkmall/order", postJson);
			logs.NetWorkLog.Save("收到服务端数据：" + postStr + resultdata);
		}

		/// <summary>
		/// 接口47：车位数量上报
		/// </summary>
		public static void UploadSpaceNumber()
		{
			Dictionary<String, Object> data = new Dictionary<string, object>();
			data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou47_parkId);
			data.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou47_parkName);
			// Free and used space counts come from SysParkPlateDao's static values at call time.
			data.Add("parkNorps", SysParkPlateDao.ResidualSit);
			data.Add("parkNoops", SysParkPlateDao.UseTotalCount);
			// Both fields are always sent as 0.
			data.Add("parkNopsrafc", 0);
			data.Add("parkNoopsafc", 0);

			String str = " [车位上报] ";
			String postJson = JsonConvert.SerializeObject(data);
			logs.NetWorkLog.Save("发送服务端数据：" + str + postJson);
			string resultdata = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou47_httpUrl + "/parkmall/parkSpace", postJson);
			logs.NetWorkLog.Save("收到服务端数据：" + str + resultdata);
		}
	}
}
