using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Communication.Common;
using Protocol.Base;

namespace Communication.Client
{
    /// <summary>
    /// The program's one connection to the platform server, shared by every form. Each message is
    /// a serialized CommonProtocol behind its 4-byte length; BuildText is raised once per received
    /// message, on the receiving thread, with the message as sender.
    /// </summary>
    public class SocketHelper
    {
        private static SocketHelper instance;
        private static readonly object instanceLock = new object();

        private TcpClient client;
        private NetworkStream stream;
        private Thread receiveThread;
        private readonly object sendLock = new object();

        public event EventHandler BuildText;

        private SocketHelper()
        {
        }

        public static SocketHelper Instance()
        {
            lock (instanceLock)
            {
                if (instance == null)
                {
                    instance = new SocketHelper();
                }
                return instance;
            }
        }

        /// <summary>
        /// Connects to the server and starts receiving; false when the server cannot be reached.
        /// </summary>
        public bool Connect(string host, int port)
        {
            try
            {
                Disconnect();
                client = new TcpClient(host, port);
                stream = client.GetStream();
                receiveThread = new Thread(Receive);
                receiveThread.IsBackground = true;
                receiveThread.Start(stream);
                return true;
            }
            catch (Exception)
            {
                Disconnect();
                return false;
            }
        }

        public void Send(CommonProtocol message)
        {
            byte[] frame = Frame(message);
            lock (sendLock)
            {
                if (stream == null)
                {
                    throw new InvalidOperationException("Not connected to the server.");
                }
                stream.Write(frame, 0, frame.Length);
            }
        }

        /// <summary>
        /// One message as it goes on the wire: its 4-byte length, then the serialized message.
        /// </summary>
        public static byte[] Frame(CommonProtocol message)
        {
            byte[] body = SerializationHelper.GetSerializationBytes(message);
            byte[] frame = new byte[4 + body.Length];
            BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
            body.CopyTo(frame, 4);
            return frame;
        }

        private void Receive(object state)
        {
            try
            {
                Receive((Stream)state, message =>
                {
                    EventHandler handler = BuildText;
                    if (handler != null)
                    {
                        handler(message, EventArgs.Empty);
                    }
                });
            }
            catch (Exception)
            {
                // A lost connection ends the receiving quietly.
            }
        }

        /// <summary>
        /// Reads the stream until it ends and hands on each whole message: the received bytes
        /// gather in SplitBytes until a message is complete.
        /// </summary>
        public static void Receive(Stream stream, Action<CommonProtocol> handle)
        {
            SplitBytes split = new SplitBytes();
            byte[] buffer = new byte[8192];
            int count;
            while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
            {
                split.AddBytes(buffer, count);
                byte[] all = split.ReceiveAllByte;
                while (all.Length >= 4 && all.Length >= 4 + BitConverter.ToInt32(all, 0))
                {
                    int length = BitConverter.ToInt32(all, 0);
                    byte[] body = new byte[length];
                    Array.Copy(all, 4, body, 0, length);
                    split.AddBytes(all, 4 + length, 0);
                    all = split.ReceiveAllByte;
                    CommonProtocol message = SerializationHelper.GetDeserializationObject(body) as CommonProtocol;
                    if (message != null)
                    {
                        handle(message);
                    }
                }
            }
        }

        public void Disconnect()
        {
            lock (sendLock)
            {
                if (client != null)
                {
                    client.Close();
                }
                client = null;
                stream = null;
            }
        }

        public void Dispose()
        {
            Disconnect();
            lock (instanceLock)
            {
                if (instance == this)
                {
                    instance = null;
                }
            }
        }
    }
}
