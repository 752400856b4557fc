/*
 * Two helpers: a deep copy that round-trips an object through BinaryFormatter in memory, and a
 * lookup that returns a JSON key's value as text, or "" when the key is absent.
 */
using Newtonsoft.Json.Linq;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Park_common.unit
{
    public class SysUtil
    {
        /// <summary>
        /// 深拷贝一个可序列化（[Serializable]）的对象
        /// </summary>
        public static object CloneObject(object obj)
        {
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, obj);
                // Rewinds the stream so Deserialize reads from the first byte that Serialize
                // wrote.
                stream.Position = 0;
                return formatter.Deserialize(stream);
            }
        }

        /// <summary>
        /// json中key的值的文本，没有这个key时为""
        /// </summary>
        public static string GetValue(JObject json, string key)
        {
            return json.ContainsKey(key) ? json.GetValue(key) + "" : "";
        }
    }
}
