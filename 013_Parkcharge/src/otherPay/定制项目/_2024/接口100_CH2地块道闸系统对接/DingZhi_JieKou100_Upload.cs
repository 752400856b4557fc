/*
 * Exchanges XML with a platform over TCP to decide whether a vehicle may pass a lane. CheckPlate
 * maps the lane's control number to a channel code, builds a GATHER_INFO document, records the
 * plate under that code in plateList, and sends the document over a new connection. Receive takes
 * a COMMAND_INFO reply and looks up the recorded plate by its CHNL_NO. It then finds the lane's
 * slot in Form_Main.controlList and either opens the gate or shows the refusal text. plateList and
 * CInfoList are static and created lazily, without locking.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;

namespace Park_charge.otherPay.定制项目._2024.接口100_CH2地块道闸系统对接
{
    class DingZhi_JieKou100_Upload
    {
        /// <summary>
        /// Maps a channel code to the last plate sent on it. A newer CheckPlate on the same channel
        /// replaces the entry, so a later reply is matched to the newest plate.
        /// </summary>
        private static Dictionary<string, PlateInfo> plateList = null;
        private static Dictionary<long, CInfo> CInfoList = null;

        private class PlateInfo
        {
            public string plateNumber;
            public string plateColor;

            public long cNumber;
        }

        private class CInfo
        {
            public string third_str1 { get; set; }
            public string third_str2 { get; set; }
            public string third_str3 { get; set; }
        }

        /// <summary>
        /// If COMMAND_INFO, its attributes, CHECK_RESULT or OP_HINT/CHN is missing, this throws to
        /// the caller before any gate action.
        /// </summary>
        public static void Receive(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            XmlNode CommandInfo = doc.SelectSingleNode("COMMAND_INFO");
            string CHNL_NO = CommandInfo.Attributes["CHNL_NO"].Value;
            string I_E_TYPE = CommandInfo.Attributes["I_E_TYPE"].Value;


            XmlNodeList xnList1 = CommandInfo.SelectNodes("CHECK_RESULT");
            string checkResult = xnList1[0].InnerText;
            XmlNodeList xnList2 = CommandInfo.SelectSingleNode("OP_HINT").SelectNodes("CHN");
            string guideWay = xnList2[0].InnerText;

            // Only an exact match of this 20-character string allows passage; any other value,
            // including empty, refuses.
            if ("00000000001000000000".Equals(checkResult))
            {
                checkResult = "1";
            }
            else
            {
                checkResult = "0";
            }

            NetWorkLog.Save("收到平台回执: 是否放行:" + ("1".Equals(checkResult) ? "放行" : "不放行") + "|显示屏:" + guideWay);

            PlateInfo model = null;
            // A reply for a channel not yet recorded by CheckPlate has no model and is only
            // logged.
            if (plateList != null && plateList.ContainsKey(CHNL_NO))
            {
                model = plateList[CHNL_NO];
            }
            if (model != null)
            {
                int index = -1;
                // Finds the first non-manual control with the recorded cNumber. If none matches,
                // the lane is not on this computer and the reply is dropped.
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    //非手输通过
                    if (Form_Main.controlList[i].cNumber == model.cNumber && Form_Main.controlList[i].cCameraState != (int)ControlState.手输通过)
                    {
                        index = i;
                        break;
                    }
                }
                if (index < 0)
                {
                    NetWorkLog.Save("收到平台回执 车牌：" + model.plateNumber + "|通道编号：" + model.cNumber + "|此通道在这台电脑未找到");
                    return;
                }

                if ("1".Equals(checkResult))
                {
                    NetWorkLog.Save("允许通行：" + model.plateNumber + "|msg：" + guideWay);

                    NetWorkLog.Save("车辆开始放行：" + model.plateNumber);
                    // The hint is appended to the command as opengate_ + plateColor + _ +
                    // guideWay.
                    MyDelegate.onReceiveInOrOutPark?.Invoke(model.plateNumber, "opengate_" + model.plateColor + "_" + guideWay, index, Form_Main.controlList[index].cIOType);
                }
                else
                {
                    // An empty hint falls back to a default refusal text, which is used for both
                    // the display and the UI.
                    if (string.IsNullOrEmpty(guideWay))
                    {
                        guideWay = "禁止通行";
                    }
                    ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                    msgInfo.content = guideWay;
                    msgInfo.plateNumber = model.plateNumber;
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, Form_Main.controlList[index], msgInfo);

                    ParkPlateInfo plate = null;
                    // The UI is updated from the plate held for this slot in InOutPlateList, not
                    // from model. If the slot has none, only the hardware message goes out.
                    if (Form_Main.InOutPlateList.ContainsKey(index))
                    {
                        plate = Form_Main.InOutPlateList[index];
                    }
                    if (plate != null)
                    {
                        plate.resultContent = guideWay;

                        NetWorkLog.Save("禁止通行：" + plate.plateNumber + "|msg：" + guideWay);
                        Form_Main.onInOutParkUI_Public(plate, index);
                    }
                }
            }
            else
            {
                NetWorkLog.Save("收到平台回执 此通道不存在车牌识别：" + CHNL_NO);
            }
        }


        /// <summary>
        /// 向政务平台发送监测信息
        /// </summary>
        public static void CheckPlate(ParkPlateInfo plate, int ioType)
        {
            string onlyArea = ParkConfig.ParkServer_DingZhi_JieKou100_AreaId;
            if (plateList == null)
            {
                plateList = new Dictionary<string, PlateInfo>();
            }
            if (CInfoList == null)
            {
                // A failed load leaves CInfoList null, so the next record tries again.
                initCInfo();
            }
            // Any ioType other than entry is sent as E with the exit lane number.
            string IE = "";
            long cNumber = 0;
            if (ioType == (int)ControlIOType.进场通道)
            {
                IE = "I";
                cNumber = plate.InParkControlNumber;
            }
            else
            {
                IE = "E";
                cNumber = plate.OutParkControlNumber;
            }

            string CHNL_NO = "";
            // A lane without a mapping sends an empty CHNL_NO and is recorded under the empty key,
            // so all such lanes share one entry.
            if (CInfoList != null && CInfoList.ContainsKey(cNumber))
            {
                CHNL_NO = CInfoList[cNumber].third_str1;
            }

            XmlDocument doc = new XmlDocument();

            XmlElement GATHER_INFO = doc.CreateElement("GATHER_INFO");
            GATHER_INFO.SetAttribute("CHNL_NO", CHNL_NO);
            GATHER_INFO.SetAttribute("SEQ_NO", plate.parkInOutOrder);
            GATHER_INFO.SetAttribute("I_E_TYPE", IE);
            GATHER_INFO.SetAttribute("AREA_ID", onlyArea);

            XmlElement CAR = doc.CreateElement("CAR");
            XmlElement VE_NAME = doc.CreateElement("VE_NAME");
            VE_NAME.InnerText = plate.plateNumber;
            CAR.AppendChild(VE_NAME);

            // The IC elements are always sent empty; only VE_NAME under CAR carries data.
            XmlElement IC = doc.CreateElement("IC");

            XmlElement IC_BILL_NO = doc.CreateElement("IC_BILL_NO");

            XmlElement IC_GROSS_WT = doc.CreateElement("IC_GROSS_WT");

            XmlElement IC_VE_CUSTOMS_NO = doc.CreateElement("IC_VE_CUSTOMS_NO");

            XmlElement IC_VE_NAME = doc.CreateElement("IC_VE_NAME");

            XmlElement IC_CONTA_ID = doc.CreateElement("IC_CONTA_ID");

            XmlElement IC_ESEAL_ID = doc.CreateElement("IC_ESEAL_ID");

            GATHER_INFO.AppendChild(CAR);
            GATHER_INFO.AppendChild(IC);

            IC.AppendChild(IC_BILL_NO);
            IC.AppendChild(IC_GROSS_WT);
            IC.AppendChild(IC_VE_CUSTOMS_NO);
            IC.AppendChild(IC_VE_NAME);
            IC.AppendChild(IC_CONTA_ID);
            IC.AppendChild(IC_ESEAL_ID);

            doc.AppendChild(GATHER_INFO);

            // No declaration is added, so the text is just the element, like <GATHER_INFO
            // CHNL_NO=".." SEQ_NO=".." I_E_TYPE="I"
            // AREA_ID=".."><CAR><VE_NAME>plate</VE_NAME></CAR><IC><IC_BILL_NO />
            // ...</IC></GATHER_INFO>.
            string xml = doc.OuterXml;

            PlateInfo model = new PlateInfo();
            model.cNumber = cNumber;
            model.plateNumber = plate.plateNumber;
            model.plateColor = plate.plateColor;
            // The plate is recorded before sending, so a failed send still leaves the entry for a
            // later reply.
            if (plateList.ContainsKey(CHNL_NO))
            {
                plateList[CHNL_NO] = model;
            }
            else
            {
                plateList.Add(CHNL_NO, model);
            }

            SendMsg(xml);
        }


        /// <summary>
        /// 向政务平台发送消息
        /// </summary>
        private static void SendMsg(string message)
        {
            // serverIP must be an IPv4 literal, because IPAddress.Parse rejects host names and the
            // InterNetwork socket cannot connect to IPv6. Either failure is only logged.
            string serverIP = ParkConfig.ParkServer_DingZhi_JieKou100_serverIP;
            int port = ParkConfig.ParkServer_DingZhi_JieKou100_serverPort;
            try
            {
                // Uses one connection per message: connect, send, then shut down both directions.
                // No reply is read on this socket.
                using (Socket client = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                {
                    IPAddress address = IPAddress.Parse(serverIP);
                    IPEndPoint endPoint = new IPEndPoint(address, port);
                    client.Connect(endPoint);
                    byte[] bytes = Encoding.UTF8.GetBytes(message);
                    client.Send(bytes);
                    NetWorkLog.Save("发送平台数据  " + serverIP + " " + message);
                    client.Shutdown(SocketShutdown.Both);
                    client.Close();
                }
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("发送平台数据  " + serverIP + " 异常：" + ex.Message);
            }
        }


        /// <summary>
        /// Builds the control-number to third-party-code map from controls with cCameraState below
        /// 3. A query failure leaves the map null, so the next record loads it again.
        /// </summary>
        private static void initCInfo()
        {
            CInfoList = new Dictionary<long, CInfo>();

            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select third_str1,third_str2,third_str3,cNumber,cName from V_Park_Control where cCameraState<3");
            }
            catch (Exception ex)
            {
                Park_common.logs.Log.Warn("加载车道信息异常：" + ex.Message);
            }
            // Only a failed query sets the map to null. An empty result keeps an empty map, and
            // CheckPlate does not reload it.
            if (dt == null)
            {
                CInfoList = null;
                return;
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    long cNumber;
                    // An unparsable cNumber leaves 0, so such rows share key 0 and only the first
                    // one is kept.
                    long.TryParse(dt.Rows[i]["cNumber"].ToString(), out cNumber);
                    if (!CInfoList.ContainsKey(cNumber))
                    {
                        CInfo model = new CInfo();
                        model.third_str1 = dt.Rows[i]["third_str1"].ToString();
                        model.third_str2 = dt.Rows[i]["third_str2"].ToString();
                        model.third_str3 = dt.Rows[i]["third_str3"].ToString();
                        CInfoList.Add(cNumber, model);
                    }
                }
            }
        }
    }
}
