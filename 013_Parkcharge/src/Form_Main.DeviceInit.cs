/*
 * Startup wiring for the main parking form, driven entirely by ParkConfig flags, most of which
 * count as on only when equal to 1. initDevice loads lookup data through the DAO classes, then
 * starts the pay server and the optional hardware services (card reader server, camera gate
 * events, LED, UDP panel, vehicle detail, green LED, Android LCD), and finally sets two status
 * labels. initDingzhi starts each enabled third-party platform integration, usually in a login or
 * token, then initial upload, then scheduler order. ReceiveGate links a static gate event to the
 * form's own onMyReceiveGate event by moving the call onto the UI thread. Shared state lives in
 * static Form_Main dictionaries and global flags such as MyConst.isSimpleDataBase.
 */
using Park_common.config;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.otherEquipment.cardetail;
using Park_charge.otherEquipment.greenLed;
using Park_charge.otherPay.common;
using Park_charge.otherPay.etc.etc6;
using Park_charge.otherPay.定制项目;
using Park_charge.otherPay.定制项目.接口8_兰科卡口系统;
using Park_charge.otherPay.定制项目.接口9_吉林平台;
using Park_charge.otherPay.定制项目._2022.接口11_zalrevel;
using Park_charge.otherPay.定制项目._2022.接口12_高强市政道闸系统;
using Park_charge.otherPay.定制项目._2022.接口18_全友家居接口;
using Park_charge.otherPay.定制项目._2022.接口23_新吴停车云平台;
using Park_charge.otherPay.定制项目._2022.接口24_北京通畅朝阳预约系统;
using Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台;
using Park_charge.otherPay.定制项目._2022.接口26_石家庄大车门禁;
using Park_charge.otherPay.定制项目._2022.接口28_涂鸦智慧社区对接;
using Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传;
using Park_charge.otherPay.定制项目._2022.接口31_南阳市台账上传;
using Park_charge.otherPay.定制项目._2022.接口32_源众对接平台;
using Park_charge.otherPay.定制项目._2022.接口35_天津环保对接;
using Park_charge.otherPay.定制项目._2022.接口36_青岛平台对接;
using Park_charge.otherPay.定制项目._2022.接口39_常州智慧停车平台;
using Park_charge.otherPay.定制项目._2022.接口41_智慧工地对接;
using Park_charge.otherPay.定制项目._2022.接口48_河北沧州平台上报;
using Park_charge.otherPay.定制项目._2023.接口43_铁运货场对接;
using Park_charge.otherPay.定制项目._2023.接口44_日照临港闸口对接;
using Park_charge.otherPay.定制项目._2023.接口45_车辆授权接口;
using Park_charge.otherPay.定制项目._2023.接口47_上报第三方数据协议6._0;
using Park_charge.otherPay.定制项目._2023.接口50_江苏连云港上报;
using Park_charge.otherPay.定制项目._2023.接口52_天沐沃科平台;
using Park_charge.otherPay.定制项目._2023.接口54_20230530局域网接口;
using Park_charge.otherPay.定制项目._2023.接口55_无锡市智慧停车;
using Park_charge.otherPay.定制项目._2023.接口58_20230725局域网接口;
using Park_charge.otherPay.定制项目._2023.接口59_黄石停车综合管理云平台;
using Park_charge.otherPay.定制项目._2023.接口60_利德铁路货场门控接口;
using Park_charge.otherPay.定制项目._2023.接口62_淮优出行智慧停车平台接入;
using Park_charge.otherPay.定制项目._2023.接口64_雄忻高铁四标三工区;
using Park_charge.otherPay.定制项目._2023.接口67_张家口机动车企业门禁;
using Park_charge.otherPay.定制项目._2023.接口70_广州增城智慧停车对接;
using Park_charge.otherPay.定制项目._2023.接口71_山西华伦机电台账;
using Park_charge.otherPay.定制项目._2023.接口75_烟台运宇超低平台门禁系统;
using Park_charge.otherPay.定制项目._2023.接口76_吉林长春智慧停车对接;
using Park_charge.otherPay.定制项目._2023.接口77_北京市区级停车资源管理平台;
using Park_charge.otherPay.定制项目._2023.接口78_漯河市城市停车管理平台;
using Park_charge.otherPay.定制项目._2023.接口81_宜居智慧停车平台;
using Park_charge.otherPay.定制项目._2023.接口82_安阳市台账上传;
using Park_charge.otherPay.定制项目._2024;
using Park_charge.otherPay.定制项目._2024.接口87_硅钢门禁对接;
using Park_charge.otherPay.定制项目._2024.接口90_成都综合管理平台;
using Park_charge.otherPay.定制项目._2024.接口91_苏州市通停通付平台;
using Park_charge.otherPay.定制项目._2024.接口92_威海市综合停车平台;
using Park_charge.otherPay.定制项目._2024.接口93_湖北宜昌重污染天气平台;
using Park_charge.otherPay.定制项目._2024.接口95_老干部活动中心;
using Park_charge.otherPay.定制项目._2024.接口100_CH2地块道闸系统对接;
using Park_charge.otherPay.定制项目._2024.接口108_汇成洋停车场上传;
using Park_charge.otherPay.定制项目._2024.接口111_caltavel智慧工地;
using Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using Park_charge.otherPay.定制项目._2024.接口117_norralin无感支付对接;
using Park_charge.otherPay.定制项目._2024.接口118_信科汇金停车系统对接;
using Park_charge.otherPay.定制项目._2025.接口123_湖南省环保门禁台账对接;
using Park_charge.otherPay.定制项目._2025.接口124_海康孝感智慧停车云平台对接;
using Park_charge.otherPay.定制项目._2025.接口126_桐易停平台对接;
using Park_charge.otherPay.定制项目._2025.接口127_荆门门禁平台对接;
using Park_charge.otherPay.定制项目._2025.接口131_吕梁矿业公司门禁系统;
using Park_charge.Quartz;
using Park_charge.unit;
using Park_charge.unit.AndroidLCD;
using Park_charge_dao.other;
using Park_charge_dao.plate;
using Park_charge_dao.plate.holiday;
using Park_common.entity;
using Park_common.entity.park;
using Park_common.logs;
using Point = System.Drawing.Point;
using Timer = System.Windows.Forms.Timer;
using Park_charge.otherEquipment.readCardByInOut;
using Park_charge.otherEquipment.remainSpaceLED;

namespace Park_charge
{
    public partial class Form_Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs in three stages. The first try block loads data and starts the pay server; if any
        /// step throws, the later steps in that block (StartPayServer included) are skipped and
        /// only the message is logged. The card reader block has its own try. Everything after it
        /// has no handler, so an exception from LEDServer, PanelUdpServer and so on reaches the
        /// caller and leaves the label updates undone.
        /// </summary>
        private void initDevice()
        {
            try
            {
                // The area list is loaded only when charging by areas is exactly 1; any other
                // value skips it.
                if (ParkConfig.ParkTemp_ChargeByAreas == 1)
                {
                    ParkPlateDao.InitAreasList();
                }
                // Department data is needed only when the department-full entry limit is positive;
                // zero or negative skips it.
                if (ParkConfig.DeptSpaceFull_InLimit > 0)
                {
                    ParkPlateDao.initDepart();
                }
                // This only ever sets the state to 1. When P_AutoGetQrCode is not 1,
                // GetQrCodeState keeps whatever value it already had.
                if (ParkConfig.P_AutoGetQrCode == 1)
                {
                    ParkConfig.GetQrCodeState = 1;
                }
                // These loads run unconditionally and in this order. StartPayServer is reached
                // only if every one of them returns without throwing.
                ParkPlateDao.InitAuthGroupList();
                SysParkPlateDao.InitAuthSpaceCount();
                ParkPlateDao.InitAuthTime();
                ParkPlateDao.InitPlateChar();
                ParkPlateDao.initInParkRecordsByAreaId();
                HolidayDao.init();
                this.StartPayServer();
            }
            catch (Exception ex)
            {
                // Only ex.Message is saved, so the stack trace and the step that failed are not
                // recorded.
                RunLog.Save("异常：" + ex.Message);
            }
            if (ParkConfig.ParkPlate_ControlCard_Open == 1)
            {
                try
                {
                    // If the configured port text is null or not an integer, TryParse leaves port
                    // at 0 (for example "abc" gives 0), and the server is still started with port
                    // 0.
                    int port ;
                    int.TryParse(ParkConfig.ParkPlate_ControlCard_ReceiveServerPort, out port);
                    ReadCardServer.bStopWatchServer = false;
                    ReadCardServer.WatchingServerRuning(ParkConfig.ParkPlate_ControlCard_ReceiveServerIP, port);
                    // The list is replaced with a new empty dictionary after the watching server
                    // is started but before ReadCard is subscribed to onReadCard.
                    Form_Main.ReadCardList = new Dictionary<int, Form_Main.CardOrPlate>();
                    ReadCardServer.onReadCard +=
                        new ReadCardServer.DReadCard(this.ReadCard);
                    // The card-or-plate dictionary is created only in check mode 2. In other modes
                    // this method does not assign it.
                    if (ParkConfig.ParkPlate_ControlCardCheck == 2)
                    {
                        Form_Main.cardOrPlateList = new Dictionary<int, Form_Main.CardOrPlate>();
                    }
                }
                catch (Exception ex)
                {
                    RunLog.Save("异常：" + ex.Message);
                }
            }
            if (ParkConfig.ParkCameraListeningAutoInOut == 1)
            {
                // Each handler is removed before it is added. Removing a delegate that is not
                // subscribed does nothing, so each handler stays subscribed exactly once even if
                // this block runs again.
                this.onMyReceiveGate -= new Form_Main.DMyReceiveGate(this.ReceiveGateForm);
                this.onMyReceiveGate += new Form_Main.DMyReceiveGate(this.ReceiveGateForm);
                // MyDelegate.onReceiveGate is static. ReceiveGate below forwards its index to
                // onMyReceiveGate on the UI thread, where ReceiveGateForm handles it.
                MyDelegate.onReceiveGate -= new MyDelegate.DReceiveGate(this.ReceiveGate);
                MyDelegate.onReceiveGate += new MyDelegate.DReceiveGate(this.ReceiveGate);
            }
            if (ParkConfig.ParkCamera_healthCode_Open == 1)
            {
                // Both health-code dictionaries are replaced with new empty ones whenever this
                // flag is 1, so any earlier contents are dropped.
                Form_Main.ReadCodeList = new Dictionary<int, healthCodeOrPlate>();
                Form_Main.healthCodeOrPlateList = new Dictionary<int, healthCodeOrPlate>();
            }
            if (ParkConfig.ParkPlate_RemainSpaceLED_Open == 1)
            {
                LEDServer.Start();
            }
            // The UDP panel server starts regardless of configuration, unlike the LED and detail
            // servers around it.
            PanelUdpServer.Start();
            if (ParkConfig.ParkCamera_BigCar_Open == 1)
            {
                // The detail server is started before its charge data is initialised.
                CarDetailServer.Start();
                CarDetailChargeDao.Init();
            }
            if (ParkConfig.ParkPlate_ControlGreenLed_Open == 1)
            {
                greenLEDUtil.init();
            }
            if (ParkConfig.ParkLCD_android2_Open == 1)
            {
                // Launches the helper executable from the application's startup directory.
                // UseShellExecute false runs the file directly, and CreateNoWindow hides any
                // console.
                Process process = new Process();
                try
                {
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.FileName = Application.StartupPath + "\\中间件服务.exe";
                    process.StartInfo.CreateNoWindow = true;
                    process.Start();
                }
                catch (Exception message)
                {
                    // A launch failure is only logged. HttpServerUtil and AndroidLCDUtil2 below
                    // sit outside this try and are still started.
                    Log.Error("调用数据库管理.exe异常：" + message.Message);
                }
                HttpServerUtil.Start();
                AndroidLCDUtil2.Init();
            }
            // When Self_RemainCountState is 1, label7 shows a "custom remaining spaces" caption;
            // any other value shows the standard "remaining spaces" caption.
            if (ParkConfig.Self_RemainCountState == 1)
            {
                label7.Text = "自定义余位:";
            }
            else
            {
                label7.Text = "剩余车位:";
            }
            // The backup status is written only when integration 49 is off. When it is on,
            // initDingzhi makes labelTitle visible and this text and colour are not set here.
            if (!(ParkConfig.ParkServer_DingZhi_JieKou49_Open == 1))
            {
                // BackUpState is compared as the string "1". Null, "0" or any other text shows
                // "backup not enabled" in red (for example, null gives red); only "1" gives the
                // green enabled text.
                labelTitle.Text = "1".Equals(ParkConfig.BackUpState) ? "已开启自动备份数据库" : "未开启数据库备份";
                labelTitle.ForeColor = "1".Equals(ParkConfig.BackUpState) ? Color.Green : Color.Red;
            }
        }

        /// <summary>
        /// Each integration block is independent and runs only when its flag is exactly 1. There is
        /// no try/catch here, so an exception thrown while starting one integration skips every
        /// block after it and propagates to the caller.
        /// </summary>
        private void initDingzhi()
        {
            if (ParkConfig.ParkNetPay_ETC6_Open == 1)
            {
                // Device information is loaded before the token request for ETC6.
                ETC6.InitDeviceInfo();
                ETC6.GetApiToken();
            }
            // When isDingZhiServer is false, the message is logged and DingZhiUtil.init runs; when
            // it is true, the message is only logged. The integration blocks below do not check
            // this field.
            if (!Form_Main.isDingZhiServer)
            {
                RunLog.Save("检测不到定制服务专用加密狗，关闭上传服务");
                DingZhiUtil.init();
            }
            else
            {
                RunLog.Save("检测到定制服务专用加密狗，可以开启上传服务");
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1)
            {
                DingZhi_JieKou1_HeartBeat.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou5_Open == 1)
            {
                DingZhi_JieKou5_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou8_Open == 1)
            {
                DingZhi_JieKou8_Upload.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1)
            {
                DingZhi_JieKou9_Upload.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou11_Open == 1)
            {
                DingZhi_JieKou11_Upload.login();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou12_Open == 1)
            {
                DingZhi_JieKou12_Upload.login();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou16_Open == 1)
            {
                DingZhi_JieKou16_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
            {
                // Sets the global MyConst.isSimpleDataBase to 1 before the upload starts. Nothing
                // in this method resets it.
                MyConst.isSimpleDataBase = 1;
                DingZhi_JieKou18_Upload.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou23_Open == 1)
            {
                // Init runs before the scheduler so the scheduled job starts after the upload side
                // is set up.
                DingZhi_JieKou23_Upload.init();
                DingZhi_JieKou23_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou24_Open == 1)
            {
                DingZhi_JieKou24_Upload.GetApiToken();
                DingZhi_JieKou24_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou25_Open == 1)
            {
                // The channel list is uploaded once before the scheduler starts.
                DingZhi_JieKou25_Upload.UploadChannel();
                DingZhi_JieKou25_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou26_Open == 1)
            {
                DingZhi_JieKou26_Upload.init();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou28_Open == 1)
            {
                DingZhi_JieKou28_Down.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou30_Open == 1)
            {
                DingZhi_JieKou30_Upload.GetApiToken(0);
                DingZhi_JieKou30_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou31_Open == 1)
            {
                DingZhi_JieKou31_Upload.GetApiToken();
                // A token is fetched first, then device status is uploaded, then the scheduler
                // starts.
                DingZhi_JieKou31_Upload.UploadDeviceStatus();
                DingZhi_JieKou31_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou32_Open == 1)
            {
                DingZhi_JieKou32_Upload.verifyServer();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou35_Open == 1)
            {
                DingZhi_JieKou35_Upload.GetApiToken();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou36_Open == 1)
            {
                // The scheduler is started before the first heartbeat is sent.
                DingZhi_JieKou36_Quartz.Start();
                DingZhi_JieKou36_Upload.UploadHeartbeat();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou39_Open == 1)
            {
                DingZhi_JieKou39_Quartz.Start();
                DingZhi_JieKou39_Upload.UploadHeart();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou41_Open == 1)
            {
                DingZhi_JieKou41_Upload.getAuthenticate();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou43_Open == 1)
            {
                DingZhi_JieKou43_Down.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou44_Open == 1)
            {
                DingZhi_JieKou44_Down.Init();
                // The port goes through ToString and ushort.TryParse. Non-numeric or out-of-range
                // values (for example 70000, above 65535) give 0, and Connection is still called
                // with port 0.
                ushort port ;
                ushort.TryParse(ParkConfig.ParkServer_DingZhi_JieKou44_Port2.ToString(), out port);
                DingZhi_JieKou44_Down.Connection(ParkConfig.ParkServer_DingZhi_JieKou44_IPAddress2, port);
                DingZhi_JieKou44_Upload.Init();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou45_Open == 1)
            {
                DingZhi_JieKou45_Down.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou47_Open == 1)
            {
                DingZhi_JieKou47_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou48_Open == 1)
            {
                DingZhi_JieKou48_Upload.UploadChannel();
                DingZhi_JieKou48_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou49_Open == 1)
            {
                // This pairs with the check in initDevice: with integration 49 on, labelTitle is
                // shown but its backup text is not written.
                labelTitle.Visible = true;
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou50_Open == 1)
            {
                DingZhi_JieKou50_Upload.login();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou52_Open == 1)
            {
                DingZhi_JieKou52_Upload.heart();
                DingZhi_JieKou52_Quartz.Start();
                // The heartbeat and scheduler run whatever the IP is. The TCP client is
                // initialised and connected only when a server IP is configured.
                if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou52_serverIP))
                {
                    DingZhi_JieKou52_TCP.Init();
                    DingZhi_JieKou52_TCP.Connection();
                }
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou54_Open == 1)
            {
                DingZhi_JieKou54_Down.Start();
                DingZhi_JieKou54_Upload.heart();
                DingZhi_JieKou54_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou55_Open == 1)
            {
                DingZhi_JieKou55_Upload.login();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou58_Open == 1)
            {
                DingZhi_JieKou58_Down.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou59_Open == 1)
            {
                DingZhi_JieKou59_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1)
            {
                DingZhi_JieKou60_Upload.Init();
                // Here ushort.Parse is used instead of TryParse. A non-numeric or out-of-range
                // port throws FormatException or OverflowException, which stops every later
                // integration in this method.
                DingZhi_JieKou60_Upload.Connection(ParkConfig.ParkServer_DingZhi_JieKou60_ServerIP, ushort.Parse(ParkConfig.ParkServer_DingZhi_JieKou60_ServerPort.ToString()), false);
                DingZhi_JieKou60_Down.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou62_Open == 1)
            {
                DingZhi_JieKou62_Upload.heart();
                DingZhi_JieKou62_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou64_Open == 1)
            {
                DingZhi_JieKou64_Upload.UploadGate();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou67_Open == 1)
            {
                DingZhi_JieKou67_Upload.init();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou70_Open == 1)
            {
                DingZhi_JieKou70_Upload.GetApiToken();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou71_Open == 1)
            {
                DingZhi_JieKou71_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou75_Open == 1)
            {
                DingZhi_JieKou75_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou76_Open == 1)
            {
                DingZhi_JieKou76_Upload.GetApiToken();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou77_Open == 1)
            {
                // Order here: validity check, init, token, then the scheduler.
                DingZhi_JieKou77_Upload.checkValid();
                DingZhi_JieKou77_Upload.init();
                DingZhi_JieKou77_Upload.GetApiToken();
                DingZhi_JieKou77_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou78_Open == 1)
            {
                DingZhi_JieKou78_Quartz.Start();
                DingZhi_JieKou78_Down.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou81_Open == 1)
            {
                // Devices and user names are uploaded once before the scheduler starts its
                // periodic work.
                DingZhi_JieKou81_Upload.UploadParkDevices();
                DingZhi_JieKou81_Upload.UploadParkUserNames();
                DingZhi_JieKou81_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou82_Open == 1)
            {
                // Token first, then company info, device status and policy data, and only then the
                // scheduler.
                DingZhi_JieKou82_Upload.GetApiToken();
                DingZhi_JieKou82_Upload.getCompanyInfo();
                DingZhi_JieKou82_Upload.UploadDeviceStatus();
                DingZhi_JieKou82_Upload.shareOneCtrlOnePolicyData();
                DingZhi_JieKou82_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou87_Open == 1)
            {
                DingZhi_JieKou87_Down.init();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou90_Open == 1)
            {
                DingZhi_JieKou90_Upload.UploadSpaceNumber();
                DingZhi_JieKou90_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou91_Open == 1)
            {
                // Init, login and an initial space-count upload all happen before the scheduler
                // starts.
                DingZhi_JieKou91_Upload.init();
                DingZhi_JieKou91_Upload.login();
                DingZhi_JieKou91_Upload.UploadSpaceNumber();
                DingZhi_JieKou91_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou92_Open == 1)
            {
                // Init, heartbeat and space-count upload run before the scheduler starts.
                DingZhi_JieKou92_Upload.init();
                DingZhi_JieKou92_Upload.Heart();
                DingZhi_JieKou92_Upload.UploadSpaceNumber();
                DingZhi_JieKou92_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou93_Open == 1)
            {
                // Login runs before Init for this integration, the reverse of the other blocks.
                DingZhi_JieKou93_Upload.login();
                DingZhi_JieKou93_Upload.Init();
                DingZhi_JieKou93_Upload.uploadChannels();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou94_Open == 1)
            {
                DingZhi_JieKou94_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou95_Open == 1)
            {
                DingZhi_JieKou95_Upload.login();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou100_Open == 1)
            {
                DingZhi_JieKou100_Server.Init();
                // string.Concat of a single value gives its string form, or an empty string for
                // null. ushort.Parse then throws on empty, non-numeric or over-65535 text, which
                // ends this method early.
                DingZhi_JieKou100_Server.Connection(ParkConfig.ParkServer_DingZhi_JieKou100_computerIP, ushort.Parse(string.Concat(ParkConfig.ParkServer_DingZhi_JieKou100_computerPort)));
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou102_Open == 1)
            {
                DingZhi_JieKou102_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou104_Open == 1)
            {
                // Here the scheduler starts before the initial channel and device-status uploads,
                // unlike most blocks above where uploads come first.
                DingZhi_JieKou104_Upload.GetApiToken(0);
                DingZhi_JieKou104_Upload.Init();
                DingZhi_JieKou104_Quartz.Start();
                DingZhi_JieKou104_Upload.UploadChannel();
                DingZhi_JieKou104_Upload.UploadDeviceStatus();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou105_Open == 1)
            {
                SocketClient_105.Init();
                // The configured port string is parsed directly. Null, non-numeric or over-65535
                // input throws, and the scheduler for this integration is never started.
                SocketClient_105.Connection(ParkConfig.ParkServer_DingZhi_JieKou105_serverIP, ushort.Parse(ParkConfig.ParkServer_DingZhi_JieKou105_serverPort));
                DingZhi_JieKou105_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou108_Open == 1)
            {
                DingZhi_JieKou108_Upload.login();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou111_Open == 1)
            {
                DingZhi_JieKou111_Upload.GetApiToken();
                DingZhi_JieKou111_Upload.UploadControl();
                DingZhi_JieKou111_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou112_Open == 1)
            {
                DingZhi_JieKou112_Upload.init();
                DingZhi_JieKou112_Upload.login();
                DingZhi_JieKou112_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou113_Open == 1)
            {
                DingZhi_JieKou113_Upload2.init();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou116_Open == 1)
            {
                // Same sequence as integration 104: token, Init, scheduler, then the initial
                // channel and device-status uploads.
                DingZhi_JieKou116_Upload.GetApiToken(0);
                DingZhi_JieKou116_Upload.Init();
                DingZhi_JieKou116_Quartz.Start();
                DingZhi_JieKou116_Upload.UploadChannel();
                DingZhi_JieKou116_Upload.UploadDeviceStatus();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou117_Open == 1)
            {
                DingZhi_JieKou117_Upload.login();
                DingZhi_JieKou117_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou118_Open == 1)
            {
                DingZhi_JieKou118_Upload.init();
                DingZhi_JieKou118_Upload.login();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou121_Open == 1)
            {
                DingZhi_JieKou121_Quartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou123_Open == 1)
            {
                // The heartbeat scheduler is started before the first heartbeat is sent;
                // integrations 126 and 127 below send first and then start theirs.
                DingZhi_JieKou123_HeartQuartz.Start();
                DingZhi_JieKou123_Upload.heart();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou124_Open == 1)
            {
                DingZhi_JieKou124_Quartz.Start();
                DingZhi_JieKou124_Upload.uploadChannels();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou126_Open == 1)
            {
                DingZhi_JieKou126_Upload.heart();
                DingZhi_JieKou126_HeartQuartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou127_Open == 1)
            {
                DingZhi_JieKou127_Upload.heart();
                DingZhi_JieKou127_HeartQuartz.Start();
            }
            if (ParkConfig.ParkServer_DingZhi_JieKou131_Open == 1)
            {
                DingZhi_JieKou131_Down.Start();
            }
        }

        /// <summary>
        /// Handler for the static MyDelegate.onReceiveGate event, which may fire off the UI thread.
        /// BeginInvoke queues onMyReceiveGate with the index on the form's thread and returns
        /// without waiting. As with any Control.BeginInvoke, it throws InvalidOperationException if
        /// the form's window handle does not exist yet.
        /// </summary>
        private void ReceiveGate(int index)
        {
            this.BeginInvoke(this.onMyReceiveGate, new object[] { index });
        }
    }
}
