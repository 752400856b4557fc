/*
 * Records vehicle entries and exits for the parking system by building SQL text and running it
 * through DBHelper, and copies each capture image into a dated folder under ParkConfig.ParkImgUrl.
 * SaveInPark runs under sync1 and SaveOutPark under sync2. Each one first copies the images, then
 * changes plateInfo according to many ParkConfig switches, then writes the main or small-lot
 * records, and finally clears the per-controller caches held in Form_Main before handing off to
 * ThreadInOutUtil. An earlier in-park row is archived to a cover table when a new entry replaces
 * it, and is deleted once an exit record exists. InitAuthSpaceCount fills the static lookups at
 * startup. SqlText doubles the single quotes in every text value that goes into the SQL strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.logs;
using Park_charge.otherPay.etc;
using Park_charge.otherPay.etc.etc2;
using Park_charge.unit;
using Park_charge_dao.other;
using Park_charge_dao.plate;
using Park_charge_dao.plate.data;
using Park_charge_dao.plate.visitor;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.park;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;

namespace Park_charge.inout
{
    public class SysParkPlateDao
    {
        public static int ResidualSit2 = -1;
        public static int ResidualSit = -1;
        public static int AllTotalCount = 0;
        public static int UseTotalCount = 0;
        /// <summary>
        /// Serializes SaveInPark calls so that only one entry save runs at a time. SaveOutPark
        /// locks sync2 instead, so an entry save and an exit save can still overlap.
        /// </summary>
        static readonly object sync1 = new object();
        /// <summary>
        /// Serializes SaveOutPark calls. Because it is separate from sync1, an exit never waits for
        /// an entry save to finish.
        /// </summary>
        static readonly object sync2 = new object();

        /// <summary>
        /// Maps each auth type id to the cValue column of V_Park_AuthType. InitAuthSpaceCount fills
        /// it and keeps the first row it sees for each id. Later rows with the same id are ignored.
        /// </summary>
        public static Dictionary<int, int> AuthSpaceCountList = new Dictionary<int, int>();
        /// <summary>
        /// Comma-separated list of auth type ids whose key is above 0 and whose value is not 1. For
        /// example, the entries {1:1, 2:3, 5:0} produce "2,5". It is built by InitAuthSpaceCount.
        /// </summary>
        public static string SpaceAuthTypes = "";
        /// <summary>
        /// Plate strings read from Park_common.txt by InItSuperPlate. Each value is set to 0, so
        /// only the keys carry information.
        /// </summary>
        public static Dictionary<string, int> SuperPlateList = new Dictionary<string, int>();

        /// <summary>
        /// Writes the extra vehicle details for one visit to Sys_Park_InOutRecords_Parameter. When
        /// IOType is 1 it always inserts. Any other value updates the row that has the same
        /// inParkId, or inserts a full row if none exists. Code is 1 only when the single statement
        /// affects at least one row. An inParkId of 0 or less returns the failure result without
        /// touching the database.
        /// </summary>
        public static ResultVO SaveParameterInfo(ParameterInfo info, int IOType)
        {
            // The result starts as failure. Every path that does not reach a successful
            // ExecuteNonQuery returns it unchanged.
            ResultVO msg = new ResultVO();
            msg.Code = 0;
            msg.Message = "操作失败";
            StringBuilder sb = new StringBuilder();
            // A parameter row has to hang off an existing in-park record id. Without one there is
            // nothing to key on, so nothing is written.
            if (info.inParkId > 0)
            {
                if (IOType == 1)
                {
                    // The entry-side insert fills only the fields known at entry. outParkId,
                    // huowuNameOut, yslNumOut and driverCardImage4 are left to the database
                    // defaults until the exit update.
                    sb.Append("insert into Sys_Park_InOutRecords_Parameter(inParkId,plateId,yunShuLiang,paiFangDuan,engineNum,");
                    sb.Append("driverNum,carVinNum,registeredTime,goodsName,driverCardImage,driverCardImage2,fuelType,greenNum,driverCardImage3,huowuName,yslNum,remark) values(");
                    // Numeric fields go into the SQL unquoted. Text fields pass through SqlText,
                    // which turns null into an empty string and doubles single quotes so they stay
                    // inside the quoted literal.
                    sb.Append(info.inParkId + "," + info.plateId + "," + info.yunShuLiang + ",'" + SqlText(info.paiFangDuan) + "',");
                    sb.Append("'" + SqlText(info.engineNum) + "','" + SqlText(info.driverNum) + "','" + SqlText(info.carVinNum) + "',");
                    sb.Append("'" + SqlText(info.registeredTime) + "','" + SqlText(info.goodsName) + "',");
                    sb.Append("'" + SqlText(info.driverCardImage) + "','" + SqlText(info.driverCardImage2) + "','" + SqlText(info.fuelType) + "','" + SqlText(info.greenNum) + "',");
                    sb.Append("'" + SqlText(info.driverCardImage3) + "','" + SqlText(info.huowuName) + "'," + info.yslNum + ",");
                    sb.Append("'" + SqlText(info.remark) + "')");
                }
                else
                {
                    // The local named inParkId actually holds the id of an existing parameter row
                    // for this visit. A value above 0 means an entry-side row is already there to
                    // update.
                    int inParkId = DBHelper.ExecuteScalar("select Top 1 id from Sys_Park_InOutRecords_Parameter where inParkId=" + info.inParkId);
                    if (inParkId > 0)
                    {
                        // The update leaves plateId, driverCardImage, driverCardImage2, huowuName
                        // and yslNum alone, so the values captured at entry survive. Only the
                        // exit-side and shared fields are overwritten.
                        sb.Append("update Sys_Park_InOutRecords_Parameter set yunShuLiang=" + info.yunShuLiang + ",");
                        sb.Append("paiFangDuan='" + SqlText(info.paiFangDuan) + "',engineNum='" + SqlText(info.engineNum) + "',");
                        sb.Append("driverNum='" + SqlText(info.driverNum) + "',carVinNum='" + SqlText(info.carVinNum) + "',");
                        sb.Append("registeredTime='" + SqlText(info.registeredTime) + "',goodsName='" + SqlText(info.goodsName) + "',");
                        sb.Append("fuelType='" + SqlText(info.fuelType) + "',greenNum='" + SqlText(info.greenNum) + "',");
                        sb.Append("driverCardImage4='" + SqlText(info.driverCardImage4) + "',huowuNameOut='" + SqlText(info.huowuNameOut) + "',");
                        // driverCardImage3 is written only when the exit supplies one. An empty
                        // value at exit keeps the image stored at entry instead of blanking it.
                        if (!string.IsNullOrEmpty(info.driverCardImage3))
                        {
                            sb.Append("driverCardImage3='" + SqlText(info.driverCardImage3) + "',");
                        }
                        sb.Append("yslNumOut=" + info.yslNumOut + ",remark='" + SqlText(info.remark) + "',outParkId=" + info.outParkId + " ");
                        sb.Append(" where inParkId=" + info.inParkId);
                    }
                    else
                    {
                        // No row was written at entry, so this insert carries both the entry and
                        // the exit fields, including outParkId, in one statement.
                        sb.Append("insert into Sys_Park_InOutRecords_Parameter(inParkId,outParkId,plateId,yunShuLiang,paiFangDuan,engineNum,");
                        sb.Append("driverNum,carVinNum,registeredTime,goodsName,driverCardImage,driverCardImage2,fuelType,greenNum,driverCardImage3,huowuName,yslNum,huowuNameOut,yslNumOut,remark) values(");
                        sb.Append(info.inParkId + "," + info.outParkId + "," + info.plateId + "," + info.yunShuLiang + ",'" + SqlText(info.paiFangDuan) + "',");
                        sb.Append("'" + SqlText(info.engineNum) + "','" + SqlText(info.driverNum) + "','" + SqlText(info.carVinNum) + "',");
                        sb.Append("'" + SqlText(info.registeredTime) + "','" + SqlText(info.goodsName) + "',");
                        sb.Append("'" + SqlText(info.driverCardImage) + "','" + SqlText(info.driverCardImage2) + "','" + SqlText(info.fuelType) + "','" + SqlText(info.greenNum) + "',");
                        sb.Append("'" + SqlText(info.driverCardImage3) + "','" + SqlText(info.huowuName) + "'," + info.yslNum + ",'" + SqlText(info.huowuNameOut) + "'," + info.yslNumOut + ",");
                        sb.Append("'" + SqlText(info.remark) + "')");
                    }
                }

                // Exactly one statement was built, either an insert or an update. An affected
                // count above 0 is the only signal of success.
                int c = DBHelper.ExecuteNonQuery(sb.ToString());
                if (c > 0)
                {
                    msg.Code = 1;
                    msg.Message = "成功";
                }
            }

            return msg;
        }

        /// <summary>
        /// Saves a vehicle entry and returns Code 1 on success. It copies the images, applies the
        /// config-driven changes to plateInfo, and replaces any earlier in-park row for the car by
        /// archiving it. It then inserts a new Sys_Park_InParkRecords row for the main lot, or for
        /// an inner lot adds a small record and updates the second-entry columns of the existing
        /// row. On success it clears the controller caches and calls SaveInOutRecord. On failure it
        /// logs an error event through ThreadInOutUtil.
        /// </summary>
        public static ResultVO SaveInPark(ParkPlateInfo plateInfo, ControlInfo control)
        {
            // Everything below, including the early returns, runs inside the lock. Two entries for
            // the same plate therefore cannot both find and delete the same earlier record at
            // once.
            lock (sync1)
            {
                // With the control-card feature open and check mode 2, an inWay of 15 is stored as
                // TPIW_Auto instead. SaveOutPark applies the same rewrite.
                if (ParkConfig.ParkPlate_ControlCard_Open == 1 && ParkConfig.ParkPlate_ControlCardCheck == 2 && plateInfo.inWay == 15)
                {
                    plateInfo.inWay = (int)EnumUtil.TPARK_INOUT_WAY.TPIW_Auto;
                }

                ResultVO msg = new ResultVO();
                msg.Code = 0;
                msg.Message = "操作失败";
                #region App已缴费，直接放行
                // When the arrears feature and its second switch are on, the car is not VIP, it
                // already has an in-park id and its arrears info says it paid at entry, the method
                // reports success straight away. No image is copied, no record is written and none
                // of the later cache clearing or SaveInOutRecord runs.
                if (!plateInfo.isVIP && ParkConfig.park_arrearsOpen == 1 && ParkConfig.park_arrearsOpen2 == 1 && plateInfo.inParkId > 0 && plateInfo.arrearsInfo != null)
                {
                    if (plateInfo.arrearsInfo.isInPay)
                    {
                        msg.Code = 1;
                        msg.Message = "成功";
                        return msg;
                    }
                }

                #endregion
                StringBuilder sb = new StringBuilder();
                // SaveImage overwrites InParkControlImageName with the new relative path. The
                // original source path is kept here so the copy made next still reads from the
                // capture file.
                string oldInParkControlImageName = plateInfo.InParkControlImageName;
                // Two copies of the same capture are made, one prefixed "Plate-" and one
                // "PlateCopy-". Each field then holds a path relative to ParkConfig.ParkImgUrl
                // rather than the camera's local file.
                plateInfo.InParkControlImageName = SaveImage(plateInfo.InParkTime, plateInfo.plateNumber, oldInParkControlImageName, control);
                plateInfo.InParkControlImageNameCopy = SaveImageCopy(plateInfo.InParkTime, plateInfo.plateNumber, oldInParkControlImageName, control);
                if (!string.IsNullOrEmpty(plateInfo.monitoringInPic))
                {
                    // The monitoring picture is copied only when one was captured. An empty value
                    // stays empty and is stored as an empty string.
                    plateInfo.monitoringInPic = SaveImageByM(plateInfo.InParkTime, plateInfo.plateNumber, plateInfo.monitoringInPic, control);
                }
                // These values are captured before plateInfo changes. The archived earlier record
                // uses the current user and image as its out-side fields, and plateInfo.inParkId
                // is later overwritten by the new row's id.
                long inParkId = plateInfo.inParkId;
                string InParkUserName = plateInfo.InParkUserName;
                string InParkControlImageName = plateInfo.InParkControlImageName;
                // The remark is cut to its first 100 characters, so longer text from callers
                // cannot exceed that length in the insert.
                if (!string.IsNullOrEmpty(plateInfo.InParkRemark) && plateInfo.InParkRemark.Length > 100)
                {
                    plateInfo.InParkRemark = plateInfo.InParkRemark.Substring(0, 100);
                }

                // Set to false only by the Dingzhi04 rule below. In that case the method reports
                // success without writing any record.
                bool isNeedSaveInPlateInfo = true;

                if (ParkConfig.Dingzhi04_JiDaOpen == 1)
                {
                    #region 重复进场记录不保存到数据库

                    // For the main-lot controller numbered 11, a car already inside is checked
                    // against the controller it entered by. For example, a car that came in at
                    // controller 3 gets a success result with nothing saved. A car whose stored
                    // InParkControlNumber is 11 falls through and is saved again.
                    if (control.cParkType == 1 && control.cNumber == 11 && (plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.TPPS_InPark || inParkId > 0))
                    {
                        long InParkControlNumber = DBHelper.ExecuteLongValue("select InParkControlNumber from Sys_Park_InParkRecords where id=" + inParkId);
                        if (InParkControlNumber != control.cNumber)
                        {
                            // This logs the normal saved message even though no row is written on
                            // this path.
                            RunLog.Save(plateInfo.plateNumber + "|入场记录保存成功");
                            msg.Code = 1;
                            msg.Message = "成功";
                            isNeedSaveInPlateInfo = false;
                        }
                    }

                    #endregion
                }

                if (isNeedSaveInPlateInfo)
                {
                    // The inner-lot path further down (the else branch) only adds a small record
                    // and updates the existing main-lot row. A fresh Sys_Park_InParkRecords row is
                    // created only here.
                    if (control.cParkType == 1)//只有大车场才保存入场记录
                    {
                        if (ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 &&
                            ParkConfig.ParkServer_DingZhi_XingJiangOpen != 1)
                        {
                            // The second camera's image is copied only when this controller's
                            // cCameraIP2PlateByOpen switch is 1. Otherwise InParkControlImageName2
                            // is stored exactly as received.
                            if (!string.IsNullOrEmpty(plateInfo.InParkControlImageName2) &&
                                Form_Main.controlList[control.index].controlOther.cCameraIP2PlateByOpen == 1)
                            {
                                plateInfo.InParkControlImageName2 = SaveImageCopyReturnUrl(plateInfo.InParkTime,
                                    plateInfo.plateNumber, plateInfo.InParkControlImageName2, control);
                            }
                        }

                        // With big-car checking and old-plate checking on, and the NoCid variant
                        // off, a charge standard recorded for this plate in
                        // Sys_Park_CarDetailPlates replaces plateInfo.ChargeStandardId. A stored
                        // value of 0 or a missing row leaves it unchanged.
                        if (ParkConfig.ParkCamera_BigCar_Open == 1 && ParkConfig.ParkCamera_BigCar_OldPlateCheck == 1)
                        {
                            if (ParkConfig.ParkCamera_BigCar_OldPlateCheck_NoCidCheck == 0)
                            {
                                CarPlateInfo carPlate = queryByPlate(plateInfo.plateNumber);
                                if (carPlate != null)
                                {
                                    int chargeStandardId = carPlate.chargeStandardId;
                                    if (chargeStandardId > 0)
                                    {
                                        RunLog.Save(plateInfo.plateNumber + "|车轴数：" + carPlate.axleCount + "|车牌颜色=" +
                                                    carPlate.plateColor + "|历史数据里面直接返回收费标准Id：" + chargeStandardId);
                                        plateInfo.ChargeStandardId = chargeStandardId;
                                    }
                                }
                            }
                        }

                        // The stored entry time is moved earlier by the configured minutes before
                        // the insert. For example, a value of 10 turns 08:30:00 into 08:20:00,
                        // which lengthens the billed stay by that amount.
                        if (ParkConfig.ParkServer_DingZhi_TimeValue > 0)
                        {
                            plateInfo.InParkTime = plateInfo.InParkTime.AddMinutes(0 -
                                ParkConfig.ParkServer_DingZhi_TimeValue);
                        }

                        if (ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 &&
                            ParkConfig.ParkServer_DingZhi_XingJiangOpen != 1)
                        {
                            // A health code already attached to plateInfo is kept. Otherwise the
                            // one cached in Form_Main.healthCodeOrPlateList under this
                            // controller's index is copied in.
                            if (ParkConfig.ParkCamera_healthCode_Open == 1 && plateInfo.codeDBID <= 0)
                            {
                                if (Form_Main.healthCodeOrPlateList != null && Form_Main.healthCodeOrPlateList.ContainsKey(control.index))
                                {
                                    plateInfo.codeColorStr = Form_Main.healthCodeOrPlateList[control.index].codeColorStr;
                                    plateInfo.codeColor = Form_Main.healthCodeOrPlateList[control.index].codeColor;
                                    plateInfo.codeDBID = Form_Main.healthCodeOrPlateList[control.index].codeDBID;
                                }
                            }
                        }

                        //绿牌车
                        if (plateInfo.plateColor != null && plateInfo.plateColor.Contains("绿") && ParkConfig.Dingzhi07_newsCar == 1 && ParkConfig.Dingzhi07_newsCarCid > 0)
                        {
                            //判断该车当天是否已有进场记录
                            string chargeTime = DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00";

                            // Looks for any out-park record and then any still-open in-park record
                            // for this plate whose entry time is at or after 00:00:00 of the
                            // current day. At 15:00 that covers nine hours. The second query runs
                            // only when the first finds none.
                            int rows = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords  where plateNumber='" + SqlText(plateInfo.plateNumber) + "' and InParkTime>='" + chargeTime + "'");
                            if (rows <= 0)
                            {
                                rows = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords  where plateNumber='" + SqlText(plateInfo.plateNumber) + "' and InParkTime>='" + chargeTime + "'");
                            }
                            // A green plate that already entered earlier the same day is switched
                            // to the charge standard ParkConfig.Dingzhi07_newsCarCid. A first
                            // entry keeps its own standard.
                            if (rows > 0)
                            {
                                //新能源车
                                plateInfo.ChargeStandardId = ParkConfig.Dingzhi07_newsCarCid;
                                RunLog.Save(plateInfo.plateNumber + "|新能源车24小时内二次进入车场切换收费标准为" + plateInfo.ChargeStandardId);
                            }
                        }


                        // Taken when the car is already marked in the park, carries an existing
                        // in-park id, or has a card number. With only a card number and inParkId
                        // 0, the delete by id matches nothing and the fallback deletes by plate
                        // number.
                        if (plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.TPPS_InPark || inParkId > 0 || !string.IsNullOrEmpty(plateInfo.cardNumber))//二次进场
                        {
                            #region

                            // The plate is kept so the log lines in the else branch still name the
                            // car when cloning fails.
                            string tempP = plateInfo.plateNumber;
                            ParkPlateInfo tempInfo = null;
                            try
                            {
                                // The earlier record is worked on through a clone so that filling
                                // its out-side fields does not change plateInfo. If cloning
                                // throws, the exception is swallowed and the else branch deletes
                                // the earlier row without archiving it.
                                tempInfo =
                                    (ParkPlateInfo)SysUtil.CloneObject(plateInfo);
                            }
                            catch (System.Exception ex)
                            {
                            }

                            if (tempInfo != null)
                            {
                                // The clone is given the earlier row's id and handed to
                                // ParkPlateDao.GetInParkRecords, and the returned object is used
                                // from then on. The current entry's time, controller, user and
                                // image are then written into its out-side fields, so the archived
                                // copy shows when and where it was replaced.
                                tempInfo.inParkId = inParkId;
                                tempInfo = ParkPlateDao.GetInParkRecords(tempInfo);
                                tempInfo.OutParkTime = DateTime.Now;
                                tempInfo.OutParkControlName = control.cName;
                                tempInfo.OutParkControlNumber = control.cNumber;
                                tempInfo.OutParkUserName = InParkUserName;
                                tempInfo.OutParkControlImageName = InParkControlImageName;
                                // inWay is read back from the stored row rather than taken from
                                // the current entry.
                                tempInfo.inWay =
                                    DBHelper.ExecuteScalar("select inWay from Sys_Park_InParkRecords where id=" + inParkId);
                                // With arrears type 3 on, the replaced stay is turned into an
                                // arrears order before its row is deleted. A second entry
                                // triggered only by a card number does not create one.
                                if (ParkConfig.park_arrearsOpen == 1 && ParkConfig.park_arrearsType3 == 1 &&
                                    (plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.TPPS_InPark ||
                                     inParkId > 0))//入场时强齐欠费到出场
                                {
                                    ArrearsDao.Save(tempInfo, 3, 0, "入场时,发现车辆未出场,自动生成欠费订单");
                                }

                                // Deletes by id first. If no row is removed, it deletes every
                                // in-park row with this plate number, so a stray duplicate for the
                                // plate is cleared too.
                                string sqlD = "delete from Sys_Park_InParkRecords where id=" + inParkId;
                                int cD = DBHelper.ExecuteNonQuery(sqlD);
                                if (cD <= 0)
                                {
                                    RunLog.Save(tempInfo.plateNumber + "|已入场记录删除失败");
                                    sqlD = "delete from Sys_Park_InParkRecords where plateNumber='" +
                                           SqlText(tempInfo.plateNumber) + "'";
                                    cD = DBHelper.ExecuteNonQuery(sqlD);
                                    if (cD <= 0)
                                    {
                                        RunLog.Save(tempInfo.plateNumber + "|已入场记录二次删除失败");
                                    }
                                    else
                                    {
                                        RunLog.Save(tempInfo.plateNumber + "|已入场记录二次删除成功");
                                    }
                                }
                                else
                                {
                                    RunLog.Save(tempInfo.plateNumber + "|已入场记录删除成功");
                                }

                                // The archive row is written after the delete and is built from
                                // the clone, so it keeps the earlier visit's data even though the
                                // source row is gone.
                                SaveCoverRecords(tempInfo);
                            }
                            else
                            {
                                string sqlD = "delete from Sys_Park_InParkRecords where id=" + inParkId;
                                int cD = DBHelper.ExecuteNonQuery(sqlD);
                                if (cD <= 0)
                                {
                                    RunLog.Save(tempP + "|已入场记录删除失败");
                                    sqlD = "delete from Sys_Park_InParkRecords where plateNumber='" + SqlText(tempP) +
                                           "'";
                                    cD = DBHelper.ExecuteNonQuery(sqlD);
                                    if (cD <= 0)
                                    {
                                        RunLog.Save(tempP + "|已入场记录二次删除失败");
                                    }
                                    else
                                    {
                                        RunLog.Save(tempP + "|已入场记录二次删除成功");
                                    }
                                }
                                else
                                {
                                    RunLog.Save(tempP + "|已入场记录删除成功");
                                }
                            }

                            #endregion
                        }

                        // Controllers that take payment at entry mark the new record's remark.
                        // This replaces any remark set earlier, including the truncated one.
                        if (control.controlOther != null && control.controlOther.inControlPayCharge == 1) //入口缴费
                        {
                            plateInfo.InParkRemark = "车牌入口缴费";
                        }

                        // A missing entry time (DateTime.MinValue) is stored as NULL. departId and
                        // plateId fall back to 0 when plateInfo has no person or no plate.
                        sb.Append(
                            "insert into Sys_Park_InParkRecords(inWay,plateNumber,parkInOutOrder,cardNumber,authType,plateType,plateColor,InParkTime,InParkControlName,");
                        sb.Append(
                            "InParkControlNumber,InParkUserName,InParkControlImageName,ChargeStandardId,personName,InParkRemark,plateState,noLicenceUserId,freeRemark,InParkControlImageName2,carColor,chassisNumber,personPhone,cardType,monitoringInPic,carBrand,HealthId,departId,areaId,visitorOrder,visitorType,autopay,auto_limitTime,autopaylimit,pay_model,plateId) values(");
                        sb.Append(plateInfo.inWay + ",'" + SqlText(plateInfo.plateNumber) + "','" + SqlText(plateInfo.parkInOutOrder) +
                                  "','" + SqlText(plateInfo.cardNumber) + "'," + plateInfo.authType + "," +
                                  plateInfo.plateType + ",'" + SqlText(plateInfo.plateColor) + "',");
                        sb.Append((plateInfo.InParkTime > DateTime.MinValue
                                      ? "'" + plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                                      : "NULL") + ",'" + SqlText(plateInfo.InParkControlName) + "'," +
                                  plateInfo.InParkControlNumber + ",");
                        sb.Append("'" + SqlText(plateInfo.InParkUserName) + "','" + SqlText(plateInfo.InParkControlImageName) + "',"
                                  + plateInfo.ChargeStandardId + ",'" + SqlText(plateInfo.personName) + "',");
                        sb.Append("'" + SqlText(plateInfo.InParkRemark) + "'," + (int)plateInfo.plateState + ",'" +
                                  SqlText(plateInfo.noLicenceUserId) + "','" + SqlText(plateInfo.freeRemark) + "','" +
                                  SqlText(plateInfo.InParkControlImageName2) + "',");
                        sb.Append("'" + SqlText(plateInfo.carColor) + "','" + SqlText(plateInfo.chassisNumber) + "','" +
                                  SqlText(plateInfo.personPhone) + "'," + plateInfo.cardType + ",");
                        sb.Append("'" + SqlText(plateInfo.monitoringInPic) + "','" + SqlText(plateInfo.carBrand) + "'," +
                                  plateInfo.codeDBID + "," + (plateInfo.personInfo != null ? plateInfo.personInfo.departId : 0) + "," + control.cParkAreaId + ",");
                        sb.Append("'" + SqlText(plateInfo.visitorOrder) + "'," + plateInfo.visitorType + "," + plateInfo.autopay + "," + plateInfo.auto_limitTime + "," + plateInfo.autopaylimit + "," +
                                  plateInfo.pay_model + "," + (plateInfo.personInfo != null && plateInfo.personInfo.plate != null ? plateInfo.personInfo.plate.id : 0));
                        // The batch ends with select SCOPE_IDENTITY(), and the value returned from
                        // DBHelper.ExecuteNonQuery is taken as the new row's id.
                        sb.Append(");select SCOPE_IDENTITY()");

                        plateInfo.inParkId = DBHelper.ExecuteNonQuery(sb.ToString());

                        #region 二次保存校核

                        // postId keeps the id that is finally used, including after the retry
                        // below. The visitor update later links to it.
                        long postId = plateInfo.inParkId;

                        // If no row with the returned id can be found, the same SQL is run once
                        // more and its result becomes the id. Either outcome is logged.
                        if (DBHelper.ExecuteScalar("select Count(1) from Sys_Park_InParkRecords where id=" + plateInfo.inParkId) <= 0)
                        {
                            RunLog.Save(plateInfo.plateNumber + "|检测入场记录是否已保存：失败，再次重新保存");
                            plateInfo.inParkId = DBHelper.ExecuteNonQuery(sb.ToString());
                            postId = plateInfo.inParkId;
                        }
                        else
                        {
                            RunLog.Save(plateInfo.plateNumber + "|检测入场记录是否已保存：确认已保存");
                        }

                        #endregion

                        // An id of 0 or less after the retry means the entry failed. msg stays at
                        // failure, and the error event is logged near the end of the method.
                        if (plateInfo.inParkId <= 0)
                        {
                            RunLog.Save(plateInfo.plateNumber + "|入场记录保存失败");
                        }

                        if (plateInfo.inParkId > 0)
                        {
                            RunLog.Save(plateInfo.plateNumber + "|入场记录保存成功");
                            msg.Code = 1;
                            msg.Message = "成功";

                            // For a payment made at entry, the pay detail row identified by preId
                            // is linked to the new in-park record id.
                            if (ParkConfig.ParkPayForm_InPayMode == 1 && control.controlOther != null &&
                                control.controlOther.inControlPayCharge == 1 && plateInfo.preId > 0)//入口支付
                            {
                                DBHelper.ExecuteNonQuery(
                                    "update Sys_Park_OutParkRecords_PayDetails set  InParkID=" + plateInfo.inParkId +
                                    " where id=" + plateInfo.preId);
                            }

                            // Appends the tag {dz29} to upload_third for card type 1. ISNULL turns
                            // a NULL column into an empty string first, so the concatenation does
                            // not yield NULL.
                            if (ParkConfig.ParkServer_DingZhi_JieKou29_Open == 1 && plateInfo.cardType == 1)
                            {
                                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'{dz29}' where id=" + plateInfo.inParkId);
                            }

                            #region 添加入场车辆详情记录

                            // Any of the three car-info switches causes the extra vehicle details
                            // to be stored against the new in-park id. VIP cars and cars without
                            // parameterInfo are skipped.
                            if ((ParkConfig.ParkTemp_InPark_WCarInfo == 1 ||
                                 ParkConfig.ParkFix_InPark_WCarInfo == 1 ||
                                 ParkConfig.ParkFix_AutoSave_WCarInfo == 1) && plateInfo.parameterInfo != null && !plateInfo.isVIP)
                            {
                                plateInfo.parameterInfo.inParkId = plateInfo.inParkId;
                                SaveParameterInfo(plateInfo.parameterInfo, (int)EnumUtil.TIO_TYPE.IN);
                            }

                            #endregion

                            #region 平台包月/免费车辆

                            // With interface 38 on, autopay value 2 records the car as free
                            // through ParkPlateDao.SaveFreeByPlate. auto_limitTime is cast to int
                            // for that call, and the current operator's user name is passed.
                            if (ParkConfig.ParkServer_DingZhi_JieKou38_Open == 1 && ParkConfig.ParkServer_DingZhi_XingJiangOpen != 1)
                            {
                                if (plateInfo.autopay == 2)
                                {
                                    ParkPlateDao.SaveFreeByPlate(plateInfo, "", "0", "", "平台包月/免费车辆", (int)plateInfo.auto_limitTime, 5, "平台包月/免费车辆", Form_Main.user.userName);
                                }
                            }

                            #endregion

                            #region 修改进场记录信息

                            // The visitor booking stores the new in-park id in inParkFlag.
                            if (plateInfo.visitorId > 0)//预约车辆
                            {
                                string sqlv = "update Sys_Park_Visitor set inParkFlag=" + postId + " where id=" + plateInfo.visitorId;
                                DBHelper.ExecuteNonQuery(sqlv);
                            }

                            // Marks the health code record as used at this controller. This only
                            // happens when a code id was attached, either by the caller or from
                            // the controller cache above.
                            if (ParkConfig.ParkCamera_healthCode_Open == 1 && plateInfo.codeDBID > 0)
                            {
                                HealthDao.Update(plateInfo.codeDBID, plateInfo.plateNumber,
                                    control.cIOType, control.cName, control.cNumber, 1);
                            }

                            // The key combines controller index and plate, for example "2_"
                            // followed by the plate. A pass that already exists under that key is
                            // replaced, so the latest pass wins before CheckPlate runs on it.
                            if (ParkConfig.ParkCamera_BigCar_Open == 1 && CarDetailChargeDao.InOutCarList != null)
                            {
                                string cId = control.index + "_" + plateInfo.plateNumber;
                                CarDetailByPlate cp = new CarDetailByPlate()
                                {
                                    plateNumber = plateInfo.plateNumber,
                                    passTime = DateTime.Now,
                                    ioType = control.cIOType,
                                    id = plateInfo.inParkId,
                                    carType = plateInfo.carType,
                                    plateColor = plateInfo.plateColor
                                };
                                if (!CarDetailChargeDao.InOutCarList.ContainsKey(cId))
                                {
                                    CarDetailChargeDao.InOutCarList.Add(cId, cp);
                                }
                                else
                                {
                                    CarDetailChargeDao.InOutCarList[cId] = cp;
                                }

                                CarDetailChargeDao.CheckPlate(cId, true, null);
                            }

                            #endregion

                            #region 限时车辆修改剩余免费时间

                            // When the car's auth type matches FixLimitByHourCar2AuthType, its
                            // plate row's remaining freeTime is set to 0 on entry.
                            if (ParkConfig.FixLimitByHourOpen == 1 && !plateInfo.isVIP)
                            {
                                if ((plateInfo.personInfo != null && plateInfo.personInfo.plate != null) && ParkConfig.FixLimitByHourCar2 == 1 && ParkConfig.FixLimitByHourCar2AuthType > 0 && ParkConfig.FixLimitByHourCar2AuthType == plateInfo.authType)
                                {
                                    DBHelper.ExecuteNonQuery("update Sys_Park_Plate set freeTime=0 where id=" + plateInfo.personInfo.plate.id);
                                }
                            }
                            #endregion
                        }

                    }
                    else
                    {
                        // Inner-lot path. It logs the pass in Sys_Park_InParkRecords_small, linked
                        // to the existing main-lot row through InParkRecordId with no out record
                        // yet, and then updates that row. Only the update's row count decides
                        // success.
                        sb.Clear();

                        sb.Append(
                            "insert into Sys_Park_InParkRecords_small(inWay,plateNumber,cardNumber,authType,plateType,plateColor,InOutTime,InOutControlName,InOutControlNumber,");
                        sb.Append(
                            "InOutUserName,personName,InParkRecordId,OutParkRecordId,InOutControlImageName,cIOType,cParkAreaId) values(");
                        sb.Append(plateInfo.inWay + ",'" + SqlText(plateInfo.plateNumber) + "','" + SqlText(plateInfo.cardNumber) +
                                  "'," + plateInfo.authType + "," + plateInfo.plateType +
                                  ",'" + SqlText(plateInfo.plateColor) + "',");
                        sb.Append((plateInfo.InParkTime > DateTime.MinValue
                                      ? "'" + plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                                      : "NULL") + ",'" + SqlText(plateInfo.InParkControlName) + "'," +
                                  plateInfo.InParkControlNumber + ",");
                        sb.Append("'" + SqlText(plateInfo.InParkUserName) + "','" + SqlText(plateInfo.personName) +
                                  "'," + plateInfo.inParkId + ",NULL,'" +
                                  SqlText(plateInfo.InParkControlImageName) + "'," + control.cIOType + "," + control.cParkAreaId + ")");
                        DBHelper.ExecuteNonQuery(sb.ToString());

                        sb.Clear();
                        // Writes the inner-lot entry into the main-lot row's second-entry columns
                        // and nulls all OutPark*2 columns, so a previous inner-lot exit is
                        // cleared. ChargeStandardId and ChargeStandardId2 both receive the current
                        // standard.
                        sb.Append("update Sys_Park_InParkRecords set InParkTime2=" +
                                  (plateInfo.InParkTime > DateTime.MinValue
                                      ? "'" + plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                                      : "NULL") + ",InParkControlName2='" + SqlText(plateInfo.InParkControlName) +
                                  "',InParkControlNumber2=" + plateInfo.InParkControlNumber +
                                  ",InParkUserName2='" + SqlText(plateInfo.InParkUserName) + "',ChargeStandardId=" +
                                  plateInfo.ChargeStandardId + ",");
                        sb.Append("authType=" + plateInfo.authType + ",plateState=" + (int)plateInfo.plateState +
                                  ",");
                        sb.Append("InParkControlImageName2='" + SqlText(plateInfo.InParkControlImageName) +
                                  "',ChargeStandardId2=" + plateInfo.ChargeStandardId);
                        sb.Append(
                            ",OutParkTime2=null,OutParkControlNumber2=null,OutParkUserName2=null,OutParkControlName2=null,");
                        sb.Append("departId=" + (plateInfo.personInfo != null ? plateInfo.personInfo.departId : 0) + ",areaId=" + control.cParkAreaId + ",");
                        sb.Append("noLicenceUserId='" + SqlText(plateInfo.noLicenceUserId) + "' ");
                        sb.Append(" where id=" + plateInfo.inParkId);
                        int c = DBHelper.ExecuteNonQuery(sb.ToString());
                        if (c > 0)
                        {
                            msg.Code = 1;
                            msg.Message = "成功";
                        }
                    }
                }

                // The follow-up steps run only on success, including the Dingzhi04 skip. A failed
                // save goes to the else branch and only logs an error event.
                if (msg.Code == 1)
                {
                    // The booking's pass counter goes up only for bookings whose passCount is
                    // above 0. Others are left alone.
                    if (plateInfo.visitorId > 0)//预约车辆
                    {
                        string sqlVisitor =
                            "update Sys_Park_Visitor set currPassCount=currPassCount+1  where passCount>0 and id=" +
                            plateInfo.visitorId;
                        DBHelper.ExecuteNonQuery(sqlVisitor);
                    }

                    if (ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 &&
                        ParkConfig.ParkServer_DingZhi_XingJiangOpen != 1)
                    {
                        // Clears DiGanFlag on this controller's entry in Form_Main.controlList
                        // once the entry has been handled.
                        Form_Main.controlList[control.index].DiGanFlag = false;
                    }


                    if (ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 &&
                        ParkConfig.ParkServer_DingZhi_XingJiangOpen != 1)
                    {
                        // The cached recognized plate is removed only when it is the plate just
                        // saved. A different plate seen since then at the same controller stays
                        // cached.
                        if (Form_Main.InOutPlateList != null && Form_Main.InOutPlateList.ContainsKey(control.index) &&
                            Form_Main.InOutPlateList[control.index].plateNumber.Equals(plateInfo.plateNumber))
                        {
                            Form_Main.InOutPlateList.Remove(control.index); //当前控制机识别出来的车牌信息
                        }

                        if (Form_Main.PlateInfoList2 != null && Form_Main.PlateInfoList2.ContainsKey(control.index))
                        {
                            Form_Main.PlateInfoList2.Remove(control.index);
                        }
                    }

                    // A clone, not plateInfo itself, is passed to ThreadShutDown.ShutDown. If
                    // cloning fails, that call is skipped without any log.
                    if (ParkConfig.ParkCamera_BackCarOpen == 1)
                    {
                        ParkPlateInfo tempInfo = null;
                        try
                        {
                            tempInfo =
                                (ParkPlateInfo)SysUtil.CloneObject(plateInfo);
                        }
                        catch (System.Exception ex)
                        {
                        }

                        if (tempInfo != null)
                        {
                            ThreadShutDown.ShutDown(tempInfo, control.index);
                        }
                    }

                    // Hands the entry to ThreadInOutUtil.SaveInOutRecord through the wrapper
                    // below.
                    SaveInOutRecord(plateInfo, control);
                }
                else
                {
                    ThreadInOutUtil.SaveDB_InOutRecord(plateInfo, control, EnumUtil.TPARK_INOUT_EVENT.TPIE_ERROR, "入场记录保存失败");
                }

                return msg;
            }
        }

        /// <summary>
        /// Saves a vehicle exit and returns Code 1 on success. On the main lot, or at a controller
        /// that takes payment at entry, it derives the charge type and flags, guards against a
        /// second out record for the same plate and parkInOutOrder, inserts into
        /// Sys_Park_OutParkRecords and runs the follow-ups. Whatever happens in those follow-ups,
        /// it then deletes the in-park row. On inner lots it only logs a small record and updates
        /// the second-exit columns. A car in state TPPS_Out writes nothing, is logged as an
        /// abnormal leave and still gets Code 1.
        /// </summary>
        public static ResultVO SaveOutPark(ParkPlateInfo plateInfo, ControlInfo control)
        {
            lock (sync2)
            {
                // Same rewrite of inWay 15 as in SaveInPark, so entry and exit store the same way
                // code.
                if (ParkConfig.ParkPlate_ControlCard_Open == 1 && ParkConfig.ParkPlate_ControlCardCheck == 2 &&
                    plateInfo.inWay == 15)
                {
                    plateInfo.inWay = (int)EnumUtil.TPARK_INOUT_WAY.TPIW_Auto;
                }

                ResultVO msg = new ResultVO();
                msg.Code = 0;
                msg.Message = "操作失败";
                StringBuilder sb = new StringBuilder();
                // The source path is kept because the first SaveImage call replaces
                // OutParkControlImageName with the new relative path.
                string oldOutParkControlImageName = plateInfo.OutParkControlImageName;
                plateInfo.OutParkControlImageName =
                    SaveImage(plateInfo.OutParkTime, plateInfo.plateNumber, oldOutParkControlImageName, control);
                plateInfo.OutParkControlImageNameCopy =
                    SaveImageCopy(plateInfo.OutParkTime, plateInfo.plateNumber, oldOutParkControlImageName, control);
                if (!string.IsNullOrEmpty(plateInfo.monitoringOutPic))
                {
                    plateInfo.monitoringOutPic = SaveImageByM(plateInfo.OutParkTime, plateInfo.plateNumber,
                        plateInfo.monitoringOutPic, control);
                }

                // A car marked TPPS_Out that still has an in-park record is recast to state 1 when
                // the matching temp or fixed setting is 4. It then takes the normal save path
                // instead of the abnormal-leave path.
                if (plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.TPPS_Out && plateInfo.inParkId > 0)
                {
                    if ((ParkConfig.ParkTemp_noexist_OutWay == 4 && plateInfo.authType == 0) ||
                        (ParkConfig.ParkFix_noexist_OutWay == 4 &&
                         plateInfo.authType > 0)) //临时车 or 固定车查询到场内记录 且 出场方式不收费直接放行
                    {
                        plateInfo.plateState = (EnumUtil.TPARK_PLATE_STATE)1;
                    }
                }

                // TPPS_Out skips every database write. It is handled only in the final block,
                // which logs it and forces success.
                if (plateInfo.plateState != EnumUtil.TPARK_PLATE_STATE.TPPS_Out)
                {
                    // Payment at an entry controller also creates a full out record, even on an
                    // inner lot, because the stay is closed there and reopened by the block at the
                    // end of the finally.
                    if (control.cParkType == 1 || control.controlOther.inControlPayCharge == 1)//只有大车场才保存出场记录
                    {
                        if (ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 &&
                            ParkConfig.ParkServer_DingZhi_XingJiangOpen != 1)
                        {
                            if (control.cParkType == 1 && !string.IsNullOrEmpty(plateInfo.OutParkControlImageName2) &&
                                Form_Main.controlList[control.index].controlOther.cCameraIP2PlateByOpen == 1)
                            {
                                plateInfo.OutParkControlImageName2 = SaveImageCopyReturnUrl(plateInfo.OutParkTime,
                                    plateInfo.plateNumber, plateInfo.OutParkControlImageName2, control);
                            }
                        }

                        #region 应收价格大于0，获取最后一次缴费，判断为收费放行还是减免放行

                        // With money due but no charge type set, the type comes from the latest
                        // pay detail for the same entry time and plate. 8 gives 3, 1 gives 1, and
                        // 2 through 7 or 9 give 2. Anything else gives 4 when receiveMoney equals
                        // freeMoney, and 1 otherwise. For example, 10 due with 10 free gives 4,
                        // while 10 due with 4 free gives 1.
                        if (plateInfo.chargeType <= 0 && plateInfo.receiveMoney > 0)
                        {
                            switch (DBHelper.ExecuteScalar("SELECT top 1 prepayType from Sys_Park_OutParkRecords_PayDetails where InParkTime='" + plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'  and plateNumber='" + SqlText(plateInfo.plateNumber) + "' ORDER BY chargeTime desc"))
                            {
                                case 8://现金支付折扣放行
                                    {
                                        plateInfo.chargeType = 3;
                                        break;
                                    }
                                case 2://移动支付
                                case 3://支付宝
                                case 4://微信
                                case 5://银联
                                case 6://招商银行
                                case 7://银行卡
                                case 9://免密支付
                                    {
                                        plateInfo.chargeType = 2;
                                        break;
                                    }
                                case 1://现金支付
                                    {
                                        plateInfo.chargeType = 1;
                                        break;
                                    }
                                default://全免放行
                                    {
                                        if (plateInfo.receiveMoney == plateInfo.freeMoney)
                                        {
                                            plateInfo.chargeType = 4;
                                        }
                                        else
                                        {
                                            plateInfo.chargeType = 1;
                                        }
                                        break;
                                    }
                            }
                        }

                        #endregion

                        if (ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 &&
                            ParkConfig.ParkServer_DingZhi_XingJiangOpen != 1)
                        {
                            if (ParkConfig.ParkCamera_healthCode_Open == 1 && plateInfo.codeDBID <= 0)
                            {
                                if (Form_Main.healthCodeOrPlateList != null && Form_Main.healthCodeOrPlateList.ContainsKey(control.index))
                                {
                                    plateInfo.codeColorStr = Form_Main.healthCodeOrPlateList[control.index].codeColorStr;
                                    plateInfo.codeColor = Form_Main.healthCodeOrPlateList[control.index].codeColor;
                                    plateInfo.codeDBID = Form_Main.healthCodeOrPlateList[control.index].codeDBID;
                                }
                            }
                        }

                        // Sets parkHoursOver for interface 56. A monthly car gets 1 when it
                        // entered on an earlier calendar date, for example in at 23:50 and out at
                        // 00:10. A temporary car gets 1 once its minutes reach tempHour times 60,
                        // for example 120 for 2. A temporary car below the threshold keeps its
                        // current value.
                        if (ParkConfig.ParkServer_DingZhi_JieKou56_Open == 1)
                        {
                            if (plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.TPPS_Month &&
                                plateInfo.personInfo != null && !plateInfo.isVIP)//月租车
                            {
                                if (plateInfo.InParkTime > DateTime.MinValue &&
                                    DateTime.Now.Date > plateInfo.InParkTime.Date)
                                {
                                    plateInfo.parkHoursOver = 1;
                                }
                                else
                                {
                                    plateInfo.parkHoursOver = 0;
                                }
                            }
                            else if (plateInfo.authType == 0 && !plateInfo.isVIP) //临时车及收费车
                            {
                                if (plateInfo.parkHourMinutes > 0 &&
                                    plateInfo.parkHourMinutes >= ParkConfig.ParkServer_DingZhi_JieKou56_tempHour * 60)
                                {
                                    plateInfo.parkHoursOver = 1;
                                }
                            }
                        }

                        // Exits of the no-plate way are stored with zero minutes and a fixed text
                        // in place of the computed duration.
                        if (plateInfo.inWay == (int)EnumUtil.TPARK_INOUT_WAY.TPIW_NoPlate)
                        {
                            plateInfo.parkHourMinutes = 0;
                            plateInfo.parkHourStr = "无停车时长";
                        }

                        // Without a known entry time, the exit time is used for both. The insert
                        // then stores a real time, and the pay-detail lookup key is never the
                        // minimum date.
                        if (plateInfo.InParkTime == DateTime.MinValue)
                        {
                            plateInfo.InParkTime = plateInfo.OutParkTime;
                        }
                        #region 欠费时，出入缴费生成新的出场订单Id
                        // True only when the arrears feature and its second switch are on, the car
                        // is not VIP, and its arrears info says it paid at entry.
                        bool isAppInPay = false;
                        if (!plateInfo.isVIP && ParkConfig.park_arrearsOpen == 1 && ParkConfig.park_arrearsOpen2 == 1 && plateInfo.arrearsInfo != null)
                        {
                            isAppInPay = plateInfo.arrearsInfo.isInPay;
                        }

                        // For per-visit billing or an app payment made at entry, at an entry
                        // controller that takes payment, the out record gets a new 32-character
                        // order. The duplicate check below then keys on this new order rather than
                        // the entry's.
                        if ((ParkConfig.ParkTemp_ChargeByInAndOut == 1 || isAppInPay) && (control.cIOType == (int)EnumUtil.TIO_TYPE.IN && control.controlOther.inControlPayCharge == 1))//收费方式为 多次进出计一次费用
                        {
                            plateInfo.parkInOutOrder = Guid.NewGuid().ToString("N");
                        }
                        #endregion


                        sb.Clear();
                        sb.Append(
                            "insert into Sys_Park_OutParkRecords(inWay,balanceMoney,chargeType,plateNumber,parkInOutOrder,cardNumber,authType,plateType,plateColor,InParkTime,InParkControlName,");
                        sb.Append(
                            "InParkControlNumber,InParkUserName,InParkControlImageName,ChargeStandardId,personName,InParkRemark,");
                        sb.Append(
                            "InParkTime2,InParkControlName2,InParkControlNumber2,InParkUserName2,InParkControlImageName2,ChargeStandardId2,");
                        sb.Append(
                            "OutParkTime2,OutParkControlName2,OutParkControlNumber2,OutParkUserName2,OutParkControlImageName2,OutParkTime,");
                        sb.Append(
                            "OutParkControlName,OutParkControlNumber,OutParkUserName,OutParkControlImageName,receiveMoney,freeMoney,nowPayMoney,prePayMoney,");
                        sb.Append(
                            "parkHourStr,parkHourMinutes,plateState,noLicenceUserId,freeRemark,chargeTime,inParkID,creditsMoney,credits_origin_desc,carColor,chassisNumber,personPhone,cardType,payResume,parkHoursOver,sysRecordId,monitoringInPic,monitoringOutPic,carBrand,HealthId,freeParkTime,autopay,auto_limitTime,autopaylimit,pay_model,visitorOrder,visitorType,plateId) values(");
                        // A charge type of 0 or less is stored as NULL, so only the types derived
                        // above or set by callers appear in the column.
                        sb.Append(plateInfo.inWay + "," + plateInfo.balanceMoney + ",");
                        sb.Append((plateInfo.chargeType > 0 ? plateInfo.chargeType.ToString() : "NULL") + ",'" +
                                  SqlText(plateInfo.plateNumber) + "','" + SqlText(plateInfo.parkInOutOrder) + "','" + SqlText(plateInfo.cardNumber) +
                                  "'," + plateInfo.authType + "," + plateInfo.plateType + ",'" + SqlText(plateInfo.plateColor) + "',");
                        sb.Append((plateInfo.InParkTime > DateTime.MinValue
                                      ? "'" + plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                                      : "NULL") + ",'" + SqlText(plateInfo.InParkControlName) + "'," +
                                  plateInfo.InParkControlNumber + ",");
                        sb.Append("'" + SqlText(plateInfo.InParkUserName) + "','" + SqlText(plateInfo.InParkControlImageName) + "',"
                                  + plateInfo.ChargeStandardId + ",'" + SqlText(plateInfo.personName) + "',");

                        sb.Append("'" + SqlText(plateInfo.InParkRemark) + "',");
                        sb.Append((plateInfo.InParkTime2 > DateTime.MinValue
                                      ? "'" + plateInfo.InParkTime2.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                                      : "NULL") + ",'" + SqlText(plateInfo.InParkControlName2) + "'," +
                                  plateInfo.InParkControlNumber2 + ",");
                        sb.Append("'" + SqlText(plateInfo.InParkUserName2) + "','" + SqlText(plateInfo.InParkControlImageName2) + "'," +
                                  plateInfo.ChargeStandardId2 + ",");
                        sb.Append((plateInfo.OutParkTime2 > DateTime.MinValue
                                      ? "'" + plateInfo.OutParkTime2.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                                      : "NULL") + ",'" + SqlText(plateInfo.OutParkControlName2) + "'," +
                                  plateInfo.OutParkControlNumber2 + ",");
                        sb.Append("'" + SqlText(plateInfo.OutParkUserName2) + "','" + SqlText(plateInfo.OutParkControlImageName2) +
                                  "',");
                        sb.Append((plateInfo.OutParkTime > DateTime.MinValue
                                      ? "'" + plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                                      : "NULL") + ",'" + SqlText(plateInfo.OutParkControlName) + "'," +
                                  plateInfo.OutParkControlNumber + ",");
                        sb.Append("'" + SqlText(plateInfo.OutParkUserName) + "','" + SqlText(plateInfo.OutParkControlImageName) + "',");
                        sb.Append(plateInfo.receiveMoney + "," + plateInfo.freeMoney + "," + plateInfo.nowPayMoney +
                                  "," + plateInfo.prePayMoney + ",");

                        sb.Append("'" + SqlText(plateInfo.parkHourStr) + "'," + plateInfo.parkHourMinutes + "," +
                                  (int)plateInfo.plateState + ",'" +
                                  SqlText(plateInfo.noLicenceUserId) + "','" + SqlText(plateInfo.freeRemark) + "',");

                        sb.Append((plateInfo.chargeTime > DateTime.MinValue
                                      ? "'" + plateInfo.chargeTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                                      : "NULL") + "," + plateInfo.inParkId + "," + plateInfo.creditsMoney + ",'" +
                                  SqlText(plateInfo.credits_origin_desc) + "',");

                        sb.Append("'" + SqlText(plateInfo.carColor) + "','" + SqlText(plateInfo.chassisNumber) + "','" +
                                  SqlText(plateInfo.personPhone) + "'," + plateInfo.cardType + ",'" + SqlText(plateInfo.payResume) +
                                  "'," + plateInfo.parkHoursOver + ",'" + SqlText(plateInfo.sysRecordId) + "',");
                        sb.Append("'" + SqlText(plateInfo.monitoringInPic) + "','" + SqlText(plateInfo.monitoringOutPic) + "','" +
                                  SqlText(plateInfo.carBrand) + "',");
                        sb.Append(
                            plateInfo.codeDBID + "," + plateInfo.freeParkTime + "," + plateInfo.autopay + "," + plateInfo.auto_limitTime + "," + plateInfo.autopaylimit + "," +
                            plateInfo.pay_model + ",'" + SqlText(plateInfo.visitorOrder) + "'," + plateInfo.visitorType + ",");
                        // plateId is 0 for a person-less car or a person without a plate, which
                        // matches the entry insert.
                        sb.Append(plateInfo.personInfo != null && plateInfo.personInfo.plate != null
                            ? plateInfo.personInfo.plate.id
                            : 0);
                        sb.Append(");select SCOPE_IDENTITY()");


                        #region 出场记录保存前校核，是否已经生成出场订单

                        // If an out record with this plate and order already exists, the related
                        // pay records are deleted and success is returned at once. The in-park row
                        // is then not deleted, and the caches are not cleared on this path.
                        if (DBHelper.ExecuteScalar("select Count(1) from Sys_Park_OutParkRecords where  plateNumber='" + SqlText(plateInfo.plateNumber) + "' and parkInOutOrder='" + SqlText(plateInfo.parkInOutOrder) + "'") <= 0)
                        {
                            plateInfo.outParkId = DBHelper.ExecuteNonQuery(sb.ToString());
                        }
                        else
                        {
                            OutPayRecordDao.Del(plateInfo.plateNumber, plateInfo.parkInOutOrder);//删除关联支付记录
                            RunLog.Save(plateInfo.plateNumber + "|检测出场记录保存重复，此次不保存");
                            msg.Code = 1;
                            msg.Message = "成功";
                            return msg;
                        }

                        #endregion


                        #region 二次保存校核


                        // Same retry as on entry. If the returned id is not found, the insert runs
                        // once more and its result replaces outParkId.
                        if (DBHelper.ExecuteScalar("select Count(1) from Sys_Park_OutParkRecords where id=" + plateInfo.outParkId) <= 0)
                        {
                            RunLog.Save(plateInfo.plateNumber + "|检测出场记录是否已保存：失败，再次重新保存");
                            plateInfo.outParkId = DBHelper.ExecuteNonQuery(sb.ToString());
                        }
                        else
                        {
                            RunLog.Save(plateInfo.plateNumber + "|检测出场记录是否已保存：确认已保存");
                        }

                        #endregion

                        if (plateInfo.outParkId <= 0)
                        {
                            RunLog.Save(plateInfo.plateNumber + "|出场记录保存失败");
                        }

                        if (plateInfo.outParkId > 0)
                        {
                            RunLog.Save(plateInfo.plateNumber + "|出场记录保存成功");
                            msg.Code = 1;
                            msg.Message = "成功";

                            #region 成功后后续业务
                            // The follow-ups sit in try/finally without a catch. If one throws,
                            // the finally still deletes the in-park row and links the small
                            // records, and the exception then leaves SaveOutPark, which releases
                            // the lock.
                            try
                            {

                                #region eTC平台返回使用后，调用取消待支付订单【下面方法中包含了平台订单、本地待缴费订单】

                                // With the ETC2 switch on, plateInfo is passed to
                                // ETC2_XL.etc_xinLian once the out record exists.
                                if (ParkConfig.ParkNetPay_ETC2_Open == 1)
                                {
                                    ETC2_XL.etc_xinLian(plateInfo);
                                }

                                #endregion

                                #region 出场记录删除后，缴费记录先删后加核销

                                // Pay records for this plate and order are deleted after the out
                                // record is saved. The duplicate branch above calls the same
                                // method.
                                OutPayRecordDao.Del(plateInfo.plateNumber, plateInfo.parkInOutOrder);

                                #endregion

                                #region 出入缴费完成后，更新欠费订单状态

                                // The arrears order state is updated with the order of this exit.
                                // Both this step and the next need the arrears feature on.
                                if (ParkConfig.park_arrearsOpen == 1 && plateInfo.arrearsInfo != null)
                                {
                                    ArrearsDao.UpdateOrderState(plateInfo.arrearsInfo, plateInfo.parkInOutOrder);
                                }

                                #endregion

                                #region 核销欠费订单【新开的出场订单】

                                // Arrears orders tied to this order and plate are cleared whenever
                                // the arrears feature is on, even when the car carries no arrears
                                // info.
                                if (ParkConfig.park_arrearsOpen == 1)
                                {
                                    ArrearsDao.DelByParkInOutOrder(plateInfo.parkInOutOrder, plateInfo.plateNumber);
                                }

                                #endregion

                                // Removes the ETCUtil entry stored under this exit controller's
                                // number.
                                ETCUtil.removeKey(plateInfo.OutParkControlNumber);

                                #region 修改出场记录信息

                                if (ParkConfig.ParkCamera_healthCode_Open == 1 && plateInfo.codeDBID > 0)
                                {
                                    HealthDao.Update(plateInfo.codeDBID, plateInfo.plateNumber, control.cIOType, control.cName, control.cNumber, 1);
                                }

                                if (ParkConfig.ParkServer_DingZhi_JieKou29_Open == 1 && plateInfo.cardType == 1)
                                {
                                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'{dz29}' where id=" + plateInfo.outParkId);
                                }

                                // With interface 24 on, prePayMoney is capped at receiveMoney
                                // minus freeMoney minus nowPayMoney, and the stored row is
                                // corrected. For example, 20 due, 5 free and 3 paid now gives a
                                // cap of 12, so a prePay of 15 becomes 12.
                                if (ParkConfig.ParkServer_DingZhi_JieKou24_Open == 1)
                                {
                                    if (plateInfo.prePayMoney > (plateInfo.receiveMoney - plateInfo.freeMoney - plateInfo.nowPayMoney))
                                    {
                                        plateInfo.prePayMoney = plateInfo.receiveMoney - plateInfo.freeMoney - plateInfo.nowPayMoney;
                                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set prePayMoney=" + plateInfo.prePayMoney + " where id=" + plateInfo.outParkId);
                                    }
                                }

                                // Same keyed add-or-replace as on entry, but the stored id is the
                                // new out record id.
                                if (ParkConfig.ParkCamera_BigCar_Open == 1 && CarDetailChargeDao.InOutCarList != null)
                                {
                                    string cId = control.index + "_" + plateInfo.plateNumber;
                                    CarDetailByPlate cp = new CarDetailByPlate()
                                    {
                                        plateNumber = plateInfo.plateNumber,
                                        passTime = DateTime.Now,
                                        ioType = control.cIOType,
                                        id = plateInfo.outParkId,
                                        carType = plateInfo.carType,
                                        plateColor = plateInfo.plateColor
                                    };
                                    if (!CarDetailChargeDao.InOutCarList.ContainsKey(cId))
                                    {
                                        CarDetailChargeDao.InOutCarList.Add(cId, cp);
                                    }
                                    else
                                    {
                                        CarDetailChargeDao.InOutCarList[cId] = cp;
                                    }

                                    CarDetailChargeDao.CheckPlate(cId, true, null);
                                }

                                #endregion

                                #region 一位多车

                                // One-space-multi-car handling. It runs when the person is known
                                // and the exit is on the lot type selected by
                                // ParkFix_InSmallParkCar: the small lot (2) when it is 1, the main
                                // lot (1) when it is 0. This check reads plateInfo.controlInfo
                                // rather than the control argument.
                                if (ParkConfig.ParkFix_SpaceTo1 == 1 && plateInfo.personInfo != null
                                                                     && ((ParkConfig.ParkFix_InSmallParkCar == 1 &&
                                                                          plateInfo.controlInfo.cParkType == 2)
                                                                         ||
                                                                         (ParkConfig.ParkFix_InSmallParkCar == 0 &&
                                                                          plateInfo.controlInfo.cParkType == 1)))//一位多车，小车场出场时，对同个固定用户的其他固定车辆进行收费 且 临时车类型
                                {
                                    // Only monthly, no-licence and charge-state exits hand their
                                    // place on to another of the person's cars.
                                    bool isV = (plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.TPPS_Month ||
                                                plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.TPPS_NoLicence) ||
                                               plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.TPPS_Charge;

                                    if (isV)
                                    {
                                        // Picks the person's other plate that is inside as a
                                        // temporary record (authType 0, plateState 8), oldest
                                        // entry first. Top 1 limits this to one row, so the loop
                                        // runs at most once.
                                        string sqlq = "select Top 1 r.id,r.plateNumber,InParkControlNumber,InParkControlName from Sys_Park_InParkRecords r ";
                                        sqlq += " INNER JOIN V_Park_PlateList_Query p on p.plateNumber=r.plateNumber ";
                                        sqlq += " where p.personId=" + plateInfo.personInfo.id + " and r.authType=0 and r.plateState=8 and r.plateNumber<>'" + SqlText(plateInfo.plateNumber) + "' order by r.InParkTime asc";

                                        DataTable dtq = DBHelper.ExecuteDataTable(sqlq);
                                        if (dtq != null && dtq.Rows.Count > 0)
                                        {
                                            for (int i = 0; i < dtq.Rows.Count; i++)
                                            {
                                                long.TryParse(dtq.Rows[i]["id"].ToString(), out long tempId);
                                                string TPlateNumber = dtq.Rows[i]["plateNumber"].ToString();

                                                int tempCid = 0;
                                                // Charge standard for the converted record: 1 uses
                                                // the controller's, 2 uses the exiting plate's
                                                // pChargeId, and any other value uses the configured
                                                // ParkFix_SpaceTo1_ChargeId.
                                                switch (ParkConfig.ParkFix_SpaceTo1_Charge)
                                                {
                                                    case 1:
                                                        {
                                                            tempCid = control.ChargeStandardId;
                                                        }
                                                        break;
                                                    case 2:
                                                        {
                                                            tempCid = plateInfo.personInfo.plate.pChargeId;
                                                        }
                                                        break;
                                                    default:
                                                        {
                                                            tempCid = ParkConfig.ParkFix_SpaceTo1_ChargeId;
                                                        }
                                                        break;
                                                }

                                                string sqlu = "";
                                                // OutWay 1 turns the other car into a non-charging
                                                // fixed record with SpaceTo1State 0. OutWay 2 makes
                                                // it charging under tempCid with SpaceTo1State 1 and
                                                // stamps SpaceTo1Time with the database time. Any
                                                // other value leaves the SQL empty, so nothing is
                                                // updated.
                                                switch (ParkConfig.ParkFix_SpaceTo1_OutWay)
                                                {
                                                    case 1:
                                                        {
                                                            RunLog.Save(TPlateNumber + "|一位多车临时车-变不收费的固定车,ChargeStandardId=" +
                                                                        tempCid);
                                                            //临时车变不收费固定车
                                                            sqlu = "update Sys_Park_InParkRecords set authType=" +
                                                                   plateInfo.authType + ",SpaceTo1State=0,plateState=" +
                                                                   (int)plateInfo.plateState + " where id=" + tempId;

                                                        }
                                                        break;
                                                    case 2:
                                                        {
                                                            RunLog.Save(TPlateNumber + "|一位多车临时车-变收费的固定车,当前时间为截止计费时间,ChargeStandardId=" +
                                                                        tempCid);
                                                            //临时车变收费固定车,其他固定车--变成出入车前一条车辆的信息，只修改状态和车类型及收费标准Id
                                                            sqlu = "update Sys_Park_InParkRecords set authType=" +
                                                                   plateInfo.authType + ",ChargeStandardId=" + tempCid +
                                                                   ",plateState=" + (int)plateInfo.plateState +
                                                                   ",SpaceTo1State=1,SpaceTo1Time=GetDate() where id=" + tempId;
                                                        }
                                                        break;
                                                }

                                                // The update runs only when one of the two OutWay
                                                // cases built a statement.
                                                if (!string.IsNullOrEmpty(sqlu))
                                                {
                                                    DBHelper.ExecuteNonQuery(sqlu);
                                                }
                                            }

                                        }
                                    }
                                }

                                #endregion

                                #region 添加出场车辆详情记录

                                // Stores the exit details against both ids. SaveParameterInfo then
                                // updates the entry-side row or, if none exists, inserts a
                                // combined one.
                                if ((ParkConfig.ParkTemp_OutPark_WCarInfo == 1 ||
                                     ParkConfig.ParkFix_OutPark_WCarInfo == 1 ||
                                     ParkConfig.ParkFix_AutoSave_WCarInfo == 1) && plateInfo.parameterInfo != null && !plateInfo.isVIP)
                                {
                                    plateInfo.parameterInfo.inParkId = plateInfo.inParkId;
                                    plateInfo.parameterInfo.outParkId = plateInfo.outParkId;
                                    SaveParameterInfo(plateInfo.parameterInfo, (int)EnumUtil.TIO_TYPE.OUT);
                                }

                                #endregion

                                #region 修改出场优免详情的金额，主要是适应到固定车同类型优免不扣客户时长，但实际有金额产生减免了
                                // Writes back each free-detail amount held in plateInfo by row id.
                                // An empty or null list does nothing.
                                if (plateInfo.freeInfoList != null && plateInfo.freeInfoList.Count > 0)
                                {
                                    for (int i = 0; i < plateInfo.freeInfoList.Count; i++)
                                    {
                                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords_FreeDetails set freeAMoney=" + plateInfo.freeInfoList[i].freeAMoney + " where id=" + plateInfo.freeInfoList[i].id);
                                    }
                                }
                                #endregion

                                #region 出场后，对是否为黑名单用户进行处理
                                // Passes the departed car to BlackDao.receive after all other
                                // follow-ups, so it is skipped if any earlier step throws.
                                BlackDao.receive(plateInfo);
                                #endregion

                                #endregion
                            }
                            finally
                            {
                                #region 出场记录保存后，将入场记录删除,入场小记录更新出场记录ID

                                // Deletes the in-park row by id. If that removes nothing, it
                                // deletes every in-park row with this plate. The outcome is logged
                                // either way.
                                string sqlN = "";
                                sqlN = "delete from Sys_Park_InParkRecords where id=" + plateInfo.inParkId;
                                int cN = DBHelper.ExecuteNonQuery(sqlN);
                                if (cN <= 0)
                                {
                                    sqlN = "delete from Sys_Park_InParkRecords where plateNumber='" + SqlText(plateInfo.plateNumber) + "'";
                                    cN = DBHelper.ExecuteNonQuery(sqlN);
                                }
                                if (cN > 0)
                                {
                                    RunLog.Save(plateInfo.plateNumber + "|原场内记录已被删除");
                                }
                                else
                                {
                                    RunLog.Save(plateInfo.plateNumber + "|原场内记录删除失败");
                                }
                                // Every small record of this stay is linked to the new out record.
                                // When the insert failed, outParkId is 0 or less and that value is
                                // written.
                                sqlN = "update Sys_Park_InParkRecords_small set OutParkRecordId=" + plateInfo.outParkId + " where InParkRecordId=" + plateInfo.inParkId;
                                DBHelper.ExecuteNonQuery(sqlN);

                                #endregion

                                #region 时段车类型,删除后再次新增一条记录

                                // Time-slot bookings are deleted and written again through
                                // PlateVisitor.SaveVisitorLogs as a new addition. Values that fail
                                // to parse become DateTime.MinValue or 0. A query error leaves dt
                                // null, and the booking is then kept as it is.
                                if (plateInfo.visitorId > 0 && ParkConfig.Park_Visitor_TimeCan_InPark == 0)
                                {
                                    DataTable dt = null;
                                    try
                                    {
                                        dt =
                                            DBHelper.ExecuteDataTable("select * from Sys_Park_Visitor where id=" + plateInfo.visitorId);
                                    }
                                    catch (Exception ex)
                                    {
                                    }

                                    if (dt != null && dt.Rows.Count > 0)
                                    {
                                        DBHelper.ExecuteNonQuery(
                                            "delete from Sys_Park_Visitor where id=" + plateInfo.visitorId);
                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            DateTime.TryParse(dt.Rows[i]["begin_time"].ToString(), out DateTime s);
                                            DateTime.TryParse(dt.Rows[i]["end_time"].ToString(), out DateTime e);
                                            int.TryParse(dt.Rows[i]["visitor_type"].ToString(), out int t);
                                            long.TryParse(dt.Rows[i]["id"].ToString(), out long vid);
                                            PlateVisitor.SaveVisitorLogs(dt.Rows[i]["plateNumber"].ToString(),
                                                dt.Rows[i]["visitor_id"].ToString(), s,
                                                e, dt.Rows[i]["mobile"].ToString(),
                                                dt.Rows[i]["remark"].ToString(),
                                                dt.Rows[i]["attributes"].ToString(),
                                                dt.Rows[i]["channel_id"].ToString(), t, dt.Rows[i]["visitor_name"].ToString(),
                                                (int)EnumUtil.TPARK_PHONE_PAY_TYPE.TPP_NewAdd, "收费系统");
                                        }
                                    }
                                }

                                #endregion

                                #region 出口缴费完成，重新生成新的入场记录

                                // Same condition as the order change before the insert. After
                                // paying at an entry controller, the car is saved as freshly
                                // inside with a new order, inWay 1, state 1 and the current time.
                                // InParkRecordDao.save is given the exit operator's name.
                                if ((ParkConfig.ParkTemp_ChargeByInAndOut == 1 || isAppInPay) && (control.cIOType == (int)EnumUtil.TIO_TYPE.IN && control.controlOther.inControlPayCharge == 1))//收费方式为 多次进出计一次费用
                                {
                                    plateInfo.parkInOutOrder = Guid.NewGuid().ToString("N");
                                    plateInfo.inWay = 1;
                                    plateInfo.InParkRemark = "";
                                    plateInfo.plateState = (EnumUtil.TPARK_PLATE_STATE)1;
                                    plateInfo.InParkTime = DateTime.Now;
                                    InParkRecordDao.save(plateInfo, control, plateInfo.OutParkUserName);
                                }
                                #endregion
                            }
                        }

                    }
                    else
                    {
                        // Inner-lot exit. An exit controller above level 1 files the pass under
                        // the first area whose parkLevel is one lower. For example, level 3 uses
                        // an area at level 2, and other controllers keep their own area.
                        int areaId = control.cParkAreaId;
                        if (control.cIOType == (int)EnumUtil.TIO_TYPE.OUT && control.cParkLevel > 1)
                        {
                            int li = control.cParkLevel - 1;
                            if (li < 0)
                            {
                                li = 1;
                            }
                            areaId = DBHelper.ExecuteScalar(
                                "select TOP 1 id from Sys_Park_Area WHERE parkLevel=" + li);
                        }

                        sb.Clear();

                        // Logs the inner-lot exit as a small record linked to the open main-lot
                        // row, using the exit time, controller, user and image.
                        sb.Append(
                            "insert into Sys_Park_InParkRecords_small(inWay,plateNumber,cardNumber,authType,plateType,plateColor,InOutTime,InOutControlName,InOutControlNumber,");
                        sb.Append(
                            "InOutUserName,personName,InParkRecordId,OutParkRecordId,InOutControlImageName,cIOType,cParkAreaId) values(");
                        sb.Append(plateInfo.inWay + ",'" + SqlText(plateInfo.plateNumber) + "','" + SqlText(plateInfo.cardNumber) +
                                  "'," + plateInfo.authType + "," + plateInfo.plateType + ",'" + SqlText(plateInfo.plateColor) +
                                  "',");
                        sb.Append((plateInfo.OutParkTime > DateTime.MinValue
                                      ? "'" + plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                                      : "NULL") + ",'" + SqlText(plateInfo.OutParkControlName) + "'," +
                                  plateInfo.OutParkControlNumber + ",");
                        sb.Append("'" + SqlText(plateInfo.OutParkUserName) + "','" + SqlText(plateInfo.personName) + "'," +
                                  plateInfo.inParkId + ",NULL,'" + SqlText(plateInfo.OutParkControlImageName) + "'," + control.cIOType + "," + areaId + ")");
                        DBHelper.ExecuteNonQuery(sb.ToString());

                        sb.Clear();
                        // Fills the main-lot row's second-exit columns and moves it to the
                        // resolved area. Only this update's row count decides success.
                        sb.Append("update Sys_Park_InParkRecords set OutParkTime2=" +
                                  (plateInfo.OutParkTime > DateTime.MinValue
                                      ? "'" + plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                                      : "NULL") + ",OutParkControlName2='" + SqlText(plateInfo.OutParkControlName) +
                                  "',OutParkControlNumber2=" + plateInfo.OutParkControlNumber +
                                  ",OutParkUserName2='" + SqlText(plateInfo.OutParkUserName) + "',");
                        sb.Append("OutParkControlImageName2='" + SqlText(plateInfo.OutParkControlImageName) +
                                  "',plateState=" + (int)plateInfo.plateState + ",areaId=" + areaId + " where id=" + plateInfo.inParkId);
                        int c = DBHelper.ExecuteNonQuery(sb.ToString());
                        if (c > 0)
                        {
                            msg.Code = 1;
                            msg.Message = "成功";
                        }
                    }
                }

                // Also entered for TPPS_Out, which never sets Code 1 above, so an abnormal leave
                // still clears the caches.
                if (msg.Code == 1 || plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.TPPS_Out)
                {
                    if (plateInfo.visitorId > 0)//预约车辆
                    {
                        string sqlVisitor =
                            "update Sys_Park_Visitor set currPassCount=currPassCount+1  where passCount>0 and id=" +
                            plateInfo.visitorId;
                        DBHelper.ExecuteNonQuery(sqlVisitor);
                    }

                    if (ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 &&
                        ParkConfig.ParkServer_DingZhi_XingJiangOpen != 1)
                    {
                        Form_Main.controlList[control.index].DiGanFlag = false;
                    }

                    if (ParkConfig.ParkServer_DingZhi_DorveVanOpen != 1 &&
                        ParkConfig.ParkServer_DingZhi_XingJiangOpen != 1)
                    {
                        // Same cache clearing as on entry. The recognized plate is removed only
                        // when it matches the plate that left.
                        if (Form_Main.InOutPlateList.ContainsKey(control.index) &&
                            Form_Main.InOutPlateList[control.index].plateNumber.Equals(plateInfo.plateNumber))
                        {
                            Form_Main.InOutPlateList.Remove(control.index); //当前控制机识别出来的车牌信息
                        }

                        if (Form_Main.PlateInfoList2 != null && Form_Main.PlateInfoList2.ContainsKey(control.index))
                        {
                            Form_Main.PlateInfoList2.Remove(control.index);
                        }
                    }

                    if (ParkConfig.ParkCamera_BackCarOpen == 1)
                    {
                        ParkPlateInfo tempInfo = null;
                        try
                        {
                            tempInfo =
                                (ParkPlateInfo)SysUtil.CloneObject(plateInfo);
                        }
                        catch (System.Exception ex)
                        {
                        }

                        if (tempInfo != null)
                        {
                            ThreadShutDown.ShutDown(tempInfo, control.index);
                        }
                    }

                    // An abnormal leave writes no record, but it is logged with the exit image and
                    // reported as success.
                    if (plateInfo.plateState == EnumUtil.TPARK_PLATE_STATE.TPPS_Out)
                    {
                        ThreadInOutUtil.SaveDB_InOutRecordByImg(plateInfo, control, EnumUtil.TPARK_INOUT_EVENT.TPIE_LeaveAbnormal, "", plateInfo.OutParkControlImageName);

                        msg.Code = 1;
                        msg.Message = "成功";
                    }
                    else
                    {
                        // OutParkTime is reset to the current time after the records are stored,
                        // so the time passed to SaveInOutRecord can differ from the one saved in
                        // the out record.
                        plateInfo.OutParkTime = DateTime.Now;
                        SaveInOutRecord(plateInfo, control);

                        // When money was due, an extra pay-success event is logged. It is logged
                        // against plateInfo.controlInfo rather than the control argument.
                        if (plateInfo.receiveMoney > 0)
                        {
                            ThreadInOutUtil.SaveDB_InOutRecord(plateInfo, plateInfo.controlInfo, EnumUtil.TPARK_INOUT_EVENT.TPIE_OutPayChargeSuccess, "已出场,待支付：0元");
                        }
                    }
                }
                else if (msg.Code != 1 && plateInfo.plateState != EnumUtil.TPARK_PLATE_STATE.TPPS_Out)
                {
                    // A failed save of anything other than an abnormal leave is logged as an error
                    // event.
                    ThreadInOutUtil.SaveDB_InOutRecord(plateInfo, control, EnumUtil.TPARK_INOUT_EVENT.TPIE_ERROR, "出场记录保存失败");
                }

                return msg;
            }
        }

        /// <summary>
        /// Reads the big-car history row for a plate from Sys_Park_CarDetailPlates. Only the first
        /// matching row is used, and unparsable numbers become 0. A query or mapping error returns
        /// null, as does a missing row.
        /// </summary>
        static CarPlateInfo queryByPlate(string plateNumber)
        {
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_CarDetailPlates where plateNumber='" + SqlText(plateNumber) + "'");
            }
            catch (Exception ex)
            {
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    CarPlateInfo carPlateInfo = new CarPlateInfo();
                    carPlateInfo.plateNumber = dt.Rows[0]["plateNumber"].ToString();

                    int chargeStandardId = 0;
                    int.TryParse(dt.Rows[0]["chargeStandardId"].ToString(), out chargeStandardId);
                    carPlateInfo.chargeStandardId = chargeStandardId;

                    int plateColor = 0;
                    int.TryParse(dt.Rows[0]["plateColor"].ToString(), out plateColor);
                    carPlateInfo.plateColor = plateColor;

                    int axleCount = 0;
                    int.TryParse(dt.Rows[0]["axleCount"].ToString(), out axleCount);
                    carPlateInfo.axleCount = axleCount;

                    decimal vehicleLengthMeter = 0;
                    decimal.TryParse(dt.Rows[0]["vehicleLengthMeter"].ToString(), out vehicleLengthMeter);
                    carPlateInfo.vehicleLengthMeter = vehicleLengthMeter;

                    return carPlateInfo;
                }
                catch (System.Exception ex)
                {
                }
            }

            return null;
        }

        /// <summary>
        /// Thin wrapper so that both save paths reach ThreadInOutUtil.SaveInOutRecord through one
        /// method of this class.
        /// </summary>
        public static void SaveInOutRecord(ParkPlateInfo plateInfo, ControlInfo control)
        {
            ThreadInOutUtil.SaveInOutRecord(plateInfo, control);
        }

        /// <summary>
        /// Copies a capture to ParkImgUrl under a yyyyMMdd folder. The file is named "Plate-", then
        /// the yyyyMMddHHmmss time, then "-", the plate and "In" or "Out". Main-lot (type 1) files
        /// end ".JPG" and others "2.JPG". The returned relative path is built from the date whether
        /// or not a file was actually copied.
        /// </summary>
        public static string SaveImage(DateTime date, string plateNumber, string oldImgUrl, ControlInfo control)
        {
            string fileName = "Plate-" + date.ToString("yyyyMMddHHmmss") + "-" + plateNumber +
                              (control.cIOType == (int)EnumUtil.TIO_TYPE.IN ? "In" : "Out") +
                              (control.cParkType == 1 ? ".JPG" : "2.JPG");
            string fileDir = date.ToString("yyyyMMdd");
            string fileUrl = ParkConfig.ParkImgUrl + "\\" + fileDir + "\\";
            SaveImage(oldImgUrl, fileUrl, fileName, fileDir);//oldImgUrl--本地文件路径+图片名称，生成图片存放路径可以直接从数据库定位到
            return "\\" + fileDir + "\\" + fileName;
        }

        /// <summary>
        /// Monitoring-image variant that ends in "mPic.JPG" with no In or Out marker. An entry and
        /// an exit of the same plate in the same second therefore map to one name, and the copy is
        /// skipped when that file already exists.
        /// </summary>
        public static string SaveImageByM(DateTime date, string plateNumber, string oldImgUrl, ControlInfo control)
        {
            string fileName = "Plate-" + date.ToString("yyyyMMddHHmmss") + "-" + plateNumber + "mPic.JPG";
            string fileDir = date.ToString("yyyyMMdd");
            string fileUrl = ParkConfig.ParkImgUrl + "\\" + fileDir + "\\";
            SaveImage(oldImgUrl, fileUrl, fileName, fileDir);//oldImgUrl--本地文件路径+图片名称，生成图片存放路径可以直接从数据库定位到
            return "\\" + fileDir + "\\" + fileName;
        }


        /// <summary>
        /// Same naming as SaveImage but with the "PlateCopy-" prefix, so a second file is kept from
        /// the same source.
        /// </summary>
        public static string SaveImageCopy(DateTime date, string plateNumber, string oldImgUrl, ControlInfo control)
        {
            string fileName = "PlateCopy-" + date.ToString("yyyyMMddHHmmss") + "-" + plateNumber +
                              (control.cIOType == (int)EnumUtil.TIO_TYPE.IN ? "In" : "Out") +
                              (control.cParkType == 1 ? ".JPG" : "2.JPG");
            string fileDir = date.ToString("yyyyMMdd");
            string fileUrl = ParkConfig.ParkImgUrl + "\\" + fileDir + "\\";
            SaveImage(oldImgUrl, fileUrl, fileName, fileDir);//oldImgUrl--本地文件路径+图片名称，生成图片存放路径可以直接从数据库定位到
            return "\\" + fileDir + "\\" + fileName;
        }

        /// <summary>
        /// Second-camera variant. It is prefixed "Plate2-" and always ends in "2.JPG", whatever the
        /// lot type.
        /// </summary>
        public static string SaveImageCopyReturnUrl(DateTime date, string plateNumber, string oldImgUrl, ControlInfo control)
        {
            string fileName = "Plate2-" + date.ToString("yyyyMMddHHmmss") + "-" + plateNumber +
                              (control.cIOType == (int)EnumUtil.TIO_TYPE.IN ? "In" : "Out") + "2.JPG";
            string fileDir = date.ToString("yyyyMMdd");
            string fileUrl = ParkConfig.ParkImgUrl + "\\" + fileDir + "\\";
            SaveImage(oldImgUrl, fileUrl, fileName, fileDir);//oldImgUrl--本地文件路径+图片名称，生成图片存放路径可以直接从数据库定位到
            return "\\" + fileDir + "\\" + fileName;
        }

        /// <summary>
        /// Creates the target folder if needed, then copies only when the target does not exist yet
        /// and the source file does. A second save with the same name therefore keeps the first
        /// image. IO errors are logged and never thrown to the save paths.
        /// </summary>
        static void SaveImage(string oldImgUrl, string fileUrl, string fileName, string fileDir)
        {
            try
            {
                if (!Directory.Exists(fileUrl))
                {
                    Directory.CreateDirectory(fileUrl);
                }
                fileUrl = fileUrl + fileName;
                if (!File.Exists(fileUrl) && File.Exists(oldImgUrl))
                {
                    File.Copy(oldImgUrl, fileUrl, true);
                }
            }
            catch (Exception ex)
            {
                Log.Error("保存图片异常: " + ex.Message + "|fileUrl=" + fileUrl);
            }
        }

        /// <summary>
        /// Loads the auth types into AuthSpaceCountList, builds SpaceAuthTypes from them, and then
        /// reads the super plates. InItSuperPlate is called even when the query fails or returns no
        /// rows.
        /// </summary>
        public static void InitAuthSpaceCount()
        {
            DataTable at = null;
            try
            {
                at = DBHelper.ExecuteDataTable("select * from V_Park_AuthType");
            }
            catch (Exception ex)
            {
                Log.Error("查询车辆类型异常: " + ex.Message);
            }

            if (at != null && at.Rows.Count > 0)
            {
                for (int i = 0; i < at.Rows.Count; i++)
                {
                    int.TryParse(at.Rows[i]["id"].ToString(), out int authTypeId);
                    int.TryParse(at.Rows[i]["cValue"].ToString(), out int spaceCount);
                    if (!AuthSpaceCountList.ContainsKey(authTypeId))
                    {
                        AuthSpaceCountList.Add(authTypeId, spaceCount);
                    }
                }

                // Ids of 0 or less and entries whose value is exactly 1 are left out of the list.
                foreach (var temp in AuthSpaceCountList)
                {
                    if (temp.Key > 0 && temp.Value != 1)
                    {
                        SpaceAuthTypes += temp.Key + ",";
                    }
                }

                // Drops the trailing comma. For example, "2,5," becomes "2,5". An empty list stays
                // empty, so Substring is never called with a negative length.
                if (!string.IsNullOrEmpty(SpaceAuthTypes))
                {
                    SpaceAuthTypes = SpaceAuthTypes.Substring(0, SpaceAuthTypes.Length - 1);
                }
            }

            InItSuperPlate();
        }

        /// <summary>
        /// Appends one row to Sys_Park_PayExitLog with the stay's times, controllers, money and
        /// duration, plus the given remark and image. upload_yun starts at 0 and exitTime is the
        /// current local time.
        /// </summary>
        public static void SavePayExitLog(ParkPlateInfo plateInfo, string exitRemark, string exitImage)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(
                "insert into  Sys_Park_PayExitLog(inWay,plateNumber,cardNumber,authType,InParkTime,InParkControlName,InParkUserName,");
            sb.Append(
                "ChargeStandardId,OutParkTime,OutParkControlName,OutParkUserName,receiveMoney,freeMoney,nowPayMoney,");
            sb.Append(
                "prePayMoney,parkHourStr,parkHourMinutes,upload_yun,exitRemark,exitImage,exitTime) values(");
            sb.Append(plateInfo.inWay + ",'" + SqlText(plateInfo.plateNumber) + "','" + SqlText(plateInfo.cardNumber) + "'," +
                      plateInfo.authType + ",");
            sb.Append((plateInfo.InParkTime > DateTime.MinValue
                          ? "'" + plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                          : "NULL") + ",'" + SqlText(plateInfo.InParkControlName) + "',");
            sb.Append("'" + SqlText(plateInfo.InParkUserName) + "'," + plateInfo.ChargeStandardId + ",");
            sb.Append((plateInfo.OutParkTime > DateTime.MinValue
                          ? "'" + plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                          : "NULL") + ",'" + SqlText(plateInfo.OutParkControlName) + "',");
            sb.Append("'" + SqlText(plateInfo.OutParkUserName) + "',");
            sb.Append(plateInfo.receiveMoney + "," + plateInfo.freeMoney + "," + plateInfo.nowPayMoney + "," +
                      plateInfo.prePayMoney + ",");

            sb.Append("'" + SqlText(plateInfo.parkHourStr) + "'," + plateInfo.parkHourMinutes + ",0,");

            sb.Append("'" + SqlText(exitRemark) + "','" + SqlText(exitImage) + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                      "')");
            DBHelper.ExecuteNonQuery(sb.ToString());
        }


        /// <summary>
        /// Archives a replaced in-park record to Sys_Park_InParkRecords_cover. The caller's
        /// out-side fields fill the cover columns: OutParkTime becomes coverTime,
        /// OutParkControlName becomes coverControlName, OutParkUserName becomes coverOpName, and
        /// the out image becomes the cover image.
        /// </summary>
        static void SaveCoverRecords(ParkPlateInfo plateInfo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(
                "insert into Sys_Park_InParkRecords_cover(inWay,plateNumber,cardNumber,authType,plateType,plateColor,InParkTime,InParkControlName,");
            sb.Append(
                "InParkControlNumber,InParkUserName,InParkControlImageName,ChargeStandardId,personName,InParkRemark,plateState,noLicenceUserId,freeRemark,receiveMoney,");
            sb.Append(
                "prePayMoney,freeMoney,nowPayMoney,chargeTime,SpaceTo1Time,SpaceTo1State,coverTime,coverControlName,coverOpName,coverParkControlImageName) values(");

            sb.Append(plateInfo.inWay + ",'" + SqlText(plateInfo.plateNumber) + "','" + SqlText(plateInfo.cardNumber) + "'," +
                      plateInfo.authType + "," + plateInfo.plateType + ",'" + SqlText(plateInfo.plateColor) + "',");
            sb.Append((plateInfo.InParkTime > DateTime.MinValue
                          ? "'" + plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                          : "NULL") + ",'" + SqlText(plateInfo.InParkControlName) + "'," + plateInfo.InParkControlNumber +
                      ",");
            sb.Append("'" + SqlText(plateInfo.InParkUserName) + "','" + SqlText(plateInfo.InParkControlImageName) + "',"
                      + plateInfo.ChargeStandardId + ",'" + SqlText(plateInfo.personName) + "',");
            sb.Append("'" + SqlText(plateInfo.InParkRemark) + "'," + (int)plateInfo.plateState + ",'" +
                      SqlText(plateInfo.noLicenceUserId) + "','" + SqlText(plateInfo.freeRemark) + "',");
            sb.Append(plateInfo.receiveMoney + "," + plateInfo.prePayMoney + "," + plateInfo.freeMoney + "," +
                      plateInfo.nowPayMoney + ",");
            sb.Append((plateInfo.chargeTime > DateTime.MinValue
                          ? "'" + plateInfo.chargeTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                          : "NULL") + ",");
            sb.Append((plateInfo.SpaceTo1Time > DateTime.MinValue
                          ? "'" + plateInfo.SpaceTo1Time.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                          : "NULL") + ",");
            sb.Append(plateInfo.SpaceTo1State + ",");
            sb.Append((plateInfo.OutParkTime > DateTime.MinValue
                          ? "'" + plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                          : "NULL") + ",");
            sb.Append("'" + SqlText(plateInfo.OutParkControlName) + "'");
            sb.Append(",'" + SqlText(plateInfo.OutParkUserName) + "','" + SqlText(plateInfo.OutParkControlImageName) + "')");
            DBHelper.ExecuteNonQuery(sb.ToString());
        }

        /// <summary>
        /// Reads Park_common.txt next to the executable and adds each '&amp;'-separated piece as a
        /// key. Duplicates are skipped, and empty pieces count too, so "A&amp;&amp;B" adds "A", ""
        /// and "B".
        /// </summary>
        static void InItSuperPlate()
        {
            string superPlates = ReadTxt(Application.StartupPath + "//Park_common.txt");
            if (!string.IsNullOrEmpty(superPlates))
            {
                string[] plates = superPlates.Split('&');

                if (plates != null && plates.Length > 0)
                {
                    for (int i = 0; i < plates.Length; i++)
                    {
                        if (!SuperPlateList.ContainsKey(plates[i]))
                        {
                            SuperPlateList.Add(plates[i], 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the file's lines joined with no separator, so "A&amp;B" followed by "C" on the
        /// next line reads "A&amp;BC". The final ReadLine returns null, which appends nothing. A
        /// missing file gives an empty string.
        /// </summary>
        static string ReadTxt(string path)
        {
            if (File.Exists(path))
            {
                using (StreamReader objReader = new StreamReader(path, Encoding.UTF8))
                {
                    string sLine = "";
                    StringBuilder sb = new StringBuilder();
                    while (sLine != null)
                    {
                        sLine = objReader.ReadLine();
                        sb.Append(sLine);
                    }

                    return sb.ToString();
                }
            }

            return "";
        }

        /// <summary>
        /// Null becomes an empty string. Anything else is converted with ToString and each single
        /// quote is doubled, so O'Neil becomes O''Neil inside the quoted SQL literal.
        /// </summary>
        static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }
    }
}
