/*
 * Loads the ETC antenna devices from the database into a static map and creates one ETC3Client per
 * device. It also wires the static delegates that each client raises when it connects and when
 * data arrives. A connect sends the first query to the antenna. Each received frame is dispatched
 * on the command byte at offset 4: the replies drive the PSAM authorization and antenna-open
 * sequence, cache the latest OBU read per device, and report payment results. All state is static
 * and shared. Connection must run before SendMsg can reach any device, and ClientMsgReceive is
 * serialized by a lock because every client delivers frames through it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Park_cameraSDK.HandWare;
using Park_charge.logs;
using Park_common.unit;

namespace Park_charge.otherPay.etc.etc3
{
    /// <summary>
    /// Has only static members. Devices are identified everywhere by the database id, which is
    /// passed as Key to the ETC3Client constructor and returned in every callback.
    /// </summary>
    public class ETC3ClientList
    {
        /// <summary>
        /// 设备信息
        /// </summary>
        public class DeviceInfo
        {
            public long id { get; set; }
            public string etcIP { get; set; }
            /// <summary>
            /// Parsed with int.TryParse, so a missing or non-numeric port becomes 0. Connection
            /// casts it to ushort, so a value above 65535 wraps.
            /// </summary>
            public int etcPort { get; set; }
            public int etcTxPower { get; set; }
            public int etcPLLChannelID { get; set; }

        }
        /// <summary>
        /// obu信息
        /// </summary>
        public class obuInfo
        {
            /// <summary>
            /// Holds the device key rather than an OBU-specific id, because the B4 handler stores
            /// entries keyed by device.
            /// </summary>
            public long id { get; set; }
            public string obuID { get; set; }
            public string plateNumber { get; set; }
            public decimal money { get; set; }

        }

        /// <summary>
        /// 设备信息容器
        /// </summary>
        static public Dictionary<long, DeviceInfo> DeviceInfoList = null;
        /// <summary>
        /// 客户端容器
        /// </summary>
        static Dictionary<long, ETC3Client> ClientList = null;
        /// <summary>
        /// Guards ClientMsgReceive. Each ETC3Client raises OnReceive from its own socket events, so
        /// frames from several antennas can arrive at the same time and would otherwise parse into
        /// the shared dictionaries together.
        /// </summary>
        static readonly object syncRoot = new object();


        /// <summary>
        /// PSAM/SD容器
        /// </summary>
        static public Dictionary<long, ETC3.PSAMINFO> sAMINFOList = null;

        /// <summary>
        /// Key is the device id from DeviceInfoList. It is the id the ETC3Client was constructed
        /// with, so callbacks can look up the device's IP and settings.
        /// </summary>
        public delegate void DETCClient(byte[] bytes,long Key);
        public delegate void DETCClient_OnConnect(long Key);
        public delegate void OnPaySuccess(long Key,String obuID);
        /// <summary>
        /// Invoked by ETC3Client.OnReceive and ETC3Client.OnConnect. These stay null until
        /// Connection hooks them, and the clients skip null delegates, so frames arriving before
        /// that are dropped.
        /// </summary>
        public static DETCClient onETClient;
        public static DETCClient_OnConnect onConnect ;
       public static OnPaySuccess onPaySuccess;

        /// <summary>
        /// Byte offset of the command code in every frame. A frame must be longer than this to
        /// carry a command.
        /// </summary>
        const int bLen = 4;
        /// <summary>
        /// 连接
        /// </summary>
        public static void Connection()
        {///获取配置信息
            // Loads the device list lazily. Without the load, the check below would find no
            // devices and no clients would be created.
            if (DeviceInfoList == null)
            {
                InitDeviceInfo();
            }
            // With no configured antennas, nothing is created or hooked, and SendMsg later finds
            // no clients.
            if ((DeviceInfoList != null) && (DeviceInfoList.Count > 0))
            {
                // Replaced with a new map on each call, so the ContainsKey check below only skips
                // keys already added in this pass.
                ClientList = new Dictionary<Int64, ETC3Client>();
                ///定义回调函数
                onETClient -= new DETCClient(ClientMsgReceive);
                onETClient += new DETCClient(ClientMsgReceive);
                onConnect -= new DETCClient_OnConnect(OnConnect);
                onConnect += new DETCClient_OnConnect(OnConnect);
                onPaySuccess -= new OnPaySuccess(ETC3.PaySuccess);
                onPaySuccess += new OnPaySuccess(ETC3.PaySuccess);
                foreach (KeyValuePair<long, DeviceInfo> de in DeviceInfoList)
                {
                    if (!ClientList.ContainsKey(de.Key))
                    {
                        // The device key travels with the client so its connect and receive events
                        // can be mapped back to this device.
                        ETC3Client client = new ETC3Client(de.Key);
                        client.Init(de.Value.etcIP, (ushort)de.Value.etcPort);
                        // Connects synchronously. A failed connect is only logged by the client,
                        // and the client is stored anyway, so a later ETC3Client.SendMsg on it
                        // attempts to reconnect.
                        client.Connection();
                        ClientList.Add(de.Key, client);
                    }
                }
            }

        }
        /// <summary>
        /// 断开连接
        /// </summary>
        public static void UnConnection()
        {
            // Clients stay in the map after disconnecting. ETC3Client.UnConnection sets its
            // manualStop flag, so its OnClose does not start the automatic reconnect.
            if (ClientList != null && ClientList.Count > 0)
            {
                foreach (KeyValuePair<long, ETC3Client> de in ClientList)
                {
                    de.Value.UnConnection();
                }
            }
        }

        /// <summary>
        /// 连接回调
        /// </summary>
        /// <param name="Key"></param>
        static void OnConnect(long Key)
        {
            // Runs on the client's connect event. It starts the command exchange with the antenna,
            // and the antenna's replies come back through ClientMsgReceive.
            if (DeviceInfoList != null && DeviceInfoList.Count > 0)
            {
                if (DeviceInfoList.ContainsKey(Key))
                {
                    ETC3.CMD_C0(DeviceInfoList[Key]);////查询版本信息
                }
            }
        }
        /// <summary>
        /// 接收信息回调
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="Key"></param>
        static void ClientMsgReceive(byte[] bytes,long Key)
        {
            // The whole parse, including the commands it sends and the dictionary updates, runs
            // under the lock. A slow step here delays frames from every antenna.
            lock (syncRoot)
            {

                if (DeviceInfoList != null && DeviceInfoList.Count > 0)
                {
                    // Frames from keys missing in the device map, and null buffers, are ignored.
                    // They are not logged either, because the log line needs the device IP.
                    if (DeviceInfoList.ContainsKey(Key) && bytes != null)
                    {
                        String hexStr = HandUtil.ByteToHexStr(bytes);
                        NetWorkLog.Save("收到ETC天线数据" +
                                       "  " + DeviceInfoList[Key].etcIP + " |数据内容：" + hexStr
                                       );
                        
                        // The command byte sits at index 4, so the frame needs at least 5 bytes.
                        // Frames of 4 bytes or fewer are logged above and then dropped.
                        if (bytes.Length <= bLen)
                        {
                            return;
                        }
                        //成功获取命令码
                        switch (bytes[bLen].ToString("X2"))
                        {
                               
                            // Command codes are compared as two-digit uppercase hex text, for
                            // example byte 0xB0 becomes "B0". A code with no case is logged and
                            // otherwise ignored.
                            case "B0":////初始化信息返回命令
                                {
                                    // The status byte is read at index 16, which needs at least 17
                                    // bytes. A shorter B0 frame sends nothing, and the
                                    // authorization and open sequence does not continue.
                                    if (bytes.Length >= 17)
                                    {
                                        String PSAM_AUTH_STAT = bytes[16].ToString("X2");
                                        NetWorkLog.Save("ETC天线初始化天线解析  "  
                                            + DeviceInfoList[Key].etcIP
                                            + " |PSAM授权状态："
                                            +(("00".Equals(PSAM_AUTH_STAT))?"正常":"PSAM卡需授权") 
                                            );
                                        // Only "01" starts authorization with CMD_CA. Every other
                                        // value, including unknown ones that the log reports as
                                        // needing authorization, goes straight to CMD_C4 with 1.
                                        if ("01".Equals(PSAM_AUTH_STAT))///需进行授权
                                        {
                                            ETC3.CMD_CA(DeviceInfoList[Key]);
                                        }
                                        else
                                        {
                                            ETC3.CMD_C4(DeviceInfoList[Key],1);
                                        }
                                    }
                                }

                                break;
                            case "B2"://心跳返回命令
                                {
                                    // Reads status bytes 5 to 7. The heartbeat reply is only
                                    // logged and triggers no command.
                                    if (bytes.Length >= 8)
                                    {
                                        String DEV_STAT = bytes[5].ToString("X2");
                                        String DEV_AR_STAT = bytes[6].ToString("X2");
                                        String PSAM_AUTH_STAT = bytes[7].ToString("X2");
                                        NetWorkLog.Save("ETC天线心跳解析  "
                                            + DeviceInfoList[Key].etcIP
                                            + " |设备状态："
                                            + (("00".Equals(DEV_STAT)) ? "设备正常" : "设备异常")
                                            + " |天线开关状态："
                                            + (("00".Equals(DEV_AR_STAT)) ? "关闭" : "打开")
                                            + " |PSAM授权状态："
                                            + (("00".Equals(PSAM_AUTH_STAT)) ? "正常" : "PSAM卡需授权")
                                            );


                                    }
                                }
                                break;
                            case "B4"://收到车载信息
                                {
                                    // 242 bytes covers every read below. The first plate window is
                                    // 34 to 112, the fallback window is 113 to 162, and the
                                    // balance is 163 to 166.
                                    if (bytes.Length < 163 + 79)
                                    {
                                        break;
                                    }
                                    // The OBU id is the four bytes at 5 to 8 as eight hex
                                    // characters. For example, 01 02 0A FF gives "01020AFF".
                                    String obuID = bytes[5].ToString("X2") 
                                        + bytes[6].ToString("X2") 
                                        + bytes[7].ToString("X2") 
                                        + bytes[8].ToString("X2");
                                    byte[] bytesPlateNoSrc = new byte[79];
                                    Array.Copy(bytes, 34, bytesPlateNoSrc, 0, bytesPlateNoSrc.Length);

                                    // Only the first 12 bytes of the 79-byte window at offset 34
                                    // are decoded as the plate.
                                    byte[] bytesPlateNoDest = new byte[12];
                                    Array.Copy(bytesPlateNoSrc, 0, bytesPlateNoDest, 0, bytesPlateNoDest.Length);
                                    // Decoded as GB2312. NUL characters and one fixed character
                                    // sequence are stripped, and then the next line strips spaces.
                                    String platerNumber = System.Text.Encoding.GetEncoding("GB2312").GetString(bytesPlateNoDest).Replace("\0", "").Replace(" @\u0006\u0003", "");
                                    platerNumber = platerNumber.Replace(" ", "");
                                    if (String.IsNullOrEmpty(platerNumber))
                                    {
                                        // Used when the first window yields an empty plate. Offset
                                        // 28 inside a copy starting at 113 means frame bytes 141
                                        // to 152.
                                        byte[] bytesPlateNoSrc_02 = new byte[50];
                                        Array.Copy(bytes, 113, bytesPlateNoSrc_02, 0, bytesPlateNoSrc_02.Length);
                                        Array.Copy(bytesPlateNoSrc_02, 28, bytesPlateNoDest, 0, bytesPlateNoDest.Length);

                                        platerNumber = System.Text.Encoding.GetEncoding("GB2312").GetString(bytesPlateNoDest).Replace("\0", "").Replace(" @\u0006\u0003", "");
                                    }


                                    ////4字节的余额

                                    byte[] bytes1= new byte[4];

                                    // The four balance bytes are little-endian, so they are
                                    // reversed before hex parsing. For example, 10 27 00 00
                                    // becomes 00002710, which is 10000, and that gives a logged
                                    // money value of 100.00.
                                    Array.Copy(bytes, 163, bytes1, 0, bytes1.Length);
                                    Array.Reverse(bytes1);
                                    
                                    String hex = HandUtil.ByteToHexStr(bytes1).Replace(" ", "");
                                    int dec = Convert.ToInt32(hex, 16);
                                    decimal money = (decimal)Math.Round(dec * 0.01, 2);

                                    NetWorkLog.Save("ETC天线车载信息数据帧解析  " + DeviceInfoList[Key].etcIP +
                                        " |OBUID=" + obuID +
                                        "|车牌号码："
                                + platerNumber
                                + "|余额："
                                + money
                                        );

                                    ////缓存车载信息，待支付成功，查询机制时候用

                                    if (ETC3.obuList.ContainsKey(Key))
                                    {
                                        // Replaces any earlier read, so obuList holds only the
                                        // most recent OBU per device.
                                        ETC3.obuList.Remove(Key);
                                    }
                                    obuInfo sys = new obuInfo();
                                    sys.id = Key;
                                    sys.obuID = obuID;
                                    sys.plateNumber = platerNumber;
                                    ETC3.obuList.Add(Key, sys);

                                }
                                break;
                            case "B5"://支付成功返回命令
                                {
                                	///E2 00 00 00 12 B5 00 00 00 00 F1 9D 2F EC 02 10 23 91 ED 03 E3 D0 5D
                                    if (bytes.Length < 11)
                                    {
                                        break;
                                    }
                                	// Needs index 10, which is the reason for the 11-byte minimum.
                                	// The OBU id is built from bytes 5 to 8 as in B4.
                                	String obuID = bytes[5].ToString("X2") + bytes[6].ToString("X2") + bytes[7].ToString("X2") + bytes[8].ToString("X2");
                                    String result = bytes[10].ToString("X2");
                                    // Called before the result is checked, so it runs for both
                                    // successful and failed payments.
                                    ETC3.UnPay(Key);
                                    if ("00".Equals(result))
                                    {
                                        NetWorkLog.Save("ETC天线支付结果解析  " + DeviceInfoList[Key].etcIP +
                                        " |OBUID=" + obuID +
                                        "|支付成功"
                                        );
                                       
                                        // This is ETC3.PaySuccess, hooked in Connection. It
                                        // receives the device key and the OBU id from this frame.
                                        if (onPaySuccess != null)
                                        {
                                            onPaySuccess(Key,obuID);
                                        }
                                    }
                                    else
                                    {
                                        NetWorkLog.Save("ETC天线支付结果解析  " + DeviceInfoList[Key].etcIP +
                                        " |OBUID=" + obuID +
                                        "|支付失败 ：" + result
                                        );
                                    }
                                }
                                break;
                            case "BA"://PSAM/SD授权初始化响应
                                {
                                    // Byte 5 is the authorization-init status. "00" continues into
                                    // authorization, "01" and every other value are only logged.
                                    if (bytes.Length < 6)
                                    {
                                        break;
                                    }
                                    String PSAM_AUTH_STAT = bytes[5].ToString("X2");
                                    if ("00".Equals(PSAM_AUTH_STAT))
                                    {
                                        // The random value ends at index 39, so at least 40 bytes
                                        // are needed. A shorter frame skips authorization without
                                        // logging.
                                        if (bytes.Length < 40)
                                        {
                                            break;
                                        }
                                        NetWorkLog.Save("ETC天线授权初始化返回解析  " + DeviceInfoList[Key].etcIP
                                            + " |需授权,开始授权"
                                            );
                                        // The reply carries 6 bytes at 6, 10 bytes at 12 and 8
                                        // bytes at 32, each turned into hex text without spaces.
                                        // Bytes 22 to 31 are not read.
                                        byte[] psamIdBytes = new byte[6];
                                        Array.Copy(bytes, 6, psamIdBytes, 0, psamIdBytes.Length);
                                        String str_psamID = HandUtil.ByteToHexStr(psamIdBytes).Replace(" ", "");
                                        byte[] psamNoBytes = new byte[10];
                                        Array.Copy(bytes, 12, psamNoBytes, 0, psamNoBytes.Length);
                                        String str_psamNo = HandUtil.ByteToHexStr(psamNoBytes).Replace(" ", "");
                                        byte[] randBytes = new byte[8];
                                        Array.Copy(bytes, 32, randBytes, 0, randBytes.Length);
                                        String str_rand = HandUtil.ByteToHexStr(randBytes).Replace(" ", "");
                                        if (sAMINFOList == null)
                                        {
                                            sAMINFOList = new Dictionary<long, ETC3.PSAMINFO>();
                                        }
                                        /////调用生成mac
                                        ETC3.PSAMINFO sam = ETC3.psamauth_apply(str_psamNo, str_rand);
                                        // When psamauth_apply returns null, nothing is cached and
                                        // CMD_CB is not sent, so authorization stops for this
                                        // device until another BA reply arrives.
                                        if (sam != null)
                                        {
                                            sam.PsamTerminalID = str_psamID;
                                            // Keeps one entry per device, replacing an earlier
                                            // one. The BB handler looks it up by Key to send the
                                            // confirmation.
                                            if (sAMINFOList.ContainsKey(Key))
                                            {
                                                sAMINFOList.Remove(Key);
                                            }
                                            sAMINFOList.Add(Key, sam);
                                            //// 启动授权
                                            ETC3.CMD_CB(DeviceInfoList[Key], sam.mac);
                                        }
                                    }else if ("01".Equals(PSAM_AUTH_STAT))
                                    {
                                        NetWorkLog.Save("ETC天线授权初始化返回解析  " + DeviceInfoList[Key].etcIP
                                            + " |无需授权"
                                            );

                                    }
                                    else
                                    {
                                        NetWorkLog.Save("ETC天线授权初始化返回解析  " + DeviceInfoList[Key].etcIP
                                            + " |初始化授权异常"
                                            );

                                    }
                                }
                                break;
                            case "BB"://PSAM/SD授权申请响应
                                {
                                    //E2 00 00 00 10 BB 00 63 64 00 00 FF 90 00 3D DD 55 06 06 20 C1 2F                                  
                                    if (bytes.Length < 8)
                                    {
                                        break;
                                    }
                                    // Byte 5 is the device status, and bytes 6 and 7 form the card
                                    // result. A non-"00" status skips the card result and reports
                                    // failure.
                                    String status = bytes[5].ToString("X2");
                                    if ("00".Equals(status))
                                    {
                                        NetWorkLog.Save("ETC天线授权返回解析  " + DeviceInfoList[Key].etcIP
                                                        + " |授权正常"
                                                        );
                                        // The two result bytes become four hex characters, for
                                        // example 90 00 becomes "9000".
                                        String bendResult = bytes[6].ToString("X2") + bytes[7].ToString("X2");
                                        if ("9000".Equals(bendResult))
                                        {
                                            NetWorkLog.Save("ETC天线授权返回解析  " + DeviceInfoList[Key].etcIP
                                                       + " |授权状态为成功，可以打开天线了"
                                                       );
                                            //E3 00 00 00 03 C4 02 01 F5
                                            ///////授权成功打开天线
                                            ETC3.CMD_C4(DeviceInfoList[Key], 1);
                                            // The confirmation needs the entry stored by the BA
                                            // handler. Without it, the antenna is still opened but
                                            // no "00" confirmation is sent.
                                            if (sAMINFOList != null && sAMINFOList.ContainsKey(Key))
                                            {
                                                ETC3.PSAMINFO sam = sAMINFOList[Key];
                                                if (sam != null)
                                                {
                                                    ETC3.psamauth_confirm(sam, "00");
                                                }
                                            }
                                        }
                                        else
                                        {
                                            ////本地授权确认-通知失败
                                            if (sAMINFOList != null && sAMINFOList.ContainsKey(Key))
                                            {

                                                ETC3.PSAMINFO sam = sAMINFOList[Key];
                                                if (sam != null)
                                                {
                                                    // Failure is confirmed with "01" for every card
                                                    // result other than "9000", before that result is
                                                    // classified for the log.
                                                    ETC3.psamauth_confirm(sam, "01");
                                                }
                                            }
                                        ////63C0 63C1 63C2表示剩余几次，6983表示锁卡，9000不相应
                                            if (bendResult.Contains("63C"))
                                            {
                                                // Removes the prefix to leave the count digit. For
                                                // example, "63C2" becomes "2".
                                                String errorCount = bendResult.Replace("63C", "");
                                                NetWorkLog.Save("ETC天线授权返回解析  " + DeviceInfoList[Key].etcIP
                                                      + " |授权失败,还剩" + errorCount + "次机会"
                                                      );
                                            }else if ("6983".Equals(bendResult))///PIN已被锁死
                                            {
                                                NetWorkLog.Save("ETC天线授权返回解析  " + DeviceInfoList[Key].etcIP
                                                     + " |授权失败,机会用完，已锁卡。该卡不能再做操作"
                                                     );
                                            }
                                            else
                                            {
                                                NetWorkLog.Save("ETC天线授权返回解析  " + DeviceInfoList[Key].etcIP
                                                     + " |授权失败,未知码: "+ bendResult
                                                     );
                                            }
                                        }
                                    }
                                    else ///本地授权确认-通知失败
                                    {
                                        /////E2 00 00 00 03 BB 7D 02 BC
                                        if (sAMINFOList != null && sAMINFOList.ContainsKey(Key))
                                        {
                                            
                                            // Same "01" confirmation as a failed card result, sent
                                            // when byte 5 reports an abnormal status.
                                            ETC3.PSAMINFO sam = sAMINFOList[Key];
                                            if (sam != null)
                                            {
                                                ETC3.psamauth_confirm(sam, "01");
                                            }
                                        }
                                       
                                            NetWorkLog.Save("ETC天线授权返回解析  " + DeviceInfoList[Key].etcIP
                                                + " |授权异常"
                                                );
                                        
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="id"></param>
        /// <param name="bytes"></param>
        public static void SendMsg(long id,byte[] bytes,String code)
        {
            // Before Connection, or for an id with no client, the command is silently dropped with
            // no log entry.
            if (ClientList != null && ClientList.Count > 0)
            {
                if (ClientList.ContainsKey(id))
                {
                    ClientList[id].SendMsg(bytes, code);
                }
            }
        }


        /// <summary>
        /// 初始化设备信息
        /// </summary>
        public static void InitDeviceInfo()
        {
            // Loads once. A failed query (logged by DBHelper) leaves the list null, so a later
            // Connection queries again.
            if (DeviceInfoList == null)
            {
                // Filled in place. The null reset below lets a later call retry after a failed
                // query.
                DeviceInfoList = new Dictionary<Int64, DeviceInfo>();
                DataTable dt = null;
                try
                {
                    // Only rows with cIOType 2 and a non-empty etcIP become antennas, in cNumber
                    // order.
                    dt = DBHelper.ExecuteDataTable("select id,cName,cNumber,etcIP,etcPort,etcTxPower,etcPLLChannelID  from V_Park_Control where cIOType=2 and (etcIP is not null and etcIP<>'') order by cNumber");
                }
                catch (Exception)
                { }
                if (dt == null)
                {
                    DeviceInfoList = null;
                }
                else if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        Int64 id = 0;
                        // An unparsable id becomes 0. With duplicate ids, the first row wins
                        // because later rows fail the ContainsKey check.
                        Int64.TryParse(dt.Rows[i]["id"].ToString(), out id);
                        if (!DeviceInfoList.ContainsKey(id))
                        {
                            DeviceInfo de = new DeviceInfo();
                            de.id = id;
                            de.etcIP = dt.Rows[i]["etcIP"].ToString();
                            int etcPort = 0;
                            // Numeric fields fall back to 0 when empty or unparsable. A port of 0
                            // still produces a client that tries to connect.
                            int.TryParse(dt.Rows[i]["etcPort"].ToString(), out etcPort);
                            de.etcPort = etcPort;
                            int etcPLLChannelID = 0;
                            int.TryParse(dt.Rows[i]["etcPLLChannelID"].ToString(), out etcPLLChannelID);
                            de.etcPLLChannelID = etcPLLChannelID;
                            int etcTxPower = 0;
                            int.TryParse(dt.Rows[i]["etcTxPower"].ToString(), out etcTxPower);
                            de.etcTxPower = etcTxPower;

                            DeviceInfoList.Add(id, de);
                        }
                    }
                }
            }
        }
    }
}
