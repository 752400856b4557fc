/*
 * Synchronises monthly-card people, plates, deletions and top-up orders between the local parking
 * database and a remote server. Three upload methods poll local tables in small batches, sign each
 * record with Sign_Pas.CreateSign and post it as JSON to one shared uploadData endpoint, where
 * service_name selects the operation. Four handlers take a pushed JObject, apply it to local
 * tables and publish a reply with code and msg on the caller's topic through
 * Down_Pas.PublishAsync. upload_month_get pulls pending changes, runs each one through
 * receiveMonth, reports the outcomes through upload_month_result and then calls itself again until
 * the server returns no items. Money crosses the wire as integer hundredths and is stored locally
 * as decimals with two places.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.entity;
using Park_common.entity.unit;
using Park_common.config;
using Park_common.entity.otherPay;
using Park_common.entity.plate;
using Park_common.unit;
using Park_manage_dao.plate;

namespace Park_charge.otherPay.pas
{
    /// <summary>
    /// Holds no state: every member is static, and shared settings come from JaldeViaInfo (park id,
    /// signing password, base URL) and from ParkConfig flags. Records that the inbound handlers
    /// write are kept out of the uploads in one of two ways. Either their text contains 平台, which
    /// the upload methods skip, or they carry a chargeType or OpType that the upload queries do not
    /// select. Because of this, changes that arrived from the server are not posted back to it.
    /// </summary>
    class UploadMonthCars_Pas
    {
        #region 入出口接口
        /// <summary>
        ///  上传月卡人员信息
        /// </summary>
        public static void upload_month_member()
        {

            // If the query throws, the exception is swallowed and dt stays null. The size check
            // below then skips the whole loop, so a failed read simply means no upload on this
            // pass.
            DataTable dt = null;
            try
            {
                // Picks at most 20 plates, newest createTime first, whose plate_upload_yun2 is
                // null or 0 and whose authType is positive. This method sets no upload flag
                // itself, so a row remains a candidate on later passes until something updates
                // plate_upload_yun2.
                dt = DBHelper.ExecuteDataTable("select TOP 20 * from V_Park_PlateList_Query where (plate_upload_yun2 is null or plate_upload_yun2=0)  and authType>0  ORDER BY createTime DESC");
            }
            catch (Exception)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // recordId and pId are sent as reservedStr2 and reservedStr1. The inbound
                    // handlers copy those two keys back unchanged into their replies. A failed
                    // parse leaves the value at 0.
                    long recordId=0L;
                    long.TryParse(dt.Rows[i]["plateId"].ToString(), out recordId);
                    long pId = 0L;
                    long.TryParse(dt.Rows[i]["personId"].ToString(), out pId);

                    //签名过程
                    Dictionary<string, object> jsonObj = new Dictionary<string, object>();
                    // Every field must be added before CreateSign runs, because the signature is
                    // computed over the dictionary as it stands at that moment. A field added
                    // after the sign entry would be posted but would not be covered by the
                    // signature.
                    jsonObj.Add("service_name", "upload_month_member");
                    jsonObj.Add("park_id", JaldeViaInfo.parkId);

                    jsonObj.Add("personID", dt.Rows[i]["personIdStr"].ToString());
                    string pName = dt.Rows[i]["pName"].ToString();
                    jsonObj.Add("personName", pName);
                    string pPhone = dt.Rows[i]["pPhone"].ToString();
                    jsonObj.Add("personPhone", pPhone);
                    jsonObj.Add("personAddress", dt.Rows[i]["pAddress"].ToString());
                    // The text 男 maps to 1, and anything else, including an empty column, maps to
                    // 2. down_month_member and receiveMonth reverse this mapping: they turn 1 into
                    // 男 and every other value into 女.
                    jsonObj.Add("personSex", dt.Rows[i]["pSex"].ToString().Equals("男") ? 1 : 2);
                  
                    int pParkSpaceCount;
                    // TryParse sets the output to 0 when it fails, so a null or non-numeric column
                    // is sent as 0. Every numeric field below follows the same rule.
                    int.TryParse(dt.Rows[i]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                    jsonObj.Add("personSpaceNum", pParkSpaceCount);

                    jsonObj.Add("departName", dt.Rows[i]["departName"].ToString());
                    // One extra query runs per row to find the person's permission group. pId is
                    // concatenated into the SQL directly, so a person id that failed to parse
                    // looks up personId=0. The result is sent as a string, unlike the numeric ids
                    // around it.
                    string authGroupId = DBHelper.ExecuteValue("select authGroupId from V_Park_AuthGroupName where personId=" + pId);
                    jsonObj.Add("personGroupId", authGroupId);

                    int plateStandard;
                    int.TryParse(dt.Rows[i]["plateStandard"].ToString(), out plateStandard);
                    jsonObj.Add("plateStandardId", plateStandard);

                    int pChargeId;
                    int.TryParse(dt.Rows[i]["pChargeId"].ToString(), out pChargeId);
                    jsonObj.Add("chargeStandardId", pChargeId);

                    jsonObj.Add("plateID", dt.Rows[i]["plateIdStr"].ToString());
                    string plateNumber = dt. Rows[i]["plateNumber"].ToString();
                    jsonObj.Add("plateNumber", plateNumber);
                    int plateType;
                    int.TryParse(dt. Rows[i]["plateType"].ToString(),out plateType);
                    jsonObj.Add("plateType", plateType);

                    int authType;
                    int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                    jsonObj.Add("authType", authType);

                    jsonObj.Add("beginTime", dt.Rows[i]["beginTime"].ToString());
                    jsonObj.Add("endTime", dt.Rows[i]["endTime"].ToString());

                    decimal balance;
                    decimal.TryParse(dt.Rows[i]["balance"].ToString(), out balance);
                    
                    // The decimal balance is turned into integer hundredths. Math.Round(decimal,
                    // 2) rounds midpoints to even, so 12.345 becomes 12.34 and then 1234, while
                    // 12.355 becomes 12.36 and then 1236. If the hundredths exceed int.MaxValue,
                    // the explicit int cast throws OverflowException.
                    jsonObj.Add("balance", (int)(Math.Round(balance, 2) * 100));

                    long freeTime;
                    long.TryParse(dt.Rows[i]["freeTime"].ToString(), out freeTime);
                    jsonObj.Add("freeTime", freeTime);

                    // spaceNmae is the same key that down_month_member, monthcard_pay and
                    // receiveMonth read back. Renaming it here alone would break the round trip.
                    jsonObj.Add("spaceNmae", dt.Rows[i]["plateParkingSpaceName"].ToString());
                    jsonObj.Add("reservedStr1", pId);
                    jsonObj.Add("reservedStr2", recordId);
                    //获取sign签名
                    string sign = Sign_Pas.CreateSign(jsonObj, JaldeViaInfo.password);
                    jsonObj.Add("sign", sign);

                    string alarmDesc = " [月卡信息上传] ";
                    string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj);
                    NetWorkLog.Save("发送PAS服务端数据："+alarmDesc + jsonData);
                    // The response is not read, so a rejected or failed post looks the same to
                    // this method as a successful one. The loop continues with the next row either
                    // way.
                    HttpUtil.PostByJson(JaldeViaInfo.HttpUrl + "/parkServer/v1/api/uploadData", jsonData);

                    // Runs after every post whatever the outcome. The Delay call that follows
                    // spaces consecutive requests by 500 units of DateUtil.Delay.
                    Upload_State.UploadMonthList(pName, pPhone, plateNumber);
                    DateUtil.Delay(500);

                }
            }
        }

        /// <summary>
        /// 上传月卡删除信息
        /// </summary>
        public static void upload_month_delete()
        {
            DataTable dt = null;
            try
            {
                // Reads operation records with OpType 3, 6, 7 or 8 that have not been uploaded and
                // that have a non-null plateIdStr, up to 20 at a time and newest first. A record
                // whose plate has no server-side id is never selected.
                dt = DBHelper.ExecuteDataTable("select TOP 20 * from V_Park_PlateOperation  where OpType in (3,6,7,8)   and (upload_yun2 is null or upload_yun2=0) and plateIdStr is not null  ORDER BY OpTime DESC");
            }
            catch (Exception)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    long recordId;
                    long.TryParse(dt.Rows[i]["id"].ToString(), out recordId);
                    string OpContent = dt.Rows[i]["OpContent"].ToString();
                    // down_month_delete and receiveMonth write deletion records with OpContent
                    // starting with 平台. Those records have OpType 3, 6 or 7, which this query
                    // selects. Marking them upload_yun2=1 removes them from future batches, so
                    // deletions pushed by the server are not reported back to it.
                    if (OpContent.Contains("平台"))
                    {//平台的车，排除
                        // The flag is written to the Sys_Park_PlateOperationRecords table by row
                        // id, while the rows themselves are read from the V_Park_PlateOperation
                        // view.
                        DBHelper.ExecuteNonQuery("update Sys_Park_PlateOperationRecords set upload_yun2=1 where  id="+recordId);
                        continue;
                    }

                    long pId;
                    long.TryParse(dt.Rows[i]["personId"].ToString(), out pId);

                    int OpType;
                    int.TryParse(dt. Rows[i]["OpType"].ToString(),out OpType);
                    //签名过程
                    Dictionary<string, object> jsonObj = new Dictionary<string, object>();
                    jsonObj.Add("service_name", "upload_month_delete");
                    jsonObj.Add("park_id", JaldeViaInfo.parkId);

                    // OpType 3 and 8 can remove a single plate, so deleteType depends on what the
                    // person still owns. Every other selected type is reported as deleteType 1,
                    // meaning the whole person.
                    switch (OpType) {
                        case 3://车位到期
                        case 8://本地删除1车位车辆
                            //删除人员
                            if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where personId="+pId)<=0)
                            {
                                jsonObj.Add("deleteType", 1);//人员删除
                            }
                            else
                            {
                                jsonObj.Add("deleteType", 2);//本车位删除
                            }
                            break;
                        default:
                            jsonObj.Add("deleteType", 1);//人员删除
                            break;
                    }
                    jsonObj.Add("deleteName", dt.Rows[i]["OpName"].ToString());
                    jsonObj.Add("deleteTime", dt.Rows[i]["OpTime"].ToString());
                    jsonObj.Add("personID", dt.Rows[i]["personIdStr"].ToString());
                    jsonObj.Add("plateID", dt.Rows[i]["plateIdStr"].ToString());
                    jsonObj.Add("personName", dt.Rows[i]["personName"].ToString());
                    jsonObj.Add("plateNumber", dt.Rows[i]["plateNumber"].ToString());
                    // This is the local operation-record id. It is the same id that the 平台 branch
                    // above uses to mark the row.
                    jsonObj.Add("reservedStr", recordId);
                    //获取sign签名
                    string sign = Sign_Pas.CreateSign(jsonObj, JaldeViaInfo.password);
                    jsonObj.Add("sign", sign);

                    string alarmDesc = " [月卡删除信息上传] ";
                    string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj);
                    NetWorkLog.Save("发送PAS服务端数据：" + alarmDesc + jsonData);
                    HttpUtil.PostByJson(JaldeViaInfo.HttpUrl + "/parkServer/v1/api/uploadData", jsonData);
                    // As in the member upload, the response is ignored and upload_yun2 is not set
                    // by this method.
                    DateUtil.Delay(500);
                }

            }
        }

        /// <summary>
        /// 上传月卡充值信息
        /// </summary>
        public static void upload_month_order()
        {
            DataTable dt = null;
            try
            {
                // Selects at most 5 unsent charge records with chargeType 1, newest first.
                // down_month_member and monthcard_pay store their records with chargeType 2, so
                // the charges they create are not picked up here.
                dt = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_PlateCharge where 1=1  and (upload_yun2=0 or upload_yun2 is null) and chargeType=1 order by createTime desc");
            }
            catch (Exception)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    long recordId;
                    long.TryParse(dt.Rows[i]["id"].ToString(), out recordId);
                    string remark = dt.Rows[i]["remark"].ToString();
                    // Any remark containing 平台 marks the record as uploaded and skips it.
                    // down_month_member writes the remark 平台下发车辆信息, so this check also covers such
                    // a record if its chargeType were ever 1.
                    if (remark.Contains("平台"))
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_PlateCharge set upload_yun2=1 where  id=" + recordId);
                        continue;
                    }

                    //签名过程
                    Dictionary<string, object> jsonObj = new Dictionary<string, object>();
                    jsonObj.Add("service_name", "upload_month_order");
                    jsonObj.Add("park_id", JaldeViaInfo.parkId);

                    jsonObj.Add("plateID", dt.Rows[i]["plateIdStr"].ToString());
                    jsonObj.Add("personID", dt.Rows[i]["personIdStr"].ToString());
    
                    jsonObj.Add("orderNumber", dt.Rows[i]["orderNumber"].ToString());
                    jsonObj.Add("personName", dt.Rows[i]["personName"].ToString());
                   
                    jsonObj.Add("personPhone", dt.Rows[i]["personPhone"].ToString());
                    jsonObj.Add("personAddress", dt.Rows[i]["personAddress"].ToString());
                    int pParkSpaceCount;
                    int.TryParse(dt.Rows[i]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                    jsonObj.Add("personSpaceNum", pParkSpaceCount);

                 
                    jsonObj.Add("plateNumber", dt.Rows[i]["plateNumber"].ToString());

                    int authType;
                    int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                    jsonObj.Add("authType", authType);

                    jsonObj.Add("beginTime", dt.Rows[i]["beginTime"].ToString());
                    jsonObj.Add("endTime", dt.Rows[i]["endTime"].ToString());

                    decimal receiveMoney1;
                    decimal.TryParse(dt.Rows[i]["receiveMoney"].ToString(), out receiveMoney1);

                    // Received and actual amounts are converted to hundredths in the same way as
                    // the balance. For example, 300.5 becomes 30050, and 99.995 rounds to even as
                    // 100.00 and becomes 10000.
                    jsonObj.Add("receiveMoney", (int)(Math.Round(receiveMoney1, 2) * 100));

                    decimal factMoney;
                    decimal.TryParse(dt.Rows[i]["factMoney"].ToString(), out factMoney);

                    jsonObj.Add("factMoney", (int)(Math.Round(factMoney, 2) * 100));

                    int chargeType;
                    int.TryParse(dt.Rows[i]["chargeType"].ToString(), out chargeType);
                    jsonObj.Add("chargeType", chargeType);

                    int payCount;
                    int.TryParse(dt.Rows[i]["payCount"].ToString(), out payCount);
                    jsonObj.Add("payCount", payCount);

                    // Maps the stored period text to a code: 月 to 1, 季 to 2, 半年 to 3, 一年 to 4. Any
                    // other text, including an empty one, is sent as 1. monthcard_pay maps these
                    // codes back to the same words.
                    switch (dt.Rows[i]["payUnit"].ToString())
                    {
                        case "月":
                            jsonObj.Add("payUnit", 1);
                            break;
                        case "季":
                            jsonObj.Add("payUnit", 2);
                            break;
                        case "半年":
                            jsonObj.Add("payUnit", 3);
                            break;
                        case "一年":
                            jsonObj.Add("payUnit", 4);
                            break;
                        default:
                            jsonObj.Add("payUnit", 1);
                            break;
                    }

               
                    // createTime and createName are sent as the stored text. The timestamps are
                    // not reformatted here.
                    jsonObj.Add("createTime", dt.Rows[i]["createTime"].ToString());
                    jsonObj.Add("createName", dt.Rows[i]["createName"].ToString());

                    jsonObj.Add("remark", dt.Rows[i]["remark"].ToString());
                    jsonObj.Add("reservedStr", recordId);

                    //获取sign签名
                    string sign = Sign_Pas.CreateSign(jsonObj, JaldeViaInfo.password);
                    jsonObj.Add("sign", sign);

                    string alarmDesc = " [月卡充值记录上传] ";
                    string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj);
                    NetWorkLog.Save("发送PAS服务端数据：" + alarmDesc + jsonData);
                    HttpUtil.PostByJson(JaldeViaInfo.HttpUrl + "/parkServer/v1/api/uploadData", jsonData);
                    DateUtil.Delay(500);
                }

            }
        }

        /// <summary>
        /// 接收下发人员信息和车牌信息
        /// </summary>
        /// <param name="json">信息集合</param>
        public static void down_month_member(JObject json, string topic)
        {
            // Handles a pushed member-and-plate record. It matches or creates the person and the
            // plate, writes a charge record and an operation record, optionally spreads values to
            // sibling plates, and publishes a reply. GetValue returns an empty string for a
            // missing key, so missing fields parse to 0 or stay empty instead of failing.
            string park_id = GetValue(json, "park_id");
            string reservedStr1 = GetValue(json, "reservedStr1");
            string reservedStr2 = GetValue(json, "reservedStr2");
            string personID = GetValue(json, "personID");
            string personName = GetValue(json, "personName");
            string personPhone = GetValue(json, "personPhone");
            string personAddress = GetValue(json, "personAddress");
            string pSex = GetValue(json, "personSex");
            // Only the value 1 gives 男. Any other value, including a missing one, becomes 女.
            pSex = pSex.Equals("1") ? "男" : "女";
            int pParkSpaceCount;
            int.TryParse(GetValue(json, "personSpaceNum"), out pParkSpaceCount);
            string personGroupId = GetValue(json, "personGroupId");
            int plateStandardId;
            int.TryParse(GetValue(json, "plateStandardId"), out plateStandardId);
            int chargeStandardId;
            int.TryParse(GetValue(json, "chargeStandardId"), out chargeStandardId);
            string plateID = GetValue(json, "plateID");
            string plateNumber = GetValue(json, "plateNumber");
            int plateType;
            int.TryParse(GetValue(json, "plateType"), out plateType);
            int authType;
            int.TryParse(GetValue(json, "authType"), out authType);
            string beginTime = GetValue(json, "beginTime");
            string endTime = GetValue(json, "endTime");
            long balance;
            long.TryParse( GetValue(json, "balance"), out balance);

            // The incoming amount is in hundredths. For example, 1234 becomes 12.34. Dividing an
            // integer by 100 already leaves at most two places, so the rounding does not change
            // the value.
            decimal balance1 = Math.Round(((decimal)balance) / 100, 2);

            long receiveMoney;
            long.TryParse( GetValue(json, "receiveMoney"), out receiveMoney);

            decimal receiveMoney1 = Math.Round(((decimal)receiveMoney) / 100, 2);

            long factMoney;
            long.TryParse( GetValue(json, "factMoney"), out factMoney);

            decimal factMoney1 = Math.Round(((decimal)factMoney) / 100, 2);

            int freeTime;
            int.TryParse(GetValue(json, "freeTime"), out freeTime);
            string pSpaceNum = GetValue(json, "spaceNmae");
            // Space names longer than 16 characters keep only their first 16. A 20-character name
            // loses its last 4 characters.
            if (!string.IsNullOrEmpty(pSpaceNum) && pSpaceNum.Length > 16)
            {
                pSpaceNum = pSpaceNum.Substring(0, 16);
            }
            string pDepartName = GetValue(json, "departName");

            // The reply starts with code 0 and an empty msg. Both are overwritten just before
            // publishing. No sign entry is added to the reply.
            Dictionary<string, Object> jsonObj = new Dictionary<string, Object>();
            jsonObj.Add("service_name", "down_month_member");
            jsonObj.Add("park_id", JaldeViaInfo.parkId);
            jsonObj.Add("code", 0);
            jsonObj.Add("msg", "");

            jsonObj.Add("personID", personID);
            jsonObj.Add("plateID", plateID);
            jsonObj.Add("reservedStr1", reservedStr1);
            jsonObj.Add("reservedStr2", reservedStr2);


            string msg = "";
            // A park_id that differs from the local one skips all database work. The reply then
            // reports the local park id with code 0.
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                // The lookup tries a non-empty personIdStr first and falls back to an exact name
                // match. With the fallback, a new server id can attach to an existing local person
                // who has the same name. A result of 0 or less means a new person will be created.
                int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where  (personIdStr <> '' and personIdStr is not null ) and  personIdStr='" + SqlText(personID) + "'");
                if (personId <= 0)
                {
                    personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + SqlText(personName) + "'");
                }
                // Plates are matched the same way: by plateIdStr first, then by plate number, with
                // no filter by person.
                int plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where  (plateIdStr <> '' and plateIdStr is not null ) and  plateIdStr='" + SqlText(plateID) + "'");
                if (plateId <= 0)
                {
                    plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + SqlText(plateNumber) + "'");
                }


                Person person = new Person();
                person.pName = personName;
                //人员没有的就新增，有则更新
                //车辆没有的就新增，有则更新
                person.personIdStr = personID;
                // Department 1 is the default. A supplied department name is used only when
                // Sys_Park_Depart has a row with exactly that name. Otherwise both the id and the
                // name revert to department 1.
                person.departId = 1;
                person.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
                if (!string.IsNullOrEmpty(pDepartName))
                {
                    person.departName = pDepartName;
                    person.departId = DBHelper.ExecuteScalar("select  id from Sys_Park_Depart where dName='" + SqlText(pDepartName) + "'");
                    if (person.departId <= 0)
                    {
                        person.departId = 1;
                        person.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");

                    }

                }
                person.pAddress = personAddress;
                person.pPhone = personPhone;
                person.pParkSpaceCount = pParkSpaceCount;
                person.pSex = pSex;
                // A new pNumber of MAX plus 1 is computed on every call, including updates. For
                // example, if MAX is 105, the value is "106". The query runs before the save, so
                // two concurrent calls can compute the same value.
                person.pNumber = ((DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1)).ToString();

                person.plate = new Park_common.entity.plate.Plate();
                // The plate number is stored in upper case. Lookups and the later updates to
                // InParkRecords use this upper-cased value.
                person.plate.plateNumber = plateNumber.ToUpper();
                person.plate.plateIdStr = plateID;
                person.plate.plateParkingSpaceName = pSpaceNum;
                person.plate.plateType = plateType;
                person.plate.authType = authType;
                person.plate.beginTime = beginTime;
                person.plate.endTime = endTime;
                // cNumber is derived the same way as pNumber, from the plate table's maximum plus
                // 1. cardNumber is cleared.
                person.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate")+1).ToString();
                person.plate.cardNumber = "";
                // The two standard ids are assigned only when they are positive. Otherwise the
                // Plate object keeps its own default for pChargeId and plateStandard.
                if (chargeStandardId > 0)
                {
                    person.plate.pChargeId = chargeStandardId;
                }
                if (plateStandardId > 0)
                {
                    person.plate.plateStandard = plateStandardId;
                }

                // personId and plateId are 0 or less for records that were not found. Those values
                // then decide whether Save or Update runs below.
                person.id = personId;
                person.plate.id = plateId;
                person.plate.personId = personId;
                person.plate.balance = balance1;
                person.plate.freeTime = freeTime;


                ResultVO result = new ResultVO();
                result.Code = 0;
                result.Message = "系统异常";
                // Update runs when a person was matched, and Save runs otherwise. The preset
                // result, with code 0 and message 系统异常, is replaced in both branches.
                if (personId > 0)
                {//修改

                    result = PersonDao.Update(person);
                }
                else
                {//新增
                    result = PersonDao.Save(person);
                }
                if (result == null || result.Code != 1)
                {
                    Park_common.logs.Log.Debug("人员操作失败：" + result.Message);
                    msg = "人员操作失败";
                }
                else
                {
                    // For a new person, the id comes from the Person returned in result.data. It
                    // is copied onto the plate before the plate is saved, so the new plate links
                    // to the new person.
                    if (!(personId > 0))
                    {
                        person.plate.personId = ((Person)result.data).id;
                        person.id = person.plate.personId;

                    }
                    // Update runs when a plate was matched, and Save runs otherwise. Either way,
                    // the plate carries the person id resolved above.
                    if (plateId > 0)
                    {//修改

                        result = PlateDao.Update(person.plate);
                    }
                    else
                    {//新增
                        result = PlateDao.Save(person.plate);
                    }
                    long resultId = ((Park_common.entity.plate.Plate)result.data).id;

                    if (result.Code != 1)
                    {
                        Park_common.logs.Log.Debug("车牌操作失败：" + result.Message);
                        msg = "车牌操作失败";
                    }
                    else
                    {

                        // The group name 全部权限组 is swapped for the id of the non-deleted group with
                        // that name. Any other value is passed to SaveAuthGroup as an id.
                        // SaveAuthGroup's result replaces result but is not checked, so it does
                        // not affect the reply.
                        if (!string.IsNullOrEmpty(personGroupId))
                        {
                            if ("全部权限组".Equals(personGroupId))
                            {
                                personGroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组' and (isDel=0 or isDel is null)");
                            }

                            result = PersonDao.SaveAuthGroup(person.id, personGroupId);

                        }


                        //record表生成充值流水单
                        PlateCharge plateChargeRecord = new PlateCharge();
                        // The charge record is written with chargeType 2 and a remark containing
                        // 平台. upload_month_order selects only chargeType 1, so this record is not
                        // uploaded again.
                        plateChargeRecord.personId = person.id;
                        plateChargeRecord.personName = person.pName;
                        plateChargeRecord.personPhone = person.pPhone;
                        plateChargeRecord.personAddress = person.pAddress;

                        plateChargeRecord.plateNumber = person.plate.plateNumber;
                        plateChargeRecord.pParkSpaceCount = person.pParkSpaceCount;
                        plateChargeRecord.plateParkingSpaceName = person.plate.plateParkingSpaceName;

                        plateChargeRecord.createName = "网络";

                        plateChargeRecord.beginTime = person.plate.beginTime;
                        plateChargeRecord.endTime = person.plate.endTime;

                        plateChargeRecord.chargeType = 2;
                        plateChargeRecord.authType = person.plate.authType;
                        plateChargeRecord.receiveMoney = receiveMoney1;
                        plateChargeRecord.factMoney = factMoney1;

                        plateChargeRecord.remark = "平台下发车辆信息";

                        // The order number has one-second resolution, so two records created
                        // within the same second get the same number.
                        plateChargeRecord.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        DateTime beginT;
                        DateTime.TryParse(beginTime, out beginT);
                        DateTime endTimeT;
                        DateTime.TryParse(endTime, out endTimeT);
                        // If either date fails to parse, it becomes DateTime.MinValue. When both
                        // fail they are equal, the branch is not taken, and payCount stays 0. An
                        // end date earlier than the begin date also gives 0.
                        if (endTimeT > beginT)
                        {
                            int[] a = DateUtil.toResult(beginT, endTimeT, Park_common.unit.DateUtil.diffResultFormat.month);

                            int payCount = a[0];
                            plateChargeRecord.payCount = payCount;
                        }
                        else
                        {
                            plateChargeRecord.payCount = 0;
                        }
                        // The unit is fixed at 月 here, whatever period the dates span, so payCount
                        // is read as a number of months.
                        plateChargeRecord.payUnit = "月";

                        PlateChargeDao.Save(plateChargeRecord);

                        //record表生成入出口流水记录
                        PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
                        plateOperationRecord.personName = person.pName;
                        plateOperationRecord.personPhone = person.pPhone;
                        plateOperationRecord.personAddress = person.pAddress;

                        plateOperationRecord.plateNumber = person.plate.plateNumber;
                        plateOperationRecord.OpName = "网络";
                        // OpType 2 is not among the types that upload_month_delete selects, so
                        // this record stays local.
                        plateOperationRecord.OpType = 2;//更改
                        plateOperationRecord.OpContent = "平台下发车辆信息";
                        plateOperationRecord.beginTime = person.plate.beginTime;
                        plateOperationRecord.endTime = person.plate.endTime;
                        PlateOperationRecordDao.Save(plateOperationRecord);

                        // Success is set before the optional bulk updates below. If those
                        // statements fail, the reply does not change.
                        msg = "成功";

                        if (ParkConfig.ParkFix_BalanceByPerson == 1)
                        {//按人员修改余额和赠送时长
                            // With ParkFix_BalanceByPerson set, every plate of the person gets
                            // this plate's balance and freeTime. For example, a person with three
                            // plates ends up with the same balance on all three.
                            DBHelper.ExecuteNonQuery("update Sys_Park_Plate set balance=" + person.plate.balance + " where personId =" + person.id);
                            DBHelper.ExecuteNonQuery("update Sys_Park_Plate set freeTime=" + person.plate.freeTime + " where personId =" + person.id);
                        }

                        if (ParkConfig.ParkFix_SpaceTo1_XuQi == 1)
                        {//续期&充值
                            StringBuilder strSql = new StringBuilder();
                            // With ParkFix_SpaceTo1_XuQi set, every plate of the person is given
                            // this plate's dates, balance and standards. The upload markers are
                            // reset and createTime is stamped, so the changed plates count as
                            // unsent and new.
                            strSql.Append("update Sys_Park_Plate set upload_third='',upload_yun=0,upload_yun2=0,createTime=GetDate(),");
                            strSql.Append("beginTime='" + SqlText(person.plate.beginTime) + "', endTime='" + SqlText(person.plate.endTime) + "',");
                            strSql.Append("balance=" + person.plate.balance + ",pChargeId=" + person.plate.pChargeId + ",plateStandard=" + person.plate.plateStandard + " where personId=" + person.id);

                            DBHelper.ExecuteNonQuery(strSql.ToString());
                        }


                        if (ParkConfig.ParkFix_PlateAddToType == 1)
                        {//车辆所有物理出入记录刷新月卡类型
                            StringBuilder strSql = new StringBuilder();
                            strSql.Append("update Sys_Park_InParkRecords set ");
                            // With ParkFix_PlateAddToType set, all stored entry and exit records
                            // for this plate number take the new authType and charge standard.
                            strSql.Append(" authType=" + person.plate.authType + ",ChargeStandardId=" + person.plate.pChargeId);
                            strSql.Append(" where plateNumber='" + SqlText(person.plate.plateNumber) + "'");
                            DBHelper.ExecuteNonQuery(strSql.ToString());
                        }

                    }
                }

            }
            jsonObj["msg"] = msg;
            // The code is 1 only when msg is exactly 成功. Every failure text, including a park
            // mismatch, gives code 0.
            if ("成功".Equals(msg))
            {
                jsonObj["code"] = 1;
            }
            else
            {
                jsonObj["code"] = 0;
            }
            string alarmDesc = " [月卡信息下发] ";
            string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj);

            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + alarmDesc + jsonData);
            // The reply goes to the topic the request came on, and it carries the reserved values
            // read at the start.
            Down_Pas.PublishAsync(jsonData, topic);
        }

        public static void down_month_delete(JObject json, string topic)
        {
            //删除类型：1人员删除，2车辆删除，99全部删除
            string park_id = GetValue(json, "park_id");
            // The reserved strings are echoed back unchanged. deleteTime and deleteName are read
            // from the request but play no part in the deletion.
            string reservedStr1 = GetValue(json, "reservedStr1");
            string reservedStr2 = GetValue(json, "reservedStr2");
            int deleteType;
            int.TryParse(GetValue(json, "deleteType"), out deleteType);
            string deleteName = GetValue(json, "deleteName");
  
            string deleteTime = GetValue(json, "deleteTime");
           
            string personID = GetValue(json, "personID");
            string personName = GetValue(json, "personName");
            string plateID = GetValue(json, "plateID");
            string plateNumber = GetValue(json, "plateNumber");

            Dictionary<string, Object> jsonObj = new Dictionary<string, Object>();
            jsonObj.Add("service_name", "down_month_delete");
            jsonObj.Add("park_id", JaldeViaInfo.parkId);
            jsonObj.Add("code", 0);
            jsonObj.Add("msg", "");
            jsonObj.Add("reservedStr1", reservedStr1);
            jsonObj.Add("reservedStr2", reservedStr2);

            string msg = "";
            // A park mismatch skips every deletion, and the reply gets code 0.
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
        
                DataTable dt=null;
                switch (deleteType)
                {
                    case 1://人员删除
                        // Reads every plate row for the person's server id before deleting, so
                        // that each plate's full data can be saved in an operation record.
                        dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where   (personIdStr <> '' and personIdStr is not null ) and   personIdStr ='" + SqlText(personID)+"'");
                        if (dt != null && dt.Rows.Count > 0)
                        {

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {

                                // Each row is copied in full into an operation record with OpType
                                // 6 and OpContent 平台-人员删除. The 平台 text makes upload_month_delete
                                // mark the record and skip it.
                                PlateOperationRecord record = new PlateOperationRecord();
                               
                                record.personIdStr= dt.Rows[i]["personIdStr"].ToString();
                                record.plateIdStr = dt.Rows[i]["plateIdStr"].ToString();
                                record.personName = dt.Rows[i]["pName"].ToString();
                                record.personPhone = dt.Rows[i]["pPhone"].ToString();
                                record.personAddress = dt.Rows[i]["pAddress"].ToString();

                                record.plateNumber = dt.Rows[i]["plateNumber"].ToString();
                                record.beginTime = dt.Rows[i]["beginTime"].ToString();
                                record.endTime = dt.Rows[i]["endTime"].ToString();

                                record.OpName = "网络";
                                record.OpType = 6;
                                record.OpContent = "平台-人员删除";
                                long personId;
                                long.TryParse(dt.Rows[i]["personId"].ToString(), out personId);
                                record.personId = personId;
                                long plateId;
                                long.TryParse(dt.Rows[i]["plateId"].ToString(), out plateId);
                                record.plateId = plateId;
                                record.pSex = dt.Rows[i]["pSex"].ToString();
                                int departId;
                                int.TryParse(dt.Rows[i]["departId"].ToString(), out departId);
                                record.departId = departId;
                                int pParkSpaceCount;
                                int.TryParse(dt.Rows[i]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                                record.pParkSpaceCount = pParkSpaceCount;
                                record.pNumber = dt.Rows[i]["pNumber"].ToString();
                                int plateType;
                                int.TryParse(dt.Rows[i]["plateType"].ToString(), out plateType);
                                record.plateType = plateType;
                                record.plateParkingSpaceName = dt.Rows[i]["plateParkingSpaceName"].ToString();
                                int authType;
                                int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                                record.authType = authType;
                                int pChargeId;
                                int.TryParse(dt.Rows[i]["pChargeId"].ToString(), out pChargeId);
                                record.pChargeId = pChargeId;
                                int plateStandard;
                                int.TryParse(dt.Rows[i]["plateStandard"].ToString(), out plateStandard);
                                record.plateStandard = plateStandard;
                                decimal balance;
                                decimal.TryParse(dt.Rows[i]["balance"].ToString(), out balance);
                                record.balance = balance;
                                record.cNumber = dt.Rows[i]["cNumber"].ToString();
                                record.pRemark = dt.Rows[i]["pRemark"].ToString();
                                record.cardNumber = dt.Rows[i]["cardNumber"].ToString();
                                record.groupName = dt.Rows[i]["groupName"].ToString();

                                PlateOperationRecordDao.Save(record);

                            }


                            // Deletes the person rows by personIdStr. This statement removes no
                            // plate rows. Success is reported when at least one row was affected.
                            int result = DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where personIdStr ='" + SqlText(personID)+"'");
                            msg = result > 0 ? "成功" : "删除失败";

                        }
                        else
                        {
                            // An unknown person id changes nothing and is reported with code 0.
                            msg = "找不到此人员编号的记录";
                        }

                        break;
                    case 2://车辆删除
                        // pId keeps the personId of the last row read. It later decides whether
                        // the owner is removed as well.
                        long pId = 0;//人员的id
                        dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where   (plateIdStr <> '' and plateIdStr is not null ) and   plateIdStr='" + SqlText(plateID)+"'");
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {

                                PlateOperationRecord record = new PlateOperationRecord();
                                record.personIdStr = dt.Rows[i]["personIdStr"].ToString();
                                record.plateIdStr = dt.Rows[i]["plateIdStr"].ToString();
                                record.personName = dt.Rows[i]["pName"].ToString();
                                record.personPhone = dt.Rows[i]["pPhone"].ToString();
                                record.personAddress = dt.Rows[i]["pAddress"].ToString();

                                record.plateNumber = dt.Rows[i]["plateNumber"].ToString();
                                record.beginTime = dt.Rows[i]["beginTime"].ToString();
                                record.endTime = dt.Rows[i]["endTime"].ToString();
  
                                long personId;
                                long.TryParse(dt.Rows[i]["personId"].ToString(), out personId);
                                record.personId = personId;
                                pId = personId;
                                long plateId;
                                long.TryParse(dt.Rows[i]["plateId"].ToString(), out plateId);
                                record.plateId = plateId;
                                record.pSex = dt.Rows[i]["pSex"].ToString();
                                int departId;
                                int.TryParse(dt.Rows[i]["departId"].ToString(), out departId);
                                record.departId = departId;
                                int pParkSpaceCount;
                                int.TryParse(dt.Rows[i]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                                record.pParkSpaceCount = pParkSpaceCount;
                                record.pNumber = dt.Rows[i]["pNumber"].ToString();
                                int plateType;
                                int.TryParse(dt.Rows[i]["plateType"].ToString(), out plateType);
                                record.plateType = plateType;
                                record.plateParkingSpaceName = dt.Rows[i]["plateParkingSpaceName"].ToString();
                                int authType;
                                int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                                record.authType = authType;
                                int pChargeId;
                                int.TryParse(dt.Rows[i]["pChargeId"].ToString(), out pChargeId);
                                record.pChargeId = pChargeId;
                                int plateStandard;
                                int.TryParse(dt.Rows[i]["plateStandard"].ToString(), out plateStandard);
                                record.plateStandard = plateStandard;
                                decimal balance;
                                decimal.TryParse(dt.Rows[i]["balance"].ToString(), out balance);
                                record.balance = balance;
                                record.cNumber = dt.Rows[i]["cNumber"].ToString();
                                record.pRemark = dt.Rows[i]["pRemark"].ToString();
                                record.cardNumber = dt.Rows[i]["cardNumber"].ToString();
                                record.groupName = dt.Rows[i]["groupName"].ToString();


                                record.OpName = "网络";
                                // OpType 3 with 平台 text, so upload_month_delete marks the record
                                // and skips it rather than sending it back.
                                record.OpType = 3;
                                record.OpContent = "平台-车辆删除";

         
                                PlateOperationRecordDao.Save(record);

                            }

                            // The plate rows are deleted first. The owner is then deleted when no
                            // plate still refers to them. Example: an owner who had one plate now
                            // counts 0 and is removed, while an owner who had two counts 1 and is
                            // kept.
                            int result = DBHelper.ExecuteNonQuery("delete from Sys_Park_Plate where plateIdStr='" + SqlText(plateID)+"'");
                            msg = result > 0 ? "成功" : "删除失败";

                            //人员删除
                            if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where personId=" + pId) <= 0)
                            {//人员没有车辆
                                DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where id=" + pId);
                            }
                        }
                        else
                        {
                            msg = "找不到此车辆编号的记录";
                        }
                        break;
                    case 99:

                        // Every plate in the view is saved as an operation record with OpType 7
                        // before anything is deleted.
                        dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList");
                        if (dt != null && dt.Rows.Count > 0)
                        {
                           

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {

                                PlateOperationRecord record = new PlateOperationRecord();
                                record.personIdStr = dt.Rows[i]["personIdStr"].ToString();
                                record.plateIdStr = dt.Rows[i]["plateIdStr"].ToString();
                                record.personName = dt.Rows[i]["pName"].ToString();
                                record.personPhone = dt.Rows[i]["pPhone"].ToString();
                                record.personAddress = dt.Rows[i]["pAddress"].ToString();

                                record.plateNumber = dt.Rows[i]["plateNumber"].ToString();
                                record.beginTime = dt.Rows[i]["beginTime"].ToString();
                                record.endTime = dt.Rows[i]["endTime"].ToString();

                                record.OpName = "网络";
                                long personId;
                                long.TryParse(dt.Rows[i]["personId"].ToString(), out personId);
                                record.personId = personId;
                                long plateId;
                                long.TryParse(dt.Rows[i]["plateId"].ToString(), out plateId);
                                record.plateId = plateId;
                                record.pSex = dt.Rows[i]["pSex"].ToString();
                                int departId;
                                int.TryParse(dt.Rows[i]["departId"].ToString(), out departId);
                                record.departId = departId;
                                int pParkSpaceCount;
                                int.TryParse(dt.Rows[i]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                                record.pParkSpaceCount = pParkSpaceCount;
                                record.pNumber = dt.Rows[i]["pNumber"].ToString();
                                int plateType;
                                int.TryParse(dt.Rows[i]["plateType"].ToString(), out plateType);
                                record.plateType = plateType;
                                record.plateParkingSpaceName = dt.Rows[i]["plateParkingSpaceName"].ToString();
                                int authType;
                                int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                                record.authType = authType;
                                int pChargeId;
                                int.TryParse(dt.Rows[i]["pChargeId"].ToString(), out pChargeId);
                                record.pChargeId = pChargeId;
                                int plateStandard;
                                int.TryParse(dt.Rows[i]["plateStandard"].ToString(), out plateStandard);
                                record.plateStandard = plateStandard;
                                decimal balance;
                                decimal.TryParse(dt.Rows[i]["balance"].ToString(), out balance);
                                record.balance = balance;
                                record.cNumber = dt.Rows[i]["cNumber"].ToString();
                                record.pRemark = dt.Rows[i]["pRemark"].ToString();
                                record.cardNumber = dt.Rows[i]["cardNumber"].ToString();
                                record.groupName = dt.Rows[i]["groupName"].ToString();


                                record.OpType = 7;
                                record.OpContent = "平台-清除全部";
                                PlateOperationRecordDao.Save(record);

                            }

                        }
                        
                        // DelAll runs even when the view returned no rows. The reply reflects only
                        // DelAll's code, and a failure message includes DelAll's own message.
                        ResultVO resultVO = PersonDao.DelAll();
                        if (resultVO.Code == 1)
                        {
                            msg = "成功";
                        }
                        else
                        {
                            msg = "删除失败：" + resultVO.Message;
                        }
                        break;
                    default:
                        // Any deleteType other than 1, 2 or 99, including a missing or non-numeric
                        // one that parses to 0, is rejected without touching the database.
                        msg = "deleteType无效";
                        break;
                }
                

            }
            jsonObj["msg"] = msg;
            if ("成功".Equals(msg))
            {
                jsonObj["code"] = 1;
            }
            else
            {
                jsonObj["code"] = 0;
            }
            string alarmDesc =" [月卡删除下发] ";
            string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + alarmDesc + jsonData);
            Down_Pas.PublishAsync(jsonData, topic);
        }

       /// <summary>
       /// 查询续期费用
       /// </summary>
       /// <param name="json"></param>
        public static void query_prodprice(JObject json, string topic)
        {

            // Answers a price request for renewing one plate. It finds the plate, chooses a price
            // per month, multiplies by monthCount, and adds current plate details when they can be
            // read. The reply carries monthCount, plateNumber and reservedStr back.
            string park_id = GetValue(json, "park_id");
            string reservedStr = GetValue(json, "reservedStr");//停车方的标识字段，若回传充值接口，原样返回即可
            string plateNumber = GetValue(json, "plateNumber");
            
            int pid;
            int.TryParse(GetValue(json, "pid"), out pid);

            int monthCount;
            int.TryParse(GetValue(json, "monthCount"), out monthCount);
            string startTime = GetValue(json, "startTime");

            //当前系统中处理的代码
            Dictionary<string, Object> jsonObj = new Dictionary<string, Object>();
            jsonObj.Add("service_name", "query_prodprice");
            jsonObj.Add("park_id", JaldeViaInfo.parkId);
            jsonObj.Add("code", 0);
            jsonObj.Add("msg", "");
            jsonObj.Add("price", 0);
            jsonObj.Add("receiveMoney", 0);
            jsonObj.Add("plateNumber", plateNumber);
            jsonObj.Add("monthCount", monthCount);
            jsonObj.Add("reservedStr", reservedStr);

            string msg = "";
            // monthCount is checked first. A count of 0 or less is rejected even when the park id
            // also differs.
            if (monthCount<=0)
            {
                msg = "monthCount必须大于0";
            }
            else if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                // The plate is matched by plate number only, through the query view. A result of 0
                // or less means the plate was not found.
                long plateId = DBHelper.ExecuteLongValue("select plateId from V_Park_PlateList_Query where plateNumber='" + SqlText(plateNumber)+"'");

                if (plateId <= 0)
                {
                    msg = "找不到这个车牌";
                }
                else
                {

                    decimal sPrice = 0;
                    // When the request gives no positive pid, the plate's own plateStandard is
                    // used. The pid actually used is added to the reply.
                    if (pid <= 0)//没有规定收费标准，从人员中取
                    {
                        //查询该车辆的续期价格
                        pid = DBHelper.ExecuteScalar("select plateStandard from V_Park_PlateList_Query where plateId=" + plateId);
                    }
                    jsonObj.Add("pid", pid);

                    // With a positive pid, the price is that standard's pMoney. Otherwise the
                    // price comes from a standard linked to the plate's authType that has pMoney
                    // above 0. If nothing matches, sPrice is whatever ExecuteDecimal returns for
                    // no row.
                    if (pid > 0)
                    {
                        //1.按车辆费率
                         sPrice = DBHelper.ExecuteDecimal("select pMoney from Sys_Park_PlateStandard where (isDel=0 or isDel is null) and id=" + pid);
                    }
                    else
                    {
                        //2.按车辆权限组费率
                        sPrice = DBHelper.ExecuteDecimal("select s.pMoney from Sys_Park_PlateStandardAndauthType ps INNER JOIN Sys_Park_PlateStandard s on ps.standardId=s.id INNER JOIN V_Park_PlateList_Query p on ps.authTypeId=p.authType where p.plateNumber='" + SqlText(plateNumber)+"' and s.pMoney>0 and (s.isDel=0 or s.isDel is null)");

                    }
                    // Both amounts are sent in hundredths. Example: an sPrice of 150.00 and a
                    // monthCount of 3 give receiveMoney 45000 and price 15000.
                    jsonObj["receiveMoney"] = (int)(Math.Round(sPrice * monthCount, 2) * 100);
                    jsonObj["price"] = (int)(Math.Round(sPrice, 2) * 100);

                    DataTable dt = null;
                    try
                    {
                        dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList_Query where plateId=" + plateId);
                    }
                    catch (Exception)
                    {
                    }

                    // The detail fields are added only when the plate row can be read. balance is
                    // added here as the stored decimal, not in hundredths like price and
                    // receiveMoney.
                    if (dt!=null&& dt.Rows.Count>0) {

                        decimal balance;
                        decimal.TryParse(dt.Rows[0]["balance"].ToString(), out balance);
                        jsonObj.Add("balance", balance);
                        long freeTime;
                        long.TryParse(dt.Rows[0]["freeTime"].ToString(), out freeTime);
                        jsonObj.Add("freeTime", freeTime);
                         int authTypeCode ;
                       int.TryParse(dt.Rows[0]["authTypeCode"].ToString(),out authTypeCode);
                        jsonObj.Add("authTypeCode", authTypeCode);
                        int authType;
                        int.TryParse(dt.Rows[0]["authType"].ToString(), out authType);
                        jsonObj.Add("authType", authType);
                        jsonObj.Add("authTypeStr", dt.Rows[0]["authTypeStr"].ToString());

                        jsonObj.Add("beginTime",dt.Rows[0]["beginTime"].ToString());
                        jsonObj.Add("endTime",dt.Rows[0]["endTime"].ToString());
                        jsonObj.Add("pName",dt.Rows[0]["pName"].ToString());

                    }
                    // Success is reported once a plate is found, even when the detail row could
                    // not be read.
                    msg = "成功";
                }
            }

            jsonObj["msg"] = msg;
            if ("成功".Equals(msg))
            {
                jsonObj["code"] = 1;
            }
            else
            {
                jsonObj["code"] = 0;
            }
            
            string alarmDesc = " [查询月卡月租费用] ";
            string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + alarmDesc + jsonData);
            Down_Pas.PublishAsync(jsonData, topic);


        }

        /// <summary>
        ///  月卡支付
        /// </summary>
        /// <param name="json"></param>
        public static void monthcard_pay(JObject json, string topic)
        {

            // Applies a renewal payment pushed by the server. It updates the plate's endTime, and
            // its balance and freeTime when given, then writes a charge record and an operation
            // record and publishes a reply that echoes orderNumber and reservedStr.
            string park_id = GetValue(json, "park_id");
            string reservedStr = GetValue(json, "reservedStr");//停车方的标识字段，若回传充值接口，原样返回即可
            string orderNumber = GetValue(json, "orderNumber");
            int chargeType;
            int.TryParse(GetValue(json, "chargeType"),out chargeType);
            int payCount;
            int.TryParse(GetValue(json, "payCount"), out payCount);
            int payUnit;
            int.TryParse(GetValue(json, "payUnit"), out payUnit);
            string createTime = GetValue(json, "createTime");
   
            string createName = GetValue(json, "createName");
            string remark = GetValue(json, "remark");

            string plateID = GetValue(json, "plateID");
            string plateNumber = GetValue(json, "plateNumber");
            int authType;
            int.TryParse(GetValue(json, "authType"), out authType);
            string beginTime = GetValue(json, "beginTime");
            string endTime = GetValue(json, "endTime");
            long balance;
            long.TryParse(GetValue(json, "balance"), out balance);
            //PAS的金额单位=YUN的0.01
            decimal balance1 = Math.Round(((decimal)balance) / 100, 2);
            long receiveMoney;
            long.TryParse(GetValue(json, "receiveMoney"), out receiveMoney);
            // Converts received and actual amounts from hundredths as elsewhere: 5000 becomes
            // 50.00.
            decimal receiveMoney1 = Math.Round(((decimal)receiveMoney) / 100, 2);
            long factMoney;
            long.TryParse(GetValue(json, "factMoney"), out factMoney);
            decimal factMoney1 = Math.Round(((decimal)factMoney) / 100, 2);

            int freeTime;
            int.TryParse(GetValue(json, "freeTime"), out freeTime);
            string pSpaceNum = GetValue(json, "spaceNmae");
            if (!string.IsNullOrEmpty(pSpaceNum) && pSpaceNum.Length > 16)
            {
                pSpaceNum = pSpaceNum.Substring(0, 16);
            }

            //当前系统中处理的代码
            Dictionary<string, Object> jsonObj = new Dictionary<string, Object>();
            jsonObj.Add("service_name", "monthcard_pay");
            jsonObj.Add("park_id", JaldeViaInfo.parkId);
            jsonObj.Add("code", 0);
            jsonObj.Add("msg", "");
            jsonObj.Add("orderNumber", orderNumber);
            jsonObj.Add("reservedStr", reservedStr);

            string msg = "";
            if (!JaldeViaInfo.parkId.Equals(park_id))
            {
                msg = "停车场编号不匹配,本地停车场编号：" + JaldeViaInfo.parkId;
            }
            else
            {
                // The plate is found by plateIdStr and then by plate number. There is no person
                // lookup here, so an unknown plate is rejected instead of created.
                int plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where   (plateIdStr <> '' and plateIdStr is not null ) and   plateIdStr='" + SqlText(plateID)+"'");
                if (plateId <= 0)
                {
                    plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + SqlText(plateNumber) + "'");
                }
                if (plateId <= 0)
                {
                    msg = "此车牌不存在";
                }
                else {

                    StringBuilder strSql = new StringBuilder();
                    // endTime is always overwritten with the request's value, and the upload
                    // markers and createTime are reset. An empty endTime is written as an empty
                    // string.
                    strSql.Append("update Sys_Park_Plate set upload_yun=0,upload_yun2=0,createTime=GetDate(), endTime='" + SqlText(endTime)+"'");
                    // A balance or freeTime of 0 or less leaves the stored value unchanged. For
                    // example, balance 0 with freeTime 30 updates only freeTime and endTime.
                    if (balance1>decimal.Zero)
                    {
                        strSql.Append(",balance=" + balance1);
                    }
                    if (freeTime>0)
                    {
                        strSql.Append(",freeTime=" +freeTime);
                    }

                    // With ParkFix_SpaceTo1_XuQi set, the update applies to every plate of the
                    // owner. Otherwise it applies to this plate only.
                    if(ParkConfig.ParkFix_SpaceTo1_XuQi==1)
                    {
                        long personId = DBHelper.ExecuteScalar("select personId from Sys_Park_Plate where id="+plateId);
                        strSql.Append(" where personId=" + personId );
                    }
                    else
                    {
                        strSql.Append(" where id=" + plateId);
                    }

                    
                    int result = DBHelper.ExecuteNonQuery(strSql.ToString());
                    // No rows affected, for example when the person-wide update finds nothing, is
                    // reported as a failure. No records are written in that case.
                    if (result <= 0)
                    {
                        msg = "续期失败";
                    }
                    else
                    {

                        DataTable dt = null;
                        try
                        {
                            // The plate is read again after the update, so the records below carry
                            // the stored dates and person data rather than the request's values.
                            dt = DBHelper.ExecuteDataTable("select *  FROM V_Park_PlateList_Query where plateId=" + plateId);
                        }
                        catch (Exception)
                        {
                        }
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            int personId;
                            int.TryParse(dt.Rows[0]["personId"].ToString(), out personId);

                            int authType1;
                            int.TryParse(dt.Rows[0]["authType"].ToString(), out authType1);
                            int pParkSpaceCount;
                            int.TryParse(dt.Rows[0]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                            //record表生成充值流水单
                            PlateCharge plateChargeRecord = new PlateCharge();
                            plateChargeRecord.personId = personId;
                            plateChargeRecord.personName = dt.Rows[0]["pName"].ToString();
                            plateChargeRecord.personPhone = dt.Rows[0]["pPhone"].ToString();
                            plateChargeRecord.personAddress = dt.Rows[0]["pAddress"].ToString();

                            plateChargeRecord.plateNumber = dt.Rows[0]["plateNumber"].ToString();
                            plateChargeRecord.pParkSpaceCount = pParkSpaceCount;
                            plateChargeRecord.plateParkingSpaceName = dt.Rows[0]["plateParkingSpaceName"].ToString();

                            plateChargeRecord.createName = createName;

                            plateChargeRecord.beginTime = dt.Rows[0]["beginTime"].ToString();
                            plateChargeRecord.endTime = dt.Rows[0]["endTime"].ToString();

                            // chargeType 2 keeps this record out of upload_month_order's
                            // selection.
                            plateChargeRecord.chargeType = 2;
                            plateChargeRecord.authType = authType1;
                            plateChargeRecord.receiveMoney = Math.Round(receiveMoney1, 2);
                            plateChargeRecord.factMoney = Math.Round(factMoney1, 2);

                            plateChargeRecord.remark = remark;
                            plateChargeRecord.yunPayChannel = "网络充值";
                            plateChargeRecord.yunPayTime = createTime;
                            // The server's order number is kept in yunOrderNumber. The local
                            // orderNumber uses a lower-case prefix and a one-second timestamp.
                            plateChargeRecord.yunOrderNumber = orderNumber;

                            plateChargeRecord.orderNumber = "m" + DateTime.Now.ToString("yyyyMMddHHmmss");
                            plateChargeRecord.payCount = payCount;
     
                            // This is the reverse of the mapping in upload_month_order. Unknown or
                            // missing codes fall back to 月.
                            switch (payUnit)
                            {
                                case 1:
                                    plateChargeRecord.payUnit = "月";
                                    break;
                                case 2:
                                    plateChargeRecord.payUnit = "季";
                                    break;
                                case 3:
                                    plateChargeRecord.payUnit = "半年";
                                    break;
                                case 4:
                                    plateChargeRecord.payUnit = "一年";
                                    break;
                                default:
                                    plateChargeRecord.payUnit = "月";
                                    break;
                            }

                            PlateChargeDao.Save(plateChargeRecord);

                            //record表生成入出口流水记录
                            PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
                            plateOperationRecord.personName = dt.Rows[0]["pName"].ToString();
                            plateOperationRecord.personPhone = dt.Rows[0]["pPhone"].ToString();
                            plateOperationRecord.personAddress = dt.Rows[0]["pAddress"].ToString();

                            plateOperationRecord.plateNumber = dt.Rows[0]["plateNumber"].ToString();
                            plateOperationRecord.OpName = "网络";
                            // OpType 5 is not among the types that upload_month_delete selects, so
                            // this record stays local.
                            plateOperationRecord.OpType = 5;
                            plateOperationRecord.OpContent = "网络充值";
                            plateOperationRecord.beginTime = dt.Rows[0]["beginTime"].ToString();
                            plateOperationRecord.endTime = dt.Rows[0]["endTime"].ToString();

                            PlateOperationRecordDao.Save(plateOperationRecord);


                            // Only authType is refreshed on the stored entry and exit records
                            // here. down_month_member also refreshes ChargeStandardId.
                            if (ParkConfig.ParkFix_PlateAddToType == 1)
                            {//车辆所有物理出入记录刷新月卡类型
                                strSql = new StringBuilder();
                                strSql.Append("update Sys_Park_InParkRecords set ");
                                strSql.Append(" authType=" + authType1);
                                strSql.Append(" where plateNumber='" + SqlText(plateOperationRecord.plateNumber) + "'");
                                DBHelper.ExecuteNonQuery(strSql.ToString());
                            }
                        }
                        // Success does not depend on the re-read. If the view returned no row, the
                        // plate is already updated, but no charge or operation record is written.
                        msg = "成功";
                    }
                }
            }
            jsonObj["msg"] = msg;
            if ("成功".Equals(msg))
            {
                jsonObj["code"] = 1;
            }
            else
            {
                jsonObj["code"] = 0;
            }
            string alarmDesc = " [月卡充值通知] ";
            string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj);
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + alarmDesc + jsonData);
            Down_Pas.PublishAsync(jsonData, topic);
        }

        /// <summary>
        /// 下拉通知：月卡
        /// </summary>
        public static void down_month_notice(JObject json, string topic)
        {
            // Both arguments are ignored. The notice starts a pull of pending changes, and no
            // reply is published on the topic.
            upload_month_get();
        }
        #endregion

        #region 网关接口

        /// <summary>
        /// Pulls pending card changes in batches. Each non-empty batch is applied through
        /// receiveMonth and reported through upload_month_result, after which the method calls
        /// itself for the next batch.
        /// </summary>
        public static void upload_month_get()
        {

            Dictionary<string, Object> jsonObj = new Dictionary<string, Object>();
            jsonObj.Add("service_name", "upload_month_get");
            jsonObj.Add("park_id", JaldeViaInfo.parkId);
      
            // Only service_name and park_id are signed and sent. The server decides which changes
            // are pending.
            string sign = Sign_Pas.CreateSign(jsonObj, JaldeViaInfo.password);
            jsonObj.Add("sign", sign);

            string data = Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj);
            string alarmDesc = " [本地下拉月卡] ";

            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + alarmDesc + data);
            // The raw response is logged before parsing, so even responses that cannot be parsed
            // are kept in the network log.
            string result = HttpUtil.PostByJson(JaldeViaInfo.HttpUrl + "/parkServer/v1/api/uploadData", data);
            NetWorkLog.Save("收到AI智慧云停车服务端数据：" + alarmDesc + result);

            if (!string.IsNullOrEmpty(result))
            {

                JObject jsonResult = null;
                try
                {
                    jsonResult = (JObject)JsonConvert.DeserializeObject(result);
                }
                catch (Exception e)
                {
                    // A response that is not a JSON object fails the cast or the parse, is logged
                    // as a warning, and ends the pull.
                    Park_common.logs.Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + result);
                }
                if (jsonResult != null)
                {
                    if (jsonResult.ContainsKey("code"))
                    {
                        // Numeric 1 and the string "1" both give the text "1". Any other code
                        // stops the pull without an error.
                        string code = jsonResult.GetValue("code").ToString();
                        if ("1".Equals(code))
                        {
                            if (jsonResult.ContainsKey("data"))
                            {

                                JArray dataArr = null;
                                try
                                {
                                    // If data is not an array, the cast throws, the exception is
                                    // swallowed, and the pull stops.
                                    dataArr = (JArray)jsonResult.GetValue("data");
                                }
                                catch (Exception) { }

                                if (dataArr != null && dataArr.Count > 0)
                                {
                                    List<Dictionary<string, Object>> datas = new List<Dictionary<string, Object>>();
                                    for (int i = 0; i < dataArr.Count; i++)
                                    {
                                        JObject objBean = null;
                                        try
                                        {
                                            // Elements that are not JSON objects are skipped. They
                                            // get no result entry, so the server is told nothing
                                            // about them.
                                            objBean = (JObject)dataArr[i];
                                        }
                                        catch (Exception) { }
                                        if (objBean != null)
                                        {
                                            Dictionary<string, Object> childData = receiveMonth(objBean);
                                            datas.Add(childData);
                                        }
                                    }
                                    // Results are reported with count 0, which allows one retry.
                                    // The following self-call repeats until the server returns no
                                    // items or a non-1 code. Each batch adds one level to the call
                                    // stack.
                                    upload_month_result(datas,0);

                                    //继续调下拉接口
                                    upload_month_get();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same parsing and applying steps as upload_month_get, but on a response string
        /// supplied by the caller. After a non-empty batch it calls upload_month_get, which
        /// contacts the server.
        /// </summary>
        public static void test(string result)
        {

            
            if (!string.IsNullOrEmpty(result))
            {

                JObject jsonResult = null;
                try
                {
                    jsonResult = (JObject)JsonConvert.DeserializeObject(result);
                }
                catch (Exception e)
                {
                    Park_common.logs.Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + result);
                }
                if (jsonResult != null)
                {
                    if (jsonResult.ContainsKey("code"))
                    {
                        string code = jsonResult.GetValue("code").ToString();
                        if ("1".Equals(code))
                        {
                            if (jsonResult.ContainsKey("data"))
                            {

                                JArray dataArr = null;
                                try
                                {
                                    dataArr = (JArray)jsonResult.GetValue("data");
                                }
                                catch (Exception) { }

                                if (dataArr != null && dataArr.Count > 0)
                                {
                                    List<Dictionary<string, Object>> datas = new List<Dictionary<string, Object>>();
                                    for (int i = 0; i < dataArr.Count; i++)
                                    {
                                        JObject objBean = null;
                                        try
                                        {
                                            objBean = (JObject)dataArr[i];
                                        }
                                        catch (Exception) { }
                                        if (objBean != null)
                                        {
                                            Dictionary<string, Object> childData = receiveMonth(objBean);
                                            datas.Add(childData);
                                        }
                                    }
                                    upload_month_result(datas, 0);

                                    //继续调下拉接口
                                    upload_month_get();
                                }
                            }
                        }
                    }
                }
            }

            
        }

        /// <summary>
        /// Applies one pulled item and returns its outcome entry. opType 3 deletes the plate. Any
        /// other opType creates or updates the person and plate, much like down_month_member, but
        /// writes no charge record.
        /// </summary>
        private static Dictionary<string, Object> receiveMonth(JObject json)
        {
            string personID = GetValue(json, "personID");
            string personName = GetValue(json, "personName");
            string personPhone = GetValue(json, "personPhone");
            string personAddress = GetValue(json, "personAddress");
            string pSex = GetValue(json, "personSex");
            pSex = pSex.Equals("1") ? "男" : "女";
            int pParkSpaceCount;
            int.TryParse(GetValue(json, "personSpaceNum"), out pParkSpaceCount);
            string personGroupId = GetValue(json, "personGroupId");
            int plateStandardId;
            int.TryParse(GetValue(json, "plateStandardId"), out plateStandardId);
            int chargeStandardId;
            int.TryParse(GetValue(json, "chargeStandardId"), out chargeStandardId);
            string plateID = GetValue(json, "plateID");
            string plateNumber = GetValue(json, "plateNumber");
            int plateType;
            int.TryParse(GetValue(json, "plateType"), out plateType);
            int authType;
            int.TryParse(GetValue(json, "authType"), out authType);
            string beginTime = GetValue(json, "beginTime");
            string endTime = GetValue(json, "endTime");
            long balance;
            long.TryParse(GetValue(json, "balance"), out balance);

            decimal balance1 = Math.Round(((decimal)balance) / 100, 2);

            long receiveMoney;
            long.TryParse(GetValue(json, "receiveMoney"), out receiveMoney);

            decimal receiveMoney1 = Math.Round(((decimal)receiveMoney) / 100, 2);

            long factMoney;
            long.TryParse(GetValue(json, "factMoney"), out factMoney);

            decimal factMoney1 = Math.Round(((decimal)factMoney) / 100, 2);

            int freeTime;
            int.TryParse(GetValue(json, "freeTime"), out freeTime);
            string pSpaceNum = GetValue(json, "spaceNmae");
            if (!string.IsNullOrEmpty(pSpaceNum) && pSpaceNum.Length > 16)
            {
                pSpaceNum = pSpaceNum.Substring(0, 16);
            }
            string pDepartName = GetValue(json, "departName");

            // A missing or non-numeric opType parses to 0 and takes the create-or-update path.
            int opType;
            int.TryParse(GetValue(json, "opType"), out opType);

            // Each entry echoes plateID, personID and opType so the server can match it to the
            // item sent. code becomes 1 only when msg is 成功.
            Dictionary<string, Object> childDic = new Dictionary<string, Object>();

            childDic.Add("msg", "");
            childDic.Add("plateID", plateID);
            childDic.Add("code", 0);
            childDic.Add("opType", opType);
            childDic.Add("personID", personID);
            string msg = "";

            if (opType == 3)//月卡删除
            {
                long deletePersonId = 0;
                // Deletion is keyed only on plateIdStr. An item with an empty plateID matches
                // nothing, because the query excludes empty ids.
                DataTable dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where  (plateIdStr <> '' and plateIdStr is not null ) and  plateIdStr='" + SqlText(plateID) + "'");
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // A failure while recording one row is written to the network log and does
                        // not stop the loop or the plate deletion that follows.
                        try
                        {
                            PlateOperationRecord record = new PlateOperationRecord();
                            record.personIdStr = dt.Rows[i]["personIdStr"].ToString();
                            record.plateIdStr = dt.Rows[i]["plateIdStr"].ToString();
                            record.personName = dt.Rows[i]["pName"].ToString();
                            record.personPhone = dt.Rows[i]["pPhone"].ToString();
                            record.personAddress = dt.Rows[i]["pAddress"].ToString();

                            record.plateNumber = dt.Rows[i]["plateNumber"].ToString();
                            record.beginTime = dt.Rows[i]["beginTime"].ToString();
                            record.endTime = dt.Rows[i]["endTime"].ToString();

                            long personId;
                            long.TryParse(dt.Rows[i]["personId"].ToString(), out personId);
                            record.personId = personId;
                            deletePersonId = personId;
                            long plateId;
                            long.TryParse(dt.Rows[i]["plateId"].ToString(), out plateId);
                            record.plateId = plateId;
                            record.pSex = dt.Rows[i]["pSex"].ToString();
                            int departId;
                            int.TryParse(dt.Rows[i]["departId"].ToString(), out departId);
                            record.departId = departId;
                            int pParkSpaceCount1;
                            int.TryParse(dt.Rows[i]["pParkSpaceCount"].ToString(), out pParkSpaceCount1);
                            record.pParkSpaceCount = pParkSpaceCount1;
                            record.pNumber = dt.Rows[i]["pNumber"].ToString();
                            int plateType1;
                            int.TryParse(dt.Rows[i]["plateType"].ToString(), out plateType1);
                            record.plateType = plateType1;
                            record.plateParkingSpaceName = dt.Rows[i]["plateParkingSpaceName"].ToString();
                            int authType1;
                            int.TryParse(dt.Rows[i]["authType"].ToString(), out authType1);
                            record.authType = authType1;
                            int pChargeId;
                            int.TryParse(dt.Rows[i]["pChargeId"].ToString(), out pChargeId);
                            record.pChargeId = pChargeId;
                            int plateStandard;
                            int.TryParse(dt.Rows[i]["plateStandard"].ToString(), out plateStandard);
                            record.plateStandard = plateStandard;
                            decimal balance2;
                            decimal.TryParse(dt.Rows[i]["balance"].ToString(), out balance2);
                            record.balance = balance2;
                            record.cNumber = dt.Rows[i]["cNumber"].ToString();
                            record.pRemark = dt.Rows[i]["pRemark"].ToString();
                            record.cardNumber = dt.Rows[i]["cardNumber"].ToString();
                            record.groupName = dt.Rows[i]["groupName"].ToString();


                            record.OpName = "网络";
                            record.OpType = 3;
                            record.OpContent = "平台-车辆删除";

                            PlateOperationRecordDao.Save(record);
                        }catch (Exception ex)
                        {
                            NetWorkLog.Save("月卡删除异常：" + ex.Message);
                        }
                    }

                    int result = DBHelper.ExecuteNonQuery("delete from Sys_Park_Plate where plateIdStr='" + SqlText(plateID) + "'");
                    // As in down_month_delete, the owner is removed once no plate refers to them.
                    // deletePersonId comes from the last row read.
                    msg = result > 0 ? "成功" : "删除失败";


                    //人员删除
                    if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where personId=" + deletePersonId) <= 0)
                    {//人员没有车辆
                        DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where id=" + deletePersonId);
                    }

                }
                else
                {
                    msg = "找不到此车辆编号的记录";
                }

            }
            else
            {//月卡新增/续期/修改
                // Person matching is the same as in down_month_member: by non-empty personIdStr
                // first, then by exact name.
                int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where  (personIdStr <> '' and personIdStr is not null ) and  personIdStr='" + SqlText(personID) + "'");
                if (personId <= 0)
                {
                    personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + SqlText(personName) + "'");
                }
                int plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where  (plateIdStr <> '' and plateIdStr is not null ) and  plateIdStr='" + SqlText(plateID) + "'");
                if (plateId <= 0)
                {
                    // When the person is known, the plate-number fallback is limited to that
                    // person's plates. A plate with the same number under another person is then
                    // not matched, so a new plate is created.
                    if (personId>0)
                    {
                        plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where personId="+personId+"  and plateNumber='" + SqlText(plateNumber) + "'");
                    }
                    else
                    {
                        plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + SqlText(plateNumber) + "'");
                    }
                }


                Person person = new Person();
                person.pName = personName;
                //人员没有的就新增，有则更新
                //车辆没有的就新增，有则更新
                person.personIdStr = personID;
                person.departId = 1;
                person.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
                if (!string.IsNullOrEmpty(pDepartName))
                {
                    person.departName = pDepartName;
                    person.departId = DBHelper.ExecuteScalar("select  id from Sys_Park_Depart where dName='" + SqlText(pDepartName) + "'");
                    if (person.departId <= 0)
                    {
                        person.departId = 1;
                        person.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");

                    }

                }
                person.pAddress = personAddress;
                person.pPhone = personPhone;
                person.pParkSpaceCount = pParkSpaceCount;
                person.pSex = pSex;
                person.pNumber = ((DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1)).ToString();

                person.plate = new Park_common.entity.plate.Plate();
                person.plate.plateNumber = plateNumber.ToUpper();
                person.plate.plateIdStr = plateID;
                person.plate.plateParkingSpaceName = pSpaceNum;
                person.plate.plateType = plateType;
                person.plate.authType = authType;
                person.plate.beginTime = beginTime;
                person.plate.endTime = endTime;
                // cNumber and pNumber are both MAX plus 1 values, computed before the save as in
                // down_month_member.
                person.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
                person.plate.cardNumber = "";
                if (chargeStandardId > 0)
                {
                    person.plate.pChargeId = chargeStandardId;
                }
                if (plateStandardId > 0)
                {
                    person.plate.plateStandard = plateStandardId;
                }

                person.id = personId;
                person.plate.id = plateId;
                person.plate.personId = personId;
                person.plate.balance = balance1;
                person.plate.freeTime = freeTime;


                ResultVO result = new ResultVO();
                result.Code = 0;
                result.Message = "系统异常";
                if (personId > 0)
                {//修改

                    // Updates go through UpdateByJaldeVia. departId is then written explicitly
                    // when a department name was supplied and resolved to a positive id.
                    result = PersonDao.UpdateByJaldeVia(person);
                    if (!string.IsNullOrEmpty(pDepartName) && person.departId>0)
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_Person set departId="+person.departId+" where id="+person.id);
                    }
                }
                else
                {//新增
                    result = PersonDao.Save(person);
                }
                if (result == null || result.Code != 1)
                {
                    Park_common.logs.Log.Debug("人员操作失败：" + result.Message);
                    msg = "人员操作失败";
                }
                else
                {
                    if (!(personId > 0))
                    {
                        person.plate.personId = ((Person)result.data).id;
                        person.id = person.plate.personId;

                    }
                    if (plateId > 0)
                    {//修改

                        result = PlateDao.Update(person.plate);
                    }
                    else
                    {//新增
                        result = PlateDao.Save(person.plate);
                    }
                    // The id of the saved or updated plate is read from result.data before its
                    // code is checked.
                    long resultId = ((Park_common.entity.plate.Plate)result.data).id;

                    if (result.Code != 1)
                    {
                        Park_common.logs.Log.Debug("车牌操作失败：" + result.Message);
                        msg = "车牌操作失败";
                    }
                    else
                    {

                        if (!string.IsNullOrEmpty(personGroupId))
                        {
                            if ("全部权限组".Equals(personGroupId))
                            {
                                personGroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组' and (isDel=0 or isDel is null)");
                            }
                            result = PersonDao.SaveAuthGroup(person.id, personGroupId);

                        }


                        
                        //record表生成入出口流水记录
                        PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
                        // No charge record is created on this path. Only an OpType 2 operation
                        // record is written, and upload_month_delete does not select that type.
                        plateOperationRecord.personName = person.pName;
                        plateOperationRecord.personPhone = person.pPhone;
                        plateOperationRecord.personAddress = person.pAddress;

                        plateOperationRecord.plateNumber = person.plate.plateNumber;
                        plateOperationRecord.OpName = "网络";
                        plateOperationRecord.OpType = 2;//更改
                        plateOperationRecord.OpContent = "平台下发车辆信息";
                        plateOperationRecord.beginTime = person.plate.beginTime;
                        plateOperationRecord.endTime = person.plate.endTime;
                        PlateOperationRecordDao.Save(plateOperationRecord);

                        msg = "成功";

                        // The same ParkConfig-driven bulk updates as in down_month_member follow.
                        // They run after msg is set to 成功, so their failures do not change the
                        // result entry.
                        if (ParkConfig.ParkFix_BalanceByPerson == 1)
                        {//按人员修改余额和赠送时长
                            DBHelper.ExecuteNonQuery("update Sys_Park_Plate set balance=" + person.plate.balance + " where personId =" + person.id);
                            DBHelper.ExecuteNonQuery("update Sys_Park_Plate set freeTime=" + person.plate.freeTime + " where personId =" + person.id);
                        }

                        if (ParkConfig.ParkFix_SpaceTo1_XuQi == 1)
                        {//续期&充值
                            StringBuilder strSql = new StringBuilder();
                            strSql.Append("update Sys_Park_Plate set upload_third='',upload_yun=0,upload_yun2=0,createTime=GetDate(),");
                            strSql.Append("beginTime='" + SqlText(person.plate.beginTime) + "', endTime='" + SqlText(person.plate.endTime) + "',");
                            strSql.Append("balance=" + person.plate.balance + ",pChargeId=" + person.plate.pChargeId + ",plateStandard=" + person.plate.plateStandard + " where personId=" + person.id);

                            DBHelper.ExecuteNonQuery(strSql.ToString());
                        }

                        if (ParkConfig.ParkFix_PlateAddToType == 1)
                        {//车辆所有物理出入记录刷新月卡类型
                            StringBuilder strSql = new StringBuilder();
                            strSql.Append("update Sys_Park_InParkRecords set ");
                            strSql.Append(" authType=" + person.plate.authType + ",ChargeStandardId=" + person.plate.pChargeId);
                            strSql.Append(" where plateNumber='" + SqlText(person.plate.plateNumber) + "'");
                            DBHelper.ExecuteNonQuery(strSql.ToString());
                        }

                    }
                }

            }
            childDic["msg"] = msg;
            if ("成功".Equals(msg))
            {
                childDic["code"] = 1;
            }
            else
            {
                childDic["code"] = 0;
            }
            // The entry is collected by the caller and later sent as one element of the data array
            // in upload_month_result.
            return childDic;
        }
	

        /// <summary>
        /// 通知pas-yun，本次下载月卡轮训完成
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="count"></param>
        private static void upload_month_result(List<Dictionary<string, Object>> datas,int count)
        {
            // Reports the outcome of one pulled batch. count is 0 on the first attempt. A non-1
            // code in the response triggers exactly one resend with count 1, and that resend is
            // not retried.
            Dictionary<string,Object> jsonObj = new Dictionary<string, Object>();
            jsonObj.Add("service_name", "upload_month_result");
            jsonObj.Add("park_id", JaldeViaInfo.parkId);
            // The signature is computed with data as its serialized JSON text. data is then
            // replaced by the list itself, so the posted body carries data as a nested array.
            jsonObj.Add("data", JsonConvert.SerializeObject(datas));

            string sign = Sign_Pas.CreateSign(jsonObj, JaldeViaInfo.password);
            jsonObj.Add("sign", sign);

            jsonObj["data"] = datas;
            string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(jsonObj);
            string alarmDesc = " [上传下拉完成通知] ";
            NetWorkLog.Save("发送AI智慧云停车服务端数据：" + alarmDesc + jsonData);
            string result = HttpUtil.PostByJson(JaldeViaInfo.HttpUrl + "/parkServer/v1/api/uploadData", jsonData);
            NetWorkLog.Save("收到AI智慧云停车服务端数据：" + alarmDesc + result);

            if (!string.IsNullOrEmpty(result))
            {
                // An empty response, one that cannot be parsed, or one without a code is not
                // retried.
                if (count == 0)
                {

                    JObject jsonResult = null;
                    try
                    {
                        jsonResult = (JObject)JsonConvert.DeserializeObject(result);
                    }
                    catch (Exception e)
                    {
                        Park_common.logs.Log.Warn("解析返回数据异常：" + e.Message + "||数据：" + result);
                    }
                    if (jsonResult != null)
                    {
                        if (jsonResult.ContainsKey("code"))
                        {
                            string code = jsonResult.GetValue("code").ToString();
                            if (!"1".Equals(code))
                            {
                                upload_month_result(datas, 1);
                            }

                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// 取值
        /// </summary>
        /// <param name="json"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        private static string GetValue(JObject json, string key)
        {
            // A missing key gives an empty string. A present key gives JToken.ToString(), which
            // for a string value is the raw text without quotes.
            string value = "";
            if (json.ContainsKey(key))
            {
                value = json.GetValue(key).ToString();
            }
            return value;
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string SqlText(string value)
        {
            // Null becomes an empty string, and each single quote is doubled, so O'Neil becomes
            // O''Neil inside a quoted SQL literal. Numbers concatenated into SQL elsewhere do not
            // pass through here.
            return value == null ? "" : value.Replace("'", "''");
        }

	}
}
