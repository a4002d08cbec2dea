/*
 * Converts objects to and from BinaryFormatter bytes, either as an in-memory byte array or as
 * Base64 text in a file. GetSerializationBytes and GetDeserializationObject form the byte-array
 * pair. The latter installs MessageBinder, which resolves every type name in the stream and
 * rejects types outside its allowed set. Serialize and Deserialize form the file pair, and both
 * deserializers report any failure by returning null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Communication.Common
{
    /// <summary>
    /// 对象序列化的辅助类
    /// </summary>
    public class SerializationHelper
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private SerializationHelper()
        {
        }

        public static byte[] GetSerializationBytes(object obj)
        {
            //二进制序列化
            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();
            bf.Serialize(ms, obj);
            // ToArray copies only the written length, not the stream's whole internal capacity.
            byte[] bytes = ms.ToArray();
            ms.Close();
            return bytes;
        }
        public static object GetDeserializationObject(byte[] dataByte)
        {
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                // Every type named in the stream passes through MessageBinder.BindToType before it
                // is created.
                bf.Binder = new MessageBinder();
                using (MemoryStream ms = new MemoryStream(dataByte))
                {
                    return bf.Deserialize(ms);
                }
            }
            catch (Exception)
            {
                // A disallowed type, an unknown type or malformed bytes all end up here as null.
                return null;
            }
        }
        /// <summary>
        /// 收到的消息只能还原出协议与实体程序集中的类型,以及它们字段所用的基本类型和集合
        /// </summary>
        private sealed class MessageBinder : SerializationBinder
        {
            private static readonly string[] messageAssemblies = { "ProtocolBase", "ProtocolCommon", "ProtocolChat", "EntitySetCommon" };
            /// <summary>
            /// The last entry is the generic definition of the default comparer's runtime type, so
            /// the comparer stored inside a serialized Dictionary can also be bound.
            /// </summary>
            private static readonly Type[] genericTypes = { typeof(List<>), typeof(Dictionary<,>), typeof(KeyValuePair<,>), typeof(Nullable<>), EqualityComparer<int>.Default.GetType().GetGenericTypeDefinition() };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Type.GetType returns null for a name it cannot load, and that case is rejected
                // like a disallowed type.
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !Allowed(type))
                {
                    throw new SerializationException("不允许的类型: " + typeName);
                }
                return type;
            }

            private static bool Allowed(Type type)
            {
                if (type.IsArray)
                {
                    return Allowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    // Checks recursively, so Dictionary<string, List<int>> passes: Dictionary<,>
                    // and List<> are listed, string is allowed and int is primitive. List<object>
                    // fails because object is none of the allowed kinds.
                    return Array.IndexOf(genericTypes, type.GetGenericTypeDefinition()) >= 0 && Array.TrueForAll(type.GetGenericArguments(), Allowed);
                }
                // An enum passes whatever assembly it comes from. Any other type must be a basic
                // value type, string, or come from an assembly whose simple name is listed above.
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                    || Array.IndexOf(messageAssemblies, type.Assembly.GetName().Name) >= 0;
            }
        }
        //序列化
        public static void Serialize(object data, string filePath)
        {
            // Passing false overwrites the file. If serialization then throws, the finally block
            // still closes the file, which stays empty.
            StreamWriter sw = new StreamWriter(filePath, false);//序列化到本地写场时需要权限
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(memoryStream, data);
                string base64Text = Convert.ToBase64String(memoryStream.ToArray());
                sw.Write(base64Text);
            }
            finally
            {
                sw.Flush();
                sw.Close();
            }
        }
        //反序列化
        public static object Deserialize(string filePath)
        {
            // Every path through the blocks below overwrites this initial value.
            object objResult = new object();
            try
            {
                StreamReader sr = new StreamReader(filePath);
                try
                {
                    BinaryFormatter formatter = new BinaryFormatter();
                    string base64Text = sr.ReadToEnd();
                    byte[] base64Bytes = Convert.FromBase64String(base64Text);
                    MemoryStream memoryStream = new MemoryStream(base64Bytes);
                    objResult = formatter.Deserialize(memoryStream);
                }
                catch { objResult = null; }
                finally
                {
                    sr.Close();
                }
            }
            catch { objResult = null; }

            return objResult;
        }
    }


}
