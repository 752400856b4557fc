/*
 * Handles JSON requests pushed by an external parking supervision platform. ReceiveJson reads the
 * "method" name, unwraps "params" and hands both to one handler per method name. Every handler
 * receives and returns the same response dictionary, which starts as a failure (code "900500",
 * msg, data 1); handlers set code "000000" to report success. Handlers read fields through
 * GetValue and build SQL text with quotes doubled by SqlSafe, then act on the local database, on
 * the main form's lane list through MyDelegate, or by broadcasting to socket clients. Compact
 * yyyyMMddHHmmss timestamps are expanded for storage, and stored times are compacted again on the
 * way out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_charge_dao.other;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using static Park_common.unit.EnumUtil;
using Park_manage_dao.plate;

namespace Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台
{
    /// <summary>
    /// 新乡城管监管平台合作_向我发起请求
    /// </summary>
    class DingZhi_JieKou25_Down
    {

        /// <summary>
        /// Returns the default failure response when json is null, lacks "method", or has no
        /// "params". An unknown method keeps code 900500 with msg 未知接口. Handlers write into the
        /// same dictionary instance they are given. So if one throws partway, the catch below
        /// returns whatever fields it had already changed.
        /// </summary>
        public static Dictionary<string, object> ReceiveJson(JObject json)
        {
            // Default failure shape shared by all handlers. Handlers overwrite msg and code with
            // the indexer, so these keys must already exist. Keys added later with Add (such as
            // httpStatus) must not be present here.
            Dictionary<string, object> list = new Dictionary<string, object>();
            list.Add("code", "900500");
            list.Add("msg", "操作失败");
            list.Add("data", 1);
            try
            {
                if (json != null)
                {
                    if (json.ContainsKey("method"))
                    {
                        // The method name is compared by its text, so the value is turned into a
                        // string before the switch.
                        string requestType = json.GetValue("method").ToString();
                        // If "params" holds something other than a JSON object, the cast throws
                        // and the exception is swallowed. json then keeps the whole request, and
                        // the handler reads its fields from the top level instead.
                        try
                        {
                            json = (JObject)json.GetValue("params");
                        }
                        catch (Exception ex1)
                        { }
                        // A missing "params" key yields null from the cast, so the untouched
                        // failure response goes back.
                        if (json == null)
                        {
                            return list;
                        }
                        // Each case passes the unwrapped params object and the shared response,
                        // and stores the returned dictionary. All handlers return the instance
                        // they were given, except parkingDelPlate and rewriteNoPlateForWaitPass,
                        // which clear it and refill it.
                        switch (requestType)
                        {
                            case "rewriteNoPlateForWaitPass":
                                list = rewriteNoPlateForWaitPass(json, list);
                                break;
                            case "parkingDelPlate":
                                list = parkingDelPlate(json, list);

                                break;
                            case "queryParkingFeePlate":
                                list = queryParkingFeePlate(json, list);
                                break;
                            case "notifyParkingFee":
                                list = notifyParkingFee(json, list);
                                break;
                            case "addVehicle":
                                list = addVehicle(json, list);
                                break;
                            case "delVehicle":
                                list = delVehicle(json, list);
                                break;
                            case "queryVehicle":
                                list = queryVehicle(json, list);
                                break;
                            case "addParklotUser":
                                list = addParklotUser(json, list);
                                break;
                            case "updateParklotUser":
                                list = updateParklotUser(json, list);
                                break;
                            case "delParklotUser":
                                list = delParklotUser(json, list);
                                break;
                            case "queryParklotUserList":
                                list = queryParklotUserList(json, list);
                                break;
                            case "addBlackVehicle":
                                list = addBlackVehicle(json, list);
                                break;
                            case "delBlackVehicle":
                                list = delBlackVehicle(json, list);
                                break;
                            case "openLaneDevice":
                                list = openLaneDevice(json, list);
                                break;
                            case "parklotHeart":
                                list = parklotHeart(json, list);
                                break;
                            default:
                                list["msg"] = "未知接口";
                                break;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The response is not reset, so a caller can
                // receive a partly updated dictionary that still carries the failure code.
                NetWorkLog.Save("解析服务数据异常：" + ex.Message);
            }
            return list;
        }


        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="json"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private static string GetValue(JObject json, string key)
        {
            // An absent key gives an empty string, never null. Callers test for emptiness with
            // string.IsNullOrEmpty and do not check whether the key was present. A nested object
            // or array comes back as its JSON text.
            string value = "";
            if (json.ContainsKey(key))
            {
                value = json.GetValue(key).ToString();
            }
            return value;
        }

        /// <summary>
        /// SQL 字符串转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SqlSafe(string value)
        {
            // Doubles every single quote so the value can sit inside a '...' SQL literal. For
            // example, O'Brien becomes O''Brien. A null value becomes an empty literal.
            return value == null ? "" : value.Replace("'", "''");
        }


        /// <summary>
        /// 心跳接口
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> parklotHeart(JObject json, Dictionary<string, object> list)
        { 
            // The platform can move the upload address at any time by sending uploadDataUrl with a
            // heartbeat. An empty or missing value leaves the current address unchanged.
            string uploadDataUrl = GetValue(json, "uploadDataUrl");

            if (!string.IsNullOrEmpty(uploadDataUrl))
            {
                // The new address is written in two places: to Config.ini, so it survives a
                // restart, and to the static ParkConfig field, so it applies at once. Both writes
                // are skipped when Config.ini does not exist beside the executable.
                IniFiles ib = new IniFiles(Application.StartupPath + "\\Config.ini");
                if (ib != null && ib.ExistINIFile())
                {
                    ib.IniWriteValue("ParkConfig", "ParkServer_DingZhi_JieKou25_httpUrl", uploadDataUrl);
                    ParkConfig.ParkServer_DingZhi_JieKou25_httpUrl = uploadDataUrl;
                }
            }
            list["msg"] = "请求服务正常返回";
            list["code"] = "000000";
            // The heartbeat is the only handler that adds httpStatus. The key is not in the
            // default response, so Add succeeds on the first and only call.
            list.Add("httpStatus", 200);

            return list;
        }

        /// <summary>
        /// 通道控制，包括开闸、关闸、抬杆和落杆等操作。
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> openLaneDevice(JObject json, Dictionary<string, object> list)
        {

            // laneCode is parsed as a lane number. Non-numeric or empty text leaves cNumber at 0,
            // which then matches only a lane numbered 0.
            string orderNo = GetValue(json, "laneCode");

            long cNumber = 0;

            long.TryParse(orderNo, out cNumber);
            int index = -1;
            // Finds the first lane in the main form's lane list with this number whose
            // cCameraState is not 3. The resulting index is what the open delegate expects.
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].cNumber == cNumber && Form_Main.controlList[i].cCameraState != 3)
                {
                    index = i;
                    break;
                }
            }
            // The same type value is passed to the local open delegate and to the broadcast, so
            // both paths receive the same command.
            int type = 0;
            string msg = "";
            if (index >= 0)
            {
                msg = "成功";
                // A lane handled by this machine is opened directly through the remote-open
                // delegate. If no subscriber is attached, nothing happens, but success is still
                // reported.
                MyDelegate.onReceiveRemoteOpen?.Invoke(index, type);
            }
            else
            {
                // A lane missing from the local list may belong to another machine. V_Park_Control
                // is checked for the number, and if any socket clients are connected the command
                // is broadcast as MsgType 5 with gateId and type.
                int tCount = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + cNumber);
                if (tCount > 0)
                {
                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                    {
                        AllMsg am = new AllMsg();
                        am.Code = 1;
                        am.Message = "成功";
                        am.MsgType = 5;

                        Dictionary<string, string> ab = new Dictionary<string, string>();
                        ab.Add("gateId", cNumber.ToString());
                        ab.Add("type", type.ToString());
                        am.Data = ab;
                        SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(am));
                    }
                    // Success is reported once the lane exists in the database, even when no
                    // socket client was connected to receive the broadcast.
                    msg = "成功";
                }
                else
                {
                    msg = "此通道编号" + cNumber + "未找到";
                }
            }
            list["msg"] = msg;
            // Internal text "成功" is translated into the platform's success message and code. Any
            // other text is returned as msg under the failure code.
            if ("成功".Equals(msg))
            {
                list["msg"] = "请求服务正常返回";
                list["code"] = "000000";
            }
            return list;
        }



        /// <summary>
        /// LPR 车辆信息删除
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> delBlackVehicle(JObject json, Dictionary<string, object> list)
        {
            string plate = GetValue(json, "plate");
            // The scalar result is the matched row id, not a count. 0 means no row has this plate.
            // Only that single row is deleted, and the call reports success whether or not
            // anything was removed.
            int count = DBHelper.ExecuteScalar("select id from [Sys_Park_BlackPlate] where plateNumber='" + SqlSafe(plate) + "'");
            if (count > 0)
            {
                DBHelper.ExecuteNonQuery("delete from [Sys_Park_BlackPlate]  where id=" + count);
            }
            list["msg"] = "请求服务正常返回";
            list["code"] = "000000";

            return list;
        }


        /// <summary>
        /// LPR 车辆信息添加
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> addBlackVehicle(JObject json, Dictionary<string, object> list)
        {

            string plate = GetValue(json, "plate");
            string startTime = GetValue(json, "startTime");
            // startTime must hold at least 14 digits in yyyyMMddHHmmss form. For example,
            // 20220301083000 becomes 2022-03-01 08:30:00. Shorter text makes Substring throw, and
            // ReceiveJson catches it.
            if (!string.IsNullOrEmpty(startTime))
            {
                startTime = startTime.Substring(0, 4) + "-" + startTime.Substring(4, 2) + "-" + startTime.Substring(6, 2) + " " + startTime.Substring(8, 2) + ":" + startTime.Substring(10, 2) + ":" + startTime.Substring(12, 2);
            }
            else
            {
                // With no start time, the entry starts at midnight today.
                startTime = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";
            }
            string endTime = GetValue(json, "endTime");
            if (!string.IsNullOrEmpty(endTime))
            {
                endTime = endTime.Substring(0, 4) + "-" + endTime.Substring(4, 2) + "-" + endTime.Substring(6, 2) + " " + endTime.Substring(8, 2) + ":" + endTime.Substring(10, 2) + ":" + endTime.Substring(12, 2);
            }
            else
            {
                // With no end time, the entry runs until midnight on the same date ten years from
                // now.
                endTime = DateTime.Now.AddYears(10).ToString("yyyy-MM-dd") + " 00:00:00";
            }

            string reason = GetValue(json, "reason");

            // Insert-or-update keyed on plate number. An existing entry gets new times and remark,
            // and its createTime is reset to the database's current time.
            int count = DBHelper.ExecuteScalar("select id from [Sys_Park_BlackPlate] where plateNumber='" + SqlSafe(plate) + "'");
            if (count > 0)
            {
                DBHelper.ExecuteNonQuery("update [Sys_Park_BlackPlate] set beginTime='" + SqlSafe(startTime) + "',endTime='" + SqlSafe(endTime) + "',remark='" + SqlSafe(reason) + "',createTime=GetDate() where id=" + count);
            }
            else
            {
                DBHelper.ExecuteNonQuery("insert into [Sys_Park_BlackPlate](plateNumber,beginTime,endTime,createTime,remark) values('" + SqlSafe(plate) + "','" + SqlSafe(startTime) + "','" + SqlSafe(endTime) + "',GetDate(),'" + SqlSafe(reason) + "')");
            }
            list["msg"] = "请求服务正常返回";
            list["code"] = "000000";

            return list;
        }

        /// <summary>
        /// 收费员信息查询
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> queryParklotUserList(JObject json, Dictionary<string, object> list)
        {
            // Returns every row of the user table. The request parameters are ignored.
            DataTable vDt = DBHelper.ExecuteDataTable("select * from [Sys_Park_User] ");
            if (vDt != null && vDt.Rows.Count > 0)
            {

                List<Dictionary<string, object>> retDatas = new List<Dictionary<string, object>>();
                for (int i = 0; i < vDt.Rows.Count; i++)
                {
                    Dictionary<string, object> obj = new Dictionary<string, object>();
                    int isDel = 0;
                    // isDelete 1 is reported as enable 0, and any other value, including an empty
                    // or non-numeric one, as enable 1. This is the inverse of the mapping applied
                    // in addParklotUser and updateParklotUser.
                    int.TryParse(vDt.Rows[i]["isDelete"].ToString(), out isDel);
                    obj.Add("userCode", vDt.Rows[i]["userName"].ToString());
                    obj.Add("passWd", vDt.Rows[i]["passWord"].ToString());
                    obj.Add("enable", isDel == 1 ? 0 : 1);

                    retDatas.Add(obj);
                }

                list["data"] = retDatas;
                list["msg"] = "请求服务正常返回";
                list["code"] = "000000";
            }
            else
            {
                // An empty table leaves the failure code in place with this message.
                list["msg"] = "收费员不存在";
            }
            return list;
        }


        /// <summary>
        /// 收费员信息删除
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> delParklotUser(JObject json, Dictionary<string, object> list)
        {
            string userCode = GetValue(json, "userCode");
            // The scalar is the matched user's id, used directly in the delete. The handler
            // reports success even when no user has this name.
            int count = DBHelper.ExecuteScalar("select id from [Sys_Park_User] where userName='" + SqlSafe(userCode) + "'");
            if (count > 0)
            {
                DBHelper.ExecuteNonQuery("delete from [Sys_Park_User]  where id=" + count);
            }
            list["msg"] = "请求服务正常返回";
            list["code"] = "000000";

            return list;
        }



        /// <summary>
        /// 收费员修改
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> updateParklotUser(JObject json, Dictionary<string, object> list)
        {

            string userCode = GetValue(json, "userCode");
            string passWd = GetValue(json, "passWd");
            // Only the exact text "0" disables the user (isDelete 1). Any other value, including
            // an absent one, stores isDelete 0.
            string enable = GetValue(json, "enable");
            int isDel = 0;
            if ("0".Equals(enable))
            {
                isDel = 1;
            }
            // Insert-or-update keyed on user name. An unknown name is created with roleId 1 and
            // computerName 全部, so update and add behave the same way.
            int count = DBHelper.ExecuteScalar("select id from [Sys_Park_User] where userName='" + SqlSafe(userCode) + "'");
            if (count > 0)
            {
                DBHelper.ExecuteNonQuery("update [Sys_Park_User] set passWord='" + SqlSafe(passWd) + "',isDelete=" + isDel + " where id=" + count);
            }
            else
            {
                DBHelper.ExecuteNonQuery("insert into [Sys_Park_User](userName,passWord,createTime,roleId,computerName,isDelete) values('" + SqlSafe(userCode) + "','" + SqlSafe(passWd) + "',GetDate(),1,'" + "全部" + "'," + isDel + ")");
            }
            list["msg"] = "请求服务正常返回";
            list["code"] = "000000";

            return list;
        }

        /// <summary>
        /// 添加收费员
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> addParklotUser(JObject json, Dictionary<string, object> list)
        {
            // Same logic as updateParklotUser. An existing user name is updated rather than
            // rejected, and "0" in enable stores isDelete 1.
            string userCode = GetValue(json, "userCode");
            string passWd = GetValue(json, "passWd");
            string enable = GetValue(json, "enable");
            int isDel = 0;
            if ("0".Equals(enable))
            {
                isDel = 1;
            }

            // Matches by exact user name. A match overwrites only the password and the isDelete
            // flag.
            int count = DBHelper.ExecuteScalar("select id from [Sys_Park_User] where userName='" + SqlSafe(userCode) + "'");
            if (count > 0)
            {
                DBHelper.ExecuteNonQuery("update [Sys_Park_User] set passWord='" + SqlSafe(passWd) + "',isDelete=" + isDel + " where id=" + count);
            }
            else
            {
                DBHelper.ExecuteNonQuery("insert into [Sys_Park_User](userName,passWord,createTime,roleId,computerName,isDelete) values('" + SqlSafe(userCode) + "','" + SqlSafe(passWd) + "',GetDate(),1,'" + "全部" + "'," + isDel + ")");
            }
            list["msg"] = "请求服务正常返回";
            list["code"] = "000000";

            return list;
        }



        /// <summary>
        /// 车辆信息查询接口
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> queryVehicle(JObject json, Dictionary<string, object> list)
        {

            string plate = GetValue(json, "plate");

            // The plate text is matched exactly as received. A missing plate gives id 0 and the
            // "not found" message.
            int plateId = DBHelper.ExecuteScalar("select id from [Sys_Park_Plate] where plateNumber='" + SqlSafe(plate) + "'");
            if (plateId > 0)
            {
                // Only the first row of the plate view is reported, and plateColor is always sent
                // as "0".
                DataTable vDt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateId=" + plateId);
                if (vDt != null && vDt.Rows.Count > 0)
                {

                    List<Dictionary<string, object>> retDatas = new List<Dictionary<string, object>>();
                    Dictionary<string, object> obj = new Dictionary<string, object>();
                    obj.Add("plate", vDt.Rows[0]["plateNumber"].ToString());
                    obj.Add("plateColor", "0");
                    // Times are compacted by removing "-", " " and ":". For example, "2022-03-01
                    // 08:30:00" becomes "20220301083000". This yields yyyyMMddHHmmss only when the
                    // column's text is in that dashed form.
                    obj.Add("createTime", vDt.Rows[0]["createTime"].ToString().Replace("-", "").Replace(" ", "").Replace(":", ""));
                    obj.Add("startTime", vDt.Rows[0]["beginTime"].ToString().Replace("-", "").Replace(" ", "").Replace(":", ""));
                    obj.Add("endTime", vDt.Rows[0]["endTime"].ToString().Replace("-", "").Replace(" ", "").Replace(":", ""));
                    obj.Add("userName", vDt.Rows[0]["pName"].ToString());
                    obj.Add("userPhone", vDt.Rows[0]["pPhone"].ToString());
                    retDatas.Add(obj);

                    list["data"] = retDatas;
                    list["msg"] = "请求服务正常返回";
                    list["code"] = "000000";
                }
                else
                {
                    list["msg"] = "车牌不存在";
                }
            }
            else
            {
                list["msg"] = "车牌不存在";

            }
            return list;
        }



        /// <summary>
        /// 车辆信息删除接口
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> delVehicle(JObject json, Dictionary<string, object> list)
        {

            string plate = GetValue(json, "plate");
            string plateColor = GetValue(json, "plateColor");
            // Only the plate number selects the vehicle.
            int plateId = DBHelper.ExecuteScalar("select id from [Sys_Park_Plate] where plateNumber='" + SqlSafe(plate) + "'");
            if (plateId > 0)
            {
                long personId = 0;
                // Before anything is deleted, each view row for the plate is saved as an operation
                // record with OpType 3. This keeps a snapshot of the person and plate fields that
                // the deletes below remove.
                DataTable vDt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateId=" + plateId);
                if (vDt != null && vDt.Rows.Count > 0)
                {
                    for (int i = 0; i < vDt.Rows.Count; i++)
                    {
                        PlateOperationRecord por = new PlateOperationRecord();
                        por.personIdStr = vDt.Rows[i]["personIdStr"].ToString();
                        por.plateIdStr = vDt.Rows[i]["plateIdStr"].ToString();
                        por.personName = vDt.Rows[i]["pName"].ToString();
                        por.personPhone = vDt.Rows[i]["pPhone"].ToString();
                        por.personAddress = vDt.Rows[i]["pAddress"].ToString();
                        por.plateNumber = vDt.Rows[i]["plateNumber"].ToString();

                        por.beginTime = vDt.Rows[i]["beginTime"].ToString();
                        por.endTime = vDt.Rows[i]["endTime"].ToString();


                        long personId1 = 0;
                        long.TryParse(vDt.Rows[i]["personId"].ToString(), out personId1);
                        por.personId = personId1;
                        // personId keeps the value from the last row, and that value drives the
                        // person cleanup after the loop.
                        personId = personId1;

                        long plateId1 = 0;
                        long.TryParse(vDt.Rows[i]["plateId"].ToString(), out plateId1);
                        por.plateId = plateId1;
                        por.pSex = vDt.Rows[i]["pSex"].ToString();
                        int departId = 0;
                        int.TryParse(vDt.Rows[i]["departId"].ToString(), out departId);
                        por.departId = departId;

                        int pParkSpaceCount = 0;
                        int.TryParse(vDt.Rows[i]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                        por.pParkSpaceCount = pParkSpaceCount;

                        por.pNumber = vDt.Rows[i]["pNumber"].ToString();


                        int type = 0;
                        int.TryParse(vDt.Rows[i]["plateType"].ToString(), out type);
                        por.plateType = type;

                        por.plateParkingSpaceName = vDt.Rows[i]["plateParkingSpaceName"].ToString();

                        int authType = 0;
                        int.TryParse(vDt.Rows[i]["authType"].ToString(), out authType);
                        por.authType = authType;

                        int pChargeId = 0;
                        int.TryParse(vDt.Rows[i]["pChargeId"].ToString(), out pChargeId);
                        por.pChargeId = pChargeId;

                        int plateStandard = 0;
                        int.TryParse(vDt.Rows[i]["plateStandard"].ToString(), out plateStandard);
                        por.plateStandard = plateStandard;


                        decimal balance = 0;
                        decimal.TryParse(vDt.Rows[i]["balance"].ToString(), out balance);
                        por.balance = balance;


                        por.cNumber = vDt.Rows[i]["cNumber"].ToString();
                        por.pRemark = vDt.Rows[i]["pRemark"].ToString();
                        por.cardNumber = vDt.Rows[i]["cardNumber"].ToString(); ;
                        por.groupName = vDt.Rows[i]["groupName"].ToString(); ;
                        // The operator name comes from the user logged in on the main form.
                        por.OpName = Form_Main.user.userName;
                        por.OpType = 3;

                        por.OpContent = "平台-车辆删除";

                        PlateOperationRecordDao.Save(por);
                    }

                    // The plate row is deleted first so the count below sees only the person's
                    // remaining plates. The person row is removed when none are left.
                    DBHelper.ExecuteNonQuery("delete from [Sys_Park_Plate] where id=" + plateId);

                    int chargeCount = DBHelper.ExecuteScalar("select count(1) from [Sys_Park_Plate] where personId=" + personId);
                    if (chargeCount <= 0)
                    {
                        DBHelper.ExecuteNonQuery("delete from [Sys_Park_Person] where id=" + personId);
                    }

                    list["msg"] = "请求服务正常返回";
                    list["code"] = "000000";
                }
                else
                {
                    list["msg"] = "车牌不存在";
                }
            }
            else
            {
                list["msg"] = "车牌不存在";
            }
            return list;
        }



        /// <summary>
        /// 车辆信息添加接口
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> addVehicle(JObject json, Dictionary<string, object> list)
        {

            string plate = GetValue(json, "plate");
            string plateColor = GetValue(json, "plateColor");
            string createTime = GetValue(json, "createTime");
            // createTime is expanded from yyyyMMddHHmmss the same way as the other timestamps.
            if (!string.IsNullOrEmpty(createTime))
            {
                createTime = createTime.Substring(0, 4) + "-" + createTime.Substring(4, 2) + "-" + createTime.Substring(6, 2) + " " + createTime.Substring(8, 2) + ":" + createTime.Substring(10, 2) + ":" + createTime.Substring(12, 2);
            }
            string startDate = GetValue(json, "startDate");
            if (!string.IsNullOrEmpty(startDate))
            {
                // Only the first eight digits (yyyyMMdd) of the start date are used. The date
                // widens to a full day: 20220301 becomes 2022-03-01 00:00:00, and the end date
                // below ends at 23:59:59, so the last day is included. Empty dates stay empty.
                startDate = startDate.Substring(0, 4) + "-" + startDate.Substring(4, 2) + "-" + startDate.Substring(6, 2) + " 00:00:00";
            }
            string endDate = GetValue(json, "endDate");
            if (!string.IsNullOrEmpty(endDate))
            {
                endDate = endDate.Substring(0, 4) + "-" + endDate.Substring(4, 2) + "-" + endDate.Substring(6, 2) + " 23:59:59";
            }

            string userName = GetValue(json, "userName");
            if (string.IsNullOrEmpty(userName))
            {
                // Without a user name, the plate number becomes the person's name. Persons are
                // matched by name on the next line.
                userName = plate;
            }
            string userPhone = GetValue(json, "userPhone");

            // Both lookups give 0 when nothing matches, and that 0 later selects Save instead of
            // Update.
            int personId = DBHelper.ExecuteScalar("select id from [Sys_Park_Person] where pName='" + SqlSafe(userName) + "'");
            int plateId = DBHelper.ExecuteScalar("select id from [Sys_Park_Plate] where plateNumber='" + SqlSafe(plate) + "'");

            Person vPerson = new Person();

            vPerson.pName = userName;
            // New people always go into department 1 with one parking space, and the department
            // name is read from that row.
            vPerson.departId = 1;
            vPerson.departName = DBHelper.ExecuteValue("select  dName from [Sys_Park_Depart] where id=" + 1);
            vPerson.pParkSpaceCount = 1;
            vPerson.pSex = "男";
            vPerson.pPhone = userPhone;
            // The next person number is the current maximum plus one. The plate's cNumber below is
            // derived the same way.
            vPerson.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from [Sys_Park_Person]") + 1).ToString();
            vPerson.plate = new Plate();
            // The stored plate is upper-cased, while the lookups above used the text as received.
            vPerson.plate.plateNumber = plate.ToUpper();
            vPerson.plate.plateType = 1;
            vPerson.plate.authType = 1;
            vPerson.plate.beginTime = startDate;
            vPerson.plate.endTime = endDate;
            vPerson.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from [Sys_Park_Plate]") + 1).ToString();
            vPerson.plate.cardNumber = "";

            vPerson.id = personId;
            vPerson.plate.id = plateId;
            vPerson.plate.personId = personId;


            ResultVO rv = new ResultVO();
            rv.Code = 0;
            rv.Message = "系统异常";

            // An existing person is updated in place. Otherwise a new one is saved, and its id is
            // taken from the result further down.
            if (personId > 0)
            {

                rv = PersonDao.Update(vPerson);
            }
            else
            {
                rv = PersonDao.Save(vPerson);
            }
            // A failed person save is only logged. The handler still reports success at the end.
            if (rv == null || rv.Code != 1)
            {
                NetWorkLog.Save("人员添加失败：" + rv?.Message);
            }
            else
            {
                // For a new person, the id assigned by the save is copied into both the plate and
                // the person. The plate then belongs to the new row, and the auth group and charge
                // records below use that id.
                if (!(personId > 0))
                {
                    vPerson.plate.personId = (rv.data as Person).id;
                    vPerson.id = vPerson.plate.personId;
                }

                if (plateId > 0)
                {
                    rv = PlateDao.Update(vPerson.plate);
                }
                else
                {
                    rv = PlateDao.Save(vPerson.plate);
                }
                // The saved plate's id is read from rv.data before the result code is checked.
                long currPlateId = (rv.data as Plate).id;
                if (rv.Code != 1)
                {
                    NetWorkLog.Save("车牌添加失败：" + rv.Message);
                }
                else
                {

                    // The person is linked to the authorization group named 全部权限组 that is not
                    // marked deleted.
                    string authGroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组' and (isDel=0 or isDel is null)");

                    rv = PersonDao.SaveAuthGroup(vPerson.id, authGroupId);

                    // Records a charge with zero received and paid money, chargeType 2, and an
                    // order number of "M" plus the current time to the second.
                    PlateCharge pc = new PlateCharge();
                    pc.personId = vPerson.id;
                    pc.personName = vPerson.pName;
                    pc.personPhone = vPerson.pPhone;
                    pc.personAddress = vPerson.pAddress;
                    pc.plateNumber = vPerson.plate.plateNumber;
                    pc.pParkSpaceCount = vPerson.pParkSpaceCount;
                    pc.plateParkingSpaceName = vPerson.plate.plateParkingSpaceName;
                    pc.createName = "网络";
                    pc.beginTime = vPerson.plate.beginTime;
                    pc.endTime = vPerson.plate.endTime;
                    pc.chargeType = 2;
                    pc.authType = vPerson.plate.authType;
                    pc.receiveMoney = 0;
                    pc.factMoney = 0;
                    pc.remark = "平台下发车辆信息";
                    pc.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    // If either date is empty or unparsable, TryParse leaves DateTime.MinValue.
                    // end is then not after start, and payCount becomes 0.
                    DateTime start = new DateTime();
                    DateTime.TryParse(startDate, out start);
                    DateTime end = new DateTime();
                    DateTime.TryParse(endDate, out end);


                    if (end > start)
                    {
                        // payCount is element 0 of DateUtil.toResult in month mode, counted from
                        // start to end.
                        int[] retItem = DateUtil.toResult(start, end, DateUtil.diffResultFormat.month);
                        int tCount = retItem[0];

                        pc.payCount = tCount;
                    }
                    else
                    {
                        pc.payCount = 0;
                    }
                    pc.payUnit = "月";
                    PlateChargeDao.Save(pc);

                    // An OpType 1 operation record with operator "网络" logs the vehicle and its
                    // validity window.
                    PlateOperationRecord por = new PlateOperationRecord();
                    por.personName = vPerson.pName;
                    por.personPhone = vPerson.pPhone;
                    por.personAddress = vPerson.pAddress;
                    por.plateNumber = vPerson.plate.plateNumber;
                    por.OpName = "网络";
                    por.OpType = 1;
                    por.OpContent = "平台下发车辆信息";
                    por.beginTime = vPerson.plate.beginTime;
                    por.endTime = vPerson.plate.endTime;
                    PlateOperationRecordDao.Save(por);
                }
            }
            // Success is returned whether or not the person, plate or charge records were saved.
            // Failures appear only in the network log.
            list["msg"] = "请求服务正常返回";
            list["code"] = "000000";
            return list;
        }



        /// <summary>
        /// 支付信息通知
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> notifyParkingFee(JObject json, Dictionary<string, object> list)
        {

            string parklotCode = GetValue(json, "parklotCode");
            string plate = GetValue(json, "plate");
            string preBillUuid = GetValue(json, "preBillUuid");
            string inUniqueNo = GetValue(json, "inUniqueNo");

            string laneCode = GetValue(json, "laneCode");

            long cNumber = 0;

            long.TryParse(laneCode, out cNumber);
            string payFee = GetValue(json, "payFee");

            // payFee is an integer number of cents. For example, 1250 becomes 12.50. Non-integer
            // or empty text gives 0, which takes the zero-money path.
            int tCount = 0;
            int.TryParse(payFee, out tCount);
            decimal money = Math.Round((tCount * 0.01M), 2);
            string payTime = GetValue(json, "payTime");
            if (!string.IsNullOrEmpty(payTime))
            {
                // payTime goes from yyyyMMddHHmmss to "yyyy-MM-dd HH:mm:ss" before it is passed to
                // the prepay save.
                payTime = payTime.Substring(0, 4) + "-" + payTime.Substring(4, 2) + "-" + payTime.Substring(6, 2) + " " + payTime.Substring(8, 2) + ":" + payTime.Substring(10, 2) + ":" + payTime.Substring(12, 2);
            }
            string payModel = GetValue(json, "payModel");
            int tPayType = 0;
            int.TryParse(payModel, out tPayType);
            string payType = GetValue(json, "payType");
            string desc = GetValue(json, "desc");
            int orderCount = 0;
            // A notice without preBillUuid is never treated as a duplicate. Otherwise the id is
            // looked up in the pay details table's yunOrderNumber column.
            if (string.IsNullOrEmpty(preBillUuid))
            {
                orderCount = 0;
            }
            else
            {
                orderCount = DBHelper.ExecuteScalar("select count(1) from [Sys_Park_OutParkRecords_PayDetails] where yunOrderNumber='" + SqlSafe(preBillUuid) + "'");
            }
            string msg = "";
            // An already-recorded bill id is logged and acknowledged as success without being
            // processed again.
            if (orderCount > 0)
            {
                NetWorkLog.Save("订单号已存在：" + preBillUuid);
                msg = "成功";
            }
            else
            {
                // Payment source 4 is used for both the pay message and the prepay save. Its
                // display name comes from the TPARK_PrePayType enum.
                int payFrom = 4;


                PayMsg payMsg = new PayMsg();
                payMsg.PlateNumber = plate;
                payMsg.Money = money;
                payMsg.PrePayType = payFrom;
                payMsg.PrePayTypeStr = Enum.GetName(typeof(TPARK_PrePayType), payMsg.PrePayType);
                bool isOpen = false;
                // A plate containing 临 chooses the gate-opening path below instead of the
                // pay-message push.
                if (plate.Contains("临"))
                {
                    isOpen = true;
                }

                int index = -1;
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == cNumber && Form_Main.controlList[i].cCameraState != 3)
                    {
                        index = i;
                        break;
                    }
                }
                try
                {
                    // The car must have an in-park record under exactly this plate text. Otherwise
                    // the notice fails with a message naming the plate.
                    int inCount = DBHelper.ExecuteScalar("select count(1) from [Sys_Park_InParkRecords] where plateNumber='" + SqlSafe(plate) + "'");
                    if (inCount <= 0)
                    {
                        msg = "场内找不到此车牌：" + plate;
                    }
                    else
                    {

                        // The fee is computed as if the car were at an exit lane (cIOType 2),
                        // normal entry, blue plate, using the same GetPlateInfo call as
                        // queryParkingFeePlate.
                        ControlInfo info = new ControlInfo();
                        info.cIOType = 2;

                        PlateInfo vPlateInfo = new PlateInfo();

                        vPlateInfo.VNumber = plate;//识别车牌
                        vPlateInfo.PlateColor = "蓝色";
                        vPlateInfo.inWay = 1; //正常入场

                        ParkPlateInfo vRetInfo = ParkPlateDao.GetPlateInfo(info, vPlateInfo, "admin", true);
                        // Only these two bill messages count as billable. Any other message, or a
                        // null result, is returned as the failure text.
                        if (vRetInfo != null && ("计费成功".Equals(vRetInfo.billMsg) || "免费车辆".Equals(vRetInfo.billMsg)))
                        {
                            payMsg.PlateNumber = vRetInfo.plateNumber;
                            // Only a positive amount is saved as a prepayment. A zero amount is
                            // still treated as success, so the gate and push steps below still
                            // run.
                            if (money > 0)
                            {
                                // payType "1" selects the first channel label and any other value
                                // selects the second. The bill id and payment time are stored with
                                // the prepayment.
                                ResultVO rv = ParkPlateDao.SavePrePayByPlate(vRetInfo, "", money, payFrom, Form_Main.user.userName, preBillUuid, payTime, "1".Equals(payType) ? "微信" : "支付宝");
                                if (rv.Code != 1)
                                {
                                    msg = "数据库保存失败";
                                }
                                else
                                {
                                    msg = "成功";
                                }
                            }
                            else
                            {
                                msg = "成功";
                            }

                            //支付成功开闸
                            if (isOpen)
                            {
                                // A local lane opens only when it is an exit lane (cIOType 2). A
                                // local entry lane with this number gets no action and no
                                // broadcast.
                                if (index >= 0)
                                {

                                    if (Form_Main.controlList[index].cIOType == 2)
                                    {
                                        isOpen = true;
                                        MyDelegate.onReceiveInOrOutPark?.Invoke(plate, "opengate" + "_" + vRetInfo.plateColor, index, 2);
                                    }
                                }
                                else
                                {
                                    //其他机器推送继续出场指令
                                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                    {
                                        isOpen = true;
                                        AllMsg am = new AllMsg();
                                        am.Code = 1;
                                        am.Message = "成功";
                                        am.MsgType = 4;

                                        Dictionary<string, string> ab = new Dictionary<string, string>();
                                        ab.Add("carNumber", plate);
                                        ab.Add("userId", "opengate" + "_" + vRetInfo.plateColor);
                                        ab.Add("gateId", cNumber.ToString());
                                        ab.Add("type", "2");
                                        am.Data = ab;
                                        SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(am));
                                    }
                                }
                            }
                            else
                            { //TCP推送
                                // The pay message is raised on the local delegate even when the
                                // save failed, with msg carrying the failure text. Only a
                                // successful payment is also broadcast to socket clients as
                                // MsgType 3.
                                payMsg.MsgType = 3;
                                payMsg.Code = 200;
                                payMsg.Message = msg;
                                MyDelegate.onPayMsg?.Invoke(payMsg);

                                //支付成功推送到其他系统 
                                if ("成功".Equals(msg))
                                {
                                    if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                                    {
                                        AllMsg am = new AllMsg();
                                        am.Code = 1;
                                        am.Message = "成功";
                                        am.MsgType = 3;
                                        am.Data = payMsg;
                                        SocketService.SendClientList(Newtonsoft.Json.JsonConvert.SerializeObject(am));
                                    }
                                }

                            }
                        }
                        else
                        {
                            // A null billing result reports 计费失败. Otherwise the billing message
                            // itself is returned.
                            msg = vRetInfo == null ? "计费失败" : vRetInfo.billMsg;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // When an exception is caught, msg keeps what it held at that point, often
                    // empty. The response then carries the failure code with that message.
                    NetWorkLog.Save("支付结果处理异常：" + ex.Message);
                }
            }
            list["msg"] = msg;
            if ("成功".Equals(msg))
            {
                list["msg"] = "请求服务正常返回";
                list["code"] = "000000";
            }
            return list;
        }

        /// <summary>
        /// 计费信息查询
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> queryParkingFeePlate(JObject json, Dictionary<string, object> list)
        {
            string parklotCode = GetValue(json, "parklotCode");
            string plateNo = GetValue(json, "plateNo");// 放行的车牌号
            ControlInfo info = new ControlInfo();
            // The fee query uses the same exit-lane context as notifyParkingFee, so the quoted
            // cost matches what that notice is billed against.
            info.cIOType = 2;

            PlateInfo vPlateInfo = new PlateInfo();
            vPlateInfo.VNumber = "";//识别车牌
            vPlateInfo.PlateColor = "蓝色";
            vPlateInfo.inWay = 1; //正常入场


            ParkPlateInfo vRetInfo = null;


            vPlateInfo.VNumber = plateNo;

            string msg = "";
            // GetPlateInfo is called with the caller fixed to "admin" and true as its last
            // argument. The plate number comes from plateNo, not plate.
            vRetInfo = ParkPlateDao.GetPlateInfo(info, vPlateInfo, "admin", true);

            List<Dictionary<string, object>> retDatas = new List<Dictionary<string, object>>();
            Dictionary<string, object> obj = new Dictionary<string, object>();
            if (vRetInfo != null && ("计费成功".Equals(vRetInfo.billMsg) || "免费车辆".Equals(vRetInfo.billMsg)))
            {
                obj.Add("plateNo", vRetInfo.plateNumber);
                // preBillUuid is built from the current time to the millisecond and is not stored
                // here. The platform is expected to send it back in notifyParkingFee, where it is
                // used for duplicate detection.
                obj.Add("preBillUuid", (DateTime.Now.ToString("yyyyMMddHHmmssfff")));
                obj.Add("parkingTime", vRetInfo.parkHourMinutes);
                // The cost is sent in cents. nowPayMoney 12.345 rounds to 12.34 (decimal midpoint
                // rounding to even), and multiplying by 100 gives 1234.
                obj.Add("cost", (int)((Math.Round(vRetInfo.nowPayMoney, 2)) * 100));
                // billingStartTime is the entry time, and billingEndTime is the moment of the
                // query, both compacted to yyyyMMddHHmmss.
                obj.Add("billingStartTime", vRetInfo.InParkTime.ToString("yyyyMMddHHmmss"));
                obj.Add("billingEndTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
                obj.Add("inUniqueNo", vRetInfo.parkInOutOrder);
                retDatas.Add(obj);
                msg = "成功";

            }
            else
                msg = vRetInfo == null ? "计费失败请检查收费标准" : vRetInfo.billMsg;


            list["msg"] = msg;
            if ("成功".Equals(msg))
            {
                list["msg"] = "请求服务正常返回";
                list["code"] = "000000";
                // data is replaced only on success. A failed quote keeps the default data value 1.
                list["data"] = retDatas;
            }
            return list;
        }

        /// <summary>
        /// 入场记录删除
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> parkingDelPlate(JObject json, Dictionary<string, object> list)
        {
            string parklotCode = GetValue(json, "parklotCode");//停车场编号
            string inUniqueNo = GetValue(json, "inUniqueNo"); //	入场记录编号


            // inUniqueNo is the in-park record's parkInOutOrder. The plate number is read first so
            // the deletion can be logged against it.
            string plateNumber = DBHelper.ExecuteValue("select plateNumber from Sys_Park_InParkRecords where parkInOutOrder='" + SqlSafe(inUniqueNo) + "'");
            if (!string.IsNullOrEmpty(plateNumber))
            {
                DBHelper.ExecuteNonQuery("delete from Sys_Park_InParkRecords where parkInOutOrder='" + SqlSafe(inUniqueNo) + "'");
                // The deletion is logged as a 删除 operation under the logged-in user's name, with
                // source text 平台下发.
                OtherDao.SaveInParkRecordOpLog(TPARK_InRecord_OPTYPE.删除, Form_Main.user.userName, plateNumber, "", "", "","平台下发");
                // The response is rebuilt from scratch. Clear is needed because Add would throw on
                // the keys the default response already holds.
                list.Clear();
                list.Add("code", "000000");
                list.Add("msg", "请求服务正常返回");
                list.Add("data", 1);
            }
            else
            {
                // An unknown record number leaves the failure code with this message.
                list["msg"] = "入场记录编号不存在";
            }


            return list;
        }

        /// <summary>
        /// 无牌车预约结果反馈
        /// </summary>
        /// <param name="json"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static Dictionary<string, object> rewriteNoPlateForWaitPass(JObject json, Dictionary<string, object> list)
        {
            string plate = GetValue(json, "plate");//预约车牌，有预约记录时有值。注：若预约时未约定车牌，则本参数值为空。
            string inUniqueNo = GetValue(json, "inUniqueNo"); //	入场记录编号。预约成功，则返回入场记录编号；否则返回空字符。
            string laneCode = GetValue(json, "laneCode");
            long cNumber = 0;
            long.TryParse(laneCode, out cNumber);
            // The platform's values for direction are 1 (entry) and 2 (exit). The lane's own
            // cIOType decides which branch runs.
            string direction = GetValue(json, "direction");//控制方向：1 入口，2 出口
            // Finds the first lane with this number whose cCameraState is not 3. Nothing happens
            // when no lane matches.
            int index = -1;
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].cNumber == cNumber && Form_Main.controlList[i].cCameraState != 3)
                {
                    index = i;
                    break;
                }
            }

            if (index >= 0)
            {
                // Acts only when the main form holds a pending plate entry for this lane index.
                // That entry is changed in place, so later processing of the lane sees the new
                // values.
                if (Form_Main.InOutPlateList.ContainsKey(index))
                {
                    //放行车辆
                    ParkPlateInfo p1 = Form_Main.InOutPlateList[index];
                    // Both branches write the same fields and raise the same open delegate; only
                    // the log text differs. inWay 3 marks the release, and the plate and record
                    // number replace those of the pending entry. Both may be empty when the
                    // booking failed.
                    if (Form_Main.controlList[index].cIOType == 1)
                    {
                        p1.inWay = 3;
                        p1.plateNumber = plate;
                        p1.parkInOutOrder = inUniqueNo;
                        NetWorkLog.Save("无牌车入口开始放行：" + p1.plateNumber);
                        MyDelegate.onReceiveInOrOutPark?.Invoke(p1.plateNumber, "opengate" + "_" + p1.plateColor, p1.controlInfo.index, Form_Main.controlList[p1.controlInfo.index].cIOType);
                    }
                    else
                    {
                        p1.inWay = 3;
                        p1.plateNumber = plate;
                        p1.parkInOutOrder = inUniqueNo;
                        NetWorkLog.Save("无牌车出口开始放行：" + p1.plateNumber);
                        MyDelegate.onReceiveInOrOutPark?.Invoke(p1.plateNumber, "opengate" + "_" + p1.plateColor, p1.controlInfo.index, Form_Main.controlList[p1.controlInfo.index].cIOType);
                    }
                }
            }


            // Success is always returned, including when no lane matched or nothing was pending.
            // The response is rebuilt with Clear and Add, as in parkingDelPlate.
            list.Clear();
            list.Add("code", "000000");
            list.Add("msg", "请求服务正常返回");
            list.Add("data", 1);
            return list;
        }
    }
}
