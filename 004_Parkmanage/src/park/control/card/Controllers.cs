/*
 * A plain property bag for one device's identity and network settings; every field except id is a
 * string, stored exactly as given with no parsing or checks.
 */
namespace Park_manage.park.control.card
{
    public class Controllers
    {
        public int id { get; set; }
        public string SNNumber { get; set; }
        public string IPAddress { get; set; }
        public string maskNumber { get; set; }
        public string gateway { get; set; }
        public string MACAddress { get; set; }
        public string version { get; set; }
        /// <summary>
        /// Kept as text, so the class accepts any date format and does not validate it.
        /// </summary>
        public string createTime { get; set; }
        public string serverIP { get; set; }
        public string serverPort { get; set; }
        public string strPCAddr { get; set; }

        // 重写ToString方法，确保默认行为不变
        public override string ToString() => base.ToString();
    }
}
