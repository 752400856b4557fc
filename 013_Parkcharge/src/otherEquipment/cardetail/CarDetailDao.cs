/*
 * Keeps the latest axle count and the full JSON message for each camera name in two shared static
 * maps, which CarDetailServer fills under a lock on wardJsonList. It also offers a lookup that
 * turns plate colour codes into colour names.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Park_charge.otherEquipment.cardetail
{
    /// <summary>
    /// AI车型仪推送的、还没有对上车牌的计数报文，按相机联调中填写的名称缓存
    /// </summary>
    public class CarDetailDao
    {
        /// <summary>
        /// 轴数
        /// </summary>
        public static Dictionary<string, int> wardCountList = new Dictionary<string, int>();

        /// <summary>
        /// 计数报文
        /// </summary>
        public static Dictionary<string, JObject> wardJsonList = new Dictionary<string, JObject>();

        /// <summary>
        /// 车牌颜色编号（1黑 2白 3蓝 4黄 5绿 6黄绿）的名称；其它字段原样返回
        /// </summary>
        public static string GetValByName(string val, string name)
        {
            // Only these two field names are translated; a code outside 1 to 6, or any other field
            // name, falls through unchanged, so ("7", "plateColor") returns "7".
            if (name == "plateColor" || name == "tailPlateColor")
            {
                switch (val)
                {
                    case "1": return "黑色";
                    case "2": return "白色";
                    case "3": return "蓝色";
                    case "4": return "黄色";
                    case "5": return "绿色";
                    case "6": return "黄绿色";
                }
            }
            return val;
        }
    }
}
