using System;
using System.IO;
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
            byte[] bytes = ms.ToArray();
            ms.Close();
            return bytes;
        }
        public static object GetDeserializationObject(byte[] dataByte)
        {
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                using (MemoryStream ms = new MemoryStream(dataByte))
                {
                    ms.Position = 0;
                    return bf.Deserialize(ms);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        //序列化
        public static void Serialize(object data, string filePath)
        {
            try
            {
                StreamWriter sw = new StreamWriter(filePath, false);//序列化到本地写场时需要权限
                try
                {
                    MemoryStream memoryStream = new MemoryStream();
                    BinaryFormatter formatter = new BinaryFormatter();
                    formatter.Serialize(memoryStream, data);
                    string Base64Database = Convert.ToBase64String(memoryStream.GetBuffer());
                    sw.Write(Base64Database);
                }
                finally
                {
                    sw.Flush();
                    sw.Close();
                }
            }
            catch { }
        }
        //反序列化
        public static object Deserialize(string filePath)
        {
            object objResult = new object();
            try
            {
                StreamReader sr = new StreamReader(filePath);
                try
                {
                    MemoryStream memoryStream;
                    BinaryFormatter formatter = new BinaryFormatter();
                    string Base64Database = sr.ReadToEnd();
                    byte[] Base64Byte = Convert.FromBase64String(Base64Database);
                    memoryStream = new MemoryStream(Base64Byte);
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
