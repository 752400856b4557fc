/*
 * Invokes private static request handlers of the 2023 custom interfaces by reflection and checks
 * what reaches the booth's open delegates. Call wires the named MyDelegate field to RemoteOpen or
 * Enter and registers lane 9043 with a plate in controlList and InOutPlateList at the next free
 * key. It then invokes the handler with the given argument and in finally undoes all three,
 * leaving only the recording fields changed.
 */
using System;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Xunit;
using Form_Main = Park_charge.Form_Main;

namespace Park.Tests.ChargeDingZhi
{
    /// <summary>
    /// Gate commands that custom platforms post to the booth's listeners, handed to the interfaces' own handlers
    /// with one lane of the booth; the test records what reaches the booth's open and close handlers.
    /// </summary>
    public class GateRequestTests
    {
        /// <summary>
        /// Starts at -9 because 0 is a value RemoteOpen can record, so -9 shows it never ran.
        /// </summary>
        private int remoteType = -9;
        private bool entered;

        private object Call(string type, string method, object arg, string handler)
        {
            Assembly charge = typeof(Form_Main).Assembly;
            FieldInfo field = charge.GetType("Park_charge.otherPay.common.MyDelegate").GetField(handler);
            // Only onReceiveRemoteOpen maps to RemoteOpen; every other field name binds Enter,
            // whose parameters must then match that field's delegate type.
            field.SetValue(null, Delegate.CreateDelegate(field.FieldType, this, handler == "onReceiveRemoteOpen" ? "RemoteOpen" : "Enter"));
            int lane = Form_Main.controlList.Count;
            Form_Main.controlList[lane] = new ControlInfo { cName = "东门", cNumber = 9043, cIOType = 1 };
            // The lane's current plate is the one the weighbridge request names in qcph.
            Form_Main.InOutPlateList[lane] = new ParkPlateInfo { plateNumber = "京A09043", controlInfo = Form_Main.controlList[lane] };
            try
            {
                MethodInfo m = charge.GetType("Park_charge.otherPay.定制项目._2023." + type).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static);
                return m.Invoke(null, new object[] { arg });
            }
            finally
            {
                Form_Main.controlList.Remove(lane);
                Form_Main.InOutPlateList.Remove(lane);
                field.SetValue(null, null);
            }
        }

        public void RemoteOpen(int index, int type)
        {
            remoteType = type;
        }

        public void Enter(string plateNumber, string noLicenceUserId, int index, int type)
        {
            entered = true;
        }

        [Fact]
        public void WeighbridgeRequestWithoutActionDoesNotOpen()
        {
            ParkConfig.ParkServer_DingZhi_JieKou43_parkId = "T43";

            // The request carries the configured park id T43 and the lane's plate but no action
            // field, so Enter must not be reached.
            Call("接口43_铁运货场对接.DingZhi_JieKou43_Down", "opengate", "{\"cztmism\":\"T43\",\"qcph\":\"京A09043\"}", "onReceiveInOrOutPark");

            Assert.False(entered);
        }

        [Theory]
        [InlineData("接口54_20230530局域网接口.DingZhi_JieKou54_Down")]
        [InlineData("接口58_20230725局域网接口.DingZhi_JieKou58_Down")]
        public void LanOperateTypeOneOpensTheBarrier(string type)
        {
            // operate_type 1 on channel 9043 must arrive at RemoteOpen as type 0, for both
            // interfaces 54 and 58.
            Call(type, "operate_liftrod", JObject.Parse("{\"service_name\":\"operate_liftrod\",\"channel_id\":\"9043\",\"operate_type\":\"1\"}"), "onReceiveRemoteOpen");

            Assert.Equal(0, remoteType);
        }
    }
}
