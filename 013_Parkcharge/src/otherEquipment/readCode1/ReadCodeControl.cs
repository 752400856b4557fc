/*
 * Plain data holder that pairs a code-scanning device's IP and port with the channel it serves
 * (id, name and channel IP), an LED display address and a device type; it has no behaviour.
 */
namespace Park_charge.otherEquipment.readCode1
{
    /// <summary>
    /// 扫码设备（Sys_Park_Control_ReadCode）和它所在的通道
    /// </summary>
    public class ReadCodeControl
    {
        public int ControlId { get; set; }
        public string ControlIP { get; set; }
        public string ControlName { get; set; }
        public string IP { get; set; }
        public string Port { get; set; }
        public string ledIPAddress { get; set; }
        public int ledPort { get; set; }
        public int deviceType { get; set; }
    }
}
