/*
 * Connects the parking charge system to the Zongyun cloud platform through a native SDK wrapped by
 * ClassSdkDemo. Requests go out as JSON encoded to UTF-8 byte arrays, and replies come back as
 * native pointers to UTF-8 JSON. SDKLogin registers the callbacks, sends the credentials with the
 * lane names read from the database, and sets ZongYunInfo.LoginFlag from the reply; SDKLogout
 * clears the flag and sends the out-lane names that login cached. UploadCarIn, UploadCarOut and
 * UploadPrePay send nothing while the flag is false. Messages the SDK pushes arrive through
 * CallBak and are routed by service_name in OnCmdMsgReceive to CallbackActions.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Park_charge.logs;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay.zongyun;
using Park_common.unit;
using Park_charge.unit;
using Park_charge.inout;
using System.Runtime.InteropServices;
using Park_charge.quartz.netPay;
using Newtonsoft.Json.Linq;
using Park_common.entity;
using static Park_charge.Form_Main;
using Park_common.config;

namespace Park_charge.otherPay.zongyun
{
    /// <summary>
    /// Static-only class: its login state lives in static fields and in ZongYunInfo, so all callers
    /// in the process share one session.
    /// </summary>
    class Upload_ZY
    {

        /// <summary>
        /// Out-lane names joined by underscores; SDKLogin sets this value and SDKLogout sends it as
        /// lane_name. Until SDKLogin has run it is empty, so a logout before any login sends an
        /// empty lane list.
        /// </summary>
        private static string cnames = "";

        /// <summary>
        /// The delegates handed to native code are held in static fields so they stay reachable for
        /// the garbage collector while the SDK can still call them; a delegate held only by a local
        /// variable could be collected and leave the native side with a dangling function pointer.
        /// </summary>
        private static ClassSdkDemo.SDKCallBack sdkCallBack;
        private static ClassSdkDemo.SDKLogCallBack sdkLogCallBack;

        /// <summary>
        /// Creates both delegates, stores them, and registers the log callback before the message
        /// callback. It returns true regardless, since no registration result is checked. SDKLogin
        /// calls this on every login, so each login registers fresh delegate instances.
        /// </summary>
        public static bool InitCallBack()
        {
            sdkCallBack = new ClassSdkDemo.SDKCallBack(CallBak);
            sdkLogCallBack = new ClassSdkDemo.SDKLogCallBack(LogCallBak);
            ClassSdkDemo.SDKLogCallBackRegister(sdkLogCallBack);
            ClassSdkDemo.SDKCallBackRegister(sdkCallBack);
            return true;
        }

        public static void LogCallBak(IntPtr jsonData)
        {
            String rsp = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(jsonData);
        }

        /// <summary>
        /// Entry point for messages the SDK pushes; the decoded JSON is handed unchanged to
        /// OnCmdMsgReceive.
        /// </summary>
        public static void CallBak(IntPtr jsonData)
        {
            String rsp = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(jsonData);
            // The pointer is decoded as UTF-8 through MarshalPtrToUtf8, so non-ASCII text in the
            // message survives; this string, not rsp, is what gets dispatched.
            string str = (string)MarshalPtrToUtf8.GetInstance("").MarshalNativeToManaged(jsonData);
            OnCmdMsgReceive(str);
        }

        /// <summary>
        /// 消息处理
        /// </summary>
        /// <param name="jsonData"></param>
        public static void OnCmdMsgReceive(string jsonData)
        {

            // Only service_name is read here. Each handler receives the full JSON string, not the
            // parsed object, and parses its own message shape.
            ClassCmdTypeAnalyser type = new ClassCmdTypeAnalyser();
            try
            {
                type = JsonConvert.DeserializeObject<ClassCmdTypeAnalyser>(jsonData);
            }
            catch (Exception ex)
            {
                // When deserialization throws, the assignment never happens, so type keeps the
                // fresh instance created above and dispatch runs on that instance's default
                // service_name.
                NetWorkLog.Save("解析顺云回调数据异常：" + ex.Message + "|json=" + jsonData);
            }
            // in_park, out_park_prepay and query_order are matched and do nothing, so they never
            // reach the handlers below.
            if (type.service_name == "in_park")
            {
            }
            else if (type.service_name == "out_park_prepay")
            {
            }
            else if (type.service_name == "query_order")
            {
            }
            else
            {
                // The else after this if binds to the if that follows the comment, so the chain
                // reads out_park_pay, park_pay, query_price, anonymous_in_park. A name that
                // matches none of them is dropped without logging.
                if (type.service_name == "out_park_pay")
                {
                    CallbackActions.OutParkPayCallBack(jsonData);
                }
                else

                //线上交费通知
                if (type.service_name == "park_pay")
                {
                    CallbackActions.ParkPayNotifyCallBack(jsonData);
                }
                //云平台计算费 的回调 
                else if (type.service_name == "query_price")
                {
                    CallbackActions.QueryPriceCallBack(jsonData);
                }
                else if (type.service_name == "anonymous_in_park")
                {
                    CallbackActions.InNoParkCallBack(jsonData);
                }
            }
        }

        /// <summary>
        /// Replaces every occurrence of key in data with *** so the isv_key does not appear in log
        /// text; for example {"isv_key":"abc"} with key abc becomes {"isv_key":"***"}. Data is
        /// returned unchanged when either argument is null or empty, because string.Replace rejects
        /// an empty search value.
        /// </summary>
        private static string MaskKey(string data, string key)
        {
            if (string.IsNullOrEmpty(data) || string.IsNullOrEmpty(key))
            {
                return data;
            }
            return data.Replace(key, "***");
        }


        /// <summary>
        /// 服务端登陆
        /// </summary>
        /// <returns></returns>
        public static void SDKLogin()
        {
            //SDK 模块初始化  ，内置在cSDK 函数SDKLogin 里面， 重复执行时候 ，会显示 初始化完成
            InitCallBack();

            //设置超时时间
            ClassSdkDemo.SDKSetTimeOut(5000);
            // The login package carries the ISV credentials, the parking id and both lane lists
            // built below.
            ClassLogInData2 pkg = new ClassLogInData2();
            pkg.isv_id = ZongYunInfo.isv_id;
            pkg.isv_key = ZongYunInfo.isv_key;
            pkg.parking_id = ZongYunInfo.parking_id;
            // The flag is cleared before the request, so uploads stop while login is in progress
            // and stay stopped if it fails or throws.
            ZongYunInfo.LoginFlag = false;

            cnames = DBHelper.ExecuteValue("select '_'+cName from V_Park_Control where cIOType=2 FOR xml path('')");
            if (!string.IsNullOrEmpty(cnames))
            {
                // Drops the leading underscore that the FOR XML concatenation puts before every
                // name, so lanes A and B give "_A_B" and then "A_B". With no matching rows the
                // value is empty and left as is.
                cnames = cnames.Substring(1, cnames.Length - 1);
            }
            pkg.lane_name = cnames;

            // cnames is reused here for the in-lane list (cIOType 1), then restored to the
            // out-lane list, which SDKLogout sends as lane_name.
            cnames = DBHelper.ExecuteValue("select '_'+cName from V_Park_Control where cIOType=1 FOR xml path('')");
            if (!string.IsNullOrEmpty(cnames))
            {
                cnames = cnames.Substring(1, cnames.Length - 1);
            }
            pkg.in_lane_name = cnames;
            cnames = pkg.lane_name;

            string strInData = JsonConvert.SerializeObject(pkg);
            string strDesc = " [登录接口] ";
            // Only the request is masked; the reply logged further down is written as the SDK
            // returned it after a round trip through ClassCmdTypeAnalyser.
            NetWorkLog.Save("发送顺云服务端数据：" + strDesc + MaskKey(strInData, pkg.isv_key));
            byte[] jsonData = System.Text.Encoding.UTF8.GetBytes(strInData);
            // The SDK takes the UTF-8 bytes and returns a pointer to its JSON reply, which is
            // decoded with the same UTF-8 marshaler used for callbacks.
            IntPtr ptr = ClassSdkDemo.SDKLogin(jsonData);

            string re = (string)MarshalPtrToUtf8.GetInstance("").MarshalNativeToManaged(ptr);
            ClassCmdTypeAnalyser rspPkg = JsonConvert.DeserializeObject<ClassCmdTypeAnalyser>(re);
            // Only state 1 sets LoginFlag and reports Started to the main form; any other state
            // leaves the flag false and reports Error.
            if (rspPkg.state == 1)
            {
                ZongYunInfo.LoginFlag = true;
                onFormSetAppState.Invoke(Form_Main.AppState.Started, 4);
            }
            else
            {
                onFormSetAppState.Invoke(Form_Main.AppState.Error, 4);
            }
            NetWorkLog.Save("接收顺云服务端数据：" + strDesc + JsonConvert.SerializeObject(rspPkg));
        }

        /// <summary>
        /// 服务端登出
        /// </summary>
        /// <returns></returns>
        public static void SDKLogout()
        {
            // The flag drops before the request is sent, so uploads stop even if the logout call
            // fails.
            ZongYunInfo.LoginFlag = false;
            ClassLogOutData pkg = new ClassLogOutData();
            pkg.isv_id = ZongYunInfo.isv_id;
            pkg.isv_key = ZongYunInfo.isv_key;
            pkg.parking_id = ZongYunInfo.parking_id;
            // Sends the out-lane list cached by the last SDKLogin, not a fresh database read.
            pkg.lane_name = cnames;
            string strInData = JsonConvert.SerializeObject(pkg);
            string strDesc = " [登出接口] ";
            NetWorkLog.Save("发送顺云服务端数据：" + strDesc + MaskKey(strInData, pkg.isv_key));
            byte[] jsonData = System.Text.Encoding.UTF8.GetBytes(strInData);
            IntPtr ptr = ClassSdkDemo.SDKLogout(jsonData);
            string re = (string)MarshalPtrToUtf8.GetInstance("").MarshalNativeToManaged(ptr);
            // The reply is only parsed for logging; its state changes nothing.
            ClassCmdTypeAnalyser rspPkg = JsonConvert.DeserializeObject<ClassCmdTypeAnalyser>(re);
            NetWorkLog.Save("接收顺云服务端数据：" + strDesc + JsonConvert.SerializeObject(rspPkg));
        }


        /// <summary>
        /// 	入场消息推送包(in_park)
        /// </summary>
        /// <param name="plate"></param>
        public static string UploadCarIn(ParkPlateInfo plate)
        {
            // Without a login this returns "" without contacting the SDK, which is the same value
            // returned when the SDK reply is empty.
            if (!ZongYunInfo.LoginFlag)
            {
                return "";
            }

            string result = "";
            try
            {
                ClassCarInData pkg = new ClassCarInData();
                pkg.service_name = "in_park";
                pkg.plate_no = plate.plateNumber;

                pkg.entry_time = DateUtil.GetTimeSpan(plate.InParkTime);
                // The local in-park record id serves as client_order_id, and the same id is passed
                // to SuccessSet below.
                pkg.client_order_id = plate.inParkId.ToString();
                // free_parking_spot is read from SysParkPlateDao.ResidualSit at send time, so for
                // rows re-sent by UploadInOutData it reflects the moment of resending, not the
                // moment of entry.
                pkg.free_parking_spot = SysParkPlateDao.ResidualSit;
                pkg.in_lane_name = plate.InParkControlName;

                string strInData = JsonConvert.SerializeObject(pkg);
                string strDesc = " [入场接口] ";
                NetWorkLog.Save("发送顺云服务端数据：" + strDesc + strInData);
                byte[] jsonData = System.Text.Encoding.UTF8.GetBytes(strInData);
                IntPtr ptr = ClassSdkDemo.SDKInParkOrder(jsonData);
                result = (string)MarshalPtrToUtf8.GetInstance("").MarshalNativeToManaged(ptr);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject jsonObj = null;
                    try
                    {
                        // The cast to JObject also throws when the reply is valid JSON but not an
                        // object, for example an array. That case is caught here as well and
                        // leaves jsonObj null.
                        jsonObj = (JObject)JsonConvert.DeserializeObject(result);
                    }
                    catch (Exception jsonEx)
                    {
                        NetWorkLog.Save("解析顺云返回数据异常：" + jsonEx.Message + "|json=" + result);
                    }
                    if (jsonObj != null)
                    {
                        if (jsonObj.ContainsKey("state"))
                        {
                            // state is compared as text, so both a numeric 1 and the string "1"
                            // count as success.
                            string state = jsonObj.GetValue("state").ToString();
                            if ("1".Equals(state))
                            {
                                // Only a successful reply marks the in-park record through
                                // UploadByDB.SuccessSet; any other reply leaves it unmarked.
                                UploadByDB.SuccessSet(1, plate.inParkId);
                            }
                        }
                    }
                }

                NetWorkLog.Save("接收顺云服务端数据：" + strDesc + result);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("UploadCarIn异常：" + ex.Message);
            }
            // Returns the raw reply text, or "" if an exception occurred before the reply was
            // read.
            return result;
        }

        /// <summary>
        /// 离场交费消息推送(out_park_prepay)
        /// </summary>
        /// <param name="plate"></param>
        public static string UploadCarOut(ParkPlateInfo plate)
        {
            if (!ZongYunInfo.LoginFlag)
            {
                return "";
            }
            string result = "";
            try
            {
                ClassPrePayData pkg = new ClassPrePayData();
                pkg.service_name = "out_park_prepay";
                pkg.plate_no = plate.plateNumber;
                pkg.entry_time = DateUtil.GetTimeSpan(plate.InParkTime);
                pkg.exit_time = DateUtil.GetTimeSpan(plate.OutParkTime);
                // The cast applies to parkHourMinutes alone, before multiplying by 60, so any
                // fractional part is dropped first; for example, 12.9 gives 12 * 60 = 720.
                pkg.parking_time = (int)plate.parkHourMinutes * 60;
                pkg.client_order_id = plate.inParkId.ToString();
                pkg.tollman_id = plate.OutParkUserName;
                pkg.out_lane_name = plate.OutParkControlName;
                // Amounts are sent as whole cents by rounding to two places and multiplying by
                // 100. Math.Round on a decimal rounds half to even by default, so 12.345 becomes
                // 12.34 and is sent as 1234.
                pkg.total_amount = (int)(Math.Round(plate.receiveMoney, 2) * 100);
                pkg.pay_amount = (int)(Math.Round(plate.nowPayMoney, 2) * 100);
                pkg.electronic_prepay = (int)(Math.Round(plate.prePayMoney, 2) * 100);
                string strInData = JsonConvert.SerializeObject(pkg);
                string strDesc = " [出场接口] ";
                NetWorkLog.Save("发送顺云服务端数据：" + strDesc + strInData);
                byte[] jsonData = System.Text.Encoding.UTF8.GetBytes(strInData);
                // Unlike UploadCarIn, the reply is returned without any state check or database
                // marking.
                IntPtr ptr = ClassSdkDemo.SDKOutParkPrePay(jsonData);
                result = (string)MarshalPtrToUtf8.GetInstance("").MarshalNativeToManaged(ptr);
                NetWorkLog.Save("接收顺云服务端数据：" + strDesc + result);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("UploadCarOut异常：" + ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 出场缴费之： 停车缴费请求（out_park_pay） 本地增加
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadPrePay(ParkPlateInfo plate, string authCode)
        {
            if (!ZongYunInfo.LoginFlag)
            {
                return;
            }
            try
            {
                ClassOutParkPay pkg = new ClassOutParkPay();
                pkg.service_name = "out_park_pay";
                pkg.plate_no = plate.plateNumber;
                pkg.entry_time = DateUtil.GetTimeSpan(plate.InParkTime);
                pkg.exit_time = DateUtil.GetTimeSpan(plate.OutParkTime);
                pkg.parking_time = (int)plate.parkHourMinutes * 60;
                pkg.client_order_id = plate.inParkId.ToString();
                // authCode comes from the caller and is sent as auth_code together with the same
                // fields UploadCarOut uses.
                pkg.auth_code = authCode;
                pkg.tollman_id = plate.OutParkUserName;
                pkg.out_lane_name = plate.OutParkControlName;
                pkg.total_amount = (int)(Math.Round(plate.receiveMoney, 2) * 100);
                pkg.pay_amount = (int)(Math.Round(plate.nowPayMoney, 2) * 100);
                pkg.electronic_prepay = (int)(Math.Round(plate.prePayMoney, 2) * 100);

                string strInData = JsonConvert.SerializeObject(pkg);
                string strDesc = " [扫码枪扣款请求] ";
                NetWorkLog.Save("发送顺云服务端数据：" + strDesc + strInData);
                byte[] jsonData = System.Text.Encoding.UTF8.GetBytes(strInData);
                // The SDK's return pointer is not read, so the caller gets no result here.
                // out_park_pay messages pushed later by the SDK are routed by OnCmdMsgReceive to
                // CallbackActions.OutParkPayCallBack.
                ClassSdkDemo.SDKOutParkPay(jsonData);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("UploadPrePay异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 出场缴费之： 停车缴费请求（out_park_pay） 并且返回交费json
        /// </summary>
        /// <param name="plate"></param>
        public static string UploadPrePayByJson(ParkPlateInfo plate, string authCode)
        {
            if (!ZongYunInfo.LoginFlag)
            {
                return "";
            }
            try
            {
                // Builds the same out_park_pay fields as UploadPrePay, plus ParkYunPayType from
                // ParkConfig and ParkPrePayType fixed at 6. It does not call the SDK; the
                // serialized JSON is logged and returned for the caller to use.
                ClassOutParkPay_Json pkg = new ClassOutParkPay_Json();
                pkg.service_name = "out_park_pay";
                pkg.plate_no = plate.plateNumber;
                pkg.entry_time = DateUtil.GetTimeSpan(plate.InParkTime);
                pkg.exit_time = DateUtil.GetTimeSpan(plate.OutParkTime);
                pkg.parking_time = (int)plate.parkHourMinutes * 60;
                pkg.client_order_id = plate.inParkId.ToString();
                pkg.auth_code = authCode;
                pkg.tollman_id = plate.OutParkUserName;
                pkg.out_lane_name = plate.OutParkControlName;
                pkg.total_amount = (int)(Math.Round(plate.receiveMoney, 2) * 100);
                pkg.pay_amount = (int)(Math.Round(plate.nowPayMoney, 2) * 100);
                pkg.electronic_prepay = (int)(Math.Round(plate.prePayMoney, 2) * 100);
                pkg.ParkYunPayType = ParkConfig.ParkYunPayType;
                pkg.ParkPrePayType = 6;

                string strInData = JsonConvert.SerializeObject(pkg);
                string strDesc = " [扫码枪扣款请求] ";
                NetWorkLog.Save("发送顺云服务端数据：" + strDesc + strInData);
                return strInData;
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("UploadPrePay异常：" + ex.Message);
            }
            // Reached only when field mapping or serialization throws.
            return "";
        }

        /// <summary>
        /// 数据上报（定时去查询）
        /// </summary>
        /// <param name="dataTable"></param>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            if (dataTable == null)
            {
                return;
            }
            // Type 1 rows are treated as in-park records and sent one by one through UploadCarIn.
            // Any other type is read as out-park rows that carry extra exit and money columns.
            if (type == 1)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    // A DBNull cell becomes an empty string through ToString, so it fails TryParse
                    // like any bad value. The default is kept, which is 0 for numbers and
                    // DateTime.MinValue for times, and the row is still processed.
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out long inParkID);
                    plate.inParkId = inParkID;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime inParkTime);
                    plate.InParkTime = inParkTime;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long inParkControlNumber);
                    plate.InParkControlNumber = inParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // The copy image name replaces every "Plate" substring with "PlateCopy", so
                    // "Plate_01.jpg" becomes "PlateCopy_01.jpg"; a name without "Plate" is
                    // unchanged.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out int ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out int authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out int plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();

                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out int cCodeType);
                    plate.authTypeCode = cCodeType;

                    plate.cParkType = 1;

                    // The return value is ignored here because UploadCarIn records success itself.
                    // Without a login, UploadCarIn returns at once, so the loop runs through every
                    // row without sending anything.
                    UploadCarIn(plate);
                    // Pauses 200 ms after each row, so 50 rows take at least about 10 seconds.
                    DateUtil.Delay(200);
                }
            }
            else
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();

                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out long outParkID);
                    // In these rows the id column is the out-park record id, and the in-park id
                    // comes from the separate inParkID column; type 1 rows use id for the in-park
                    // id.
                    plate.outParkId = outParkID;

                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out long inParkID);
                    plate.inParkId = inParkID;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime inParkTime);
                    plate.InParkTime = inParkTime;

                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long inParkControlNumber);
                    plate.InParkControlNumber = inParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out int ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out int authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out int plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();

                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out int cCodeType);
                    plate.authTypeCode = cCodeType;

                    DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out DateTime OutParkTime);
                    plate.OutParkTime = OutParkTime;
                    plate.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out long outParkControlNumber);
                    plate.OutParkControlNumber = outParkControlNumber;
                    plate.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                    plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");
                    // Money columns are parsed as decimal, and a failed parse leaves the amount at
                    // 0.
                    decimal.TryParse(dataTable.Rows[i]["receiveMoney"].ToString(), out decimal receiveMoney);
                    plate.receiveMoney = receiveMoney;
                    decimal.TryParse(dataTable.Rows[i]["freeMoney"].ToString(), out decimal freeMoney);
                    plate.freeMoney = freeMoney;
                    decimal.TryParse(dataTable.Rows[i]["prePayMoney"].ToString(), out decimal prePayMoney);
                    plate.prePayMoney = prePayMoney;
                    decimal.TryParse(dataTable.Rows[i]["nowPayMoney"].ToString(), out decimal nowPayMoney);
                    plate.nowPayMoney = nowPayMoney;

                    plate.cParkType = 1;

                    // Waits the same 200 ms after each out-park row as the in-park loop does.
                    DateUtil.Delay(200);
                }
            }
        }
    }
}
