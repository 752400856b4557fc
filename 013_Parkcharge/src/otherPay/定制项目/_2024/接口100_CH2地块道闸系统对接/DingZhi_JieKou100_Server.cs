/*
 * Hosts an HP-Socket TCP server that receives the platform's replies. Init creates the server and
 * hooks OnReceive, Connection binds and starts it while logging success or ErrorMessage, and
 * UnConnection stops it. Each received buffer is decoded as UTF-8, logged and passed to
 * DingZhi_JieKou100_Upload.Receive.
 */
using HPSocketCS;
using Park_charge.logs;
using System;
using System.Text;

namespace Park_charge.otherPay.定制项目._2024.接口100_CH2地块道闸系统对接
{
    /// <summary>
    /// 本机的TCP服务（computerIP:computerPort），接收平台回执（COMMAND_INFO报文），交 DingZhi_JieKou100_Upload.Receive 放行或拒绝
    /// </summary>
    class DingZhi_JieKou100_Server
    {
        public static TcpServer tcpServer;

        public static void Init()
        {
            tcpServer = new TcpServer();
            // The handler is attached once per Init, so calling Init again replaces the server
            // with a new one carrying its own handler.
            tcpServer.OnReceive += new TcpServerEvent.OnReceiveEventHandler(OnReceive);
        }

        /// <summary>
        /// 在ip、port上启动服务，须在Init之后
        /// </summary>
        public static void Connection(string ip, ushort port)
        {
            // Calling this before Init throws a NullReferenceException, because tcpServer is only
            // created in Init.
            tcpServer.IpAddress = ip;
            tcpServer.Port = port;
            if (tcpServer.Start())
            {
                NetWorkLog.Save("平台回执服务启动成功！IP=" + ip + "|端口=" + port);
            }
            else
            {
                NetWorkLog.Save("平台回执服务启动失败！IP=" + ip + "|端口=" + port + "|" + tcpServer.ErrorMessage);
            }
        }

        public static void UnConnection()
        {
            // Skips when Init never ran, and a failed Stop logs nothing.
            if (tcpServer != null && tcpServer.Stop())
            {
                NetWorkLog.Save("平台回执服务停止成功！");
            }
        }

        private static HandleResult OnReceive(IntPtr connId, byte[] bytes)
        {
            // Each receive callback is decoded on its own, so a message split across two TCP reads
            // reaches Receive as two separate pieces.
            string xml = Encoding.UTF8.GetString(bytes);
            NetWorkLog.Save("收到平台回执：" + xml);
            try
            {
                DingZhi_JieKou100_Upload.Receive(xml);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析平台回执异常：" + ex.Message);
            }
            // Ok is returned even when parsing fails, so a bad message is logged and this handler
            // does not drop the connection.
            return HandleResult.Ok;
        }
    }
}
