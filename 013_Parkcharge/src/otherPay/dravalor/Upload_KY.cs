/*
 * Builds signed JSON requests for a parking cloud platform from local entry, exit, payment and
 * gate data, and hands each one to SocketClient_KY.SendMsg together with its service name. Each
 * request builder fills a dictionary in a fixed order and stamps reqSerialNo from the clock. It
 * then passes the dictionary to Sign_KY.CreateSign with DravaLorInfo.secretKey, adds the result as
 * sign, and serializes with Json.NET. The two ByJson variants return that string instead of
 * sending it. When DravaLorInfo.ImgUrlChecked is 1, entry and exit uploads also post the matching
 * snapshots over HTTP through UploadImg. UploadInOutData and UploadGate replay stored rows one at
 * a time.
 */
using Newtonsoft.Json;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay.dravalor;
using Park_common.otherPay.dravalor.entity;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using SocketClient = Park_charge.otherPay.dravalor.SocketClient_KY;
using System.IO;
using Park_charge.unit;
namespace Park_charge.otherPay.dravalor
{
    /// <summary>
    /// The class keeps no state of its own; every method reads the static settings in DravaLorInfo
    /// and ParkConfig afresh on each call.
    /// </summary>
    public class Upload_KY
    {
        /// <summary>
        /// 检查设备授权
        /// </summary>
        public static void CheckTCP()
        {
            // Only park id, machine name and a serial number are signed and sent here, with no
            // record data.
            Dictionary<string, object> sData = new Dictionary<string, object>();
            sData.Add("service", "checkKey");
            sData.Add("parkId", DravaLorInfo.parkNumber);
            sData.Add("clientName", Environment.MachineName);
            // reqSerialNo is the local time to the millisecond as 17 digits (yyyyMMddHHmmssfff).
            // Every builder in this class uses this format, and UploadGate puts the row id and
            // operation in front of it.
            sData.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));

            // The signature must be computed before it is added. CreateSign receives the
            // dictionary without a sign key, so the signature never covers itself, and any field
            // added after this call falls outside the signed set.
            string sign = Sign_KY.CreateSign(sData, DravaLorInfo.secretKey);

            sData.Add("sign", sign);

            string jsonObj = JsonConvert.SerializeObject(sData);

            // The service name is read back from the dictionary, so SendMsg gets exactly the value
            // that was signed.
            SocketClient.SendMsg(jsonObj, sData["service"].ToString());
        }
        /// <summary>
        /// 发送心跳包
        /// </summary>
        public static void Heartbeat()
        {
            // Same shape as CheckTCP plus a readable time field in yyyy-MM-dd HH:mm:ss. The time
            // field and the compact serial come from separate DateTime.Now reads.
            Dictionary<string, object> encoding = new Dictionary<string, object>();
            encoding.Add("service", "heartbeat");
            encoding.Add("parkId", DravaLorInfo.parkNumber);
            encoding.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            encoding.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            string sign = Sign_KY.CreateSign(encoding, DravaLorInfo.secretKey);
            encoding.Add("sign", sign);
            string jsonObj = JsonConvert.SerializeObject(encoding);
            SocketClient.SendMsg(jsonObj, encoding["service"].ToString());
        }

        /// <summary>
        /// 上传入场记录
        /// </summary>
        public static void UploadCarIn(ParkPlateInfo plate)
        {
            // The entry record is keyed by inParkId. recordType is cParkType minus one, so
            // cParkType 1, which the replay path always sets, gives 0.
            Dictionary<string, object> encoding = new Dictionary<string, object>();
            encoding.Add("service", "uploadCarIn");
            encoding.Add("parkId", DravaLorInfo.parkNumber);
            encoding.Add("recordId", plate.inParkId.ToString());
            encoding.Add("carNumber", plate.plateNumber);
            encoding.Add("recordType", plate.cParkType - 1);
            // Colour text maps to a code from 0 to 4 in the order of the five cases. Any other
            // text falls to default and is sent as 0, the same as the first case. This includes
            // null, and the empty string a replayed DBNull column yields.
            switch (plate.plateColor)
            {
                case "蓝色":
                    encoding.Add("plateColor", 0);
                    break;
                case "黄色":
                    encoding.Add("plateColor", 1);
                    break;
                case "绿色":
                    encoding.Add("plateColor", 2);
                    break;
                case "黑色":
                    encoding.Add("plateColor", 3);
                    break;
                case "白色":
                    encoding.Add("plateColor", 4);
                    break;
                default:
                    encoding.Add("plateColor", 0);
                    break;
            }
            encoding.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // carType is 0 only for plateType 1. Every other value becomes 1, including the 0 left
            // by a failed parse in the replay path.
            if (plate.plateType == 1)
            {
                encoding.Add("carType", 0);
            }
            else
            {
                encoding.Add("carType", 1);
            }
            // cardType collapses authType to two values: 0 stays 0, and anything else, such as 2
            // or -1, becomes 1.
            encoding.Add("cardType", plate.authType == 0 ? 0 : 1);
            encoding.Add("inGateId", plate.InParkControlNumber.ToString());
            encoding.Add("inGateName", plate.InParkControlName);
            encoding.Add("inOperator", plate.InParkUserName);


            // The platform path is /evdaVia/{current yyyyMM}/{parkNumber}/{lane number}/{file
            // name}. The month comes from the send time, not the entry time, so a record re-sent
            // in a later month points to that later month's folder. If the name has no backslash,
            // LastIndexOf returns -1 and the whole name is used.
            string inImg = "/evdaVia/" + DateTime.Now.ToString("yyyyMM") + "/" + DravaLorInfo.parkNumber + "/" + plate.InParkControlNumber.ToString() + "/" + plate.InParkControlImageNameCopy.Substring(plate.InParkControlImageNameCopy.LastIndexOf("\\") + 1);
            encoding.Add("inImg", inImg);
            // Json.NET writes a null value as null by default, so the key is still present when
            // noLicenceUserId is null.
            encoding.Add("noLicenceUserId", plate.noLicenceUserId);
            encoding.Add("remark", "");
            // reqSerialNo is added before signing, so it is inside the signed set.
            encoding.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            string sign = Sign_KY.CreateSign(encoding, DravaLorInfo.secretKey);
            encoding.Add("sign", sign);
            string jsonObj = JsonConvert.SerializeObject(encoding);
            SocketClient.SendMsg(jsonObj, encoding["service"].ToString());

            // The image upload runs only after the record has gone to SendMsg, and only when
            // ImgUrlChecked is exactly 1. The local path is ParkImgUrl plus the stored name. The
            // name and lane passed to UploadImg are the same tail and lane number used in inImg,
            // so the uploaded file and the path in the record line up. For example, a stored name
            // ending in \a.jpg on lane 5 gives imgName a.jpg and equipment 5.
            if (DravaLorInfo.ImgUrlChecked == 1)
            {
                string ImgUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
                string ImgName = plate.InParkControlImageNameCopy.Substring(plate.InParkControlImageNameCopy.LastIndexOf("\\") + 1);
                UploadImg(ImgUrl, ImgName, plate.InParkControlNumber.ToString());
            }
        }
        /// <summary>
        /// 上传出场记录
        /// </summary>
        public static void UploadCarOut(ParkPlateInfo plate)
        {
            // The exit record is keyed by outParkId, not inParkId. It repeats the entry fields, so
            // one message carries the whole visit.
            Dictionary<string, object> encoding = new Dictionary<string, object>();
            encoding.Add("service", "uploadCarOut");
            encoding.Add("parkId", DravaLorInfo.parkNumber);
            encoding.Add("recordId", plate.outParkId.ToString());//停车场原始记录id
            encoding.Add("carNumber", plate.plateNumber);
            encoding.Add("recordType", plate.cParkType - 1);
            switch (plate.plateColor)
            {
                case "蓝色":
                    encoding.Add("plateColor", 0);
                    break;
                case "黄色":
                    encoding.Add("plateColor", 1);
                    break;
                case "绿色":
                    encoding.Add("plateColor", 2);
                    break;
                case "黑色":
                    encoding.Add("plateColor", 3);
                    break;
                case "白色":
                    encoding.Add("plateColor", 4);
                    break;
                default:
                    encoding.Add("plateColor", 0);
                    break;
            }
            encoding.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            encoding.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            if (plate.plateType == 1)
            {
                encoding.Add("carType", 0);
            }
            else
            {
                encoding.Add("carType", 1);
            }
            encoding.Add("cardType", plate.authType == 0 ? 0 : 1);
            encoding.Add("inGateId", plate.InParkControlNumber.ToString());
            encoding.Add("inGateName", plate.InParkControlName);
            encoding.Add("inOperator", plate.InParkUserName);


            // Here the entry image uses InParkControlImageName rather than its Copy name, while
            // the exit image below uses the Copy name. The uploads further down make the same
            // choice, so each path in the JSON names the file that is uploaded.
            string inImg = "/evdaVia/" + DateTime.Now.ToString("yyyyMM") + "/" + DravaLorInfo.parkNumber + "/" + plate.InParkControlNumber.ToString() + "/" + plate.InParkControlImageName.Substring(plate.InParkControlImageName.LastIndexOf("\\") + 1);
            encoding.Add("inImg", inImg);
            encoding.Add("outGateId", plate.OutParkControlNumber.ToString());
            encoding.Add("outGateName", plate.OutParkControlName);
            encoding.Add("outOperator", plate.OutParkUserName);
            string outImg = "/evdaVia/" + DateTime.Now.ToString("yyyyMM") + "/" + DravaLorInfo.parkNumber + "/" + plate.OutParkControlNumber.ToString() + "/" + plate.OutParkControlImageNameCopy.Substring(plate.OutParkControlImageNameCopy.LastIndexOf("\\") + 1);
            encoding.Add("outImg", outImg);
            // Amounts are rounded to two places and sent as strings. Math.Round defaults to
            // rounding half to even, so 2.345 becomes 2.34. actualPay adds prepaid and on-exit
            // money: prePayMoney 5 and nowPayMoney 3.456 give 8.456, sent as 8.46.
            encoding.Add("shouldPay", Math.Round(plate.receiveMoney, 2).ToString());
            encoding.Add("actualPay", Math.Round(plate.nowPayMoney + plate.prePayMoney, 2).ToString());
            encoding.Add("discountAmount", Math.Round(plate.freeMoney, 2).ToString());
            encoding.Add("discountReason", plate.freeRemark);
            // payed is a fixed 0 in every exit record sent from here.
            encoding.Add("payed", 0);
            encoding.Add("remark", "");
            encoding.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            string sign = Sign_KY.CreateSign(encoding, DravaLorInfo.secretKey);
            encoding.Add("sign", sign);
            string jsonObj = JsonConvert.SerializeObject(encoding);
            SocketClient.SendMsg(jsonObj, encoding["service"].ToString());

            // Two uploads follow: the entry snapshot under the entry lane, then the exit snapshot
            // under the exit lane. UploadImg checks each file on its own, so a missing entry
            // picture does not stop the exit picture.
            if (DravaLorInfo.ImgUrlChecked == 1)
            {
                string ImgUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                string ImgName = plate.InParkControlImageName.Substring(plate.InParkControlImageName.LastIndexOf("\\") + 1);
                UploadImg(ImgUrl, ImgName, plate.InParkControlNumber.ToString());

                ImgUrl = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                ImgName = plate.OutParkControlImageNameCopy.Substring(plate.OutParkControlImageNameCopy.LastIndexOf("\\") + 1);
                UploadImg(ImgUrl, ImgName, plate.OutParkControlNumber.ToString());

            }
        }
        /// <summary>
        /// 上传收费记录
        /// </summary>
        public static void UploadPayRecord(ParkPlateInfo plate)
        {
            // The payment is keyed by inParkId, the same id UploadCarIn sends as recordId. This
            // ties the payment to the entry record rather than to the exit record.
            Dictionary<string, object> encoding = new Dictionary<string, object>();
            encoding.Add("service", "uploadPayRecord");
            encoding.Add("parkId", DravaLorInfo.parkNumber);
            encoding.Add("recordId", plate.inParkId.ToString());
            // Only the first payment detail is read. With a null or empty list, tradeNo is an
            // empty string and payScene below falls back to 1.
            if (plate.payDetailList != null && plate.payDetailList.Count > 0)
            {
                encoding.Add("tradeNo", plate.payDetailList[0].orderNumber);
            }
            else
            {
                encoding.Add("tradeNo", "");
            }
            encoding.Add("carNumber", plate.plateNumber);
            if (plate.plateType == 1)
            {
                encoding.Add("carType", 0);
            }
            else
            {
                encoding.Add("carType", 1);
            }
            encoding.Add("cardType", plate.authType == 0 ? 0 : 1);
            encoding.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // payTime is the exit time, not the time of any earlier prepayment.
            encoding.Add("payTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            encoding.Add("shouldPay", Math.Round(plate.receiveMoney, 2).ToString());
            encoding.Add("actualPay", Math.Round(plate.nowPayMoney + plate.prePayMoney, 2).ToString());
            encoding.Add("discountAmount", Math.Round(plate.freeMoney, 2).ToString());
            encoding.Add("operator", plate.OutParkUserName);
            if (plate.payDetailList != null && plate.payDetailList.Count > 0)
            {
                // prepayType maps to three scenes: 1, 2 and 4 give 0; 3 gives 2; 5, 6 and any
                // unlisted code give 1. Codes 3 and 6 are the same type digits that RequestAutoPay
                // and BarCodePay put in orderSerial. For example, a first detail with prepayType 3
                // sends payScene 2.
                switch (plate.payDetailList[0].prepayType)
                {
                    case 1:
                    case 2:
                    case 4:
                        encoding.Add("payScene", 0);
                        break;
                    case 5:
                    case 6:
                        encoding.Add("payScene", 1);
                        break;
                    case 3:
                        encoding.Add("payScene", 2);
                        break;
                    default:
                        encoding.Add("payScene", 1);
                        break;
                }
            }
            else
            {
                encoding.Add("payScene", 1);
            }
            // payChannel is a fixed 0 whatever the payment detail says.
            encoding.Add("payChannel", 0);
            encoding.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            string sign = Sign_KY.CreateSign(encoding, DravaLorInfo.secretKey);
            encoding.Add("sign", sign);
            string jsonObj = JsonConvert.SerializeObject(encoding);
            SocketClient.SendMsg(jsonObj, encoding["service"].ToString());
        }



        /// <summary>
        /// 获取二维码
        /// </summary>
        public static void GetQrCode(GetQrCodeInfo qrCodeInfo)
        {
            // The three QR parameters are copied from the caller without checks. The method
            // returns nothing, so any reply is not read here.
            Dictionary<string, object> encoding = new Dictionary<string, object>();
            encoding.Add("service", "getQrCode");
            encoding.Add("parkId", DravaLorInfo.parkNumber);
            encoding.Add("qrCodeType", qrCodeInfo.qrCodeType);
            encoding.Add("gateId", qrCodeInfo.gateId);
            encoding.Add("ioDirection", qrCodeInfo.ioDirection);
            encoding.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            string sign = Sign_KY.CreateSign(encoding, DravaLorInfo.secretKey);
            encoding.Add("sign", sign);
            string jsonObj = JsonConvert.SerializeObject(encoding);
            SocketClient.SendMsg(jsonObj, encoding["service"].ToString());

        }

        /// <summary>
        /// 请求自动扣费
        /// </summary>
        public static void RequestAutoPay(ParkPlateInfo plate)
        {
            Dictionary<string, object> encoding = new Dictionary<string, object>();
            encoding.Add("service", "requestAutoPay");
            encoding.Add("parkId", DravaLorInfo.parkNumber);
            encoding.Add("recordId", plate.inParkId.ToString());
            // orderSerial and reqSerialNo read the clock separately, so their timestamps may
            // differ. For example, plate X1 gives X1_3_ followed by the 17-digit time.
            encoding.Add("orderSerial", plate.plateNumber + "_" + 3 + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));//订单标识 停车场生成，规则：车牌_类型(3)_流水号
            encoding.Add("carNumber", plate.plateNumber);
            encoding.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // parkTime is parkHourMinutes as supplied. price is nowPayMoney alone, without
            // prePayMoney, unlike actualPay in exit records.
            encoding.Add("parkTime", plate.parkHourMinutes);
            encoding.Add("price", Math.Round(plate.nowPayMoney, 2).ToString());
            // OutParkControlNumber is added without ToString, so Json.NET writes it as a JSON
            // number here. The entry and exit uploads send gate ids as strings.
            encoding.Add("outGateId", plate.OutParkControlNumber);
            encoding.Add("outGateName", plate.OutParkControlName);
            encoding.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            string sign = Sign_KY.CreateSign(encoding, DravaLorInfo.secretKey);
            encoding.Add("sign", sign);
            string jsonObj = JsonConvert.SerializeObject(encoding);
            SocketClient.SendMsg(jsonObj, encoding["service"].ToString());

        }

        /// <summary>
        /// 请求自动扣费
        /// </summary>
        public static string RequestAutoPayByJson(ParkPlateInfo plate)
        {
            // This builds the same signed payload as RequestAutoPay but returns it to the caller
            // instead of sending it; nothing leaves this method.
            Dictionary<string, object> encoding = new Dictionary<string, object>();
            encoding.Add("service", "requestAutoPay");
            encoding.Add("parkId", DravaLorInfo.parkNumber);
            encoding.Add("recordId", plate.inParkId.ToString());
            encoding.Add("orderSerial", plate.plateNumber + "_" + 3 + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));//订单标识 停车场生成，规则：车牌_类型(3)_流水号
            encoding.Add("carNumber", plate.plateNumber);
            encoding.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            encoding.Add("parkTime", plate.parkHourMinutes);
            encoding.Add("price", Math.Round(plate.nowPayMoney, 2).ToString());
            encoding.Add("outGateId", plate.OutParkControlNumber);
            encoding.Add("outGateName", plate.OutParkControlName);
            encoding.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            string sign = Sign_KY.CreateSign(encoding, DravaLorInfo.secretKey);
            encoding.Add("sign", sign);
            // ParkYunPayType and ParkPrePayType are added after signing, so they travel in the
            // JSON but are outside the signature. ParkPrePayType 3 matches the type digit in
            // orderSerial.
            encoding.Add("ParkYunPayType", ParkConfig.ParkYunPayType);
            encoding.Add("ParkPrePayType", 3);
            string jsonObj = JsonConvert.SerializeObject(encoding);
            return jsonObj;

        }



        /// <summary>
        /// 请求扫码支付
        /// </summary>
        public static void BarCodePay(ParkPlateInfo plate,string authCode)
        {
            // authCode is passed through unchecked and is part of the signed set. The order type
            // digit in orderSerial is 6.
            Dictionary<string, object> encoding = new Dictionary<string, object>();
            encoding.Add("service", "barCodePay");
            encoding.Add("parkId", DravaLorInfo.parkNumber);
            encoding.Add("recordId", plate.inParkId.ToString());
            encoding.Add("orderSerial", plate.plateNumber + "_" + 6 + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));//订单标识 停车场生成，规则：车牌_类型(6)_流水号
            encoding.Add("carNumber", plate.plateNumber);
            encoding.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            encoding.Add("parkTime", plate.parkHourMinutes);
            encoding.Add("price", Math.Round(plate.nowPayMoney, 2).ToString());
            encoding.Add("outGateId", plate.OutParkControlNumber);
            encoding.Add("outGateName", plate.OutParkControlName);
            encoding.Add("authCode", authCode);
            encoding.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            string sign = Sign_KY.CreateSign(encoding, DravaLorInfo.secretKey);
            encoding.Add("sign", sign);
            string jsonObj = JsonConvert.SerializeObject(encoding);
            SocketClient.SendMsg(jsonObj, encoding["service"].ToString());

        }

        /// <summary>
        /// 请求扫码支付
        /// </summary>
        public static string BarCodePayByJson(ParkPlateInfo plate, string authCode)
        {
            // This is the same as BarCodePay but returns the JSON. ParkYunPayType and
            // ParkPrePayType 6 are added after signing, so they are outside the signed set.
            Dictionary<string, object> encoding = new Dictionary<string, object>();
            encoding.Add("service", "barCodePay");
            encoding.Add("parkId", DravaLorInfo.parkNumber);
            encoding.Add("recordId", plate.inParkId.ToString());
            encoding.Add("orderSerial", plate.plateNumber + "_" + 6 + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));//订单标识 停车场生成，规则：车牌_类型(6)_流水号
            encoding.Add("carNumber", plate.plateNumber);
            encoding.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            encoding.Add("parkTime", plate.parkHourMinutes);
            encoding.Add("price", Math.Round(plate.nowPayMoney, 2).ToString());
            encoding.Add("outGateId", plate.OutParkControlNumber);
            encoding.Add("outGateName", plate.OutParkControlName);
            encoding.Add("authCode", authCode);
            encoding.Add("reqSerialNo", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            string sign = Sign_KY.CreateSign(encoding, DravaLorInfo.secretKey);
            encoding.Add("sign", sign);
            encoding.Add("ParkYunPayType", ParkConfig.ParkYunPayType);
            encoding.Add("ParkPrePayType", 6);
            string jsonObj = JsonConvert.SerializeObject(encoding);
            return jsonObj;
        }





        /// <summary>
        /// 图片上传
        /// </summary>
        /// <param name="fileUrl">图片地址（截图后的图片）</param>
        /// <param name="fileName">图片文件名称</param>
        /// <param name="cNumber">车道编号</param>
        public static void UploadImg(string fileUrl, string fileName,string cNumber)
        {
            // fileUrl is treated as a local path, since File.Exists checks it. A missing file is
            // logged, nothing is posted, and the caller gets no error.
            if (!File.Exists(fileUrl))
            {
                NetWorkLog.Save("图片不存在：" + fileUrl);
                return;
            }
            // All form values are strings. key and token come from DravaLorInfo, and imgType is a
            // fixed 1. projectName matches the first segment of the record paths, and community is
            // the park number, matching the second segment.
            Dictionary<string, string> formFields = new Dictionary<string, string>();
            formFields.Add("key", DravaLorInfo.ImgUrlKey);
            formFields.Add("token", DravaLorInfo.ImgUrlToken);
            formFields.Add("imgType", "1");
            formFields.Add("projectName", "evdaVia");
            formFields.Add("community", DravaLorInfo.parkNumber);
            formFields.Add("equipment", cNumber);//停车场设备编号（车道带id）
            formFields.Add("imgName", fileName);
            formFields.Add("imgFile", "");
            // The image is sent inline as Base64 in imgString, and imgFile is left empty. Post does
            // not URL-encode values, so the Base64 '+' is pre-escaped lest it decode as a space.
            formFields.Add("imgString", ImgToBase64.ImageToBase64(fileUrl).Replace("+", "%2B"));
            // isOBS is sent as an empty value.
            formFields.Add("isOBS", "");
            NetWorkLog.Save("上传图片 ["+fileName+"]：" + fileUrl + " 至 " + DravaLorInfo.ImgUrl);
            // The response text is written to the network log and not otherwise read.
            string result = HttpUtil.Post(DravaLorInfo.ImgUrl, formFields);
            NetWorkLog.Save("上传图片 [" + fileName + "]返回：" + result);
        }



        /// <summary>
        /// 补传出入场
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="type">1进场 2出场</param>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // A null table does nothing. type 1 replays entries, and any other value, not just 2,
            // replays exits.
            if (dataTable == null)
            {
                return;
            }
            if (type == 1)
            {

                // Columns are read by name. A missing column makes the DataRow indexer throw,
                // which stops the remaining rows.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    long id = 0;
                    // Numeric columns fall back to 0 when the text does not parse. A DBNull id
                    // gives an empty string from ToString, so it is sent as recordId 0.
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                    plate.inParkId = id;
                    // A failed parse sets the out value to DateTime.MinValue, so a blank stored
                    // time is reset to DateTime.Now.
                    DateTime InParkTime = DateTime.Now;
                    if (!DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out InParkTime))
                    {
                        InParkTime = DateTime.Now;
                    }
                    plate.InParkTime = InParkTime;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long m_InParkControlNumber = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out m_InParkControlNumber);
                    plate.InParkControlNumber = m_InParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // The Copy name replaces every occurrence of Plate with PlateCopy, so a path
                    // containing \Plate\ becomes \PlateCopy\. UploadCarIn sends and uploads this
                    // derived name.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int ChargeStandardId = 0;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(),out ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int authType = 0;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int plateType = 0;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int authTypeCode = 0;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out authTypeCode);
                    plate.authTypeCode = authTypeCode;
                    // cParkType is forced to 1, so every replayed entry goes out with recordType
                    // 0.
                    plate.cParkType = 1;
                    // Each row goes through UploadCarIn, including its optional image upload.
                    // DateUtil.Delay(500) then spaces out the next send.
                    UploadCarIn(plate);
                    DateUtil.Delay(500);
                }
            }
            else
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();

                    long outParkId = 0;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out outParkId);
                    plate.outParkId = outParkId;

                    long inParkId = 0;
                    // An exit row carries two ids: id becomes outParkId, the exit recordId, and
                    // inParkID links the row back to its entry.
                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out inParkId);
                    plate.inParkId = inParkId;
                    DateTime InParkTime = DateTime.Now;
                    if (!DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out InParkTime))
                    {
                        InParkTime = DateTime.Now;
                    }
                    plate.InParkTime = InParkTime;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long m_InParkControlNumber = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out m_InParkControlNumber);
                    plate.InParkControlNumber = m_InParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int ChargeStandardId = 0;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int authType = 0;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int plateType = 0;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int authTypeCode = 0;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out authTypeCode);
                    plate.authTypeCode = authTypeCode;
                    // OutParkTime has the same fallback as InParkTime: an unparsable value becomes
                    // the current time.
                    DateTime OutParkTime = DateTime.Now;
                    if (!DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out OutParkTime))
                    {
                        OutParkTime = DateTime.Now;
                    }
                    plate.OutParkTime = OutParkTime;
                    plate.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                    long outControlNumber = 0;
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out outControlNumber);
                    plate.OutParkControlNumber = outControlNumber;
                    plate.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                    plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    // The exit Copy name is derived the same way and is what UploadCarOut sends as
                    // outImg and uploads.
                    plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");


                    // Blank or unparsable money columns become 0. For example, a blank prePayMoney
                    // with nowPayMoney 4 gives actualPay 4.
                    decimal receiveMoney = 0;
                    decimal.TryParse(dataTable.Rows[i]["receiveMoney"].ToString(),out receiveMoney);
                    plate.receiveMoney = receiveMoney;

                    decimal freeMoney = 0;
                    decimal.TryParse(dataTable.Rows[i]["freeMoney"].ToString(), out freeMoney);
                    plate.freeMoney = freeMoney;

                    decimal prePayMoney = 0;
                    decimal.TryParse(dataTable.Rows[i]["prePayMoney"].ToString(), out prePayMoney);
                    plate.prePayMoney = prePayMoney;

                    decimal nowPayMoney = 0;
                    decimal.TryParse(dataTable.Rows[i]["nowPayMoney"].ToString(), out nowPayMoney);
                    plate.nowPayMoney = nowPayMoney;

                    // As with entries, cParkType 1 makes recordType 0 in the exit record.
                    plate.cParkType = 1;
                    UploadCarOut(plate);
                    DateUtil.Delay(500);
                }
            }
        }


        /// <summary>
        /// 补传闸机信息
        /// </summary>
        public static void UploadGate()
        {
            // table stays null if the query throws, because the exception is swallowed. The null
            // check below then skips all sending.
            DataTable table=null;
            int operateType = 0;

            try
            {
                 // The query selects gates with cCameraState below 3 whose upload_yun is 0 or
                 // null. This method does not change upload_yun.
                 table = DBHelper.ExecuteDataTable("select * from Sys_Park_Control where cCameraState<3 and (upload_yun=0  or upload_yun is null)");

            }
            catch (Exception)
            {}

            
            if (table!=null&&table.Rows.Count>0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // isDel 1 sends operateType 3. Any other value sends 1, including a blank
                    // column parsed to 0. operateType is reassigned on every row, so no value
                    // carries over.
                    int isDel=0;
                    int.TryParse(table.Rows[i]["isDel"].ToString(),out isDel);
                    int id = 0;
                    int.TryParse(table.Rows[i]["id"].ToString(), out id);
                    if (isDel==1)
                    {
                        operateType = 3;
                    }
                    else
                    {
                        operateType = 1;
                    }
                    long cNumber = 0;
                    long.TryParse(table.Rows[i]["cNumber"].ToString(), out cNumber);

                    Dictionary<string, object> sData = new Dictionary<string, object>();
                    sData.Add("service", "uploadGate");
                    sData.Add("parkId", DravaLorInfo.parkNumber);
                    // gateId is the parsed cNumber and is written as a JSON number. A value that
                    // does not parse is sent as 0.
                    sData.Add("gateId", cNumber);
                    sData.Add("gateName", table.Rows[i]["cName"].ToString());
                    sData.Add("cameraIp", table.Rows[i]["cCameraIP"].ToString());
                    int cParkType = 0;
                    int cIOType = 0;
                    int.TryParse(table.Rows[i]["cParkType"].ToString(),out cParkType);
                    int.TryParse(table.Rows[i]["cIOType"].ToString(), out cIOType);
                    // gateType is 0 only for cParkType 1 and 1 otherwise. ioDirection is 1 only
                    // for cIOType 1 and 0 otherwise, the opposite polarity from gateType.
                    if (cParkType == 1)
                    {
                        sData.Add("gateType", 0);
                    }
                    else
                    {
                        sData.Add("gateType", 1);
                    }
                    if (cIOType == 1)
                    {
                        sData.Add("ioDirection", 1);
                    }
                    else
                    {
                        sData.Add("ioDirection", 0);
                    }
                    sData.Add("operateType", operateType);
                    // The serial puts the row id and operation in front of the time. For example,
                    // deleted gate id 7 gives 7_3_ followed by the 17-digit time, so rows sent in
                    // the same millisecond still differ.
                    sData.Add("reqSerialNo", id +"_"+ operateType+"_" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));

                    string sign = Sign_KY.CreateSign(sData, DravaLorInfo.secretKey);

                    sData.Add("sign", sign);

                    string jsonObj = JsonConvert.SerializeObject(sData);

                    SocketClient.SendMsg(jsonObj, sData["service"].ToString());
                    // DateUtil.Delay(500) spaces consecutive gate sends in the same way as the
                    // record replay.
                    DateUtil.Delay(500);
                }


            }
        }
    }
}
