/*
 * Makes a deep copy by serialising the object graph with BinaryFormatter into a memory stream and
 * deserialising it back; a null input returns null.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace MyCommon
{
    /// <summary>
    /// 对象深拷贝 (二进制序列化, 被拷贝的类型须标记 [Serializable])
    /// </summary>
    public class CloneObject
    {
        public static object Clone(object obj)
        {
            if (obj == null)
            {
                return null;
            }
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, obj);
                // Rewinds the stream so Deserialize reads from the start of what was just written.
                ms.Position = 0;
                return bf.Deserialize(ms);
            }
        }
    }
}
