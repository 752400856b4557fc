/*
 * Reports a vehicle's entry or exit back to the message broker after the park records it.
 * UploadInOutData reads plate.chassisNumber: an empty value marks a temporary car, and "prefix,id"
 * carries the id of a stored authorization. ParkConfig.ParkServer_DingZhi_JieKou87_type then picks
 * the path. Type 0 builds one QT54 message from Sys_Park_GuiGangRecords. Any other type builds
 * QT51 or QT52 from Sys_Park_GuiGangRecords2, sends a copy on a second exchange through
 * UploadInOutData2ToOther, and then cancels all authorizations for the plate. Each path writes
 * parkInOutOrder onto the matched row and publishes through DingZhi_JieKou87_Down.SendMsg.
 */
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2024.接口87_硅钢门禁对接
{
    class DingZhi_JieKou87_Upload
    {

        /// <summary>
        /// ioType 1 means entry. Every other value is treated as exit in the builders below.
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate,int ioType)
        {
            // A car with no chassisNumber is uploaded only when UpTempCar is 1, with an empty id
            // so the builders take their temporary-car branch.
            if (string.IsNullOrEmpty(plate.chassisNumber))
            {
                if (ParkConfig.ParkServer_DingZhi_JieKou87_UpTempCar == 1)
                {
                    if (ParkConfig.ParkServer_DingZhi_JieKou87_type == 0)
                    {
                        UploadInOutData1(plate, ioType, "");
                    }
                    else
                    {
                        UploadInOutData2(plate, ioType, "");
                    }
                }
            }
            else
            {
                // A non-empty value without a comma marks some other kind of vehicle, and nothing
                // is sent.
                if (!plate.chassisNumber.Contains(","))
                {
                    //不是硅钢车辆
                    return;
                }
                string idStr;
                string id = "";
                try
                {
                    // "2,57" yields id "57". "2," yields id "", which the builders treat as a
                    // temporary car. The prefix before the comma is never read: the config type
                    // alone chooses the path.
                    string[] Arr = plate.chassisNumber.Split(',');

                    idStr = Arr[0];
                    id = Arr[1];
                }
                catch (Exception e)
                {

                }
                if (ParkConfig.ParkServer_DingZhi_JieKou87_type == 0)
                {
                    UploadInOutData1(plate, ioType, id);
                }
                else
                {
                    UploadInOutData2(plate, ioType, id);
                }

            }
        }
        /// <summary>
        /// Sends one QT54 message for both directions. actionCode carries ioType as text, so an
        /// entry sends "1".
        /// </summary>
        private static void UploadInOutData1(ParkPlateInfo plate, int ioType, string id)
        {
            string mark = " [上传车辆进库出库信息] ";

            Dictionary<string, object> map = new Dictionary<string, object>();

            map.Add("class", "com.icsc.oi.mq.qtjcQt54Listener");
            map.Add("messageId", "QT54");
            map.Add("actionCode", ioType+"");
            map.Add("dataSource", "车辆管管理系统");

            Dictionary<string, object> dataMap = new Dictionary<string, object>();


            // An empty id means there is no stored authorization. The message then has only the
            // plate, time, gate, type "D" and effeCtive "N", and it is sent only if UpTempCar is
            // 1.
            if (string.IsNullOrEmpty(id))
            {
                if (ParkConfig.ParkServer_DingZhi_JieKou87_UpTempCar == 1)
                {
                    dataMap.Add("carNo", plate.plateNumber);
                    dataMap.Add("dateTime", ioType == 1 ? plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") : plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    dataMap.Add("doorNo", ioType == 1 ? plate.InParkControlName : plate.OutParkControlName);
                    dataMap.Add("type", "D");
                    dataMap.Add("effeCtive", "N");
                }
                else
                {
                    NetWorkLog.Save("发送服务端数据失败：" + mark + plate.plateNumber + "|临时车不上传记录");
                    return;
                }
            }
            else
            {

                // SqlId turns a non-numeric id into 0. The query does not filter on del, so a row
                // cancelled after CheckPlate still gets uploaded.
                DataTable dt = DBHelper.ExecuteDataTable("select * from Sys_Park_GuiGangRecords where id=" + SqlId(id));
                if (dt != null && dt.Rows.Count > 0)
                {
                    // parkInOutOrder is saved before the message is built, so the row links to the
                    // park record even when the publish later fails.
                    DBHelper.ExecuteNonQuery("update Sys_Park_GuiGangRecords set parkInOutOrder='" + DingZhi_JieKou87_Down.SqlText(plate.parkInOutOrder + "") + "' where id=" + SqlId(id));
                    dataMap.Add("id", dt.Rows[0]["id"].ToString());
                    dataMap.Add("carNo", plate.plateNumber);
                    dataMap.Add("truckNo", dt.Rows[0]["truckNo"].ToString());
                    dataMap.Add("type", dt.Rows[0]["type"].ToString());
                    dataMap.Add("companyType", dt.Rows[0]["companyType"].ToString());
                    dataMap.Add("dateTime", ioType == 1 ? plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") : plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    dataMap.Add("doorNo", ioType == 1 ? plate.InParkControlName : plate.OutParkControlName);
                    // effeCtive "Y" is added only when UpTempCar is 1. Otherwise the key is left
                    // out of the payload.
                    if (ParkConfig.ParkServer_DingZhi_JieKou87_UpTempCar == 1)
                    {
                        dataMap.Add("effeCtive", "Y");
                    }
                }
                else
                {
                    // No row for the id means nothing is sent. Only a log line records the skip.
                    NetWorkLog.Save("发送服务端数据失败：" + mark + plate.plateNumber + "|临时车不上传记录");
                    return;
                }

            }


            // The payload nests dataMap under "data", the same envelope shape that the Down class
            // reads (actionCode plus data).
            map.Add("data", dataMap);
            string json = JsonConvert.SerializeObject(map);
            NetWorkLog.Save("发送服务端数据：" + mark + plate.plateNumber + "|" + json);

            DingZhi_JieKou87_Down.SendMsg("erp", "acs.qt.qt54", "accessControlSystem", "acs.erp.qt.qt54", json);



        }

        /// <summary>
        /// Builds a release record for the second table. The entry/exit flag picks the class name,
        /// the message id and, near the end, the routing key.
        /// </summary>
        private static void UploadInOutData2(ParkPlateInfo plate, int ioType, string id)
        {
            string mark = ioType == 1 ? " [上传进厂放行实绩] " : " [上传出厂放行实绩] ";

            Dictionary<string, object> map = new Dictionary<string, object>();

            map.Add("class", ioType == 1 ? "com.icsc.qt.mq.qtjcQt51Listener" : "com.icsc.qt.mq.qtjcQt52Listener");
            map.Add("messageId", ioType == 1 ? "QT51" : "QT52");
            map.Add("actionCode", "N");
            map.Add("dataSource", "acs");

            Dictionary<string, object> dataMap = new Dictionary<string, object>();
            if (string.IsNullOrEmpty(id))
            {
                if (ParkConfig.ParkServer_DingZhi_JieKou87_UpTempCar == 1)
                {
                    dataMap.Add("transPlanNo", "");
                    // isAutoRelease is "1" when plate.inWay is 1 and "2" for any other way the car
                    // came in.
                    dataMap.Add("isAutoRelease", plate.inWay == 1 ? "1" : "2");
                    dataMap.Add("carNo", plate.plateNumber);
                    dataMap.Add("doorNo", ioType == 1 ? plate.InParkControlName : plate.OutParkControlName);
                    dataMap.Add("releaseDate", ioType == 1 ? plate.InParkTime.ToString("yyyyMMdd") : plate.OutParkTime.ToString("yyyyMMdd"));
                    dataMap.Add("releaseTime", ioType == 1 ? plate.InParkTime.ToString("HHmmss") : plate.OutParkTime.ToString("HHmmss"));
                    // mjflag is the gate controller number converted to text.
                    dataMap.Add("mjflag", (ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber) + "");
                    dataMap.Add("effeCtive", "N");
                }
                else
                {
                    NetWorkLog.Save("发送服务端数据失败：" + mark + plate.plateNumber + "|临时车不上传记录");
                    return;
                }

            }
            else
            {
                DataTable dt = DBHelper.ExecuteDataTable("select * from Sys_Park_GuiGangRecords2  where id=" + SqlId(id));
                if (dt != null && dt.Rows.Count > 0)
                {
                    DBHelper.ExecuteNonQuery("update Sys_Park_GuiGangRecords2 set parkInOutOrder='" + DingZhi_JieKou87_Down.SqlText(plate.parkInOutOrder + "") + "' where id=" + SqlId(id));
                    dataMap.Add("transPlanNo", dt.Rows[0]["transPlanNo"].ToString());
                    dataMap.Add("isAutoRelease", plate.inWay == 1 ? "1" : "2");
                    dataMap.Add("carNo", plate.plateNumber);
                    dataMap.Add("doorNo", ioType == 1 ? plate.InParkControlName : plate.OutParkControlName);
                    dataMap.Add("trailerNo", dt.Rows[0]["trailerNo"].ToString());
                    dataMap.Add("transCustNo", dt.Rows[0]["transCustNo"].ToString());
                    dataMap.Add("transCustName", dt.Rows[0]["transCustName"].ToString());
                    dataMap.Add("custNo", dt.Rows[0]["custNo"].ToString());
                    dataMap.Add("custName", dt.Rows[0]["custName"].ToString());
                    dataMap.Add("isCheck", dt.Rows[0]["isCheck"].ToString());
                    dataMap.Add("goodName", dt.Rows[0]["goodName"].ToString());
                    decimal planInWeightDecimal;
                    // A value that fails to parse leaves 0 in the payload.
                    decimal.TryParse(dt.Rows[0]["planInWeight"].ToString(), out planInWeightDecimal);
                    dataMap.Add("planInWeight", planInWeightDecimal);
                    decimal planInNumberDecimal;
                    decimal.TryParse(dt.Rows[0]["planInNumber"].ToString(), out planInNumberDecimal);
                    dataMap.Add("planInNumber", planInNumberDecimal);
                    DateTime effectiveDateTime;
                    // If the stored time does not parse, effectiveDateTime stays
                    // DateTime.MinValue. The payload then carries "00010101" and "000000".
                    DateTime.TryParse(dt.Rows[0]["effectiveDateTime"].ToString(), out effectiveDateTime);
                    dataMap.Add("effectiveDate", effectiveDateTime.ToString("yyyyMMdd"));
                    dataMap.Add("effectiveTime", effectiveDateTime.ToString("HHmmss"));
                    dataMap.Add("releaseDate", ioType == 1 ? plate.InParkTime.ToString("yyyyMMdd") : plate.OutParkTime.ToString("yyyyMMdd"));
                    dataMap.Add("releaseTime", ioType == 1 ? plate.InParkTime.ToString("HHmmss") : plate.OutParkTime.ToString("HHmmss"));
                    dataMap.Add("materialType", dt.Rows[0]["materialType"].ToString());
                    dataMap.Add("mjflag", (ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber) + "");
                    if (ParkConfig.ParkServer_DingZhi_JieKou87_UpTempCar == 1)
                    {
                        dataMap.Add("effeCtive", "Y");
                    }
                }
                else
                {
                    NetWorkLog.Save("发送服务端数据失败：" + mark + plate.plateNumber + "|临时车不上传记录");
                    return;
                }
            }


            map.Add("data", dataMap);
            string json = JsonConvert.SerializeObject(map);
            NetWorkLog.Save("发送服务端数据：" + mark + plate.plateNumber + "|" + json);
            // Entries go out with routing key erp.acs.qt.qt51 and exits with erp.acs.qt.qt52, both
            // on qtExchange.
            if (ioType == 1)
            {
                DingZhi_JieKou87_Down.SendMsg("erp", "acs.qt.qt51", "qtExchange", "erp.acs.qt.qt51", json);
            }
            else
            {
                DingZhi_JieKou87_Down.SendMsg("erp", "acs.qt.qt52", "qtExchange", "erp.acs.qt.qt52", json);
            }

          // Runs only after the main publish and rebuilds the payload from the database. Its own
          // early returns cannot stop the cancellation below.
          UploadInOutData2ToOther(plate, ioType, id);

            //取消授权
            DBHelper.ExecuteNonQuery("update Sys_Park_GuiGangRecords2 set del=1 where carNo='" + DingZhi_JieKou87_Down.SqlText(plate.plateNumber) + "'");
        }


        /// <summary>
        /// Sends the same data as UploadInOutData2 to exchange cpExchange. Here "class" holds just
        /// the message id, and both directions use routing key erp.cp.qt.qt01. The row is read
        /// again and parkInOutOrder is written a second time.
        /// </summary>
        private static void UploadInOutData2ToOther(ParkPlateInfo plate, int ioType, string id)
        {
            string mark = ioType == 1 ? " [上传进厂放行实绩2] " : " [上传出厂放行实绩2] ";

            Dictionary<string, object> map = new Dictionary<string, object>();

            map.Add("class", ioType == 1 ? "QT51" : "QT52");
            map.Add("messageId", ioType == 1 ? "QT51" : "QT52");
            map.Add("actionCode", "N");
            map.Add("dataSource", "acs");

            Dictionary<string, object> dataMap = new Dictionary<string, object>();
            if (string.IsNullOrEmpty(id))
            {
                if (ParkConfig.ParkServer_DingZhi_JieKou87_UpTempCar == 1)
                {
                    dataMap.Add("transPlanNo", "");
                    dataMap.Add("isAutoRelease", plate.inWay == 1 ? "1" : "2");
                    dataMap.Add("carNo", plate.plateNumber);
                    dataMap.Add("doorNo", ioType == 1 ? plate.InParkControlName : plate.OutParkControlName);
                    dataMap.Add("releaseDate", ioType == 1 ? plate.InParkTime.ToString("yyyyMMdd") : plate.OutParkTime.ToString("yyyyMMdd"));
                    dataMap.Add("releaseTime", ioType == 1 ? plate.InParkTime.ToString("HHmmss") : plate.OutParkTime.ToString("HHmmss"));
                    dataMap.Add("mjflag", (ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber) + "");
                    dataMap.Add("effeCtive", "N");
                }
                else
                {
                    NetWorkLog.Save("发送服务端数据失败：" + mark + plate.plateNumber + "|临时车不上传记录");
                    return;
                }

            }
            else
            {
                DataTable dt = DBHelper.ExecuteDataTable("select * from Sys_Park_GuiGangRecords2  where id=" + SqlId(id));
                if (dt != null && dt.Rows.Count > 0)
                {
                    DBHelper.ExecuteNonQuery("update Sys_Park_GuiGangRecords2 set parkInOutOrder='" + DingZhi_JieKou87_Down.SqlText(plate.parkInOutOrder + "") + "' where id=" + SqlId(id));
                    dataMap.Add("transPlanNo", dt.Rows[0]["transPlanNo"].ToString());
                    dataMap.Add("isAutoRelease", plate.inWay == 1 ? "1" : "2");
                    dataMap.Add("carNo", plate.plateNumber);
                    dataMap.Add("doorNo", ioType == 1 ? plate.InParkControlName : plate.OutParkControlName);
                    dataMap.Add("trailerNo", dt.Rows[0]["trailerNo"].ToString());
                    dataMap.Add("transCustNo", dt.Rows[0]["transCustNo"].ToString());
                    dataMap.Add("transCustName", dt.Rows[0]["transCustName"].ToString());
                    dataMap.Add("custNo", dt.Rows[0]["custNo"].ToString());
                    dataMap.Add("custName", dt.Rows[0]["custName"].ToString());
                    dataMap.Add("isCheck", dt.Rows[0]["isCheck"].ToString());
                    dataMap.Add("goodName", dt.Rows[0]["goodName"].ToString());
                    decimal planInWeightDecimal;
                    decimal.TryParse(dt.Rows[0]["planInWeight"].ToString(), out planInWeightDecimal);
                    dataMap.Add("planInWeight", planInWeightDecimal);
                    decimal planInNumberDecimal;
                    decimal.TryParse(dt.Rows[0]["planInNumber"].ToString(), out planInNumberDecimal);
                    dataMap.Add("planInNumber", planInNumberDecimal);
                    DateTime effectiveDateTime;
                    DateTime.TryParse(dt.Rows[0]["effectiveDateTime"].ToString(), out effectiveDateTime);
                    dataMap.Add("effectiveDate", effectiveDateTime.ToString("yyyyMMdd"));
                    dataMap.Add("effectiveTime", effectiveDateTime.ToString("HHmmss"));
                    dataMap.Add("releaseDate", ioType == 1 ? plate.InParkTime.ToString("yyyyMMdd") : plate.OutParkTime.ToString("yyyyMMdd"));
                    dataMap.Add("releaseTime", ioType == 1 ? plate.InParkTime.ToString("HHmmss") : plate.OutParkTime.ToString("HHmmss"));
                    dataMap.Add("materialType", dt.Rows[0]["materialType"].ToString());
                    dataMap.Add("mjflag", (ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber) + "");
                    if (ParkConfig.ParkServer_DingZhi_JieKou87_UpTempCar == 1)
                    {
                        dataMap.Add("effeCtive", "Y");
                    }
                }
                else
                {
                    NetWorkLog.Save("发送服务端数据失败：" + mark + plate.plateNumber + "|临时车不上传记录");
                    return;
                }
            }


            map.Add("data", dataMap);
            string json = JsonConvert.SerializeObject(map);
            NetWorkLog.Save("发送服务端数据：" + mark + plate.plateNumber + "|" + json);

            DingZhi_JieKou87_Down.SendMsg("erp", "cp.qt.qt01", "cpExchange", "erp.cp.qt.qt01", json);
        }

        /// <summary>
        /// Returns the id in canonical integer form, so "57" stays "57". Any text that is not a
        /// valid long, including "", becomes "0" before it is placed in a where clause.
        /// </summary>
        private static string SqlId(string id)
        {
            long value;
            return long.TryParse(id, out value) ? value.ToString() : "0";
        }

    }
}
