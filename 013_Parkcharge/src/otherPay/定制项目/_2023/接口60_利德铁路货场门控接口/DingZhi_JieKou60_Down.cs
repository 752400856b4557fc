/*
 * Carries out commands from the rail freight-yard platform. They arrive either as HTTP bodies on
 * the listener that Start opens, or as TCP messages that DingZhi_JieKou60_Upload passes in. Handle
 * finds the lane by cNumber, raises the matching MyDelegate event or sets the lane's breakState,
 * and answers with a JSON code and message. Stop stops and clears the listener so that Start can
 * open a new one.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.otherPay.common;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.control;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Park_charge.otherPay.定制项目._2023.接口60_利德铁路货场门控接口
{
    /// <summary>
    /// 利德铁路货场平台的指令（HTTP监听 ComputerIP:ComputerPort，或TCP连接上收到的）：
    /// cmd=confirm 确认放行等待中的车辆，cmd=open/close 远程开关闸，cmd=breakState 设置车道模式（2全部禁止 3全部放行 其他等待确认）
    /// </summary>
    class DingZhi_JieKou60_Down
    {
        private static HttpListener httpServer;

        public static void Start()
        {
            httpServer = DingZhiUtil.StartHttpServer("http://" + ParkConfig.ParkServer_DingZhi_JieKou60_ComputerIP + ":" + ParkConfig.ParkServer_DingZhi_JieKou60_ComputerPort + "/", Handle);
        }

        public static void Stop()
        {
            if (httpServer != null && httpServer.IsListening)
            {
                httpServer.Stop();
            }
            httpServer = null;
        }

        /// <summary>
        /// 处理一条指令，返回 {code:0成功 1失败, msg}
        /// </summary>
        public static string Handle(string body)
        {
            JObject json = DingZhiUtil.ParseJson(body);
            string msg = "成功";
            long cNumber;
            long.TryParse(DingZhiUtil.GetValue(json, "cNumber"), out cNumber);
            // A missing or unparsable cNumber becomes 0. Lanes whose cCameraState is 手输通过 are
            // skipped. When nothing matches, FirstOrDefault yields a pair whose Value is null.
            KeyValuePair<int, ControlInfo> lane = ThreadHardUtil.MainWindow.controlList.FirstOrDefault(c => c.Value.cNumber == cNumber && c.Value.cCameraState != (int)ControlState.手输通过);
            if (lane.Value == null)
            {
                msg = "车道不存在：" + cNumber;
            }
            else
            {
                switch (DingZhiUtil.GetValue(json, "cmd"))
                {
                    case "confirm":
                        // Passes the plate, the lane's key and its own cIOType. The colour is
                        // prefixed with "opengate_".
                        MyDelegate.onReceiveInOrOutPark?.Invoke(DingZhiUtil.GetValue(json, "plateNumber"), "opengate_" + DingZhiUtil.GetValue(json, "plateColor"), lane.Key, lane.Value.cIOType);
                        break;
                    case "open":
                        MyDelegate.onReceiveRemoteOpen?.Invoke(lane.Key, 0);
                        break;
                    case "close":
                        MyDelegate.onReceiveRemoteOpen?.Invoke(lane.Key, 1);
                        break;
                    case "breakState":
                        int breakState;
                        // An unparsable breakState becomes 0, which is neither 2 nor 3.
                        int.TryParse(DingZhiUtil.GetValue(json, "breakState"), out breakState);
                        lane.Value.breakState = breakState;
                        break;
                    default:
                        msg = "未知指令";
                        break;
                }
            }
            // code is 0 only while msg is still "成功". A missing lane or an unknown cmd gives 1,
            // for example {"code":1,"msg":"未知指令"}.
            return JsonConvert.SerializeObject(new { code = "成功".Equals(msg) ? 0 : 1, msg = msg });
        }
    }
}
