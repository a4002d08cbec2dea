/*
 * Collects received bytes in one array that is replaced on each call. AddBytes(recByte, count)
 * appends the first count bytes of a chunk, while AddBytes(recByte, start, u) discards the buffer
 * and keeps only recByte from start to its end. Both overloads are Synchronized, so two calls on
 * the same instance cannot interleave.
 */
using System.Runtime.CompilerServices;

namespace Communication.Common
{
    /// <summary>
    /// 收数据
    /// </summary>
    public class SplitBytes
    {
        /// <summary>
        /// Stays null until the first AddBytes call and again after Dispose.
        /// </summary>
        private byte[] receiveAllByte;

        public SplitBytes()
        {
            receiveAllByte = null;

        }
        public byte[] ReceiveAllByte
        {
            get { return receiveAllByte; }
        }

        public void Dispose()
        {

            receiveAllByte = null;

        }
        //添加字节数组
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddBytes(byte[] recByte, int count)
        {
            byte[] byteTemp;
            if (receiveAllByte != null)
            {
                lock (receiveAllByte)
                {
                    //新数组赋值
                    byteTemp = new byte[receiveAllByte.Length + count];
                    // For example, with 3 stored bytes and count 2, the new array has 5 bytes: old
                    // bytes fill 0–2 and recByte[0..1] fill 3–4. A count larger than
                    // recByte.Length throws IndexOutOfRangeException.
                    for (int i = 0; i < receiveAllByte.Length; i++)
                    {
                        byteTemp[i] = receiveAllByte[i];//平移到临时数据
                    }
                    for (int i = 0; i < count; i++)
                    {
                        byteTemp[i + receiveAllByte.Length] = recByte[i];
                    }
                }
            }
            else
            {
                byteTemp = new byte[count];
                for (int i = 0; i < count; i++)
                {
                    byteTemp[i] = recByte[i];
                }

            }
            //新数组赋值
            receiveAllByte = byteTemp;//平移回原数组

        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddBytes(byte[] recByte, int start,int u)
        {
            byte[] byteTemp;
            // For example, with a 10-byte recByte and start 4, the buffer becomes recByte[4..9]. A
            // start past the end gives a negative size, and creating the array throws
            // OverflowException.
            int len = recByte.Length - start;
            byteTemp = new byte[len];
            for (int i = 0; i < len; i++)
            {
                byteTemp[i] = recByte[i+start];
            }
            //新数组赋值
            receiveAllByte = byteTemp;//平移回原数组

        }
    }
}
