using System;
using System.Reflection;
using Park.Tests.Database;
using Park_common.entity.control;
using Form_Main = Park_charge.Form_Main;
using Xunit;

namespace Park.Tests.ChargeDingZhi
{
    /// <summary>
    /// Gate commands that custom platforms send to the booth: interface 18's remote gate operation.
    /// </summary>
    public class GateCommandTests
    {
        private int opened = -1;

        private static Type Interface(string name)
        {
            return typeof(Form_Main).Assembly.GetType("Park_charge.otherPay." + name);
        }

        [Fact]
        public void RemoteOperationWithoutItsTypeDoesNotOpenTheGate()
        {
            SchemaDatabase.Create();
            // the booth's lanes are looked up by the keys 0 to Count-1
            int lane = Form_Main.controlList.Count;
            Form_Main.controlList[lane] = new ControlInfo { cName = "出口18", cNumber = 18, cIOType = 2 };
            FieldInfo onOpen = Interface("common.MyDelegate").GetField("onReceiveRemoteOpen");
            onOpen.SetValue(null, Delegate.CreateDelegate(onOpen.FieldType, this, "Open"));
            try
            {
                Interface("定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload").GetMethod("operate_liftrod", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { "{\"channel_id\":\"18\"}" });
            }
            finally
            {
                Form_Main.controlList.Remove(lane);
                onOpen.SetValue(null, null);
            }
            Assert.Equal(-1, opened);
        }

        public void Open(int index, int type)
        {
            opened = type;
        }
    }
}
