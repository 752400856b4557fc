/*
 * Drives two custom-platform gate paths of the booth by reflection and records what reaches the
 * booth's delegates. Each test adds its own lanes to Form_Main.controlList at the next free key
 * and hooks a MyDelegate field to an instance method of this class. It then invokes the interface
 * code, and in finally removes the lanes and clears the hook, so other tests see the shared static
 * state as before. The fields start at -1 or null, so an untouched value after the call shows the
 * delegate never fired.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Park.Tests.Database;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Form_Main = Park_charge.Form_Main;
using Xunit;

namespace Park.Tests.ChargeDingZhi
{
    /// <summary>
    /// Gate commands that custom platforms send to the booth: interface 18's remote gate operation, and interface 44's
    /// answer to a vehicle it was sent while another lane's vehicle is sent after it.
    /// </summary>
    public class GateCommandTests
    {
        private int opened = -1;
        private string released;
        private int releasedLane = -1;

        /// <summary>
        /// Resolves a type under Park_charge.otherPay in the booth's assembly; a wrong name gives
        /// null and fails at the following GetField or GetMethod.
        /// </summary>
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
            // cNumber 18 is the lane the request's channel_id names, so the lane can be found and
            // only the missing operate_type is left to keep the gate shut.
            Form_Main.controlList[lane] = new ControlInfo { cName = "出口18", cNumber = 18, cIOType = 2 };
            FieldInfo onOpen = Interface("common.MyDelegate").GetField("onReceiveRemoteOpen");
            // CreateDelegate binds by name to this instance's Open, whose parameters must match
            // the field's delegate type or the call throws.
            onOpen.SetValue(null, Delegate.CreateDelegate(onOpen.FieldType, this, "Open"));
            try
            {
                // operate_liftrod is private static, hence NonPublic | Static; the JSON carries
                // channel_id but no operate_type.
                Interface("定制项目._2022.接口18_全友家居接口.DingZhi_JieKou18_Upload").GetMethod("operate_liftrod", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { "{\"channel_id\":\"18\"}" });
            }
            finally
            {
                Form_Main.controlList.Remove(lane);
                onOpen.SetValue(null, null);
            }
            // -1 means onReceiveRemoteOpen was never called.
            Assert.Equal(-1, opened);
        }

        public void Open(int index, int type)
        {
            opened = type;
        }

        [Fact]
        public void GateAnswerReleasesTheVehicleItWasAskedFor()
        {
            SchemaDatabase.Create();
            // Port 0 lets the system pick a free port, which the interface 44 settings below then
            // point at.
            TcpListener platform = new TcpListener(IPAddress.Loopback, 0);
            platform.Start();
            ParkConfig.ParkServer_DingZhi_JieKou44_IPAddress = "127.0.0.1";
            ParkConfig.ParkServer_DingZhi_JieKou44_Port = ((IPEndPoint)platform.LocalEndpoint).Port;
            ParkConfig.ParkServer_DingZhi_JieKou44_key = "key44";
            // Two consecutive keys; each vehicle's InParkControlNumber is 441 + index - lane, so
            // index lane gives 441 and lane + 1 gives 442, matching the cNumber stored at that
            // key.
            int lane = Form_Main.controlList.Count;
            Form_Main.controlList[lane] = new ControlInfo { cName = "入口441", cNumber = 441, cIOType = 1 };
            Form_Main.controlList[lane + 1] = new ControlInfo { cName = "入口442", cNumber = 442, cIOType = 1 };
            FieldInfo onRelease = Interface("common.MyDelegate").GetField("onReceiveInOrOutPark");
            onRelease.SetValue(null, Delegate.CreateDelegate(onRelease.FieldType, this, "Release"));
            Type upload = Interface("定制项目._2023.接口44_日照临港闸口对接.DingZhi_JieKou44_Upload");
            // Each upload runs on a pool thread and the test waits on both only after Receive, so
            // an upload may stay blocked until the answer arrives.
            Func<string, int, Task> send = (plateNumber, index) => Task.Run(() => upload.GetMethod("UploadInOutData").Invoke(null,
                new object[] { new ParkPlateInfo { plateNumber = plateNumber, plateColor = "蓝色", InParkControlNumber = 441 + index - lane }, 1, index }));
            try
            {
                Task first = send("鲁L00441", lane);
                // The first upload's connection is accepted and read once, up to 4096 bytes,
                // before the second vehicle is sent, so the first is the vehicle the platform was
                // asked about.
                using (TcpClient asked = platform.AcceptTcpClient())
                {
                    asked.GetStream().Read(new byte[4096], 0, 4096);
                }
                Task second = send("鲁L00442", lane + 1);
                // Gives the second upload time to start, so the answer arrives while both are
                // pending.
                Thread.Sleep(100);
                upload.GetMethod("Receive").Invoke(null, new object[] { "0:放行" });
                Task.WaitAll(first, second);
            }
            finally
            {
                platform.Stop();
                Form_Main.controlList.Remove(lane);
                Form_Main.controlList.Remove(lane + 1);
                onRelease.SetValue(null, null);
            }
            // The release must reach the first vehicle and its lane, not the vehicle sent after
            // it.
            Assert.Equal("鲁L00441", released);
            Assert.Equal(lane, releasedLane);
        }

        /// <summary>
        /// Target of onReceiveInOrOutPark; keeps the last plate and lane index it was given.
        /// </summary>
        public void Release(string plateNumber, string noLicenceUserId, int index, int type)
        {
            released = plateNumber;
            releasedLane = index;
        }
    }
}
