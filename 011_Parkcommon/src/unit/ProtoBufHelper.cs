using ProtoBuf;
using System.IO;

namespace Park_charge
{
    /// <summary>
    /// protobuf-net (de)serialisation of the MyProto messages that the 衡水 platform exchanges.
    /// </summary>
    public class ProtoBufHelper
    {
        public static byte[] Serializeby<T>(T obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Serializer.Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static T DeSerialize<T>(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return Serializer.Deserialize<T>(ms);
            }
        }
    }
}
