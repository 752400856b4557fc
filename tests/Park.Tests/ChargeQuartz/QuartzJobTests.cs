using System;
using System.Reflection;
using System.Text;
using Park.Tests.ChargeDingZhi;
using Park.Tests.Database;
using Park_charge;
using Park_charge.inout;
using Park_common.config;
using Park_common.unit;
using Park_manage_dao.control;
using Quartz;
using Xunit;

namespace Park.Tests.ChargeQuartz
{
    /// <summary>
    /// The booth's timed jobs (Park_charge.Quartz), run once each as their trigger runs them.
    /// </summary>
    public class QuartzJobTests : IDisposable
    {
        private static readonly Assembly Charge = typeof(Form_Main).Assembly;
        private static readonly Type Refresh = Charge.GetType("Park_charge.quartz.spaceNum.SpaceNumRefresh");

        public QuartzJobTests()
        {
            SchemaDatabase.Create();
        }

        public void Dispose()
        {
            ParkConfig.ParkTemp_blackByQuartz = 0;
            ParkConfig.ParkTemp_InParkHourToBlack = 0;
            ParkConfig.ParkTemp_InParkHour24 = 0;
            ParkConfig.ParkServer_DingZhi_JieKou8_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou9_Open = 0;
            Form_Main.onRefreshSit = null;
            ForgetAreas();
        }

        private static void Run(string job)
        {
            ((IJob)Activator.CreateInstance(Charge.GetType("Park_charge.Quartz." + job))).Execute(null);
        }

        /// <summary>SpaceNumRefresh keeps the areas that count toward the site for the process: each test starts anew.</summary>
        private static void ForgetAreas()
        {
            foreach (string name in new[] { "maxAreaID", "dataTable" })
            {
                Refresh.GetField(name, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        /// <summary>
        /// With 24-hour accumulation, 50 minutes parked earlier today and 20 minutes now pass a 60-minute limit.
        /// </summary>
        [Fact]
        public void ParkingAddedUpOverADayPastTheLimitBlacklistsTheCarStillInside()
        {
            ParkConfig.ParkTemp_blackByQuartz = 1;
            ParkConfig.ParkTemp_InParkHourToBlack = 60;
            ParkConfig.ParkTemp_InParkHour24 = 1;
            DBHelper.ExecuteNonQuery("insert into Sys_Park_OutParkRecords(plateNumber,authType,parkHourMinutes,InParkTime,OutParkTime) values('粤B12345',0,50,'"
                + DateTime.Now.AddHours(-3).ToString("yyyy-MM-dd HH:mm:ss") + "','" + DateTime.Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss") + "')");
            DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(plateNumber,authType,plateState,InParkTime) values('粤B12345',0,1,'"
                + DateTime.Now.AddMinutes(-20).ToString("yyyy-MM-dd HH:mm:ss") + "')");
            Run("MinutesQuart");
            Assert.Equal(1, DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='粤B12345'"));
        }

        /// <summary>
        /// With no lane of the big park (cParkType 1), the site's figures are those of the first area.
        /// </summary>
        [Fact]
        public void WithoutABigParkLaneTheSiteShowsTheFirstAreasFreeSpaces()
        {
            DBHelper.ExecuteNonQuery("update Sys_Park_Area set allTotalCount=100 where id=1");
            Form_Main.controlList = ControlDao.QueryAll();
            Form_Main.parkAreasList = ControlDao.QueryArea();
            int shown = -1;
            Form_Main.onRefreshSit = type => shown = SysParkPlateDao.ResidualSit;
            ForgetAreas();
            Run("RefreshSitQuartz");
            Assert.Equal(100, shown);
            Assert.Equal(100, SysParkPlateDao.AllTotalCount);
        }

        /// <summary>
        /// The upload job with interfaces 8 and 9 on: an entry that interface 8 has already taken still goes to
        /// interface 9 (a listener here), which marks it as sent.
        /// </summary>
        [Fact]
        public void EntryTakenByInterface8StillGoesToInterface9()
        {
            using (LocalPlatform platform = new LocalPlatform(context =>
            {
                byte[] reply = Encoding.UTF8.GetBytes("{\"return_code\":\"0\"}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
            }))
            {
                ParkConfig.ParkNetPay_Type = 0;
                ParkConfig.ParkYunPayType = 0;
                ParkConfig.ParkYunPayType_PAS = 0;
                ParkConfig.ParkServer_DingZhi_JieKou8_Open = 1;
                ParkConfig.ParkServer_DingZhi_JieKou9_Open = 1;
                ParkConfig.ParkServer_DingZhi_JieKou9_httpUrl1 = platform.Url + "/in";
                DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(id,plateNumber,plateColor,InParkTime,upload_third) values(91,'吉A00091','蓝色','"
                    + DateTime.Now.AddMinutes(-5).ToString("yyyy-MM-dd HH:mm:ss") + "','{lkkk}')");

                ((IJob)Activator.CreateInstance(Charge.GetType("Park_charge.quartz.netPay.UploadInOutToServerQuartz"))).Execute(null);

                Assert.Equal("/in", platform.Next(1000)?[0]);
                Assert.Equal(1, DBHelper.ExecuteScalar("select upload_yun from Sys_Park_InParkRecords where id=91"));
            }
        }
    }
}
