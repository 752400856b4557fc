/*
 * StartPayServer reads the static ParkConfig settings and decides which payment and cloud links to
 * start, then connects the form's own handlers to the shared MyDelegate events. A cloud platform
 * branch runs first and fills in the park id and name. A later block writes that id and name into
 * Sys_Park_Common, so the branch has to run before it. The isFrame flag starts true and is set
 * false by the first block that subscribes handlers. Every later block checks it, so in one call
 * the standard notification handlers are attached only once. At the end a fallback attaches the
 * remote-gate handlers if no other block did.
 */
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherEquipment.readCode1;
using Park_charge.otherPay;
using Park_charge.otherPay.common;
using Park_charge.otherPay.pas;
using Park_charge.otherPay.etc;
using Park_charge.otherPay.etc.etc3;
using Park_charge.otherPay.etc.etc1;
using Park_charge.otherPay.etc.etc2;
using Park_charge.otherPay.prirelin;
using Park_charge.otherPay.dravalor;
using Park_charge.otherPay.myClient;
using Park_charge.otherPay.myServer;
using Park_charge.otherPay.tzhyun;
using Park_charge.otherPay.zongyun;
using Park_charge.otherPay.jtcyun;
using Park_charge.otherPay.bsyun;
using Park_charge.otherPay.定制项目;
using Park_charge.quartz.netPay;
using Park_common.config;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.dravalor;
using Park_common.entity.otherPay.ppyun;
using Park_common.entity.otherPay.zongyun;
using Park_common.entity.otherPay.jtcyun;
using Park_common.unit;
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Park_common.entity.otherPay.tingzhihui;

namespace Park_charge
{
    public partial class Form_Main : Form
    {
        #region 悦泊云

        #endregion

        /// <summary>
        /// Holds the listener that the ParkYunPayType 5 branch creates and starts. In this file it
        /// is assigned only there, so for other platform types it keeps its initial null.
        /// </summary>
        private static Down_YBYun down_YBYun = null;

        /// <summary>
        /// 开启支付服务端
        /// </summary>
        public void StartPayServer()
        {
            #region 等待支付端口开启
            // True means no block has subscribed the notification handlers yet in this call. Each
            // block that subscribes sets it false, so later blocks do not add the same handlers a
            // second time.
            bool isFrame = true;
            // Types 0 and 2 run the local branch below. Type 1 runs the remote-query branch. Any
            // other value skips both, and only the shared steps after them run.
            if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2)//本地局域网支付(0:变压器供电；2后台支付)
            {
                bool isBool = false;
                if (ParkConfig.ParkYunPayType == 1)//科云支付
                {
                    isBool = true;
                    // The platform's park number becomes the id that the JieKou51 block below
                    // stores in the database and uploads.
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.otherPay.dravalor.entity.DravaLorInfo.parkNumber;//科云平台分配的车场编号
                    // A park name that is already configured is kept. Only an empty name gets the
                    // generated one, for example platform number 88 gives "科云_88停车场".
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                    {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "科云_" + Park_common.otherPay.dravalor.entity.DravaLorInfo.parkNumber + "停车场";
                    }
                    isFrame = false;
                    SocketClient_KY.Init();//socket初始化
                    Park_common.unit.DateUtil.Delay(300);
                    // ushort.Parse throws if the configured port is not a whole number from 0 to
                    // 65535. Nothing in this method catches that, so the exception leaves
                    // StartPayServer and the later startup steps do not run.
                    SocketClient_KY.Connection(Park_common.otherPay.dravalor.entity.DravaLorInfo.IPAddress, ushort.Parse(Park_common.otherPay.dravalor.entity.DravaLorInfo.Port + ""));
                    Quartz.Quartz_KY.Start();

                    // Only when ParkTemp_charge_OutWay is 2 are the online-payment and
                    // discount-ticket handlers attached. With other values only the entry/exit and
                    // remote-gate handlers are attached.
                    if (ParkConfig.ParkTemp_charge_OutWay == 2)
                    {
                        MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                    }
                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                    RunLog.Save("通知已订阅");
                }
                else if (ParkConfig.ParkYunPayType == 2)//PP云支付
                {
                    isBool = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.ppyun.PPYunInfo.ParkID;//PP云平台分配的车场编号
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                    {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "PP云_" + Park_common.entity.otherPay.ppyun.PPYunInfo.ParkID + "停车场";
                    }
                    isFrame = false;
                    // Stores the API object in the form's instance field and then starts it with
                    // the PP cloud park id and app secret.
                    instance = createPYunAPI();//初始化PP云接口API
                    instance.Startup(Park_common.entity.otherPay.ppyun.PPYunInfo.ParkID, Park_common.entity.otherPay.ppyun.PPYunInfo.AppSecret);

                    if (ParkConfig.ParkTemp_charge_OutWay == 2)
                    {
                        MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                    }
                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                    RunLog.Save("通知已订阅");
                }
                else if (ParkConfig.ParkYunPayType == 3)//泊链云支付
                {
                    isBool = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID;//泊链云平台分配的车场编号
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                    {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "泊链云_" + Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID + "停车场";
                    }
                    isFrame = false;
                    otherPay.bolian.Upload_BL.Init();
                    if (ParkConfig.ParkTemp_charge_OutWay == 2)
                    {
                        MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                    }
                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                    // This branch and the type 7 branch also subscribe to capture-result pushes,
                    // which the other cloud branches do not.
                    MyDelegate.onReceiveCapture += ReceiveCapture;//订阅车场智能端抓拍结果推送消息
                    RunLog.Save("通知已订阅");
                }
                else if (ParkConfig.ParkYunPayType == 4)//顺云支付
                {
                    isBool = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.zongyun.ZongYunInfo.parking_id;//顺云平台分配的车场编号
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                    {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "顺云_" + Park_common.entity.otherPay.zongyun.ZongYunInfo.parking_id + "停车场";
                    }
                    isFrame = false;
                    Upload_ZY.SDKLogin();//ws长连接
                    if (ParkConfig.ParkTemp_charge_OutWay == 2)
                    {
                        MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                    }
                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                    RunLog.Save("通知已订阅");
                }
                else if (ParkConfig.ParkYunPayType == 5)//优泊云支付
                {
                    isBool = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.prirelin.prireLinInfo.parkNumber;//优泊云平台分配的车场编号
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                    {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "优泊云_" + Park_common.entity.otherPay.prirelin.prireLinInfo.parkNumber + "停车场";
                    }
                    isFrame = false;
                    down_YBYun = new Down_YBYun();//开启udp监听
                    down_YBYun.Start();
                    if (ParkConfig.ParkTemp_charge_OutWay == 2)
                    {
                        MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                    }
                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                    RunLog.Save("通知已订阅");
                }
                else if (ParkConfig.ParkYunPayType == 6)//停智慧支付
                {
                    isBool = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber;//停智汇平台分配的车场编号
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                    {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "停智慧_" + Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber + "停车场";
                    }
                    isFrame = false;
                    otherPay.tzhyun.Down_TZH.Start();//开启udp监听
                    if (ParkConfig.ParkTemp_charge_OutWay == 2)
                    {
                        MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                    }
                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                    RunLog.Save("通知已订阅");
                }
                else if (ParkConfig.ParkYunPayType == 7)//捷云支付
                {
                    isBool = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.jtcyun.JTCYunInfo.parkId;//捷云平台分配的车场编号
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                    {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "捷停车_" + Park_common.entity.otherPay.jtcyun.JTCYunInfo.parkId + "停车场";
                    }
                    isFrame = false;
                    otherPay.jtcyun.Down_JTC.Start();//开启udp监听
                    if (ParkConfig.ParkTemp_charge_OutWay == 2)
                    {
                        MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                    }
                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                    MyDelegate.onReceiveCapture += ReceiveCapture;//订阅车场智能端抓拍结果推送消息
                    RunLog.Save("通知已订阅");
                }
                else if (ParkConfig.ParkYunPayType == 8)//贝顺云支付
                {
                    isBool = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.parkId;//贝顺云平台分配的车场编号
                    // Unlike the branches above, this one makes no default name. It uses the
                    // platform's parkName if that is non-empty and otherwise keeps the configured
                    // name. If the name is still empty, the JieKou51 block can later fill it as
                    // "<id>停车场".
                    if (!string.IsNullOrEmpty(Park_common.entity.otherPay.bayshuncyun.BSYunInfo.parkName))
                    {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.parkName;
                    }
                    isFrame = false;
                    otherPay.bsyun.Down_BS.Start();//开启udp监听
                    if (ParkConfig.ParkTemp_charge_OutWay == 2)
                    {
                        MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                    }
                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                    RunLog.Save("通知已订阅");
                }
                else if (ParkConfig.ParkYunPayType == 9)//人人优泊支付
                {
                    // Starts false, so the service is allowed only when the online check below
                    // ends without an exception and the server's reply is something other than
                    // "1".
                    bool isOnlyCode = false;//校验车场编号是否唯一在线
                    try
                    {
                        // The query URL is the configured online-check address with the park id
                        // appended directly, with no separator added.
                        System.Net.HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(Park_common.entity.otherPay.rryb.rrybYunInfo.serverOnlineUrl + Park_common.entity.otherPay.rryb.rrybYunInfo.parkId);
                        using (System.Net.HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(response.GetResponseStream()))
                        {
                            //返回数据
                            string text = sr.ReadToEnd();
                            // The whole response body is compared exactly, so "1" with a trailing
                            // newline or spaces counts as not online and the service is allowed.
                            if ("1".Equals(text))
                            {
                                isOnlyCode = false;//该编码在线，不允许开启服务
                            }
                            else
                            {
                                isOnlyCode = true;//该编码不存在或者不在线，允许开启服务
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("人人优泊校验车场编号是否唯一在线异常：" + ex.Message);
                        // Any failure of the uniqueness check leaves this cloud service unstarted,
                        // while the rest of StartPayServer below still runs.
                    }
                    if (isOnlyCode)
                    {
                        isBool = true;
                        // Appending "" turns the park id into a string, so a null parkId becomes
                        // an empty string, not null.
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.rryb.rrybYunInfo.parkId + "";//人人优泊平台分配的车场编号
                        if (!string.IsNullOrEmpty(Park_common.entity.otherPay.rryb.rrybYunInfo.parkName))
                        {
                            ParkConfig.ParkServer_DingZhi_JieKou51_parkName = Park_common.entity.otherPay.rryb.rrybYunInfo.parkName;
                        }
                        isFrame = false;
                        otherPay.pay.rrybyun.Down_rrybYun.Start();//开启udp监听
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                        }
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                        RunLog.Save("通知已订阅");
                    }
                    else
                    {
                        NetWorkLog.Save("人人优泊校验车场编号是否唯一在线失败,禁止连接服务器");
                        // The warning box blocks this thread until the user closes it. After that
                        // the custom-interface, PAS, ETC and local socket steps below still run.
                        MessageBox.Show("校验车场编号是否唯一在线失败，禁止连接服务器！", "系统提示",
                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                // Custom interface 2 connects with its own IP, port, user name, password and park
                // id, then runs Init. It subscribes the notification handlers only when no cloud
                // branch has already done so.
                if (ParkConfig.ParkServer_DingZhi_JieKou2_Open == 1)
                {
                    otherPay.定制项目.接口2_福建南安接口.DingZhi_JieKou2_Down.Connection(ParkConfig.ParkServer_DingZhi_JieKou2_IP, ParkConfig.ParkServer_DingZhi_JieKou2_Port, ParkConfig.ParkServer_DingZhi_JieKou2_UserName, ParkConfig.ParkServer_DingZhi_JieKou2_PassWord, ParkConfig.ParkServer_DingZhi_JieKou2_ParkID);
                    otherPay.定制项目.接口2_福建南安接口.DingZhi_JieKou2_Down.Init();
                    if (isFrame)
                    {
                        isFrame = false;
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                        }
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                        RunLog.Save("通知已订阅");
                    }
                }

                // These custom interfaces are not started here. This block only makes sure the
                // notification handlers are subscribed when any of the listed interfaces is
                // switched on.
                if (ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou5_Open == 1
                    || ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou43_Open == 1
                    || ParkConfig.ParkServer_DingZhi_JieKou44_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou28_Open == 1
                    || ParkConfig.ParkServer_DingZhi_JieKou52_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1
                    || ParkConfig.ParkServer_DingZhi_JieKou74_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou78_Open == 1
                    || ParkConfig.ParkServer_DingZhi_JieKou100_Open == 1)
                {
                    if (isFrame)
                    {
                        isFrame = false;
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                        }
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                        RunLog.Save("通知已订阅");
                    }
                }
                // Enabling PAS turns off the JieKou51 upload and deletes every cType 50000 row.
                // Because this runs before the JieKou51 block, that block and the upload step near
                // the end are both skipped.
                if (ParkConfig.ParkYunPayType_PAS == 1)
                {
                    isBool = false;
                    ParkConfig.ParkServer_DingZhi_JieKou51_Open = 0;
                    Park_common.unit.DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=50000");
                    Down_Pas.Start();

                    if (isFrame)
                    {
                        isFrame = false;
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                        }
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                        // The long remote-open and capture subscriptions are made here only while
                        // isFrame is still true. If a cloud branch subscribed first, these two
                        // handlers are not added by this block.
                        MyDelegate.onReceiveLongRemoteOpen += ReceiveLongRemoteOpen;//远程开关闸-延长开闸
                        MyDelegate.onReceiveCapture += ReceiveCapture;//订阅车场智能端抓拍结果推送消息
                        RunLog.Save("通知已订阅");
                    }
                }
                if (ParkConfig.ParkServer_DingZhi_JieKou51_Open == 1)
                {
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkId))
                    {
                        // With no id from any cloud platform, the result of GetCPUID is used as
                        // the park id.
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkId = GetCPUID();
                    }
                    // Deleting the row first and then inserting it keeps exactly one parkId row
                    // (id 50000). Single quotes are doubled so the value stays inside the SQL
                    // string literal.
                    Park_common.unit.DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=50000 and id=50000");
                    Park_common.unit.DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50000,50000,'parkId','" + (ParkConfig.ParkServer_DingZhi_JieKou51_parkId + "").Replace("'", "''") + "')");
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                    {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = ParkConfig.ParkServer_DingZhi_JieKou51_parkId + "停车场";
                    }
                    if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName))
                    {
                        // A name longer than 20 characters is cut to its first 20 and given the
                        // suffix "停车场". For example, a 25-character name becomes a 23-character
                        // one, while a name of 20 characters or fewer stays unchanged.
                        if (ParkConfig.ParkServer_DingZhi_JieKou51_parkName.Length > 20)
                        {
                            ParkConfig.ParkServer_DingZhi_JieKou51_parkName = ParkConfig.ParkServer_DingZhi_JieKou51_parkName.Substring(0, 20) + "停车场";
                        }
                    }
                    // The name row (id 50001) is replaced the same way as the id row above, with
                    // delete then insert and quotes doubled.
                    Park_common.unit.DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=50000 and id=50001");
                    Park_common.unit.DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50001,50000,'parkName','" + (ParkConfig.ParkServer_DingZhi_JieKou51_parkName + "").Replace("'", "''") + "')");
                }
                if (ParkConfig.ParkNetPay_ETC1_Open == 1 || ParkConfig.ParkNetPay_ETC2_Open == 1 || ParkConfig.ParkNetPay_ETC3_Open == 1 || ParkConfig.ParkNetPay_ETC4_Open == 1)
                {
                    // ETC2 and ETC4 load their device info and ETC3 opens its client connections.
                    // ETC1 gets no set-up call here and only affects the payment subscription
                    // below.
                    if (ParkConfig.ParkNetPay_ETC2_Open == 1)
                    {
                        ETC2.InitDeviceInfo();
                    }
                    if (ParkConfig.ParkNetPay_ETC4_Open == 1)
                    {
                        ETC4.InitDeviceInfo();
                    }
                    if (ParkConfig.ParkNetPay_ETC3_Open == 1)
                    {
                        ETC3ClientList.Connection();
                    }
                    //etc订阅支付
                    if (ParkConfig.ParkTemp_charge_OutWay == 2 && isFrame)
                    {
                        MyDelegate.onPayMsg -= PayMsg;
                        MyDelegate.onPayMsg += PayMsg;
                    }
                }
                // The local socket service starts only for type 0, not type 2. Like the port
                // above, the server port must parse as a ushort.
                if (ParkConfig.ParkNetPay_Type == 0)
                {
                    SocketService.Init();
                    SocketService.Connection(ParkConfig.ParkNetPay_ServerIP, ushort.Parse(ParkConfig.ParkNetPay_ServerPort + ""));
                }
                // In the local branch the entry/exit upload job always starts. In the remote
                // branch below it starts only when custom interface 18 is switched on.
                UploadInOutToServerQuartz.Start();
            }
            else if (ParkConfig.ParkNetPay_Type == 1)//远程查询支付(内网穿透)
            {
                SocketClient.Init();
                SocketClient.Connection(ParkConfig.ParkNetPay_ServerIP, ushort.Parse(ParkConfig.ParkNetPay_ServerPort + ""));
                // Handlers are subscribed only when the client object exists and IsServerStart
                // reports the server running. Otherwise isFrame stays true and the fallback near
                // the end attaches only the remote-gate handlers.
                if (SocketClient.client != null)
                {
                    if (SocketClient.IsServerStart())
                    {
                        isFrame = false;
                        if (ParkConfig.ParkTemp_charge_OutWay == 2)
                        {
                            MyDelegate.onPayMsg += PayMsg;//接收线上缴费通知
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;//接收线上缴费优惠券通知
                        }
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;//入场出场通知
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                        MyDelegate.onReceiveLongRemoteOpen += ReceiveLongRemoteOpen;//远程开关闸-延长开闸
                    }
                }
                if (ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1)
                {
                    UploadInOutToServerQuartz.Start();
                }
            }

            // This check runs for every net pay type. The id and name rows are written to the
            // database only in the local branch, so with type 1 the upload uses whatever values
            // ParkConfig already holds.
            if (ParkConfig.ParkServer_DingZhi_JieKou51_Open == 1)//定制接口51-链泊云上传
            {
                otherPay.定制项目._2023.接口51_链泊云上传.DingZhi_JieKou51_Upload.UploadParkInfo();
            }
            if (ParkConfig.ParkPlate_ControlReadCode_Open == 1)//车牌主动读取服务
            {
                // Removing the handler before adding it keeps ReadCodeServerMsg from being
                // attached twice if StartPayServer is called more than once.
                ReadCodeServer.onReadCodeServer -= ReadCodeServerMsg;
                ReadCodeServer.onReadCodeServer += ReadCodeServerMsg;
                ReadCodeServer.Start();
            }
            // This fallback runs only when no earlier block subscribed anything. It attaches the
            // normal and long remote gate-open handlers but not the payment, discount or
            // entry/exit handlers.
            if (isFrame)
            {
                isFrame = false;
                MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;//远程开关闸
                MyDelegate.onReceiveLongRemoteOpen += ReceiveLongRemoteOpen;//远程开关闸-延长开闸
            }
            // Custom interface 3 starts last. It depends only on its own switch, not on the net
            // pay type or on which handlers were subscribed.
            if (ParkConfig.ParkServer_DingZhi_JieKou3_Open == 1)
            {
                otherPay.定制项目.接口3_江西鹰潭海康接口.DingZhi_JieKou3_Down.Start();//DIY项目3：订阅车辆出场信息
            }
            #endregion
        }
    }
}
