/*
 * Applies a vehicle record pushed by a platform to the local person and plate tables.
 * Receive_20210908 reads optional JSON keys, splits carNumber on commas and handles each plate on
 * its own. opType "1" or "2" upserts the person by name and then the plate, links the person to an
 * authority group and writes a charge record and an operation record. Any other opType deletes the
 * plate, logs each matching row and then removes persons left with no plate. The one msg shared
 * across plates decides the code written back into the caller's dictionary.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using Park_manage_dao.plate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Park_charge.otherPay.pay.bolian.透传定制
{
    class 透传定制接口
    {
        /// <summary>
        /// 接收平台推送的车辆信息（新增、修改、删除）
        /// </summary>
        /// <param name="data"></param>
        /// <param name="json"></param>
        /// <returns></returns>
        public static Dictionary<string, object> Receive_20210908(Dictionary<string, object> data, JObject json)
        {
            // Each key is optional and falls back to an empty string, so later code never sees
            // null; a missing carNumber still yields one empty plate entry for the loop.
            string carPlate = "";
            if (json.ContainsKey("carNumber"))
            {
                carPlate = json.GetValue("carNumber").ToString();
            }
            string carType = "";
            if (json.ContainsKey("carType"))
            {
                carType = json.GetValue("carType").ToString();
            }
            string startTime = "";
            if (json.ContainsKey("startTime"))
            {
                startTime = json.GetValue("startTime").ToString();
            }
            string endTime = "";
            if (json.ContainsKey("endTime"))
            {
                endTime = json.GetValue("endTime").ToString();
            }
            string opType = "";
            if (json.ContainsKey("opType"))
            {
                opType = json.GetValue("opType").ToString();
            }
            string carUserName = "";
            if (json.ContainsKey("carUserName"))
            {
                carUserName = json.GetValue("carUserName").ToString();
            }
            string phone = "";
            if (json.ContainsKey("phone"))
            {
                phone = json.GetValue("phone").ToString();
            }
            string multiCarLotCount = "";
            if (json.ContainsKey("multiCarLotCount"))
            {
                multiCarLotCount = json.GetValue("multiCarLotCount").ToString();
            }
            int multiCarLotCountN = 0;
            // If TryParse fails the count stays 0: "3" gives 3, while "" or "abc" gives 0, which
            // becomes the person's pParkSpaceCount.
            int.TryParse(multiCarLotCount,out multiCarLotCountN);
            string remark = "";
            if (json.ContainsKey("remark"))
            {
                remark = json.GetValue("remark").ToString();
            }
            // Shared across all plates; once any plate fails, a later success does not replace
            // the failure message.
            string msg = "";

            string[] carPlates = null;
            // "A,B" becomes ["A","B"], and "A," becomes ["A",""], so an empty entry is processed
            // like any other plate.
            if (carPlate.Contains(","))
            {
                carPlates = carPlate.Split(',');
            }
            else
            {
                carPlates = new string[] { carPlate };
            }
            foreach (var cp in carPlates)
            {
                // opType is compared as a string. "1" and "2" share the upsert path, while "3", an
                // empty value or any unknown value falls to the delete path.
                switch (opType)
                {
                    case "1":// 新增
                    case "2":// 修改
                        // Single quotes are doubled so that a name containing an apostrophe stays
                        // inside the SQL literal. The code treats a result above 0 as an existing
                        // person.
                        int peasonId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + carUserName.Replace("'", "''") + "'");
                        // The plate is searched only under this person's id, so the same plate
                        // number held by another person is not found here and leads to
                        // PlateDao.Save.
                        int plateId = DBHelper.ExecuteScalar("select plateId from V_Park_PlateList where personId=" + peasonId + " and plateNumber='" + cp.Replace("'", "''") + "'");
                        //保存
                        Person Per = new Person();
                        Per.pName = carUserName;
                        // New and updated persons both get department id 1, the name of the first
                        // department by dOrder and a fixed sex value.
                        Per.departId = 1; // 默认默认
                        Per.departName = DBHelper.ExecuteValue("select  TOP 1 dName from Sys_Park_Depart ORDER BY dOrder");
                        Per.pAddress = "";
                        Per.pPhone = phone;
                        Per.pParkSpaceCount = multiCarLotCountN;
                        Per.IDCardNumber = "";
                        Per.pSex = "男";
                        // The next number is the current maximum plus one: a maximum of 1005 gives
                        // "1006". It is computed on updates too.
                        Per.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1).ToString();


                        Plate Pla = new Plate();
                        Per.plate = Pla;
                        Pla.plateNumber = cp.ToUpper();
                        Pla.plateParkingSpaceName = "";
                        Pla.plateType = 1; //1小车，2大车 
                        Pla.authType = 1;
                        Pla.beginTime = startTime;
                        Pla.endTime = endTime;
                        // cNumber is derived the same way, from the maximum in Sys_Park_Plate.
                        Pla.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1).ToString();
                        Pla.pRemark = remark;
                        Pla.cardNumber = "";
                        // Takes the lowest-id charge standard that is not marked deleted (isDel 0
                        // or null).
                        Pla.pChargeId = DBHelper.ExecuteScalar("select  TOP 1 id from Sys_Park_ChargeStandard  where 1=1 and (isDel =0 or isDel is null) ORDER BY id");
                        // The price is the pMoney of the first standard linked to authType 1, the
                        // value set two lines above.
                        int plateStandard = DBHelper.ExecuteScalar("select TOP 1 p.pMoney from  V_Park_PlateStandard p  INNER JOIN Sys_Park_PlateStandardAndauthType a on p.id = a.standardId INNER JOIN V_Park_AuthType t on a.authTypeId = t.id where t.id = " + Pla.authType);
                        Pla.plateStandard = plateStandard;
                        // A lookup result of 0 stays in the id fields, and the checks below use it
                        // to choose Save over Update.
                        Per.id = peasonId;
                        Pla.id = plateId;
                        Pla.personId = peasonId;

                        //已存在，则修改
                        ResultVO result = new ResultVO();
                        result.Code = 0;
                        result.Message = "系统异常";
                        //保存数据
                        if (peasonId > 0)
                        {
                            result = PersonDao.Update(Per);
                        }
                        else
                        {
                            result = PersonDao.Save(Per);
                        }
                        // If the person step fails, the failure is logged, msg is set and the loop
                        // moves to the next plate, so this plate gets no plate, charge or
                        // operation record.
                        if (result != null && result.Code == 1)
                        {

                        }
                        else
                        {
                            Park_common.logs.Log.Debug("人员操作失败：" + result.Message);
                            msg = "人员操作失败";

                            continue;
                        }


                        // A newly saved person's id comes from the Person in result.data. It is
                        // copied into the plate and into Per so that the plate, authority group
                        // and charge record all point at the new row.
                        if (!(peasonId > 0))// 不存在时，人员表新增数据 返回的id来修改车牌表的personId信息
                        {
                            Pla.personId = (result.data as Person).id;
                            Per.id = Pla.personId;
                        }
                        if (plateId > 0)
                        {
                            result = PlateDao.Update(Pla);
                        }
                        else
                        {
                            result = PlateDao.Save(Pla);
                        }
                        long pid = (result.data as Plate).id;

                        if (result != null && result.Code == 1)
                        {

                        }
                        else
                        {
                            Park_common.logs.Log.Debug("车牌操作失败：" + result.Message);
                            msg = "车牌操作失败";
                            continue;
                        }



                        //不管是新增还是修改 先整体保存到
                        string authGroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组'");

                        result = PersonDao.SaveAuthGroup(Per.id, authGroupId);


                        //保存车辆缴费记录
                        PlateCharge plateCharge = new PlateCharge();
                        plateCharge.personId = Per.id;
                        plateCharge.personName = Per.pName;
                        plateCharge.personPhone = Per.pPhone;
                        plateCharge.personAddress = Per.pAddress;
                        plateCharge.plateNumber = Pla.plateNumber;
                        plateCharge.pParkSpaceCount = Per.pParkSpaceCount;
                        plateCharge.plateParkingSpaceName = Pla.plateParkingSpaceName;

                        plateCharge.createName = "网络";
                        plateCharge.beginTime = Pla.beginTime;
                        plateCharge.endTime = Pla.endTime;
                        plateCharge.chargeType = 2; //修改车辆信息

                        plateCharge.authType = Pla.authType;
                        plateCharge.receiveMoney = 0;
                        plateCharge.factMoney = 0;
                        plateCharge.remark = "网络修改车辆信息";
                        plateCharge.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        DateTime begin;
                        // A failed parse leaves DateTime.MinValue. An unparsable end therefore
                        // fails end > begin and gives payCount 0, while an unparsable begin with a
                        // valid end counts months from MinValue.
                        DateTime.TryParse(startTime, out begin);
                        DateTime end;
                        DateTime.TryParse(endTime, out end);
                        if (end > begin)
                        {
                            // The whole-month difference is stored as payCount, matching the
                            // month payUnit below.
                            int[] t = DateUtil.toResult(begin, end, DateUtil.diffResultFormat.month);
                            int payCount = t[0];
                            plateCharge.payCount = payCount;
                        }
                        else
                        {
                            plateCharge.payCount = 0;
                        }

                        plateCharge.payUnit = "月";
                        PlateChargeDao.Save(plateCharge);
                        //保存记录
                        PlateOperationRecord por = new PlateOperationRecord();
                        por.personName = Per.pName;
                        por.personPhone = Per.pPhone;
                        por.personAddress = Per.pAddress;
                        por.plateNumber = Pla.plateNumber;
                        por.OpName = "网络";
                        por.OpType = 2; //修改车辆信息
                        por.OpContent = "网络修改车辆信息";

                        por.beginTime = Pla.beginTime;
                        por.endTime = Pla.endTime;
                        PlateOperationRecordDao.Save(por);
                        // Success is written only into an empty msg, so a failure from an earlier
                        // plate in the same request survives.
                        if (msg.Length == 0) msg = "成功";


                        break;
                    case "3"://删除
                    default:
                        // The delete path looks the plate up by number alone, across all persons,
                        // and uses the first plateId returned.
                        int countPlateId = DBHelper.ExecuteScalar("select plateId from V_Park_PlateList where  plateNumber='" + cp.Replace("'", "''") + "'");
                        if (countPlateId > 0)//存在进行修改
                        {

                            //查询出人和车牌
                            System.Data.DataTable plateList = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateId =" + countPlateId + "");
                            if (plateList != null && plateList.Rows.Count > 0)
                            {
                                List<long> personIdList = new List<long>();
                                //增加操作日志
                                for (int i = 0; i < plateList.Rows.Count; i++)
                                {
                                    PlateOperationRecord plateOPerationRecord = new PlateOperationRecord();
                                    plateOPerationRecord.personName = plateList.Rows[i]["pName"].ToString();
                                    plateOPerationRecord.personPhone = plateList.Rows[i]["pPhone"].ToString();
                                    plateOPerationRecord.personAddress = plateList.Rows[i]["pAddress"].ToString();
                                    plateOPerationRecord.plateNumber = plateList.Rows[i]["plateNumber"].ToString();
                                    plateOPerationRecord.beginTime = plateList.Rows[i]["beginTime"].ToString();
                                    plateOPerationRecord.endTime = plateList.Rows[i]["endTime"].ToString();
                                    // The operator name comes from the user currently logged into
                                    // Form_Main, not from the pushed data.
                                    plateOPerationRecord.OpName = Form_Main.user.userName;
                                    plateOPerationRecord.OpType = 3;
                                    plateOPerationRecord.OpContent = "网络平台车辆删除";
                                    long personId = 0;
                                    long.TryParse(plateList.Rows[i]["personId"].ToString(), out personId);
                                    plateOPerationRecord.personId = personId;
                                    // The list is kept distinct so that each owning person is
                                    // checked only once after the delete.
                                    if (!personIdList.Contains(personId))
                                    {
                                        personIdList.Add(personId);
                                    }
                                    PlateOperationRecordDao.Save(plateOPerationRecord);
                                }
                                ResultVO deleteResult = PlateDao.DeletePlateOrPerson(countPlateId.ToString(), 1);
                                // A failed delete overwrites msg, replacing any earlier message.
                                if (deleteResult.Code != 1)
                                {
                                    msg = "车辆删除失败";
                                }
                                else
                                {
                                    if (msg.Length == 0) msg = "成功";
                                    if (personIdList != null && personIdList.Count > 0)
                                    {
                                        for (int p = 0; p < personIdList.Count; p++)
                                        {
                                            // A person is removed only when Sys_Park_Plate has no
                                            // plate left for them, so persons who still own other
                                            // plates are kept.
                                            int countPersonId = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where personId="+ personIdList[p]);
                                            if (countPersonId <= 0)
                                            {
                                                DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where id=" + personIdList[p]);
                                            }
                                        }
                                    }
                                        
                                }
                            }
                            else
                            {
                                // Both the empty-view case and the not-found case report the same
                                // message.
                                msg = "此车牌不存在";
                            }
                        }
                        else
                        {
                            msg = "此车牌不存在";
                        }
                        break;
                }

            }

            data["msg"] = msg;
            // code is 1 only when the final msg is exactly the success string, so one failed plate
            // marks the whole request as failed.
            if ("成功".Equals(msg))
            {
                data["code"] = 1;
            }
            else
            {
                data["code"] = 0;
            }
            return data;
        }
    }
}
