/*
 * Deep-copies an object by serializing it with BinaryFormatter into a memory stream and
 * deserializing the result. Rewinding the stream to 0 is needed so that Deserialize reads from the
 * start. Every object in the graph must be serializable, or Serialize throws.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace CardMaking
{
    /// <summary>
    /// 对象深拷贝,对象须可序列化
    /// </summary>
    public static class ObjClone<T>
    {
        public static T DeepClone(T obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, obj);
                ms.Position = 0;
                return (T)formatter.Deserialize(ms);
            }
        }
    }
}
