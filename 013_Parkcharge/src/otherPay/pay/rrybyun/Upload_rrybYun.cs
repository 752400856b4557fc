/*
 * Builds 人人优泊 JSON messages and publishes them over MQTT through Down_rrybYun.PublishAsync. NewMsg
 * supplies the shared header with a rising session number. PlateMsg adds entry fields, plus exit
 * and money fields for exit-type messages. These feed live entry and exit, pre-entry and pre-exit,
 * and scanner code payment. Unsent records are resent by rebuilding ParkPlateInfo from DataTable
 * rows, and plate-edit and record-delete logs are read from the database and published one by one.
 * Images go over HTTP instead, through UploadFile.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.unit;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay.rryb;
using Park_common.unit;
using static Park_common.unit.EnumUtil;

namespace Park_charge.otherPay.pay.rrybyun
{
    /// <summary>
    /// 人人优泊上传：报文经 MQTT 发到 machine/park/{车场编号}/... 主题，AssociateKey 为本地记录ID，
    /// 平台应答由 Back_rrybYun 按 AssociateKey 标记上传标识
    /// </summary>
    class Upload_rrybYun
    {
        /// <summary>
        /// 数据包序号，每个报文递增
        /// </summary>
        public static long SessionNumber = 1;

        /// <summary>
        /// Every message takes the next value of the static SessionNumber through post-increment,
        /// so the first message carries 1.
        /// </summary>
        private static JObject NewMsg(int sessionType)
        {
            JObject json = new JObject();
            json.Add("SessionNumber", SessionNumber++);
            json.Add("SessionType", sessionType);
            json.Add("ParkNumber", rrybYunInfo.parkId);
            return json;
        }

        /// <summary>
        /// enterExitType is 3 for live entry and 4 for live exit. It is 1 or 2 for pre-entry or
        /// pre-exit, and 2 for code payment. Only 2 and 4 add the exit and money fields.
        /// </summary>
        private static JObject PlateMsg(ParkPlateInfo plate, int enterExitType, long associateKey)
        {
            JObject json = NewMsg((int)TPARK_YunCommond.RecordInOut);
            json.Add("EnterExitType", enterExitType);
            json.Add("AssociateKey", associateKey);
            json.Add("PlateNumber", plate.plateNumber);
            json.Add("PlateColor", plate.plateColor);
            json.Add("InternetOrder", plate.parkInOutOrder);
            json.Add("EnterTime", DateUtil.GetTimeSpan(plate.InParkTime));
            json.Add("EnterGate", plate.InParkControlNumber);
            if (enterExitType == 2 || enterExitType == 4)
            {
                json.Add("ExitTime", DateUtil.GetTimeSpan(plate.OutParkTime));
                json.Add("ExitGate", plate.OutParkControlNumber);
                // ReceiveMoney is the sum of free, now-paid and pre-paid amounts. For example, 1.5
                // + 3 + 2 gives 6.50. FactMoney is taken separately from receiveMoney.
                json.Add("ReceiveMoney", Math.Round(plate.freeMoney + plate.nowPayMoney + plate.prePayMoney, 2));
                json.Add("DiscountMoney", Math.Round(plate.freeMoney, 2));
                json.Add("FactMoney", Math.Round(plate.receiveMoney, 2));
                json.Add("NowpayMoney", Math.Round(plate.nowPayMoney, 2));
            }
            return json;
        }

        private static void Publish(JObject json, string topic)
        {
            // Any {0} in the topic is filled with the park ID before publishing.
            Down_rrybYun.PublishAsync(json.ToString(Formatting.None), string.Format(topic, rrybYunInfo.parkId));
        }

        /// <summary>
        /// 进出记录上传（type 1 入场，2 出场）
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int type)
        {
            // Any type other than 1 is sent as an exit.
            if (type == 1)
            {
                Publish(PlateMsg(plate, 3, plate.inParkId), Topic_rrybYun.enter);
            }
            else
            {
                Publish(PlateMsg(plate, 4, plate.outParkId), Topic_rrybYun.leave);
            }
        }

        /// <summary>
        /// 预进出场上传（type 1 预入场，2 预出场，带应缴金额）
        /// </summary>
        public static void UploadInOutDataPre(ParkPlateInfo plate, int type)
        {
            // type becomes EnterExitType directly, so pre-exit (2) carries the exit and money
            // fields.
            Publish(PlateMsg(plate, type, type == 1 ? plate.inParkId : plate.outParkId), type == 1 ? Topic_rrybYun.enter_bf : Topic_rrybYun.leave_bf);
        }

        /// <summary>
        /// 补传未上传的进出记录（type 1 入场，2 出场）
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // A null table is ignored; an empty table publishes nothing.
            if (dataTable == null)
            {
                return;
            }
            foreach (DataRow row in dataTable.Rows)
            {
                // Values that do not parse leave 0 or DateTime.MinValue. Of the money fields, only
                // receiveMoney is read from the row, so the other amounts keep what a new
                // ParkPlateInfo holds.
                ParkPlateInfo plate = new ParkPlateInfo();
                long id;
                long.TryParse(row["id"].ToString(), out id);
                plate.plateNumber = row["plateNumber"].ToString();
                plate.plateColor = row["plateColor"].ToString();
                plate.parkInOutOrder = row["parkInOutOrder"].ToString();
                DateTime time;
                DateTime.TryParse(row["InParkTime"].ToString(), out time);
                plate.InParkTime = time;
                long number;
                long.TryParse(row["InParkControlNumber"].ToString(), out number);
                plate.InParkControlNumber = number;
                if (type == 1)
                {
                    // The row ID becomes inParkId or outParkId, depending on type, and is sent as
                    // the AssociateKey.
                    plate.inParkId = id;
                }
                else
                {
                    plate.outParkId = id;
                    DateTime.TryParse(row["OutParkTime"].ToString(), out time);
                    plate.OutParkTime = time;
                    long.TryParse(row["OutParkControlNumber"].ToString(), out number);
                    plate.OutParkControlNumber = number;
                    decimal money;
                    decimal.TryParse(row["receiveMoney"].ToString(), out money);
                    plate.receiveMoney = money;
                }
                UploadInOutData(plate, type);
                // Waits with DateUtil.Delay(200) after each row, so rows are published one at a
                // time.
                DateUtil.Delay(200);
            }
        }

        /// <summary>
        /// 场内记录操作（opType 2 修改车牌，1 删除记录）逐条上传
        /// </summary>
        private static void UploadOpLog(int opType, int sessionType, string topic)
        {
            DataTable dt = null;
            try
            {
                // Takes the 10 oldest unsent logs by id. Nothing is marked here, so logs that stay
                // unmarked are read and published again on the next call.
                dt = DBHelper.ExecuteDataTable("select top 10 * from Sys_Park_InParkRecord_OpLog where opType=" + opType + " and (upload_yun is null or upload_yun=0) order by id");
            }
            catch (Exception)
            {
            }
            if (dt == null)
            {
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                JObject json = NewMsg(sessionType);
                json.Add("AssociateKey", row["id"].ToString());
                json.Add("PlateNumber", row["plateNumber"].ToString());
                json.Add("OldPlateNumber", row["old_plateNumber"].ToString());
                json.Add("OperateTime", row["opTime"].ToString());
                json.Add("Operator", row["opName"].ToString());
                json.Add("Remark", row["remark"].ToString());
                Publish(json, topic);
            }
        }

        /// <summary>
        /// 修改车牌上传
        /// </summary>
        public static void upload_editPlate()
        {
            UploadOpLog((int)TPARK_InRecord_OPTYPE.MODIFY_RECORD_PLATENUMBER, (int)TPARK_YunCommond.modify_plate_num, Topic_rrybYun.update_plate);
        }

        /// <summary>
        /// 删除场内记录上传
        /// </summary>
        public static void upload_delPlate()
        {
            UploadOpLog((int)TPARK_InRecord_OPTYPE.DEL_RECORD, (int)TPARK_YunCommond.DeleteCard, Topic_rrybYun.del_plate);
        }

        /// <summary>
        /// 扫码枪付款码支付
        /// </summary>
        public static void readCodePay(ParkPlateInfo plate, string authCode)
        {
            // Code payment reuses the exit-shaped message (type 2, outParkId as key) and adds the
            // scanned AuthCode.
            JObject json = PlateMsg(plate, 2, plate.outParkId);
            json.Add("AuthCode", authCode);
            Publish(json, Topic_rrybYun.payment_code);
        }

        /// <summary>
        /// 图片上传，返回平台应答
        /// </summary>
        public static string UploadFile(string fileName, string upUrl)
        {
            // A null reply is returned as "".
            return HttpUtil.HttpUploadFile(upUrl, fileName, Path.GetFileName(fileName), new Dictionary<string, object>(), Encoding.UTF8) ?? "";
        }
    }
}
