/*
 * Sends parking entry and exit records to a remote platform as JSON over HTTP POST. When the
 * reply's status is "1", it marks the matching database record as uploaded. UploadInOutData turns
 * each DataTable row into a ParkPlateInfo: entry fields for type 1, entry plus exit and money
 * fields otherwise. It passes each to UploadCarInOut and waits 200 ms between rows. UploadCarInOut
 * builds the payload, logs a copy whose pictures are cut to 50 characters, then posts the full
 * pictures. Success appends the marker below to the in-park or out-park row's upload_third column.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2022.接口17_西安平台进出上传
{
    class DingZhi_JieKou17_Upload
    {
        /// <summary>
        /// Appended to upload_third rather than replacing it; ISNULL turns a null column into an
        /// empty string first, so the column can hold several markers.
        /// </summary>
        public const string indexStr = "{dz17}";
        /// <summary>
        /// ioType 1 means entry and 2 exit; only 2 adds exit time, gate, money and exit picture,
        /// and on success only 1 updates the in-park table while any other value updates the
        /// out-park table.
        /// </summary>
        public static void UploadCarInOut(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> jsonMap = new Dictionary<string, object>();
            jsonMap.Add("park_id", ParkConfig.ParkServer_DingZhi_JieKou17_parkId);
            jsonMap.Add("park_name", ParkConfig.ParkServer_DingZhi_JieKou17_parkName);
            // record_id joins in-park id and GetTimeSpan of the entry time, e.g. id 57 and span
            // 1650000000 give "57_1650000000"; entrance_time sends that span multiplied by 1000.
            jsonMap.Add("record_id", plate.inParkId + "_" + DateUtil.GetTimeSpan(plate.InParkTime));
            jsonMap.Add("plate_number", plate.plateNumber);
            jsonMap.Add("entrance_time", DateUtil.GetTimeSpan(plate.InParkTime) * 1000);
            jsonMap.Add("entrancegate_id", plate.InParkControlNumber.ToString());
            string inImgUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
            // The "data:image/jpg;base64," prefix is removed next so only raw base64 is sent.
            var inImgBase64 = ImageUtil.GetThumImageToBase64_LimitSize(inImgUrl, 200);//去掉前缀

            inImgBase64 = inImgBase64.Replace("data:image/jpg;base64,", "");
            // The 50-character cut only shapes the logged payload; the full string replaces it
            // before posting.
            if (!string.IsNullOrEmpty(inImgBase64) && inImgBase64.Length > 50)
            {
                jsonMap.Add("inimg_picture", inImgBase64.Substring(0, 50));
            }
            else
            {
                jsonMap.Add("inimg_picture", inImgBase64);
            }

            string outImgBase64 = "";
            // Stays 0 for every entry and for an exit with no payment, no discount and a
            // chargeType other than 4.
            int releaseType = 0;
            if (ioType == 2)
            {
                jsonMap.Add("exit_time", DateUtil.GetTimeSpan(plate.OutParkTime) * 1000);
                jsonMap.Add("exitgate_id", plate.OutParkControlNumber.ToString());

                // Payment wins over discount: an exit with prePayMoney 5 and freeMoney 3 gets 1,
                // and chargeType 4 or a discount yields 2 only when nothing was paid.
                if (plate.nowPayMoney > 0 || plate.prePayMoney > 0)
                {
                    releaseType = 1;//计费放行
                }
                else if (plate.chargeType == 4 || plate.freeMoney > 0)
                {
                    releaseType = 2;//减免放行
                }

                // amount sums the two payments, e.g. 3 now plus 5 prepaid sends "8"; payType is 1
                // whenever any prepayment exists.
                jsonMap.Add("amountTotle", plate.receiveMoney.ToString());
                jsonMap.Add("discountAmount", plate.freeMoney.ToString());
                jsonMap.Add("amount", (plate.nowPayMoney + plate.prePayMoney).ToString());
                jsonMap.Add("payType", plate.prePayMoney > 0 ? 1 : 0);
                string outImgUrl = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                outImgBase64 = ImageUtil.GetThumImageToBase64_LimitSize(outImgUrl, 200);//去掉前缀
                outImgBase64 = outImgBase64.Replace("data:image/jpg;base64,", "");
                if (!string.IsNullOrEmpty(outImgBase64) && outImgBase64.Length > 50)
                {
                    jsonMap.Add("outimg_picture", outImgBase64.Substring(0, 50));
                }
                else
                {
                    jsonMap.Add("outimg_picture", outImgBase64);
                }
            }

            jsonMap.Add("release_type", releaseType);//放行方式  0：自动放行 1：计费放行 2：减免放行

            jsonMap.Add("cartype_id", plate.authTypeStr);
            jsonMap.Add("carmodel_id", plate.plateTypeStr);
            jsonMap.Add("enter_type", 0); //0：自动放行  1：人脸识别 2：人工放行 3：人工登记放行
            // Colours not listed, such as an empty string, fall through to 0, the same code as
            // blue.
            int plateColorInt = 0;
            switch (plate.plateColor)
            {
                case "蓝色":
                    plateColorInt = 0;
                    break;
                case "黑色":
                    plateColorInt = 1;
                    break;
                case "黄色":
                    plateColorInt = 2;
                    break;
                case "白色":
                    plateColorInt = 9;
                    break;
                default:
                    break;
            }
            jsonMap.Add("plate_color", plateColorInt);//0：蓝色 1：黑色 2：黄色 9：白色
            // Gives 0 for ioType 1 and 1 for ioType 2.
            jsonMap.Add("is_exit", ioType - 1);//是否离场 0：入场 1：离场

            string preStr = " [进出场接口] ";
            // Serialised with the cut pictures so the network log stays short.
            string jsonStr = JsonConvert.SerializeObject(jsonMap);
            NetWorkLog.Save("发送服务端数据：" + preStr + jsonStr);

            // 不保存以下数据到本地日志文件
            jsonMap["inimg_picture"] = inImgBase64;
            // Setting the exit picture on an entry would add the key, so it is only restored when
            // the exit branch created it.
            if (ioType == 2)
            {
                jsonMap["outimg_picture"] = outImgBase64;
            }

            jsonStr = JsonConvert.SerializeObject(jsonMap);
            // The reply is logged as received before parsing.
            string response = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou17_httpUrl, jsonStr);

            NetWorkLog.Save("收到服务端数据：" + preStr + response);
            JObject jObject = null;
            try
            {
                // An exception from parsing or from the cast, e.g. a reply that is a JSON array,
                // is logged and leaves jObject null, so no record is marked.
                jObject = (JObject)JsonConvert.DeserializeObject(response);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + response);
            }

            if (jObject != null && jObject.ContainsKey("status"))
            {
                // Comparing ToString output makes both numeric 1 and string "1" count as success;
                // any other status leaves the record unmarked.
                if ("1".Equals(jObject.GetValue("status").ToString()))
                {
                    if(ioType == 1)
                    {
                        // The entry record is keyed by inParkId; the exit branch below uses
                        // outParkId.
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'"+ indexStr + "' where id=" + plate.inParkId);
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.outParkId);
                    }
                }
            }
        }
        
        /// <summary>
        /// type 1 treats rows as entry records, and any other type as exit records; a null table
        /// does nothing.
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            if (dataTable == null)
            {
                return;
            }
            if (type == 1)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();//车牌
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();//停车订单号

                    // Failed parses leave defaults (0 or DateTime.MinValue), and the row is still
                    // uploaded with them.
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out long inParkId);
                    plate.inParkId = inParkId;

                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out int inWay);
                    plate.inWay = inWay;//类型进出方式（0为常规入场，1为纸券识别入场，2为人工入场，3为远程开闸，4为无人值守入场）

                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime InParkTime);
                    plate.InParkTime = InParkTime;//进场时间
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();//无牌车辆登记ID
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();//入场控制器名称
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long InParkControlNumber);
                    plate.InParkControlNumber = InParkControlNumber;//入场控制器编号
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();//收费员名称
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();//入场照片
                    // Every "Plate" in the file name becomes "PlateCopy"; UploadCarInOut appends
                    // this name to ParkImgUrl to load the picture.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");

                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out int ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;//收费标准ID
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();//车牌颜色
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out int authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();//认证类型(月租车，储值卡，微信...)
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out int plateType);
                    plate.plateType = plateType;//车辆类型（1为小型车，2为大型车）MDM
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();//车辆类型（1为小型车，2为大型车）MDM

                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out int authTypeCode);
                    plate.authTypeCode = authTypeCode;//身份证

                    plate.cParkType = 1;//停车类型：1泊位停车 2水泥地停车 3草地停车
                    // Each row is posted synchronously, one HTTP request per record.
                    UploadCarInOut(plate, 1);

                    // Pauses between posts so a large table is not sent in one burst.
                    DateUtil.Delay(200);
                }
            }
            else
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();//车牌
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();//停车订单号

                    // In exit rows the row id is the out-park id, used for the success update,
                    // while the inParkID column supplies the id in record_id.
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out long id);
                    plate.outParkId = id;

                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out int inWay);
                    plate.inWay = inWay;//类型进出方式（0为常规入场，1为纸券识别入场，2为人工入场，3为远程开闸，4为无人值守入场）

                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out long inParkID);
                    plate.inParkId = inParkID;//入场ID

                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime InParkTime);
                    plate.InParkTime = InParkTime;//进场时间
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();//无牌车辆登记ID
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();//入场控制器名称
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long InParkControlNumber);
                    plate.InParkControlNumber = InParkControlNumber;//入场控制器编号
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();//收费员名称
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();//入场照片
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");

                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out int ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;//收费标准ID
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();//车牌颜色
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out int authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();//认证类型(月租车，储值卡，微信...)
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out int plateType);
                    plate.plateType = plateType;//车辆类型（1为小型车，2为大型车）MDM
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();//车辆类型（1为小型车，2为大型车）MDM

                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out int authTypeCode);
                    plate.authTypeCode = authTypeCode;//身份证

                    // Exit time, exit gate and exit picture feed the fields only sent when ioType
                    // is 2.
                    DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out DateTime OutParkTime);
                    plate.OutParkTime = OutParkTime;//出场时间
                    DateTime.TryParse(dataTable.Rows[i]["chargeTime"].ToString(), out DateTime chargeTime);
                    plate.chargeTime = chargeTime;//收费时间
                    plate.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();//出场控制器名称
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out long OutParkControlNumber);
                    plate.OutParkControlNumber = OutParkControlNumber;//出场控制器编号
                    plate.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();//操作人员名称
                    plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();//出场照片
                    plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");

                    // These money columns decide release_type and fill amountTotle,
                    // discountAmount, amount and payType.
                    decimal.TryParse(dataTable.Rows[i]["receiveMoney"].ToString(), out decimal money);
                    plate.receiveMoney = money;//收取金额
                    decimal.TryParse(dataTable.Rows[i]["freeMoney"].ToString(), out decimal freeMoney);
                    plate.freeMoney = freeMoney;//优惠金额
                    decimal.TryParse(dataTable.Rows[i]["prePayMoney"].ToString(), out decimal prePayMoney);
                    plate.prePayMoney = prePayMoney;//预缴金额
                    decimal.TryParse(dataTable.Rows[i]["nowPayMoney"].ToString(), out decimal nowPayMoney);
                    plate.nowPayMoney = nowPayMoney;//现缴金额
                    decimal.TryParse(dataTable.Rows[i]["balanceMoney"].ToString(), out decimal balanceMoney);
                    plate.balanceMoney = balanceMoney;//找零金额

                    long.TryParse(dataTable.Rows[i]["parkHourMinutes"].ToString(), out long interval);
                    plate.parkHourMinutes = interval;//停车时长（单位分钟）
                    plate.parkHourStr = dataTable.Rows[i]["parkHourStr"].ToString();//停车时长

                    plate.cParkType = 1;//停车类型：1泊位停车 2水泥地停车 3草地停车
                    // Uploaded as an exit, so on success the out-park row is marked.
                    UploadCarInOut(plate, 2);

                    DateUtil.Delay(200);
                }
            }
        }

    }
}
