/*
 * Builds JSON messages that report the car park's heartbeat, vehicle entries and vehicle exits.
 * Each message goes to Down_TZH.PublishAsync on the topic "tingzhihuiParking/" plus the park
 * number. Every message has an outer envelope of lotSn, serviceId, uuid and time. Entry and exit
 * messages add a "data" field: the inner details serialized to JSON and encrypted by
 * Sign_TZH.CreateSign, so the inner dictionary must be complete before it is encrypted.
 * UploadInOutData rebuilds ParkPlateInfo objects from table rows and sends them one by one through
 * UploadCarIn or UploadCarOut.
 */
using Park_common.entity.chargeSys;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.tzhyun
{
    class Upload_TZH
    {
                /// <summary>
        /// 发送心跳包
        /// </summary>
        public static void heartbeat()
        {
            // The heartbeat carries only the envelope, with no encrypted data field. Its uuid is
            // the current local time down to milliseconds, written as a 17-digit string.
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            //厂商停车场编号
            dataDic.Add("lotSn", Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
            //请求地址
            dataDic.Add("serviceId", "park.heartbeat");
            //当前时间
            dataDic.Add("uuid", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            //当前时间
            dataDic.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            //生成json数据
            string jsonData = JsonConvert.SerializeObject(dataDic);
            //发送心跳包
            Down_TZH.PublishAsync(jsonData, "tingzhihuiParking/" + Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);

        }

        /// <summary>
        /// 车辆进场
        /// </summary>
        public static void UploadCarIn(ParkPlateInfo plate)
        {
            // The entry record id is used both as the envelope uuid and as the inner orderId. An
            // exit message sends this same id as orderId, which links the two.
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            //厂商停车场编号
            dataDic.Add("lotSn", Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
            //请求地址
            dataDic.Add("serviceId", "park.before.admission.push");
            //进场id
            dataDic.Add("uuid", plate.inParkId.ToString());
            //当前时间
            dataDic.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // Times use the fixed 24-hour pattern yyyy-MM-dd HH:mm:ss. remainParkNum and
            // totalParkNum are SysParkPlateDao's static values at the moment of the call, not at
            // the moment of entry.
            Dictionary<string, object> dataSons = new Dictionary<string, object>();
            //进场id
            dataSons.Add("orderId", plate.inParkId.ToString());
            //车牌号
            dataSons.Add("carPlate", plate.plateNumber);
            //进场时间
            dataSons.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //入口通道编号
            dataSons.Add("inChannelSn", plate.InParkControlNumber.ToString());
            //入口通道名称
            dataSons.Add("inChannelName", plate.InParkControlName);
            //剩余车位数
            dataSons.Add("remainParkNum", Park_charge.inout.SysParkPlateDao.ResidualSit);
            //总车位数
            dataSons.Add("totalParkNum", Park_charge.inout.SysParkPlateDao.AllTotalCount);
            //图片编码
            string path = Park_common.config.ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
            // The path is the configured image folder plus the copy image name. Unlike
            // UploadCarOut, no File.Exists check comes before this call, so a missing file is
            // handled by ImageUtil.GetThumImageToBase64.
            string imgkey = Park_charge.unit.ImageUtil.GetThumImageToBase64(path);
            dataSons.Add("inparkImg", imgkey);
            //签名
            string data = Sign_TZH.CreateSign(JsonConvert.SerializeObject(dataSons));
            // The inner dictionary is serialized and encrypted before it is added, so the outer
            // JSON holds the ciphertext as a plain Base64 string.
            dataDic.Add("data", data);
            //总数据生成json
            string jsonData = JsonConvert.SerializeObject(dataDic);

            //发送MQTT
            Down_TZH.PublishAsync(jsonData, "tingzhihuiParking/" + Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
        }

        /// <summary>
        /// 车辆出场
        /// </summary>
        public static void UploadCarOut(ParkPlateInfo plate)
        {
            // The exit record id is the envelope uuid, while orderId stays the entry record id so
            // the receiver can match this exit to its entry.
            Dictionary<string, object> dataDic = new Dictionary<string, object>();

            //厂商停车场编号
            dataDic.Add("lotSn", Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
            //请求地址
            dataDic.Add("serviceId", "park.after.leaving.push");
            //出场id
            dataDic.Add("uuid", plate.outParkId.ToString());
            //当前时间
            dataDic.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // The fees below are rounded with Math.Round to two places, which on decimals rounds a
            // midpoint to even: 12.345 becomes "12.34" and 12.355 becomes "12.36". ToString then
            // formats them in the current culture.
            Dictionary<string, object> dataSons = new Dictionary<string, object>();
            //进场id
            dataSons.Add("orderId", plate.inParkId.ToString());
            //车牌号
            dataSons.Add("carPlate", plate.plateNumber);
            //进场时间
            dataSons.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //入口通道编号
            dataSons.Add("inChannelSn", plate.InParkControlNumber.ToString());
            //入口通道名称
            dataSons.Add("inChannelName", plate.InParkControlName);
            //出场时间
            dataSons.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //出口通道编号
            dataSons.Add("outChannelSn", plate.OutParkControlNumber.ToString());
            //出口通道名称
            dataSons.Add("outChannelName", plate.OutParkControlName);
            //剩余车位数
            dataSons.Add("remainParkNum", Park_charge.inout.SysParkPlateDao.ResidualSit);
            //总车位数
            dataSons.Add("totalParkNum", Park_charge.inout.SysParkPlateDao.AllTotalCount);
            //入场图片编码
            string path = Park_common.config.ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
            //不存在或者图片为空
            if (System.IO.File.Exists(path))
            {
                // When the entry copy image exists, it is sent as a Base64 thumbnail. Otherwise
                // inparkImg is sent as an empty string, so the key is always present.
                string imgkey = Park_charge.unit.ImageUtil.GetThumImageToBase64(path);
                dataSons.Add("inparkImg", imgkey);
            }
            else
            {
                dataSons.Add("inparkImg", "");
            }

            //出场图片编码
            path = Park_common.config.ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
            //不存在或者图片为空
            if (System.IO.File.Exists(path))
            {
                // The exit image follows the same rule, with the copy image name taken from
                // OutParkControlImageNameCopy.
                string leavekey = Park_charge.unit.ImageUtil.GetThumImageToBase64(path);
                dataSons.Add("leaveImg", leavekey);
            }
            else
            {
                dataSons.Add("leaveImg", "");
            }
            //实收时长停车费
            dataSons.Add("paidFee", Math.Round(plate.nowPayMoney, 2).ToString());
            //应收费用
            dataSons.Add("payableFee", Math.Round(plate.receiveMoney, 2).ToString());
            //减免金额
            dataSons.Add("discountFee", Math.Round(plate.freeMoney, 2).ToString());
            //付款渠道（0=微信,1=支付宝,2=其他）
            switch (plate.chargeType)
            {
                // Maps the local chargeType to payType, using the codes listed in the comment
                // above. A chargeType of 2 is sent as 0; 1 and every other value are sent as 2, so
                // payType 1 is never produced here.
                case 1:
                    dataSons.Add("payType", 2);
                    break;
                case 2:
                    dataSons.Add("payType", 0);
                    break;
                default:
                    dataSons.Add("payType", 2);
                    break;
            }
            //签名
            string data = Sign_TZH.CreateSign(JsonConvert.SerializeObject(dataSons));
            dataDic.Add("data", data);

            //总数据生成json
            string jsonData = JsonConvert.SerializeObject(dataDic);
            //发送MQTT
            Down_TZH.PublishAsync(jsonData, "tingzhihuiParking/" + Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
        }

        /// <summary>
        /// 预支付之后，车辆提交支付宝，出场时发送此消息
        /// </summary>
        public static void UploadPreCarOut(ParkPlateInfo plate, string authCode)
        {
            // The uuid here is a millisecond timestamp, not a record id. Both image fields are
            // empty strings and no payType is sent. The payment code given by the caller is added
            // as authCode.
            Dictionary<string, object> dataDic = new Dictionary<string, object>();

            //厂商停车场编号
            dataDic.Add("lotSn", Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
            //请求地址
            dataDic.Add("serviceId", "park.before.leaving.push");
            //提车id
            dataDic.Add("uuid", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            //当前时间
            dataDic.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // Uses the same exit fields and fee rounding as UploadCarOut. OutParkTime, the exit
            // channel fields and the money fields must already be set on plate, or their defaults
            // are sent.
            Dictionary<string, object> dataSons = new Dictionary<string, object>();
            //进场id
            dataSons.Add("orderId", plate.inParkId.ToString());
            //车牌号
            dataSons.Add("carPlate", plate.plateNumber);
            //进场时间
            dataSons.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //入口通道编号
            dataSons.Add("inChannelSn", plate.InParkControlNumber.ToString());
            //入口通道名称
            dataSons.Add("inChannelName", plate.InParkControlName);
            //出场时间
            dataSons.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            //出口通道编号
            dataSons.Add("outChannelSn", plate.OutParkControlNumber.ToString());
            //出口通道名称
            dataSons.Add("outChannelName", plate.OutParkControlName);
            //剩余车位数
            dataSons.Add("remainParkNum", Park_charge.inout.SysParkPlateDao.ResidualSit);
            //总车位数
            dataSons.Add("totalParkNum", Park_charge.inout.SysParkPlateDao.AllTotalCount);
            //入场图片编码
            dataSons.Add("inparkImg", "");
            //出场图片编码
            dataSons.Add("leaveImg", "");
            //实收时长停车费
            dataSons.Add("paidFee", Math.Round(plate.nowPayMoney, 2).ToString());
            //应收费用
            dataSons.Add("payableFee", Math.Round(plate.receiveMoney, 2).ToString());
            //减免金额
            dataSons.Add("discountFee", Math.Round(plate.freeMoney, 2).ToString());
            //付款码
            dataSons.Add("authCode", authCode);
            //签名
            string data = Sign_TZH.CreateSign(JsonConvert.SerializeObject(dataSons));
            dataDic.Add("data", data);

            //总数据生成json
            string jsonData = JsonConvert.SerializeObject(dataDic);
            //发送MQTT
            Down_TZH.PublishAsync(jsonData, "tingzhihuiParking/" + Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber);
        }

        /// <summary>
        /// Type 1 treats each row as an entry for UploadCarIn; any other type treats rows as exits
        /// for UploadCarOut. A null table returns at once, and an empty table sends nothing. Each
        /// row must have every column named below, or the DataRow indexer throws and stops the loop
        /// part way, after earlier rows were already sent.
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            if (dataTable == null)
                return;

            if (type == 1)
            {
                //进场
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plateInfo = new ParkPlateInfo();
                    // DBNull converts to an empty string, and each TryParse leaves its default
                    // when the text does not parse. So a missing id becomes 0, a missing number 0,
                    // and a missing time DateTime.MinValue, and these are sent as they are.
                    plateInfo.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out long id);
                    plateInfo.inParkId = id;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime inParkTime);
                    plateInfo.InParkTime = inParkTime;
                    plateInfo.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plateInfo.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long number);
                    plateInfo.InParkControlNumber = number;
                    plateInfo.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plateInfo.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // The copy image name replaces every case-sensitive "Plate" with "PlateCopy",
                    // for example "in_Plate_01.jpg" becomes "in_PlateCopy_01.jpg". A name without
                    // "Plate" stays unchanged and so names the original image.
                    plateInfo.InParkControlImageNameCopy = plateInfo.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out int charge);
                    plateInfo.ChargeStandardId = charge;
                    plateInfo.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out int auth);
                    plateInfo.authType = auth;
                    plateInfo.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out int plateT);
                    plateInfo.plateType = plateT;
                    plateInfo.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out int code);
                    plateInfo.authTypeCode = code;
                    // cParkType is set to 1 on every replayed record.
                    plateInfo.cParkType = 1;
                    UploadCarIn(plateInfo);
                    // DateUtil.Delay(200) runs after each row, spacing the publications out
                    // instead of sending them back to back.
                    Park_common.unit.DateUtil.Delay(200);
                }
            }
            else
            {
                //出场
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plateInfo = new ParkPlateInfo();
                    plateInfo.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out long id);
                    // For exits, the row's id is the exit record id and inParkID links back to the
                    // entry. UploadCarOut sends these as uuid and orderId.
                    plateInfo.outParkId = id;
                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out long id2);
                    plateInfo.inParkId = id2;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime inParkTime);
                    plateInfo.InParkTime = inParkTime;
                    plateInfo.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plateInfo.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long number);
                    plateInfo.InParkControlNumber = number;
                    plateInfo.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plateInfo.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    plateInfo.InParkControlImageNameCopy = plateInfo.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out int charge);
                    plateInfo.ChargeStandardId = charge;
                    plateInfo.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out int auth);
                    plateInfo.authType = auth;
                    plateInfo.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out int plateT);
                    plateInfo.plateType = plateT;
                    plateInfo.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out int code);
                    plateInfo.authTypeCode = code;

                    DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out DateTime outParkTime);
                    plateInfo.OutParkTime = outParkTime;
                    plateInfo.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out long number1);
                    plateInfo.OutParkControlNumber = number1;
                    plateInfo.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                    plateInfo.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    plateInfo.OutParkControlImageNameCopy = plateInfo.OutParkControlImageName.Replace("Plate", "PlateCopy");
                    // Money columns parse into decimals and default to 0 when empty or
                    // unparseable. nowPayMoney, receiveMoney and freeMoney become paidFee,
                    // payableFee and discountFee after rounding.
                    decimal.TryParse(dataTable.Rows[i]["receiveMoney"].ToString(), out decimal receive);
                    plateInfo.receiveMoney = receive;
                    decimal.TryParse(dataTable.Rows[i]["freeMoney"].ToString(), out decimal free);
                    plateInfo.freeMoney = free;
                    decimal.TryParse(dataTable.Rows[i]["prePayMoney"].ToString(), out decimal pre);
                    plateInfo.prePayMoney = pre;
                    decimal.TryParse(dataTable.Rows[i]["nowPayMoney"].ToString(), out decimal now);
                    plateInfo.nowPayMoney = now;
                    plateInfo.cParkType = 1;

                    // chargeType is not read from the row, so payType in the sent message follows
                    // the value a new ParkPlateInfo starts with.
                    UploadCarOut(plateInfo);
                    Park_common.unit.DateUtil.Delay(200);
                }
            }
        }
    }
}
