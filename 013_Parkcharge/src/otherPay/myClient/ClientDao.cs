/*
 * Builds the entry or exit notice for a vehicle and sends it to the charging host over the client
 * socket. The short SendInOutMsg overload goes on only while SocketClient.client exists and is
 * started, and it always uses message type 1. The long overload copies the plate record into an
 * EnterExitPlateInfo and wraps it in a ClientMsgInfo numbered from a shared counter. It then
 * serializes the wrapper with Json.NET and passes the text to SocketClient.SendMsg. The counter is
 * the only state kept here, and every call in the process shares it.
 */
using HPSocketCS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.entity.chargeSys;
using Park_common.entity.inout;
using Park_common.entity.otherPay;

namespace Park_charge.otherPay.myClient
{
    class ClientDao
    {
        /// <summary>
        /// Next message number, post-incremented for each message, so the first message is numbered
        /// "1", the second "2", and so on; it is never reset, so numbers keep rising across
        /// reconnects.
        /// </summary>
        private static long sessionNumber = 1;

        /// <summary>
        /// Guarded entry point: when the client is absent or not started, the call does nothing and
        /// nothing is queued for later.
        /// </summary>
        public static void SendInOutMsg(ParkPlateInfo plate, int EnterExitType)
        {
            if (SocketClient.client != null && SocketClient.client.IsStarted == true)
            {  
                SendInOutMsg(plate, EnterExitType, 1);
            }
        }

        /// <summary>
        /// Does not check the connection itself; SendMsg then either writes the JSON or, if the
        /// client has stopped, starts a reconnect and does not send this message. MsgType lets
        /// callers send the same plate data under a type other than 1.
        /// </summary>
        public static void SendInOutMsg(ParkPlateInfo plate, int EnterExitType, int MsgType)
        {

            // Field-by-field copy from the plate record; a field not copied here is absent from
            // what the host receives, so a new ParkPlateInfo field that the host needs must be
            // added here as well.
            EnterExitPlateInfo enterExitPlateInfo = new EnterExitPlateInfo();
            enterExitPlateInfo.EnterExitType = EnterExitType;
            enterExitPlateInfo.inWay = plate.inWay;
            enterExitPlateInfo.plateNumber = plate.plateNumber;
            enterExitPlateInfo.plateNumberChar = plate.plateNumberChar;
            enterExitPlateInfo.parkInOutOrder = plate.parkInOutOrder;
            enterExitPlateInfo.visitorOrder = plate.visitorOrder;
            enterExitPlateInfo.authType = plate.authType;
            enterExitPlateInfo.authTypeCode = plate.authTypeCode;
            enterExitPlateInfo.authTypeStr = plate.authTypeStr;
            enterExitPlateInfo.plateType = plate.plateType;
            enterExitPlateInfo.plateTypeStr = plate.plateTypeStr;
            enterExitPlateInfo.plateColor = plate.plateColor;
            enterExitPlateInfo.inParkId = plate.inParkId;
            enterExitPlateInfo.outParkId = plate.outParkId;
            enterExitPlateInfo.cParkType = plate.cParkType;
            enterExitPlateInfo.InParkTime = plate.InParkTime;
            enterExitPlateInfo.InParkControlName = plate.InParkControlName;
            enterExitPlateInfo.InParkControlNumber = plate.InParkControlNumber;
            enterExitPlateInfo.InParkUserName = plate.InParkUserName;
            enterExitPlateInfo.InParkControlImageName = plate.InParkControlImageName;
            enterExitPlateInfo.InParkControlImageNameCopy = plate.InParkControlImageNameCopy;
            enterExitPlateInfo.SpaceTo1State = plate.SpaceTo1State;
            enterExitPlateInfo.SpaceTo1Time = plate.SpaceTo1Time;
            enterExitPlateInfo.ChargeStandardId = plate.ChargeStandardId;
            enterExitPlateInfo.InParkRemark = plate.InParkRemark;
            enterExitPlateInfo.resultContent = plate.resultContent;
            enterExitPlateInfo.InParkTime2 = plate.InParkTime2;
            enterExitPlateInfo.InParkControlName2 = plate.InParkControlName2;
            enterExitPlateInfo.InParkControlNumber2 = plate.InParkControlNumber2;
            enterExitPlateInfo.InParkUserName2 = plate.InParkUserName2;
            enterExitPlateInfo.InParkControlImageName2 = plate.InParkControlImageName2;
            enterExitPlateInfo.InParkControlImageName2Copy = plate.InParkControlImageName2Copy;
            enterExitPlateInfo.ChargeStandardId2 = plate.ChargeStandardId2;
            enterExitPlateInfo.OutParkTime2 = plate.OutParkTime2;
            enterExitPlateInfo.OutParkControlName2 = plate.OutParkControlName2;
            enterExitPlateInfo.OutParkControlNumber2 = plate.OutParkControlNumber2;
            enterExitPlateInfo.OutParkUserName2 = plate.OutParkUserName2;
            enterExitPlateInfo.OutParkControlImageName2 = plate.OutParkControlImageName2;
            enterExitPlateInfo.OutParkControlImageName2Copy = plate.OutParkControlImageName2Copy;
            enterExitPlateInfo.OutParkTime = plate.OutParkTime;
            enterExitPlateInfo.OutParkControlName = plate.OutParkControlName;
            enterExitPlateInfo.OutParkControlNumber = plate.OutParkControlNumber;
            enterExitPlateInfo.OutParkUserName = plate.OutParkUserName;
            enterExitPlateInfo.OutParkControlImageName = plate.OutParkControlImageName;
            enterExitPlateInfo.OutParkControlImageNameCopy = plate.OutParkControlImageNameCopy;
            enterExitPlateInfo.receiveMoney = plate.receiveMoney;
            enterExitPlateInfo.billMsg = plate.billMsg;
            enterExitPlateInfo.freeMoney = plate.freeMoney;
            enterExitPlateInfo.freeRemark = plate.freeRemark;
            enterExitPlateInfo.nowPayMoney = plate.nowPayMoney;
            enterExitPlateInfo.prePayMoney = plate.prePayMoney;
            enterExitPlateInfo.parkHourStr = plate.parkHourStr;
            enterExitPlateInfo.parkHourMinutes = plate.parkHourMinutes;
            enterExitPlateInfo.chargeTime = plate.chargeTime;
            enterExitPlateInfo.noLicenceUserId = plate.noLicenceUserId;
            enterExitPlateInfo.payCode = plate.payCode;



            // Concatenating with an empty string turns the counter into text, so MsgNumber is sent
            // as a string such as "5".
            ClientMsgInfo msgInfo = new ClientMsgInfo
            {
                MsgNumber = (sessionNumber++) + "",
                MsgType = MsgType,
                Data = enterExitPlateInfo
            };
             
            // SendMsg returns without sending when the serialized text is null or empty.
            SocketClient.SendMsg(JsonConvert.SerializeObject(msgInfo));
        }
    }
}
