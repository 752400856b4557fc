using HPSocketCS;
using Park_cameraSDK.HandWare;
using Park_charge.logs;
using Park_common.unit;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Park_charge.otherPay.etc.etc3
{
    
    /// <summary>
    /// One TCP connection to a single ETC antenna, identified by the device key it was created
    /// with; received data and connect events are forwarded to the static handlers in
    /// ETC3ClientList with that key.
    /// </summary>
    internal class ETC3Client
    {
        public TcpClient client;
        public String ServerName;
        private long Key;
        private String ip;
        private ushort port;
        private volatile bool manualStop;

        public ETC3Client(long key)
        {
            Key = key;
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        public void Init(String ip,ushort port)
        {
            // Must run before Connection, SendMsg or UnConnection; UnConnection tolerates a null
            // client, the other two do not.
            client = new TcpClient();
            // 为 HPSocketCS 组件绑定 OnPrepareConnect 事件
            client.OnPrepareConnect += new TcpClientEvent.OnPrepareConnectEventHandler(OnPrepareConnect);
            // 为 HPSocketCS 组件绑定 OnConnect 事件
            client.OnConnect += new TcpClientEvent.OnConnectEventHandler(OnConnect);
            // 为 HPSocketCS 组件绑定 OnSend 事件
            client.OnSend += new TcpClientEvent.OnSendEventHandler(OnSend);
            // 为 HPSocketCS 组件绑定 OnReceive 事件
            client.OnReceive += new TcpClientEvent.OnReceiveEventHandler(OnReceive);
            // 为 HPSocketCS 组件绑定 OnClose 事件
            client.OnClose += new TcpClientEvent.OnCloseEventHandler(OnClose);
            // Kept so Connection can reconnect later with the same endpoint.
            this.ip = ip;
            this.port = port;
        }
        /// <summary>
        /// 连接
        /// </summary>
        public Boolean Connection()
        {
            try
            {
                // A started client is stopped first so Connect is never called on a client that is
                // already running.
                manualStop = true;
                if (client.IsStarted)
                {
                    client.Stop();
                }
                manualStop = false;
                // ServerName is only set here, so log lines written before the first connect
                // attempt show it empty.
                ServerName = "[" + ip + "]";
                //同步连接
                if (client.Connect(ip, port, true))
                {
                    // A true result only means the synchronous connect succeeded; the connected
                    // log and the OnConnect callback come from the OnConnect event.
                    return true;
                }
                else
                {
                   NetWorkLog.Save("连接ETC天线 " + ServerName + " 异常");
                }
            }
            catch (Exception e)
            {
                NetWorkLog.Save("连接ETC天线 " + ServerName + " 异常： " + e.Message);
            }
            // Both a refused connect and an exception end up returning false.
            return false;
        }
        /// <summary>
        /// 断开连接
        /// </summary>
        public void UnConnection()
        {
            if (client != null)
            {
                manualStop = true;
                if (client.IsStarted)
                {
                    try
                    {
                        if (client.Stop())
                        {
                            NetWorkLog.Save("断开ETC天线 " + ServerName + " 成功");
                        }
                        else
                        {
                            NetWorkLog.Save("断开ETC天线 " + ServerName + " 失败");
                        }
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("断开ETC天线 " + ServerName + " 异常： " + ex.Message);
                    }
                }
            }
        }

        private readonly object syncRoot = new object();


        /// <summary>
        /// Sends while the client is started; otherwise the bytes are dropped, not queued, and a
        /// reconnect is attempted after a 500 ms wait.
        /// </summary>
        public void SendMsg(byte[] bytes,String code)
        {
            // Serialises the send, and any reconnect it triggers, for this client only.
            lock (syncRoot)
            {
                if (client.IsStarted)
                {///连接服务器后。客户机打开
                    String hexStr = HandUtil.ByteToHexStr(bytes);
                    NetWorkLog.Save("发送ETC天线数据" +
                                   "  " + ServerName + " 代码：" + code + "| 数据内容：" + hexStr
                                   );
                    // Only the first bytes.Length bytes are sent, which is the whole array.
                    client.Send(bytes, bytes.Length);
                }
                else
                {//连接断开
                    if (client.IsStarted)
                    {
                        client.Stop();
                    }
                    // The wait and the synchronous reconnect run while syncRoot is held, so other
                    // senders on this client block until they finish.
                    DateUtil.Delay(500);
                    NetWorkLog.Save("ETC天线已断开,停止发送信息,开始重连。。。");
                    Connection();//客户机开始重新连接服务器
                }
            }

        }
        /// <summary>
        /// 监听是否启动
        /// </summary>
        /// <returns></returns>
        private bool IsServerStart()
        {
            bool isStart = false;
            if (client != null)
            {
                if (client.IsStarted)
                {
                    isStart = true;
                }
            }
            return isStart;
        }

        /*以下方法由事件驱动，执行时间均不能过长，
        　请不能在此执行任何可能导致引起长时间阻塞的操作*/

        /// <summary>
        /// OnPrepareConnect事件(连接前做的工作，比如灌数据),请不要在此方法内调用Start()或Stop()
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="socket">连接到服务器的Socket的句柄</param>
        private HandleResult OnPrepareConnect(TcpClient sender, IntPtr socket)
        {
            return HandleResult.Ok;
        }
        /// <summary>
        /// OnConnect事件(成功连接到服务器后触发) 
        /// </summary>
        /// <param name="sender">事件源对象</param>
        private HandleResult OnConnect(TcpClient sender)
        {

            // Runs on the socket event thread, so the C0 query sent from ETC3ClientList.OnConnect
            // happens inside this event.
            NetWorkLog.Save("连接ETC天线 " + ServerName + " 成功");
            if (ETC3ClientList.onConnect != null)
            {
                ETC3ClientList.onConnect(Key);
            }
            return HandleResult.Ok;
        }
        /// <summary>
        /// OnSend事件(数据发送后触发)
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="bytes">发送的数据</param>
        private HandleResult OnSend(TcpClient sender, byte[] bytes)
        {
            return HandleResult.Ok;
        }
        /// <summary>
        /// OnReceive事件(收到服务器数据时触发)
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="bytes">接受的数据</param>
        private HandleResult OnReceive(TcpClient sender, byte[] bytes)
        {
            if (ETC3ClientList.onETClient != null)///成功接受数据，执行数据解析
            {
                // The raw chunk is passed on as received; the parser treats each chunk as one
                // whole frame.
                ETC3ClientList.onETClient(bytes, Key);
            }
            return HandleResult.Ok;
        }
        /// <summary>
        /// OnClose事件(Client正常完成或异常终止后触发)
        /// </summary>
        /// <param name="sender">事件源对象</param>
        /// <param name="enOperation">关闭时的操作类型</param>
        /// <param name="errorCode">错误码</param>
        private HandleResult OnClose(TcpClient sender, SocketOperation enOperation, int errorCode)
        {
            // Fires for both normal and abnormal closes, including the Stop called by UnConnection
            // and by Connection, so the failure text also follows an intended disconnect; the
            // reconnect below is skipped for those.
            NetWorkLog.Save("连接ETC天线 " + ServerName + " 失败");
            if (manualStop)
            {
                return HandleResult.Ok;
            }
            // Reconnects after a 500 ms wait off the event thread; each failed attempt that
            // closes again raises this event again, so retries repeat for as long as the antenna
            // is unreachable.
            Task.Run(() =>
            {
                Thread.Sleep(500);
                try
                {
                    if (manualStop || client.IsStarted)
                    {
                        return;
                    }
                }
                catch (Exception ex)
                {
                }
                NetWorkLog.Save("ETC天线已断开,停止发送信息,开始重连。。。");
                Connection();///重新启动连接
            });
            return HandleResult.Ok;
        }
    }
}
