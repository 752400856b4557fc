/*
 * Starts and stops the park's network payment links chosen by configuration, and routes codes
 * scanned at lane readers. StartPayServer branches on ParkNetPay_Type. Types 0 and 2 start the
 * cloud provider picked by ParkYunPayType, then ETC devices, custom interfaces, the PAS service,
 * the JieKou51 park record and an upload job. Type 1 connects a socket client instead. A local
 * isOpen flag records whether the shared MyDelegate handlers were already subscribed, so later
 * blocks skip or re-add them rather than stack them. StopPayServer mirrors the start branches by
 * re-reading the same config values, so those values must not change between the two calls.
 */
using System;
using System.Windows.Forms;
using Park_charge.logs;
using Park_charge.otherEquipment.readCode1;
using Park_charge.otherPay.bolian;
using Park_charge.otherPay.bsyun;
using Park_charge.otherPay.common;
using Park_charge.otherPay.etc.etc2;
using Park_charge.otherPay.etc.etc3;
using Park_charge.otherPay.health;
using Park_charge.otherPay.jtcyun;
using Park_charge.otherPay.dravalor;
using Park_charge.otherPay.myClient;
using Park_charge.otherPay.myServer;
using Park_charge.otherPay.tzhyun;
using Park_charge.otherPay.zongyun;
using Park_charge.otherPay.定制项目.接口3_江西鹰潭海康接口;
using Park_charge.quartz.netPay;
using Park_common.config;
using Park_common.unit;
using Park_charge.otherPay.etc.etc1;

namespace Park_charge
{
    public partial class Form_XJMain : Form
    {
        /// <summary>
        /// Reads only ParkConfig values and subscribes this form's handlers to the static
        /// MyDelegate events. Many steps write back into ParkConfig, such as the JieKou51 park id
        /// and name, and later blocks depend on those writes.
        /// </summary>
        public void StartPayServer()
        {
            // True means no branch has wired the handler set yet. Each branch that wires the
            // handlers clears it. If it is still true at the end, only ReceiveRemoteOpen gets
            // subscribed.
            bool isOpen = true;
            // Types 0 and 2 share this path. The only difference is that type 0 also starts
            // SocketService further down.
            if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2) {
                bool isScenic = false;
                // Each provider branch copies its park id into the JieKou51 park id and fills an
                // empty name with a provider prefix, id and suffix. It then starts that provider
                // and wires the handlers. Values outside 1 to 8 start no provider and leave isOpen
                // true.
                if (ParkConfig.ParkYunPayType == 1) {
                    isScenic = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.otherPay.dravalor.entity.DravaLorInfo.parkNumber;
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName)) {
                        // For example, a parkNumber of A01 with no configured name gives the
                        // prefix, then A01, then the suffix. A name that is already configured is
                        // kept.
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "科云_" + ParkConfig.ParkServer_DingZhi_JieKou51_parkId + "停车场";
                    }
                    isOpen = false;

                    SocketClient_KY.Init();
                    // Init runs before Connection. The delay separates the two calls.
                    DateUtil.Delay(300);
                    // The port goes through ToString and ushort.Parse, so a value outside 0 to
                    // 65535 throws OverflowException and stops the rest of startup.
                    SocketClient_KY.Connection(Park_common.otherPay.dravalor.entity.DravaLorInfo.IPAddress, ushort.Parse(Park_common.otherPay.dravalor.entity.DravaLorInfo.Port.ToString()));
                    Park_charge.Quartz.Quartz_KY.Start();

                    // PayMsg and discount tickets are wired only when temporary charges leave by
                    // way 2. In/out and remote-open notifications are wired whatever the way.
                    if(ParkConfig.ParkTemp_charge_OutWay == 2){
                        MyDelegate.onPayMsg += PayMsg;
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                    }

                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                } else if (ParkConfig.ParkYunPayType == 2) {//PP云
                    isScenic = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.ppyun.PPYunInfo.ParkID;
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName)) {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "PP云_" + ParkConfig.ParkServer_DingZhi_JieKou51_parkId + "停车场";
                    }
                    isOpen = false;

                    // Kept in the instance field. StopPayServer calls createPYunAPI again before
                    // Shutdown.
                    instance = createPYunAPI();
                    instance.Startup(Park_common.entity.otherPay.ppyun.PPYunInfo.ParkID, Park_common.entity.otherPay.ppyun.PPYunInfo.AppSecret);

                    if (ParkConfig.ParkTemp_charge_OutWay == 2) {
                        MyDelegate.onPayMsg += PayMsg;
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                    }
                    
                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                } else if (ParkConfig.ParkYunPayType == 3) {//泊链云
                    isScenic = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID;

                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName)) {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "泊链云_" + ParkConfig.ParkServer_DingZhi_JieKou51_parkId + "停车场";
                    }
                    isOpen = false;

                    Upload_BL.Init();

                    if (ParkConfig.ParkTemp_charge_OutWay == 2) {
                        MyDelegate.onPayMsg += PayMsg;
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                    }

                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                    // ReceiveCapture is subscribed only for provider types 3 and 7 and in the PAS
                    // block.
                    MyDelegate.onReceiveCapture += ReceiveCapture;
                } else if (ParkConfig.ParkYunPayType == 4) {//顺云
                    isScenic = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.zongyun.ZongYunInfo.parking_id;

                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName)) {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "顺云_" + ParkConfig.ParkServer_DingZhi_JieKou51_parkId + "停车场";
                    }
                    isOpen = false;

                    Upload_ZY.SDKLogin();

                    if (ParkConfig.ParkTemp_charge_OutWay == 2) {
                        MyDelegate.onPayMsg += PayMsg;
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                    }

                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                } else if (ParkConfig.ParkYunPayType == 5) {//优泊云
                    isScenic = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.prirelin.prireLinInfo.parkNumber;

                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName)) {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "优泊云_" + ParkConfig.ParkServer_DingZhi_JieKou51_parkId + "停车场";
                    }
                    isOpen = false;

                    // Stored in a field so StopPayServer can call Stop on this same object. Other
                    // providers use static Start and Stop.
                    down_YBYun = new Park_charge.otherPay.prirelin.Down_YBYun();
                    down_YBYun.Start();

                    if (ParkConfig.ParkTemp_charge_OutWay == 2) {
                        MyDelegate.onPayMsg += PayMsg;
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                    }

                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                } else if (ParkConfig.ParkYunPayType == 6) {//停智慧
                    isScenic = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber;

                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName)) {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "停智慧_" + ParkConfig.ParkServer_DingZhi_JieKou51_parkId + "停车场";
                    }
                    isOpen = false;

                    Down_TZH.Start();

                    if (ParkConfig.ParkTemp_charge_OutWay == 2) {
                        MyDelegate.onPayMsg += PayMsg;
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                    }

                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                } else if (ParkConfig.ParkYunPayType == 7) {//捷停车
                    isScenic = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.jtcyun.JTCYunInfo.parkId;

                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName)) {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = "捷停车_" + ParkConfig.ParkServer_DingZhi_JieKou51_parkId + "停车场";
                    }
                    isOpen = false;

                    Down_JTC.Start();

                    if (ParkConfig.ParkTemp_charge_OutWay == 2) {
                        MyDelegate.onPayMsg += PayMsg;
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                    }

                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                    MyDelegate.onReceiveCapture += ReceiveCapture;
                } else if (ParkConfig.ParkYunPayType == 8) {//贝顺云
                    isScenic = true;
                    ParkConfig.ParkServer_DingZhi_JieKou51_parkId = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.parkId;

                    // Unlike the other providers, a non-empty provider name here overrides any
                    // configured name. An empty one leaves the config name unchanged, and the
                    // JieKou51 block may later fill a default.
                    if (!string.IsNullOrEmpty(Park_common.entity.otherPay.bayshuncyun.BSYunInfo.parkName)) {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.parkName;
                    }
                    isOpen = false;

                    Down_BS.Start();

                    if (ParkConfig.ParkTemp_charge_OutWay == 2) {
                        MyDelegate.onPayMsg += PayMsg;
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                    }

                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                }

                // ETC2 and ETC4 only load device info, while ETC3 opens client connections.
                // StopPayServer later disconnects only ETC3.
                if (ParkConfig.ParkNetPay_ETC1_Open == 1 || ParkConfig.ParkNetPay_ETC2_Open == 1 || ParkConfig.ParkNetPay_ETC3_Open == 1 || ParkConfig.ParkNetPay_ETC4_Open == 1) {
                    if (ParkConfig.ParkNetPay_ETC2_Open == 1) {
                        ETC2.InitDeviceInfo();
                    }

                    if (ParkConfig.ParkNetPay_ETC4_Open == 1) {
                        ETC4.InitDeviceInfo();
                    }

                    if (ParkConfig.ParkNetPay_ETC3_Open == 1) {
                        ETC3ClientList.Connection();
                    }

                    // PayMsg is added only when no provider branch wired it. isOpen stays true
                    // here, so later blocks still wire the other handlers and remove PayMsg before
                    // re-adding it.
                    if (ParkConfig.ParkTemp_charge_OutWay == 2 && isOpen) {
                        MyDelegate.onPayMsg += PayMsg;
                    }
                }

                if (ParkConfig.ParkServer_DingZhi_JieKou2_Open == 1) {
                    Park_charge.otherPay.定制项目.接口2_福建南安接口.DingZhi_JieKou2_Down.Connection(ParkConfig.ParkServer_DingZhi_JieKou2_IP, ParkConfig.ParkServer_DingZhi_JieKou2_Port, ParkConfig.ParkServer_DingZhi_JieKou2_UserName, ParkConfig.ParkServer_DingZhi_JieKou2_PassWord, ParkConfig.ParkServer_DingZhi_JieKou2_ParkID);
                    Park_charge.otherPay.定制项目.接口2_福建南安接口.DingZhi_JieKou2_Down.Init();

                    if (isOpen) {
                        isOpen = false;
                        if (ParkConfig.ParkTemp_charge_OutWay == 2) {
                            // Removing first keeps a single PayMsg subscription when the ETC block
                            // already added one. Removing a handler that is not subscribed does
                            // nothing.
                            MyDelegate.onPayMsg -= PayMsg;
                            MyDelegate.onPayMsg += PayMsg;
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                        }
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                    }
                }

                // For these custom interfaces this method only wires the handlers. It opens no
                // connection for them.
                if (ParkConfig.ParkServer_DingZhi_JieKou1_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou5_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou9_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou43_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou44_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou28_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou52_Open == 1 || ParkConfig.ParkServer_DingZhi_JieKou60_Open == 1) {
                    if (isOpen) {
                        isOpen = false;
                        if (ParkConfig.ParkTemp_charge_OutWay == 2) {
                            MyDelegate.onPayMsg -= PayMsg;
                            MyDelegate.onPayMsg += PayMsg;
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                        }
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                    }
                }

                // PAS forces JieKou51 off, so the park-record block below and the upload step
                // after it are skipped. Its delete removes every cType 50000 row, including the
                // parkId and parkName rows a previous start wrote.
                if (ParkConfig.ParkYunPayType_PAS == 1) {//pas扣费云
                    isScenic = false;
                    ParkConfig.ParkServer_DingZhi_JieKou51_Open = 0;
                    DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=50000");
                    Park_charge.otherPay.pas.Down_Pas.Start();
                    
                    if (isOpen) {
                        isOpen = false;
                        if (ParkConfig.ParkTemp_charge_OutWay == 2) {
                            MyDelegate.onPayMsg -= PayMsg;
                            MyDelegate.onPayMsg += PayMsg;
                            MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                        }
                        MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                        MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                        MyDelegate.onReceiveCapture += ReceiveCapture;
                    }
                }

                // Stores the park id as row 50000 and the name as row 50001 under cType 50000.
                // Deleting each row before inserting it means a restart replaces the rows instead
                // of duplicating them.
                if (ParkConfig.ParkServer_DingZhi_JieKou51_Open == 1) {
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkId)) {
                        // Used only when no provider branch supplied a park id.
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkId = GetCPUID();
                    }
                    DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=50000 and id=50000");
                    // Values are spliced into the SQL text, so single quotes are doubled first.
                    DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50000,50000,'parkId','" + EscapeSqlValue(ParkConfig.ParkServer_DingZhi_JieKou51_parkId) + "')");
                    if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName)) {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = ParkConfig.ParkServer_DingZhi_JieKou51_parkId + "停车场";
                    }
                    // A 25-character name becomes its first 20 characters plus the 3-character
                    // suffix, which gives 23 characters. Names of 20 characters or fewer are kept
                    // whole.
                    if(!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou51_parkName) && ParkConfig.ParkServer_DingZhi_JieKou51_parkName.Length > 20) {
                        ParkConfig.ParkServer_DingZhi_JieKou51_parkName = ParkConfig.ParkServer_DingZhi_JieKou51_parkName.Substring(0, 20) + "停车场";
                    }
                    DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where cType=50000 and id=50001");
                    DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50001,50000,'parkName','" + EscapeSqlValue(ParkConfig.ParkServer_DingZhi_JieKou51_parkName) + "')");
                }

                // Only the type 0 path runs the channel server socket.
                if (ParkConfig.ParkNetPay_Type == 0) {//新通道服务器
                    SocketService.Init();
                    SocketService.Connection(ParkConfig.ParkNetPay_ServerIP, ushort.Parse(ParkConfig.ParkNetPay_ServerPort.ToString()));
                }

                // Starts the in/out upload job for both type 0 and type 2.
                UploadInOutToServerQuartz.Start();
            } else if (ParkConfig.ParkNetPay_Type == 1) {//原通道客户端
                // Type 1 connects as a client to the configured server IP and port. The port is
                // parsed the same way as the provider port above.
                SocketClient.Init();
                SocketClient.Connection(ParkConfig.ParkNetPay_ServerIP, ushort.Parse(ParkConfig.ParkNetPay_ServerPort.ToString()));

                // Handlers are wired only when the client exists and the server reports started.
                // Otherwise the fallback below wires only ReceiveRemoteOpen.
                if (SocketClient.client != null && SocketClient.IsServerStart()) {
                    isOpen = false;
                    if (ParkConfig.ParkTemp_charge_OutWay == 2) {
                        MyDelegate.onPayMsg += PayMsg;
                        MyDelegate.onReceiveDiscountTicket += ReceiveDiscountTicket;
                    }
                    MyDelegate.onReceiveInOrOutPark += ReceiveInOrOutPark;
                    MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
                }
                // On the client path the upload job runs only when JieKou18 is on, whereas types 0
                // and 2 always start it.
                if (ParkConfig.ParkServer_DingZhi_JieKou18_Open == 1) {
                    Park_charge.quartz.netPay.UploadInOutToServerQuartz.Start();
                }
            }

            // Runs for every net pay type. On the type 0 and 2 path it comes after the park id and
            // name have been settled and stored above.
            if (ParkConfig.ParkServer_DingZhi_JieKou51_Open == 1) {
                Park_charge.otherPay.定制项目._2023.接口51_链泊云上传.DingZhi_JieKou51_Upload.UploadParkInfo();
            }

            if (ParkConfig.ParkPlate_ControlReadCode_Open == 1) {
                // Removing before adding keeps one ReadCodeServerMsg subscription if
                // StartPayServer runs more than once.
                ReadCodeServer.onReadCodeServer -= ReadCodeServerMsg;
                ReadCodeServer.onReadCodeServer += ReadCodeServerMsg;
                ReadCodeServer.Start();
            }
            // Keeps remote gate opening available even when no payment link wired handlers.
            if (isOpen) {
                isOpen = false;
                MyDelegate.onReceiveRemoteOpen += ReceiveRemoteOpen;
            }

             // Started last here. StopPayServer stops it last as well.
             if (ParkConfig.ParkServer_DingZhi_JieKou3_Open == 1) {
                 DingZhi_JieKou3_Down.Start();//江西鹰潭海康接口
             }
        }

        /// <summary>
        /// Doubles every single quote, so O'Park becomes O''Park. Null passes through, and string
        /// concatenation then inserts it as empty text between the quotes.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Picks what to stop by re-reading the same config values StartPayServer used. It leaves
        /// the MyDelegate handlers subscribed.
        /// </summary>
        public void StopPayServer()
        {
            if (ParkConfig.ParkNetPay_Type == 0 || ParkConfig.ParkNetPay_Type == 2) {
                if (ParkConfig.ParkYunPayType == 1) {
                    SocketClient_KY.UnConnection();
                }else if (ParkConfig.ParkYunPayType == 2) {
                    // Gets an instance through createPYunAPI, shuts it down, then clears the
                    // field.
                    instance = createPYunAPI();
                    instance.Shutdown();
                    instance = null;
                } else if (ParkConfig.ParkYunPayType == 3) {
                    Upload_BL.UnInit();
                } else if (ParkConfig.ParkYunPayType == 4) {
                    Upload_ZY.SDKLogout();
                } else if (ParkConfig.ParkYunPayType == 5) {
                    // Stops the object StartPayServer stored in down_YBYun.
                    down_YBYun.Stop();
                } else if (ParkConfig.ParkYunPayType == 6) {
                    Down_TZH.Stop();
                } else if (ParkConfig.ParkYunPayType == 7) {
                    Down_JTC.Stop();
                } else if (ParkConfig.ParkYunPayType == 8) {
                    Down_BS.Stop();
                }

                if (ParkConfig.ParkNetPay_Type == 0) {
                    SocketService.UnConnection();
                }

                // Only ETC3 keeps open connections that need closing. ETC2 and ETC4 have no stop
                // step.
                if (ParkConfig.ParkNetPay_ETC3_Open == 1) {
                    if (ParkConfig.ParkNetPay_ETC3_Open == 1) {
                        ETC3ClientList.UnConnection();
                    }
                }

                if (ParkConfig.ParkServer_DingZhi_JieKou2_Open == 1) {
                    Park_charge.otherPay.定制项目.接口2_福建南安接口.DingZhi_JieKou2_Down.UnConnection();
                }

                // Stops the PAS download service. The cType 50000 rows it deleted at start stay
                // deleted.
                if (ParkConfig.ParkYunPayType_PAS == 1) {//pas扣费云
                    Park_charge.otherPay.pas.Down_Pas.Stop();
                }
            } else if (ParkConfig.ParkNetPay_Type == 1) {
                // On the client path only the socket client is disconnected.
                SocketClient.UnConnection();
            }
            // Unsubscribes before stopping so no reader message reaches this form after the server
            // stops.
            if (ParkConfig.ParkPlate_ControlReadCode_Open == 1) {
                ReadCodeServer.onReadCodeServer -= ReadCodeServerMsg;
                ReadCodeServer.Stop();
            }

             if (ParkConfig.ParkServer_DingZhi_JieKou3_Open == 1) {
                 DingZhi_JieKou3_Down.Stop();
             }
        }

        //处理读码器数据
        private void ReadCodeServerMsg(string msg, string IP, string deviceIP, int deviceType, bool IsNetWork)
        {
            // Every reader message is logged with camera IP, reader IP and device type before the
            // lane lookup.
            HLog.Save("数据：" + msg + "|相机IP：" + IP + "|读头IP：" + deviceIP + "|deviceType=" + deviceType + "|IsNetWork=" + IsNetWork);
            // Stays -1 when no lane matches. Both branches below treat -1 as not found.
            int index = -1;//根据IP找到index
            foreach(var controlKey in controlList.Keys) {
                // Takes the first lane whose camera IP matches and that is an exit lane (cIOType
                // 2) or an entry lane that charges. For device types 2 and 3 any lane with that IP
                // matches. For example, a payment code from an entry lane with inControlPayCharge
                // 0 finds no index.
                if ((controlList[controlKey].cIOType == 2 || controlList[controlKey].controlOther.inControlPayCharge == 1 || deviceType == 2 || deviceType == 3) && controlList[controlKey].cCameraIP.Equals(IP)) {//查找出场车道、入场计费车道
                    index = controlKey;
                    break;
                }
            }

             // Health-code readers hand off to HealthUtil with the lane index and return. An
             // unknown lane is only logged.
             if (deviceType == 2 || deviceType == 3) {//健康码
                    if(index >= 0) {
                        HealthUtil.ReceiveReadCodeData(index, deviceIP, msg, deviceType);
                        return;
                    } else {
                        RunLog.Save("车道未找到" + "|扫健康码：" + msg + "|车道IP：" + IP);
                    }
             } else {//出场读码
                // A payment code is applied only when the lane has a vehicle in InOutPlateList,
                // meaning one is currently leaving. Otherwise the code is logged with the index,
                // which may be -1.
                if(index >= 0 && InOutPlateList.ContainsKey(index)) {
                    MsgCodeEvent(InOutPlateList[index], msg);
                } else {
                    RunLog.Save("此车道没有车辆正在出场" + "|监听到付款码：" + msg + "|车道IP：" + IP + "|index=" + index);
                }
            }
        }
    }
}
