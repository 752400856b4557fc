/*
 * Calls the booth's cloud payment code by reflection, finding static methods by type and method
 * name in the charge assembly. It then checks what reaches a LocalPlatform HTTP listener, the
 * schema database, or a delegate placed on a static MyDelegate field. Most tests rebuild the
 * database with SchemaDatabase.Create first. The tests that swap the lane list, a delegate field
 * or the picture folder put the old value back in a finally block, so later tests see the shared
 * static state as before.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Park.Tests.Database;
using Park.Tests.ChargeDingZhi;
using Park.Tests.Libs;
using Park_charge.otherPay.pay.bsyun;
using Park_common.config;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.rryb;
using Park_common.entity.otherPay.bayshuncyun;
using Park_common.unit;
using Form_Main = Park_charge.Form_Main;
using Xunit;

namespace Park.Tests.ChargePay
{
    /// <summary>
    /// Cloud payment platforms of the booth: the merchant balance that the booth pushes to its platform, a vehicle
    /// that the online platform pushes, an unplated car that the cloud asks to enter, and the exit photo that the
    /// rryb cloud asks for, and the coupon that the rryb cloud sends.
    /// </summary>
    public class CloudPlatformTests
    {
        /// <summary>
        /// Set only by Enter when the entry delegate fires. xUnit makes a new instance for each
        /// test, so it starts false every time.
        /// </summary>
        private bool entered;

        private static object Call(string type, string method, params object[] args)
        {
            // The method is matched by the runtime types of the arguments, so each argument must
            // be non-null and of the parameter's exact type: 12.5m matches a decimal parameter
            // where 12.5 would not. The null target means only static methods can be called.
            return typeof(Form_Main).Assembly.GetType("Park_charge.otherPay." + type).GetMethod(method, Array.ConvertAll(args, arg => arg.GetType())).Invoke(null, args);
        }

        [Fact]
        public void BalancePushIsSignedOverTheListItSends()
        {
            SchemaDatabase.Create();
            using (LocalPlatform platform = new LocalPlatform(context => { }))
            {
                BSYunInfo.HttpUrl = platform.Url;
                BSYunInfo.AppId = "app34";
                BSYunInfo.Secret = "secret34";

                // The balance is passed as a decimal so that Call can resolve the method's
                // signature.
                Call("pay.bsyun.Upload_BS", "updateBalance", "S34", 12.5m);

                Dictionary<string, string> form = new Dictionary<string, string>();
                // Next waits up to 10 seconds for a request, and element 1 holds the form body.
                // Each pair is cut at its first '=' and its value is URL-decoded.
                foreach (string pair in platform.Next(10000)[1].Split('&'))
                {
                    form[pair.Substring(0, pair.IndexOf('='))] = WebUtility.UrlDecode(pair.Substring(pair.IndexOf('=') + 1));
                }
                // biz_content is a JSON array, so the seller ID is read from its first item.
                Assert.Equal("S34", (string)JArray.Parse(form["biz_content"])[0]["SellerID"]);
                // The sign is recomputed from the biz_content, method and timestamp that were
                // actually sent, together with the configured secret. A sign made over any other
                // text would not be equal.
                Assert.Equal(Sign_BS.CreateSign(form["biz_content"], form["method"], form["timestamp"], "secret34"), form["sign"]);
            }
        }

        [Fact]
        public void PushedVehicleRecordsItsTermInMonths()
        {
            SchemaDatabase.Create();
            // The start and end times lie six months apart, so the pushed vehicle should be stored
            // with a term of 6 in the '月' unit.
            JObject json = JObject.Parse("{\"carNumber\":\"京A00034\",\"carUserName\":\"车主34\",\"opType\":\"1\",\"startTime\":\"2025-01-01 00:00:00\",\"endTime\":\"2025-07-01 00:00:00\"}");

            // An empty Dictionary<string, object> is passed, because Call matches the parameter by
            // that exact runtime type.
            Dictionary<string, object> answer = (Dictionary<string, object>)Call("pay.bolian.透传定制.透传定制接口", "Receive_20210908", new Dictionary<string, object>(), json);

            Assert.Equal(1, answer["code"]);
            Assert.Equal(6, DBHelper.ExecuteScalar("select payCount from Sys_Park_PlateCharge where plateNumber='京A00034' and payUnit='月'"));
        }

        [Fact]
        public void UnplatedCarWithoutPlateNumberIsNotEntered()
        {
            SchemaDatabase.Create();
            // the booth's lanes are looked up by the keys 0 to Count-1
            int lane = Form_Main.controlList.Count;
            Form_Main.controlList[lane] = new ControlInfo { cName = "入口34", cIOType = 1 };
            // Points the static entry callback at this test's Enter. Its parameters must match the
            // field's delegate type for CreateDelegate to succeed.
            System.Reflection.FieldInfo onEnter = typeof(Form_Main).Assembly.GetType("Park_charge.otherPay.common.MyDelegate").GetField("onReceiveInOrOutPark");
            onEnter.SetValue(null, Delegate.CreateDelegate(onEnter.FieldType, this, "Enter"));
            try
            {
                // The lane name matches the added entrance lane and only the plate number is
                // empty, so a missing plate is the one thing that can keep the car out.
                Call("zongyun.CallbackActions", "InNoParkCallBack", "{\"plate_no\":\"\",\"in_lane_name\":\"入口34\"}");
            }
            finally
            {
                // Removing the lane and clearing the delegate here restores the shared state even
                // when the callback call throws.
                Form_Main.controlList.Remove(lane);
                onEnter.SetValue(null, null);
            }
            Assert.False(entered);
        }

        [Fact]
        public void ExitPhotoAskedForWithoutItsNameIsUploaded()
        {
            // A unique temporary folder holds a day subfolder with one exit picture, named with
            // the plate and the 'Out' suffix.
            string folder = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "20260102"));
            File.WriteAllText(Path.Combine(folder, "20260102", "Plate-20260102100000-京A28002Out.JPG"), "exit");
            // Unix seconds of the local exit time. The request puts the enter time 3600 seconds
            // earlier, so the window ends on the picture's time.
            long exit = (long)(new DateTime(2026, 1, 2, 10, 0, 0).ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
            string imageFolder = ParkConfig.ParkImgUrl;
            // The configured picture root is pointed at the temporary folder and restored in
            // finally.
            ParkConfig.ParkImgUrl = folder;
            try
            {
                using (LocalPlatform platform = new LocalPlatform(context => { }))
                {
                    // The request gives a PhotoType but no file name, and it redirects the upload
                    // to the local platform's /photo path.
                    JObject json = JObject.Parse("{\"PlateNumber\":\"京A28002\",\"PhotoType\":\"2\",\"EnterTime\":\"" + (exit - 3600) + "\",\"ExitTime\":\"" + exit
                        + "\",\"RedirectUrl\":\"" + platform.Url + "/photo\"}");
                    // upload_image is private and static, so it is found with the NonPublic and
                    // Static binding flags.
                    typeof(Form_Main).Assembly.GetType("Park_charge.otherPay.pay.rrybyun.Down_rrybYun").GetMethod("upload_image", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { json });

                    string[] request = platform.Next(10000);
                    Assert.NotNull(request);
                    // The body carries the 'Out.JPG' file name, which shows the exit picture was
                    // found from the plate and the times alone.
                    Assert.Contains("Out.JPG", request[1]);
                }
            }
            finally
            {
                ParkConfig.ParkImgUrl = imageFolder;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void CouponFromTheRrybCloudTellsItsFreeType()
        {
            SchemaDatabase.Create();
            // An in-park record for the coupon's plate, entered three hours ago under the charge
            // standard that BillTests.Type1 returns.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(parkInOutOrder,plateNumber,plateColor,plateType,authType,inWay,InParkTime,InParkControlName,InParkControlNumber,ChargeStandardId) values('c52','京A05201','蓝色',1,0,0,'"
                + DateTime.Now.AddHours(-3).ToString("yyyy-MM-dd HH:mm:ss") + "','入口',1," + BillTests.Type1() + ")");
            // The park id matches the ParkNumber carried in the coupon message.
            rrybYunInfo.parkId = 52;
            FreeMsg told = null;
            FieldInfo onDiscount = typeof(Form_Main).Assembly.GetType("Park_charge.otherPay.common.MyDelegate").GetField("onReceiveDiscountTicket");
            // Binding the lambda through its Invoke method adapts an Action<FreeMsg> to the
            // delegate field's own type.
            onDiscount.SetValue(null, Delegate.CreateDelegate(onDiscount.FieldType, (Action<FreeMsg>)(free => told = free), "Invoke"));
            try
            {
                JObject json = JObject.Parse("{\"PlateNumber\":\"京A05201\",\"ParkNumber\":\"52\",\"SessionId\":\"s52\",\"FreeMode\":\"2\",\"FreeMoney\":\"5\"}");
                // discount is private and static, and it takes the message plus a second string.
                typeof(Form_Main).Assembly.GetType("Park_charge.otherPay.pay.rrybyun.Down_rrybYun").GetMethod("discount", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { json, "t" });
            }
            finally
            {
                onDiscount.SetValue(null, null);
            }
            Assert.Equal("成功", told.Message);
            // FreeMode 2 in the message arrives as FreeType 2. FreeTypeStr must be the name that
            // TPARK_FreeType gives the value 2.
            Assert.Equal(2, told.FreeType);
            Assert.Equal(Enum.GetName(typeof(EnumUtil.TPARK_FreeType), 2), told.FreeTypeStr);
        }

        /// <summary>
        /// The target of the entry delegate. Its parameters mirror the delegate type, and all it
        /// does is record that it ran.
        /// </summary>
        public void Enter(string plateNumber, string noLicenceUserId, int index, int type)
        {
            entered = true;
        }
    }
}
