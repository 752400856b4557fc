using System;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Xunit;

namespace Park.Tests.ChargeDingZhi
{
    /// <summary>
    /// Interface 59 (Huangshi): the booth asks the platform to deduct a departing car's fee once per stay at a lane.
    /// </summary>
    public class UnconsciousPayTests
    {
        private static ParkPlateInfo Departure(string order)
        {
            return new ParkPlateInfo { plateNumber = "鄂B59059", plateColor = "蓝色", OutParkControlNumber = 95901, parkInOutOrder = order,
                receiveMoney = 5, nowPayMoney = 5, InParkTime = DateTime.Now.AddHours(-1), OutParkTime = DateTime.Now, parkHourMinutes = 60 };
        }

        private static string OrderOf(string[] request)
        {
            Assert.NotNull(request);
            return (string)JObject.Parse((string)JObject.Parse(request[1])["biz_content"])["orderId"];
        }

        [Fact]
        public void ALaterStayOfTheSameCarIsDeductedAgainButARereadIsNot()
        {
            RsaKeyPairGenerator keys = new RsaKeyPairGenerator();
            keys.Init(new KeyGenerationParameters(new SecureRandom(), 1024));
            ParkConfig.ParkServer_DingZhi_JieKou59_privateKey = Convert.ToBase64String(PrivateKeyInfoFactory.CreatePrivateKeyInfo(keys.GenerateKeyPair().Private).GetEncoded());
            Action<ParkPlateInfo> pay = (Action<ParkPlateInfo>)Delegate.CreateDelegate(typeof(Action<ParkPlateInfo>), typeof(ThreadInOutUtil).Assembly
                .GetType("Park_charge.otherPay.定制项目._2023.接口59_黄石停车综合管理云平台.DingZhi_JieKou59_Upload").GetMethod("unconsciousPay"));
            using (LocalPlatform platform = new LocalPlatform(context => { }))
            {
                ParkConfig.ParkServer_DingZhi_JieKou59_httpUrl = platform.Url + "/openapi";

                pay(Departure("O-59-1"));
                Assert.Equal("O-59-1", OrderOf(platform.Next(5000)));
                // the camera reads the car again while it waits at the gate for the platform's payment result
                pay(Departure("O-59-1"));
                // the same car leaves through the same lane after a later stay
                pay(Departure("O-59-2"));
                Assert.Equal("O-59-2", OrderOf(platform.Next(5000)));
            }
        }
    }
}
