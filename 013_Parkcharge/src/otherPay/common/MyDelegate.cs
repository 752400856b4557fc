/*
 * Declares one delegate type per kind of incoming event (payment messages, entry or exit requests,
 * remote and long remote gate opening, discount tickets, captures, gate events, client commands,
 * health-code messages, car charge details and key presses), each with a static field of that
 * type. One piece of code assigns a handler to a field and another invokes it, so the two never
 * need direct references to each other.
 */
using Newtonsoft.Json.Linq;
using Park_common.entity.otherPay;
using Park_common.entity.park;
using System.Windows.Forms;

namespace Park_charge.otherPay.common
{
    class MyDelegate
    {
        /// <summary>
        /// The fields are public and static, so each is shared by the whole process: assigning with
        /// = replaces any handler already set, += chains another one, and a field stays null until
        /// something is assigned.
        /// </summary>
        public static DPayMsg onPayMsg;
        public static DReceiveInOrOutPark onReceiveInOrOutPark;
        public static DReceiveRemoteOpen onReceiveRemoteOpen;
        public static DReceiveLongRemoteOpen onReceiveLongRemoteOpen;

        public static DReceiveDiscountTicket onReceiveDiscountTicket;

        public static DReceiveCapture onReceiveCapture;
        public static DReceiveGate onReceiveGate;
        public static DClientCmd onClientCmd;
        public static DreceivehealthCodeMsg onReceivehealthCodeMsg;
        public static DCarDetailMsg onCarDetailMsg;
        public static DKeyDown onKeyDown;
		
        public delegate void DPayMsg(PayMsg payMsg);

        public delegate void DReceiveInOrOutPark(string plateNumber, string noLicenceUserId, int index, int type);

        /// <summary>
        /// These two delegates have the same (index, type) shape but are distinct types, so an
        /// instance of one cannot be stored in the other's field.
        /// </summary>
        public delegate void DReceiveRemoteOpen(int index, int type);
        public delegate void DReceiveLongRemoteOpen(int index,int type);

        public delegate void DReceiveDiscountTicket(FreeMsg freeMsg);

        public delegate void DReceiveCapture(int index, string remark, int ParkYunPayType, string topic);

        public delegate void DReceiveGate(int index);

        public delegate void DClientCmd(int type, string plateNumber, long channelId);

        public delegate void DreceivehealthCodeMsg(int index, string deviceSN, int codeColor, JObject json);

        public delegate void DCarDetailMsg(int index, string plateNumber, CarDetailChargeStandardInfo info);

        public delegate void DKeyDown(Keys key);
    }
}
