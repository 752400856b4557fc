/*
 * Builds the JSON for one entry or exit event, with the event time, gate name, thumbnail image as
 * base64 and the configured org id, and posts it to the configured endpoint. The request is logged
 * with the image cut short, then posted with the full image, and the response is only logged.
 */
using Newtonsoft.Json;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Security.Cryptography;

namespace Park_charge.otherPay.定制项目._2023.接口46_任丘加油站接口
{
	/// <summary>
	/// 参考文档：接口46-任丘加油站接口.docx
	/// </summary>
	class DingZhi_JieKou46_Upload
	{
		/// <summary>
		/// 接口46：车辆入场数据、车辆出场数据、进出场图片文件等发送给服务端。
		/// </summary>
		/// <param name="plate">车辆信息</param>
		/// <param name="ioType">类型，1=进场，其他=出场</param>
		public static void UploadInOutData(ParkPlateInfo plate, int ioType)
		{
			Dictionary<String, Object> data = new Dictionary<string, object>();
			data.Add("plateNo", plate.plateNumber);
			data.Add("inAndOutType", ioType.ToString());
			String imgUrl = "";
			// ioType 1 means entry; any other value is treated as exit.
			if (ioType == 1)
			{   //进场时间
				data.Add("eventTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
				data.Add("entranceName", plate.InParkControlName);
				imgUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
			}
			else
			{   //出场时间
				data.Add("eventTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
				data.Add("entranceName", plate.OutParkControlName);
				imgUrl = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
			}
			String payInBase64 = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(imgUrl, 300);
			// The data-URI prefix is stripped so that only raw base64 is sent.
			payInBase64 = payInBase64.Replace("data:image/jpg;base64,", "");
			// The log copy keeps only the first 50 characters plus "...."; the full string
			// replaces it before the real post.
			if (!String.IsNullOrEmpty(payInBase64) && payInBase64.Length > 50)
			{
				data.Add("platePhoto", payInBase64.Substring(0, 50) + "....");
			}
			else
			{
				data.Add("platePhoto", payInBase64);
			}
			data.Add("orgId", ParkConfig.ParkServer_DingZhi_JieKou46_parkId);

			String str = " [进出场接口] ";
			String postJson = JsonConvert.SerializeObject(data);
			logs.NetWorkLog.Save("发送服务端数据：" + str + postJson);
			data["platePhoto"] = payInBase64;
			postJson = JsonConvert.SerializeObject(data);
			// There is no retry or result check; the reply text is only logged.
			string resultdata = Park_charge.unit.HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou46_httpUrl + "/external/twoDoorsRecord/receiveCarInOutRecordV4", postJson);
			logs.NetWorkLog.Save("收到服务端数据：" + str + resultdata);
		}
	}
}
