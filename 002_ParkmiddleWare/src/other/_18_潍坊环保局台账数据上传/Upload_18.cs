/*
 * Opens a TCP connection to the configured SysUpload18 host and port when none is open or the last
 * one has dropped. It tallies every call as a success or a failure in
 * Form_Main.uploadResult.result_18.
 */
using Park_common.logs;
using Park_middleWare.config;
using Park_middleWare.other._6;
using System;
using System.Net.Sockets;

namespace Park_middleWare.other._18_潍坊环保局台账数据上传
{
    /// <summary>
    /// 潍坊环保局: keeps the TCP link to SysUpload18_ip:port open, reconnecting on each call when it has dropped.
    /// </summary>
    internal class Upload_18
    {
        private static TcpClient client;

        public static void keepalive()
        {
            // Stays empty unless the try block finishes, so Upload_6.Count counts a failed connect
            // as a failure.
            string reply = "";
            try
            {
                if (client == null || !client.Connected)
                {
                    client = new TcpClient();
                    client.Connect(middleConfig.SysUpload18_ip, middleConfig.SysUpload18_port);
                    Log.Debug("连接服务端 " + middleConfig.SysUpload18_ip + " 成功");
                }
                reply = "ok";
            }
            catch (Exception ex)
            {
                // Dropping the client makes the next call build a fresh TcpClient.
                client = null;
                Log.Debug("连接服务端 " + middleConfig.SysUpload18_ip + " 异常： " + ex.Message);
            }
            Form_Main.uploadResult.result_18 = Upload_6.Count(Form_Main.uploadResult.result_18, reply);
        }
    }
}
