/*
 * Start and Stop have empty bodies, so calling them opens no socket and sends nothing.
 */
namespace Park_charge
{
    /// <summary>
    /// 显示屏UDP服务：主界面启动和关闭时调用；没有调用者说明它收发什么（显示屏的命令都经ThreadHardUtil发往相机），这里不收发数据
    /// </summary>
    public class PanelUdpServer
    {
        public static void Start()
        {
        }

        public static void Stop()
        {
        }
    }
}
