/*
 * Receives gate open and close commands from the platform through a local HTTP listener. Start
 * binds the listener and routes each request body through ParseJson, then Handle, then JSON
 * serialization of the reply. Handle maps channelNo to a lane index in Form_Main.controlList and
 * raises the remote-open delegate. Stop first sends the offline notice, then stops the listener.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.otherPay.common;
using Park_common.config;
using System;
using System.Collections.Generic;
using System.Net;

namespace Park_charge.otherPay.定制项目._2025.接口131_吕梁矿业公司门禁系统
{
    /// <summary>
    /// 吕梁矿业公司门禁系统的下行：本机HTTP服务（IPAddress:port）接收平台的远程开闸、关闸指令（cmd为open或close，channelNo为通道编号）；
    /// 退出时通知平台门禁系统下线
    /// </summary>
    class DingZhi_JieKou131_Down
    {
        /// <summary>
        /// Set by Start and read by Stop; it is null before Start.
        /// </summary>
        private static HttpListener httpServer = null;

        public static void Start()
        {
            httpServer = DingZhiUtil.StartHttpServer("http://" + ParkConfig.ParkServer_DingZhi_JieKou131_IPAddress + ":" + ParkConfig.ParkServer_DingZhi_JieKou131_port + "/",
                body => JsonConvert.SerializeObject(Handle(DingZhiUtil.ParseJson(body))));
        }

        /// <summary>
        /// 通知平台门禁系统退出，停止HTTP服务
        /// </summary>
        public static void Stop()
        {
            // The offline notice is sent even if Start never ran.
            DingZhiUtil.PostJson(" [门禁系统退出通知] ", ParkConfig.ParkServer_DingZhi_JieKou131_httpUrl + "/api/system/offline", new Dictionary<string, object>
            {
                { "orgId", ParkConfig.ParkServer_DingZhi_JieKou131_orgId }, { "czId", ParkConfig.ParkServer_DingZhi_JieKou131_czId }, { "time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }
            });
            // The check means Stop leaves the listener alone if it was never started or is already
            // stopped.
            if (httpServer != null && httpServer.IsListening)
            {
                httpServer.Stop();
            }
        }

        /// <summary>
        /// 开闸、关闸指令交主界面按通道执行（type 0开闸 1关闸）；未找到通道或指令不明时返回失败
        /// </summary>
        private static Dictionary<string, object> Handle(JObject json)
        {
            string cmd = DingZhiUtil.GetValue(json, "cmd");
            string channelNo = DingZhiUtil.GetValue(json, "channelNo");
            // The lane's position in controlList, not its cNumber, is what the delegate receives.
            for (int i = 0; i < Form_Main.controlList.Count; i++)
            {
                if (Form_Main.controlList[i].cNumber.ToString() == channelNo && (cmd == "open" || cmd == "close"))
                {
                    // For example, cmd close with channelNo 3, where controlList[1].cNumber is 3,
                    // gives Invoke(1, 1). The first matching lane wins.
                    MyDelegate.onReceiveRemoteOpen?.Invoke(i, cmd == "open" ? 0 : 1);
                    return new Dictionary<string, object> { { "code", 200 }, { "msg", "成功" } };
                }
            }
            // Reached when no lane number matches or when cmd is neither open nor close.
            return new Dictionary<string, object> { { "code", 500 }, { "msg", "未知指令或通道：" + cmd + "," + channelNo } };
        }
    }
}
