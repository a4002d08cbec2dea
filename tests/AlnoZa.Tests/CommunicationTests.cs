/*
 * Tests the client socket layer and its serialization against a raw TcpListener. The main test
 * reads back a frame the helper sends: a four-byte length, then the serialized body. It then
 * writes frames back split and joined, and checks that BuildText fires once per whole message, in
 * order, with the message as sender. Other tests cover a failed connect, round trips through
 * SerializationHelper including objects that are not protocol messages, concurrent AddBytes, and
 * saving into a missing folder. Each test that uses SocketHelper.Instance() disposes it at the
 * end.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Communication.Client;
using Communication.Common;
using EntitySet.Common;
using Protocol.Base;
using Protocol.Common;
using Xunit;

namespace AlnoZa.Tests
{
    public class CommunicationTests
    {
        // The framing that Send writes is read back by hand below; received frames use it too.
        private static byte[] Frame(CommonProtocol message)
        {
            return SocketHelper.Frame(message);
        }

        [Fact]
        public void SocketHelperSendsAndReceivesWholeMessages()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the connect.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            BlockingCollection<object> received = new BlockingCollection<object>();
            // BuildText hands over the decoded message as sender, so the handler queues the
            // sender. The blocking collection lets the test wait for messages raised on another
            // thread.
            EventHandler onMessage = (sender, e) => received.Add(sender);
            SocketHelper helper = SocketHelper.Instance();
            helper.BuildText += onMessage;
            try
            {
                Assert.True(helper.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port));
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    NetworkStream ns = peer.GetStream();
                    helper.Send(new RequestLogin { Protocol = "501", LoginUserId = "alice", Password = "pw" });
                    byte[] header = new byte[4];
                    // The length prefix is read with BitConverter.ToInt32, so it is in the
                    // machine's byte order.
                    Assert.Equal(4, ns.Read(header, 0, 4));
                    // BinaryReader.ReadBytes keeps reading until it has the full count or the
                    // stream ends, so a body that arrives in pieces is still read whole.
                    byte[] body = new BinaryReader(ns).ReadBytes(BitConverter.ToInt32(header, 0));
                    RequestLogin login = (RequestLogin)SerializationHelper.GetDeserializationObject(body);
                    Assert.Equal("alice", login.LoginUserId);

                    // One message split across two reads, then two messages in one read.
                    byte[] split = Frame(new ResponseLoginSuccessfully { Protocol = "502.1", UserId = 7, UserName = "Alice" });
                    // Three bytes leave even the length prefix incomplete. The pause lets the
                    // helper receive that partial chunk on its own before the rest arrives.
                    ns.Write(split, 0, 3);
                    ns.Flush();
                    Thread.Sleep(200);
                    ns.Write(split, 3, split.Length - 3);
                    byte[] first = Frame(new ResponseHallCount { Protocol = "538" });
                    byte[] second = Frame(new CommonProtocol { Protocol = "571" });
                    byte[] joined = new byte[first.Length + second.Length];
                    first.CopyTo(joined, 0);
                    second.CopyTo(joined, first.Length);
                    // Both frames go in one write, so the helper must find the second message
                    // after the first in the same buffer.
                    ns.Write(joined, 0, joined.Length);

                    object message;
                    // Each TryTake waits up to five seconds. The order checked is the order in
                    // which the frames were written.
                    Assert.True(received.TryTake(out message, 5000));
                    ResponseLoginSuccessfully ok = Assert.IsType<ResponseLoginSuccessfully>(message);
                    Assert.Equal(7, ok.UserId);
                    Assert.True(received.TryTake(out message, 5000));
                    Assert.Equal("538", Assert.IsType<ResponseHallCount>(message).Protocol);
                    Assert.True(received.TryTake(out message, 5000));
                    Assert.Equal("571", ((CommonProtocol)message).Protocol);

                    // Disconnecting closes the connection: the peer reads its end.
                    helper.Disconnect();
                    ns.ReadTimeout = 5000;
                    // A read of zero bytes means the peer closed its end. The timeout keeps the
                    // test from hanging if it did not close.
                    Assert.Equal(0, ns.Read(header, 0, 4));
                    // After Disconnect the helper refuses to send and throws
                    // InvalidOperationException.
                    Assert.Throws<InvalidOperationException>(() => helper.Send(new CommonProtocol { Protocol = "571" }));
                }
            }
            finally
            {
                // The handler is removed and the helper disposed even when an assertion fails, so
                // later tests do not feed this queue.
                helper.BuildText -= onMessage;
                helper.Dispose();
                listener.Stop();
            }
        }

        [Fact]
        public void SocketHelperConnectFailsWithoutServer()
        {
            // Opening and then stopping a listener yields a port that was free a moment ago and
            // now has no server, so the connect must fail.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Assert.False(SocketHelper.Instance().Connect("127.0.0.1", port));
            SocketHelper.Instance().Dispose();
        }

        [Fact]
        public void ReceivedBytesBecomeOnlyProtocolMessages()
        {
            // The dictionary must survive the round trip with key 7 and value 30.
            GameOver over = (GameOver)SerializationHelper.GetDeserializationObject(SerializationHelper.GetSerializationBytes(
                new GameOver { Protocol = "548", ScoreList = new Dictionary<int, int> { { 7, 30 } } }));
            Assert.Equal(30, over.ScoreList[7]);
            // A list of vFavoriteGame holding a DateTime checks that nested entity types and dates
            // round-trip.
            ResponseFavoriteGame favourites = (ResponseFavoriteGame)SerializationHelper.GetDeserializationObject(SerializationHelper.GetSerializationBytes(
                new ResponseFavoriteGame { GameList = new List<vFavoriteGame> { new vFavoriteGame { GameId = 3, CollectDate = DateTime.Today } } }));
            Assert.Equal(DateTime.Today, favourites.GameList[0].CollectDate);

            // An ArrayList serializes, but it is not a protocol message, so deserializing it gives
            // null instead of the object.
            Assert.Null(SerializationHelper.GetDeserializationObject(SerializationHelper.GetSerializationBytes(new ArrayList { 1 })));
        }

        [Fact]
        public void BytesAddedFromTwoThreadsAreAllKept()
        {
            SplitBytes split = new SplitBytes();
            // Each thread adds 3000 single bytes, so two threads give 6000. Any update lost under
            // concurrent AddBytes shows up as a shorter buffer.
            ThreadStart add = () => { for (int i = 0; i < 3000; i++) split.AddBytes(new byte[] { 1 }, 1); };
            Thread other = new Thread(add);
            other.Start();
            add();
            other.Join();
            Assert.Equal(6000, split.ReceiveAllByte.Length);
        }

        [Fact]
        public void SavingToAFolderThatIsNotThereFails()
        {
            // A fresh GUID folder name ensures the directory does not exist. ThrowsAny accepts any
            // IOException subtype, such as DirectoryNotFoundException.
            Assert.ThrowsAny<IOException>(() => SerializationHelper.Serialize(new CommonProtocol(), Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "settings")));
        }
    }
}
