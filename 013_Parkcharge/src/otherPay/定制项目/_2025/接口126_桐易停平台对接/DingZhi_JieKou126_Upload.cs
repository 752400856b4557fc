/*
 * Reports parking activity to a remote parking platform: a heartbeat with space counts, entry and
 * exit records, their photos, payment records, and plate-change and deletion entries read from an
 * operation log. Every request is built the same way. A business dictionary is serialized to JSON
 * and logged in readable form, then AES-encrypted into the data field of an envelope holding
 * app_id, version and timestamp. The envelope is signed with the configured RSA private key and
 * posted. Each heartbeat first works through pending plate-change and deletion log rows. An
 * accepted entry or exit record triggers the photo upload, an accepted exit with a charge also
 * triggers the payment upload, and results are written back through upload_third and upload_yun.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

namespace Park_charge.otherPay.定制项目._2025.接口126_桐易停平台对接
{
    /// <summary>
    /// All members are static and keep no state of their own; app id, park id, keys and base URL
    /// are read from ParkConfig at each call, so every upload uses the settings current at that
    /// moment.
    /// </summary>
    public class DingZhi_JieKou126_Upload
    {
        // 车辆上传后增加标记，便于补传车辆
        public const string indexStr = "{dz126}";

        /// <summary>
        /// 普通心跳
        /// </summary>
        public static void heart()
        {
            #region 监测是否有更改车牌车辆

            // Pending plate changes and then deletions are sent before the heartbeat itself; each
            // of these calls handles at most 10 log rows, so a larger backlog is worked off over
            // several heartbeats.
            UploadModifyRecord();

            #endregion 监测是否有更改车牌车辆

            #region 监测是否有删除车牌车辆

            UploadDeleteRecord();

            #endregion 监测是否有删除车牌车辆

            // Envelope fields shared by every request in this class; data and sign are appended
            // later, and the order of those two additions matters.
            Dictionary<string, object> postData = new Dictionary<string, object>
            {
                { "app_id" , Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_appId },
                { "version" , "1.0" },
                { "timestamp" , System.DateTime.Now.ToString("yyyyMMddHHmmss") }
            };

            // open_parking_number repeats the total count, and remain_parking_number is the
            // free-space count from SysParkPlateDao, both read at the moment the heartbeat is
            // built.
            Dictionary<string, object> headDataArr = new Dictionary<string, object>
            {
                { "park_id" , Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_parkId },
                { "total_parking_number" , SysParkPlateDao.AllTotalCount },
                { "remain_parking_number" , SysParkPlateDao.ResidualSit },
                { "open_parking_number" , SysParkPlateDao.AllTotalCount },
                { "event_time" , System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            };

            string headDataJson = JsonConvert.SerializeObject(headDataArr);

            string logStr = " [桐易停平台对接-上传心跳] ";
            // The readable JSON is logged here because only its encrypted form appears in the
            // posted body logged below.
            NetWorkLog.Save("发送服务端数据：" + logStr + "|明文：" + headDataJson);

            postData.Add("data", DingZhi_JieKou126_Sign.AesEncrypt(headDataJson, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_aesKey));          //AES加密数据
            // data must be added before this line: CreateSign is handed the envelope holding
            // app_id, version, timestamp and data, and sign is added only afterwards, so it is not
            // part of its own input.
            postData.Add("sign", DingZhi_JieKou126_Sign.CreateSign(postData, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_rsaPrivateKey));     //加签

            string postJson = JsonConvert.SerializeObject(postData);
            NetWorkLog.Save("发送服务端数据：" + logStr + postJson);
            // The heartbeat reply is only logged; no field of it is checked and nothing is written
            // back to the database.
            string returnStr = HttpUtil.PostByJson(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_httpUrl + "/api/mercury/park/heartbeat", postJson);            //正式上传
            NetWorkLog.Save("收到服务端数据：" + logStr + returnStr);
        }

        /// <summary>
        /// 场内记录
        /// </summary>
        /// <param name="plate"> 车辆信息 </param>
        /// <param name="ioType"> 进出场类型：1=入场，2=出场</param>
        public static void UploadInOutData(Park_common.entity.chargeSys.ParkPlateInfo plate, int ioType)
        {
            // Any ioType other than 1 takes the exit branch below, not only 2, so the caller must
            // pass 1 for an entry.
            Dictionary<string, object> postData = new Dictionary<string, object>
            {
                { "app_id" , Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_appId },
                { "version" , "1.0" },
                { "timestamp" , System.DateTime.Now.ToString("yyyyMMddHHmmss") }
            };

            Dictionary<string, object> headDataArr = new Dictionary<string, object>
            {
                { "park_id" , Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_parkId }
            };

            //1=入场
            if (ioType == 1)
            {
                //1.固定车
                if (plate.inWay == 3)
                {
                    // When inWay is 3 the colour is sent as 0 whatever plateColor holds; every
                    // other vehicle maps its colour name through the switch.
                    headDataArr.Add("plate_no", plate.plateNumber);
                    headDataArr.Add("plate_color", 0);
                }
                else
                {
                    headDataArr.Add("plate_no", plate.plateNumber);
                    // Colour names map to codes 蓝色 1, 黄色 2, 白色 3, 黑色 4, 绿色 and 黄绿色 5; any other
                    // name, or null, falls to the default 0.
                    switch (plate.plateColor)
                    {
                        case "蓝色": headDataArr.Add("plate_color", 1); break;

                        case "黄色": headDataArr.Add("plate_color", 2); break;

                        case "白色": headDataArr.Add("plate_color", 3); break;

                        case "黑色": headDataArr.Add("plate_color", 4); break;

                        case "绿色":
                        case "黄绿色": headDataArr.Add("plate_color", 5); break;

                        default: headDataArr.Add("plate_color", 0); break;
                    }
                }

                // authType 0 is sent as type 0 and every other value as 1, so authType 2 also
                // gives 1.
                headDataArr.Add("type", plate.authType == 0 ? 0 : 1);                //与[type]字段相反1=临时，0月租
                // order_no is the local parkInOutOrder, the same key the photo and payment uploads
                // send for this visit.
                headDataArr.Add("order_no", plate.parkInOutOrder);
                headDataArr.Add("in_time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                headDataArr.Add("total_parking_number", SysParkPlateDao.AllTotalCount);            //入场必添加，之后心跳也添加
                headDataArr.Add("remain_parking_number", SysParkPlateDao.ResidualSit);            //入场必添加，之后心跳也添加
                headDataArr.Add("open_parking_number", SysParkPlateDao.AllTotalCount);            //入场必添加，之后心跳也添加
                // string.Concat turns the control number into text so lane_id goes out as a JSON
                // string; a null value gives an empty string.
                headDataArr.Add("lane_id", string.Concat(plate.InParkControlNumber));
                headDataArr.Add("lane_name", plate.InParkControlName);
                headDataArr.Add("car_owner", plate.personName);
                // Only a green or yellow-green plate is sent as car_type 2. Every other colour is
                // sent as 1.
                headDataArr.Add("car_type", "绿色".Equals(plate.plateColor) || "黄绿色".Equals(plate.plateColor) ? 2 : 1);            //车牌类型  1：普通车牌   2：新能源车牌 3:摩托车牌
                // upload_time is the moment of sending, separate from in_time, so a late upload
                // still reports the real entry time.
                headDataArr.Add("upload_time", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                string headDataJson = JsonConvert.SerializeObject(headDataArr);

                string logStr = " [桐易停平台对接-上传进场记录] ";
                NetWorkLog.Save("发送服务端数据：" + logStr + "|明文：" + headDataJson);

                postData.Add("data", DingZhi_JieKou126_Sign.AesEncrypt(headDataJson, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_aesKey));  //AES加密数据
                postData.Add("sign", DingZhi_JieKou126_Sign.CreateSign(postData, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_rsaPrivateKey));        //加签

                string postJson = JsonConvert.SerializeObject(postData);
                NetWorkLog.Save("发送服务端数据：" + logStr + postJson);

                string returnStr = HttpUtil.PostByJson(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_httpUrl + "/api/mercury/park/inrecord", postJson);          //正式上传
                NetWorkLog.Save("收到服务端数据：" + logStr + returnStr);

                JObject jo = null;
                try
                {
                    // Any parse failure, including a reply that is valid JSON but not an object
                    // and so fails the cast, is caught and logged, leaving jo null so the record
                    // stays unmarked.
                    jo = (JObject)JsonConvert.DeserializeObject(returnStr);

                    //-成功  超时或者提示“{"code":401,"msg":"token无效或已过期","data":null,"success":false}”
                }
                catch (System.Exception e)
                {
                    NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + returnStr);
                }

                // code is compared as text, so both a numeric 0 and the string "0" pass; a missing
                // code or any other value leaves the row unmarked and skips the photo.
                if (jo != null && jo.ContainsKey("code") && jo.GetValue("code").ToString() == "0")
                {
                    // Only a parsed reply whose code is "0" marks the record. The marker is
                    // appended to upload_third each time, so a record
                    // uploaded twice carries indexStr twice.
                    Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.inParkId); //上传标记

                    // The photo is sent only after the record is accepted, and its own result does
                    // not affect the marker already written.
                    UploadImage(plate, ioType);
                }
            }
            else//2=出场
            {
                //1.固定车
                if (plate.inWay == 3)
                {
                    // The exit payload uses the same colour and type rules as entry and adds
                    // out_time plus the exit lane instead of the entry lane.
                    headDataArr.Add("plate_no", plate.plateNumber);
                    headDataArr.Add("plate_color", 0);
                }
                else
                {
                    headDataArr.Add("plate_no", plate.plateNumber);
                    switch (plate.plateColor)
                    {
                        case "蓝色": headDataArr.Add("plate_color", 1); break;

                        case "黄色": headDataArr.Add("plate_color", 2); break;

                        case "白色": headDataArr.Add("plate_color", 3); break;

                        case "黑色": headDataArr.Add("plate_color", 4); break;

                        case "绿色":
                        case "黄绿色": headDataArr.Add("plate_color", 5); break;

                        default: headDataArr.Add("plate_color", 0); break;
                    }
                }

                headDataArr.Add("type", plate.authType == 0 ? 0 : 1);                //与[type]字段相反1=临时，0月租
                headDataArr.Add("order_no", plate.parkInOutOrder);
                headDataArr.Add("in_time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // Both times are sent on exit, so the platform receives the whole stay in one
                // record.
                headDataArr.Add("out_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                headDataArr.Add("total_parking_number", SysParkPlateDao.AllTotalCount);            //入场必添加，之后心跳也添加
                headDataArr.Add("remain_parking_number", SysParkPlateDao.ResidualSit);            //入场必添加，之后心跳也添加
                headDataArr.Add("open_parking_number", SysParkPlateDao.AllTotalCount);            //入场必添加，之后心跳也添加
                // The lane here comes from the exit control, not the entry one used in the entry
                // branch.
                headDataArr.Add("lane_id", string.Concat(plate.OutParkControlNumber));
                headDataArr.Add("lane_name", plate.OutParkControlName);
                headDataArr.Add("car_owner", plate.personName);
                headDataArr.Add("car_type", "绿色".Equals(plate.plateColor) || "黄绿色".Equals(plate.plateColor) ? 2 : 1);            //车牌类型  1：普通车牌   2：新能源车牌 3:摩托车牌
                headDataArr.Add("upload_time", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                string headDataJson = JsonConvert.SerializeObject(headDataArr);

                string logStr = " [桐易停平台对接-上传出场记录] ";
                NetWorkLog.Save("发送服务端数据：" + logStr + "|明文：" + headDataJson);

                postData.Add("data", DingZhi_JieKou126_Sign.AesEncrypt(headDataJson, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_aesKey));//AES加密数据
                postData.Add("sign", DingZhi_JieKou126_Sign.CreateSign(postData, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_rsaPrivateKey));//加签

                string postJson = JsonConvert.SerializeObject(postData);
                NetWorkLog.Save("发送服务端数据：" + logStr + postJson);

                string returnStr = HttpUtil.PostByJson(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_httpUrl + "/api/mercury/park/outrecord", postJson);            //正式上传
                NetWorkLog.Save("收到服务端数据：" + logStr + returnStr);

                JObject jo = null;
                try
                {
                    // Same parsing rule as entry: a failed parse leaves jo null, so the exit row
                    // is not marked and neither photo nor payment is sent.
                    jo = (JObject)JsonConvert.DeserializeObject(returnStr);

                    //-成功  超时或者提示“{"code":401,"msg":"token无效或已过期","data":null,"success":false}”
                }
                catch (System.Exception e)
                {
                    NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + returnStr);
                }

                if (jo != null && jo.ContainsKey("code") && jo.GetValue("code").ToString() == "0")
                {
                    // This uses the same rule as entry: only a reply whose code is "0" appends the
                    // marker and goes on to the photo and payment uploads.
                    Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.outParkId); //上传标记

                    // ioType is passed on so UploadImage picks the exit photo and exit time; the
                    // payment upload follows only after this call, and only for a charge above
                    // zero.
                    UploadImage(plate, ioType);

                    // 有收费记录才上传
                    if (plate.receiveMoney > 0)
                    {
                        // 上传支付记录
                        UploadPayRecord(plate);
                    }
                }
            }
        }

        /// <summary>
        /// 图片
        /// </summary>
        /// <param name="plate"> 车辆信息 </param>
        /// <param name="ioType"> 进出场类型：1=入场，2=出场</param>
        private static void UploadImage(Park_common.entity.chargeSys.ParkPlateInfo plate, int ioType)
        {
            // This envelope is later sent as multipart form fields rather than as a JSON body,
            // with the photo attached as a file part.
            Dictionary<string, object> postData = new Dictionary<string, object>
            {
                { "app_id", Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_appId },
                { "version" , "1.0" },
                { "timestamp", System.DateTime.Now.ToString("yyyyMMddHHmmss") }
            };

            // order_no ties the photo to the entry or exit record uploaded just before under the
            // same number.
            Dictionary<string, object> headDataArr = new Dictionary<string, object>
            {
                { "park_id" , Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_parkId },
                { "order_no", plate.parkInOutOrder }
            };
            // As in the in/out and payment records, "黄绿色" is sent as 5.
            switch (plate.plateColor)
            {
                // There is no inWay check here, so a vehicle whose record was sent with colour 0
                // because inWay is 3 still gets its mapped colour on the photo.
                case "蓝色": headDataArr.Add("plate_color", 1); break;

                case "黄色": headDataArr.Add("plate_color", 2); break;

                case "白色": headDataArr.Add("plate_color", 3); break;

                case "黑色": headDataArr.Add("plate_color", 4); break;

                case "绿色":
                case "黄绿色": headDataArr.Add("plate_color", 5); break;

                default: headDataArr.Add("plate_color", 0); break;
            }
            // type is derived from ioType: entry 1 gives 0 and exit 2 gives 1.
            headDataArr.Add("type", ioType - 1);
            //本地保存的图片地址
            string filePath = "";
            if (ioType == 1)
            {
                // The stored image name is first tried as a complete path; only if no file exists
                // there is ParkImgUrl put in front, so both full paths and names relative to the
                // image folder work.
                filePath = plate.InParkControlImageName;
                if (!System.IO.File.Exists(filePath))
                {
                    filePath = Park_common.config.ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                }
                // image_time is the entry time of the record, not the time of this upload.
                headDataArr.Add("image_time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                filePath = plate.OutParkControlImageName;

                if (!System.IO.File.Exists(filePath))
                {
                    // Same fallback as entry, using the exit image and, below, the exit time.
                    filePath = Park_common.config.ParkConfig.ParkImgUrl + plate.OutParkControlImageName;
                }
                headDataArr.Add("image_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            string fileName = "";
            if (!string.IsNullOrEmpty(filePath))
            {
                // fileName is the text after the last backslash, e.g. img\a.jpg gives a.jpg; with
                // no backslash LastIndexOf gives -1, the start index becomes 0 and the whole
                // string is kept.
                fileName = filePath.Substring(filePath.LastIndexOf("\\") + 1);
            }

            string headDataJson = JsonConvert.SerializeObject(headDataArr);

            string logStr = " [桐易停平台对接-上传图片] ";
            NetWorkLog.Save("发送服务端数据：" + logStr + "|明文：" + headDataJson);

            postData.Add("data", DingZhi_JieKou126_Sign.AesEncrypt(headDataJson, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_aesKey));          //AES加密数据
            postData.Add("sign", DingZhi_JieKou126_Sign.CreateSign(postData, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_rsaPrivateKey));     //加签

            // postJson is built only for the log; the upload below sends the postData entries as
            // separate form fields.
            string postJson = JsonConvert.SerializeObject(postData);
            NetWorkLog.Save("发送服务端数据：" + logStr + postJson);

            // HttpUploadFile returns an empty string after a web error, and the reply is only
            // logged, so a failed photo leaves the record's upload marker in place and is not
            // retried here.
            string returnStr = HttpUploadFile(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_httpUrl + "/api/park/imageupload", filePath, fileName, postData, Encoding.UTF8);
            NetWorkLog.Save("收到服务端数据：" + logStr + returnStr);
        }

        /// <summary>
        /// 支付记录
        /// </summary>
        /// <param name="plate"> 车辆信息 </param>
        public static void UploadPayRecord(Park_common.entity.chargeSys.ParkPlateInfo plate)
        {
            // Called only from the exit branch after the exit record is accepted and when
            // receiveMoney is above zero.
            Dictionary<string, object> postData = new Dictionary<string, object>
            {
                { "app_id" , Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_appId },
                { "version" , "1.0" },
                { "timestamp" , System.DateTime.Now.ToString("yyyyMMddHHmmss") }
            };

            Dictionary<string, object> headDataArr = new Dictionary<string, object>
            {
                { "park_id" , Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_parkId },
                { "plate_no" , plate.plateNumber }
            };

            // Same colour mapping as the other uploads, again without the inWay check used for
            // in/out records.
            switch (plate.plateColor)
            {
                case "蓝色": headDataArr.Add("plate_color", 1); break;

                case "黄色": headDataArr.Add("plate_color", 2); break;

                case "白色": headDataArr.Add("plate_color", 3); break;

                case "黑色": headDataArr.Add("plate_color", 4); break;

                case "绿色":
                case "黄绿色": headDataArr.Add("plate_color", 5); break;

                default: headDataArr.Add("plate_color", 0); break;
            }

            headDataArr.Add("order_no", plate.parkInOutOrder);
            // bill_no repeats order_no, so each visit carries one bill number equal to its order
            // number.
            headDataArr.Add("bill_no", plate.parkInOutOrder);

            // The exit lane is sent because the charge is settled at exit.
            headDataArr.Add("lane_id", string.Concat(plate.OutParkControlNumber));
            headDataArr.Add("lane_name", plate.OutParkControlName);

            headDataArr.Add("in_time", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

            headDataArr.Add("out_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // charge_time and pay_time both reuse the exit time; no separate payment timestamp is
            // read.
            headDataArr.Add("charge_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            headDataArr.Add("pay_time", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

            // No external trade number is taken from the vehicle data; the field is always sent
            // empty.
            headDataArr.Add("out_trade_no", "");
            // Amounts are rounded to two places, scaled to cents and cast to int, which drops any
            // remaining fraction; 7.5 gives 750.
            headDataArr.Add("receivable_amount", (int)(System.Math.Round(plate.receiveMoney, 2) * 100));          //应收金额，以分为单位

            headDataArr.Add("discount_amount", (int)(System.Math.Round(plate.freeMoney, 2) * 100));           //优惠金额，以分为单位
            // actual_amount is prepaid plus paid-at-exit money, e.g. 5 + 2.5 gives 750, while
            // receivable and discount come from their own fields, so the three are not checked to
            // add up.
            headDataArr.Add("actual_amount", (int)(System.Math.Round(plate.prePayMoney + plate.nowPayMoney, 2) * 100));   //实收金额，以分为单位

            headDataArr.Add("charge_source", 1);                                  //缴费来源 1-PDA 2-自助支付(人脸) 3-自助支付(码 CPC) 4:自助支付(云屏) 5-预结算支付 6-出口快捷放行
            // Any prepaid amount marks the payment as electronic 3000 from terminal 2007, even
            // when part was paid at the exit; with nothing prepaid it is cash 1000 at exit
            // terminal 1000.
            headDataArr.Add("charge_channel", plate.prePayMoney > 0 ? "3000" : "1000");    //缴费通道 1000-现金 2000-刷卡 3000-电子支付（微信支付宝） 4000-代缴（扫车牌）
            headDataArr.Add("charge_terminal", plate.prePayMoney > 0 ? "2007" : "1000");   //缴费终端 PDA缴费：1000-出口PDA 1001-入口PDA 自助缴费：2001-缴费机 2002-支付宝后台支付 2003-支付宝前台支付 2004-微信后台支付 2005-微信公众号支付 2006-微信收钱码支付 2007-微信小程序扫码 2008-微信PC扫码

            headDataArr.Add("upload_time", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            string headDataJson = JsonConvert.SerializeObject(headDataArr);

            string logStr = " [桐易停平台对接-上传缴费记录] ";
            NetWorkLog.Save("发送服务端数据：" + logStr + "|明文：" + headDataJson);

            postData.Add("data", DingZhi_JieKou126_Sign.AesEncrypt(headDataJson, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_aesKey));         //AES加密数据
            postData.Add("sign", DingZhi_JieKou126_Sign.CreateSign(postData, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_rsaPrivateKey));    //加签

            string postJson = JsonConvert.SerializeObject(postData);
            NetWorkLog.Save("发送服务端数据：" + logStr + postJson);

            // The reply is only logged; a rejected payment upload leaves nothing in the database
            // and is not retried by this class.
            string returnStr = HttpUtil.PostByJson(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_httpUrl + "/api/mercury/park/payrecord", postJson);
            NetWorkLog.Save("收到服务端数据：" + logStr + returnStr);
        }

        /// <summary>
        /// 车辆修改记录
        /// </summary>
        public static void UploadModifyRecord()
        {
            // Takes up to 10 plate-change rows (opType 2) whose upload_yun is null or 0; rows
            // later marked 1 or 2 are never selected again, so there is no automatic retry.
            string sqlstr = "select top 10 * from Sys_Park_InParkRecord_OpLog where opType=2 and (upload_yun is null or upload_yun=0) ";
            DataTable dt = Park_common.unit.DBHelper.ExecuteDataTable(sqlstr);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    string plateNumber = dr["plateNumber"].ToString();

                    // The log row's plateNumber is treated as the current plate and looked up in
                    // the in-park records, with single quotes doubled for the SQL literal; top 1
                    // has no ordering, so with several matches any one may be used.
                    string query_sqlStr = "select top 1 * from Sys_Park_InParkRecords where plateNumber='" + plateNumber.Replace("'", "''") + "'";
                    DataTable query_dt = Park_common.unit.DBHelper.ExecuteDataTable(query_sqlStr);
                    if (query_dt != null && query_dt.Rows.Count > 0)
                    {
                        DataRow query_dr = query_dt.Rows[0];

                        Dictionary<string, object> postData = new Dictionary<string, object>
                        {
                            { "app_id" , Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_appId },
                            { "version" , "1.0" },
                            { "timestamp" , System.DateTime.Now.ToString("yyyyMMddHHmmss") }
                        };

                        // old_plate_no comes from the log row, while the new plate and the order
                        // number come from the in-park record found above.
                        Dictionary<string, object> headDataArr = new Dictionary<string, object>
                        {
                            { "park_id" , Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_parkId },
                            { "old_plate_no" , dr["old_plateNumber"].ToString() },
                            { "plate_no" , query_dr["plateNumber"].ToString() },
                            { "order_no" , query_dr["parkInOutOrder"].ToString() },
                        };

                        // Both colours are taken from the current record, so old_plate_color
                        // always equals plate_color.
                        switch (query_dr["plateColor"].ToString())
                        {
                            case "蓝色": headDataArr.Add("plate_color", 1); headDataArr.Add("old_plate_color", 1); break;

                            case "黄色": headDataArr.Add("plate_color", 2); headDataArr.Add("old_plate_color", 2); break;

                            case "白色": headDataArr.Add("plate_color", 3); headDataArr.Add("old_plate_color", 3); break;

                            case "黑色": headDataArr.Add("plate_color", 4); headDataArr.Add("old_plate_color", 4); break;

                            case "绿色":
                            case "黄绿色": headDataArr.Add("plate_color", 5); headDataArr.Add("old_plate_color", 5); break;

                            default: headDataArr.Add("plate_color", 0); headDataArr.Add("old_plate_color", 0); break;
                        }

                        // authType is read as text, so only a stored 0 gives type 0 and any other
                        // value, including null, gives 1.
                        headDataArr.Add("type", query_dr["authType"].ToString() == "0" ? 0 : 1);
                        headDataArr.Add("car_type", "绿色".Equals(query_dr["plateColor"].ToString()) || "黄绿色".Equals(query_dr["plateColor"].ToString()) ? 2 : 1);            //车牌类型  1：普通车牌   2：新能源车牌 3:摩托车牌
                        // in_time is converted to a date and formatted as "yyyy-MM-dd HH:mm:ss".
                        headDataArr.Add("in_time", System.Convert.ToDateTime(query_dr["InParkTime"]).ToString("yyyy-MM-dd HH:mm:ss"));
                        headDataArr.Add("upload_time", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                        string headDataJson = JsonConvert.SerializeObject(headDataArr);

                        string logStr = " [桐易停平台对接-上传车辆修改记录] ";
                        NetWorkLog.Save("发送服务端数据：" + logStr + "|明文：" + headDataJson);

                        postData.Add("data", DingZhi_JieKou126_Sign.AesEncrypt(headDataJson, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_aesKey));      //AES加密数
                        postData.Add("sign", DingZhi_JieKou126_Sign.CreateSign(postData, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_rsaPrivateKey));      //加签

                        string postJson = JsonConvert.SerializeObject(postData);
                        NetWorkLog.Save("发送服务端数据：" + logStr + postJson);
                        // Each change is posted on its own; the batch is not combined into one
                        // request.
                        string returnStr = HttpUtil.PostByJson(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_httpUrl + "/api/mercury/park/modifyrecord", postJson);     // post
                        NetWorkLog.Save("收到服务端数据：" + logStr + returnStr);

                        JObject jo = null;
                        try
                        {
                            jo = (JObject)JsonConvert.DeserializeObject(returnStr);

                            //-成功  超时或者提示“{"code":401,"msg":"token无效或已过期","data":null,"success":false}”
                        }
                        catch (System.Exception e)
                        {
                            NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + returnStr);
                        }
                        // An accepted change is marked 1 and anything else 2, so a rejected or
                        // unreadable reply also removes the row from the pending set.
                        if (jo != null && jo.ContainsKey("code") && jo.GetValue("code").ToString() == "0")
                        {
                            Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecord_OpLog set upload_yun=1  where id=" + dr["id"].ToString());
                        }
                        else
                        {
                            Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecord_OpLog set upload_yun=2  where id=" + dr["id"].ToString());
                        }
                        // DateUtil.Delay runs after each posted change, spacing the requests of
                        // one batch apart.
                        Park_common.unit.DateUtil.Delay(200);
                    }
                    else
                    {
                        // When the plate has no in-park record nothing is sent, yet the log row is
                        // marked 1 so it is not picked up again.
                        Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecord_OpLog set upload_yun=1  where id=" + dr["id"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 车辆删除记录
        /// </summary>
        public static void UploadDeleteRecord()
        {
            // Same batching as plate changes, but for deletion rows with opType 1.
            string sqlstr = "select top 10 * from Sys_Park_InParkRecord_OpLog where opType=1 and (upload_yun is null or upload_yun=0) ";
            DataTable dt = Park_common.unit.DBHelper.ExecuteDataTable(sqlstr);
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // The plate is sent exactly as stored in the log row; no in-park record is
                    // looked up for deletions.
                    string plateNumber = dr["plateNumber"].ToString();

                    {
                        Dictionary<string, object> postData = new Dictionary<string, object>
                        {
                            { "app_id" , Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_appId },
                            { "version" , "1.0" },
                            { "timestamp" , System.DateTime.Now.ToString("yyyyMMddHHmmss") }
                        };

                        Dictionary<string, object> headDataArr = new Dictionary<string, object>
                        {
                            { "park_id" , Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_parkId }
                        };

                        // Deletion rows carry no order number, so a fresh one is built from the
                        // park id followed by DateUtil.GetMilliseconds of the current time, and it
                        // is not tied to the deleted visit.
                        string order_no = string.Concat(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_parkId, Park_common.unit.DateUtil.GetMilliseconds(System.DateTime.Now));

                        headDataArr.Add("order_no", order_no);
                        headDataArr.Add("plate_no", plateNumber);
                        // Colour is always sent as 0 because the log row's colour is not read.
                        headDataArr.Add("plate_color", 0);

                        headDataArr.Add("upload_time", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                        string headDataJson = JsonConvert.SerializeObject(headDataArr);

                        string logStr = " [桐易停平台对接-上传车辆删除记录] ";
                        NetWorkLog.Save("发送服务端数据：" + logStr + "|明文：" + headDataJson);

                        postData.Add("data", DingZhi_JieKou126_Sign.AesEncrypt(headDataJson, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_aesKey));      //AES加密数
                        postData.Add("sign", DingZhi_JieKou126_Sign.CreateSign(postData, Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_rsaPrivateKey));      //加签

                        string postJson = JsonConvert.SerializeObject(postData);
                        NetWorkLog.Save("发送服务端数据：" + logStr + postJson);
                        string returnStr = HttpUtil.PostByJson(Park_common.config.ParkConfig.ParkServer_DingZhi_JieKou126_httpUrl + "/api/mercury/park/deleterecord", postJson);     // post
                        NetWorkLog.Save("收到服务端数据：" + logStr + returnStr);

                        JObject jo = null;
                        try
                        {
                            jo = (JObject)JsonConvert.DeserializeObject(returnStr);

                            //-成功  超时或者提示“{"code":401,"msg":"token无效或已过期","data":null,"success":false}”
                        }
                        catch (System.Exception e)
                        {
                            NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + returnStr);
                        }
                        // Marking follows the plate-change rule: 1 when accepted, 2 otherwise, and
                        // neither value is selected again.
                        if (jo != null && jo.ContainsKey("code") && jo.GetValue("code").ToString() == "0")
                        {
                            Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecord_OpLog set upload_yun=1  where id=" + dr["id"].ToString());
                        }
                        else
                        {
                            Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecord_OpLog set upload_yun=2  where id=" + dr["id"].ToString());
                        }
                        // Same pause as in UploadModifyRecord after each posted deletion.
                        Park_common.unit.DateUtil.Delay(200);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a multipart/form-data body in memory and posts it, returning the reply text, or
        /// an empty string after a WebException.
        /// </summary>
        private static string HttpUploadFile(string url, string fileUrl, string fileName, Dictionary<string, object> data, Encoding encoding)
        {
            // The boundary ends in the current tick count in hex, so it differs between calls.
            string timeStamp = System.DateTime.Now.Ticks.ToString("x");
            string boundary = string.Format("---------------------------{0}", timeStamp);

            // Each part starts with CRLF, two dashes and the boundary; the closing marker adds two
            // trailing dashes, as multipart framing requires.
            byte[] boundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] endBoundaryBytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--" + "\r\n");

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.Method = "POST";
                request.Accept = "*/*";
                request.KeepAlive = false;
                // The request has a 10 second timeout, twice that of PostByJson, and sends the
                // current user's default credentials if the server asks for them.
                request.Timeout = 10000;
                request.UseDefaultCredentials = true;
                // Turning off Expect100Continue sends the body at once instead of first waiting
                // for a 100 Continue reply.
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1650.57 Safari/537.36";

                //文件流
                MemoryStream fileStream = new MemoryStream();

                //组装img参数头
                string formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";

                //写入服务器其他参数
                if (data != null)
                {
                    // Each dictionary entry becomes one text field; string.Format calls ToString
                    // on the value, so app_id, version, timestamp, data and sign go out as plain
                    // strings in insertion order.
                    foreach (string str in data.Keys)
                    {
                        fileStream.Write(boundaryBytes, 0, boundaryBytes.Length);

                        string formitem = string.Format(formdataTemplate, str, data[str]);
                        byte[] formitembytes = encoding.GetBytes(formitem);
                        fileStream.Write(formitembytes, 0, formitembytes.Length);
                    }
                }

                //组装img文件头
                int bytes = 0;
                byte[] buffer = new byte[4096];
                // The file part is added only when the path exists; otherwise the body holds just
                // the text fields and the closing boundary.
                if (!string.IsNullOrEmpty(fileUrl) && File.Exists(fileUrl))
                {
                    // The file part is always named image and labelled image/jpeg, whatever the
                    // file actually contains.
                    string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n" + "Content-Type: image/jpeg \r\n\r\n";
                    fileStream.Write(boundaryBytes, 0, boundaryBytes.Length);
                    string header = string.Format(headerTemplate, "image", fileName);
                    byte[] headerbytes = encoding.GetBytes(header);
                    fileStream.Write(headerbytes, 0, headerbytes.Length);

                    using (FileStream fs = new FileStream(fileUrl, FileMode.Open, FileAccess.Read))
                    {
                        // The file is copied in 4 KB chunks until Read returns 0 at its end.
                        while ((bytes = fs.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            fileStream.Write(buffer, 0, bytes);
                        }
                    }
                }

                fileStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                // Building the whole body first lets ContentLength be set to its exact size before
                // the request stream is opened.
                request.ContentLength = fileStream.Length;

                //写入请求流
                if (fileStream != null)
                {
                    // The stream is rewound to 0 before being read back; without this Read would
                    // start at the end and send nothing.
                    fileStream.Position = 0;
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        buffer = new byte[1024];
                        bytes = 0;
                        while ((bytes = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            requestStream.Write(buffer, 0, bytes);
                        }
                    }
                    fileStream.Close();
                }

                //读取请求返回
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (Stream stream = response.GetResponseStream())
                {
                    // The reply is decoded with the given encoding, or UTF-8 when null is passed.
                    using (StreamReader reader = new StreamReader(stream, encoding ?? Encoding.UTF8))
                    {
                        string returnValue = reader.ReadToEnd();
                        return returnValue;
                    }
                }
            }
            catch (WebException ex)
            {
                Park_charge.logs.NetWorkLog.Save("接收服务端数据异常：" + ex.Message);
                // Only WebException is caught here; an error response is closed to free the
                // connection, and any other exception, such as an IO error while reading the file,
                // goes up to the caller.
                if (ex.Response != null) ex.Response.Close();
            }
            // Reached only after a caught WebException, so callers see an empty string rather than
            // an exception.
            return "";
        }

        /// <summary>
        /// Posts a JSON string as UTF-8 and returns the reply body, or an empty string if anything
        /// throws; the uploads above call HttpUtil.PostByJson rather than this method.
        /// </summary>
        public static string PostByJson(string url, string json)
        {
            string loginStr = "";
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // Connect, read/write and overall timeouts are all 5 seconds, so a stalled server
                // fails fast.
                request.ContinueTimeout = 5000;
                request.ServicePoint.Expect100Continue = false;
                request.ReadWriteTimeout = 5000;//在指定的时间段内，请求的读写操作必须完成
                request.Timeout = 5000;    //请求超时时间
                request.ContentType = "application/json";
                byte[] bytess = Encoding.UTF8.GetBytes(json);
                // ContentLength is the UTF-8 byte count, not the character count: 蓝色 is 2
                // characters but 6 bytes.
                request.ContentLength = bytess.Length;
                using (Stream reqstream = request.GetRequestStream())
                {
                    reqstream.Write(bytess, 0, bytess.Length);
                    reqstream.Close();
                }

                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Stream stream = response.GetResponseStream();
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    loginStr = reader.ReadToEnd();
                }
            }
            catch (System.Exception e)
            {
                // The URL is logged with the error, and an error response is closed so its
                // connection is released; loginStr stays empty and is returned.
                Park_charge.logs.NetWorkLog.Save("url:" + url + " |访问异常：" + e.Message);
                WebException webEx = e as WebException;
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            return loginStr;
        }
    }
}
