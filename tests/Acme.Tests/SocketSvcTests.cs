using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Acme.Client.Net;
using Acme.Client.Net.Protocol;
using Acme.Protoes;
using Acme.Svc;
using ProtoBuf;
using Xunit;

namespace Acme.Tests
{
    public class SocketSvcTests
    {
        // Runs what the frame loop runs each frame until done() holds.
        static void Pump(Func<bool> done)
        {
            for (var end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; Thread.Sleep(10))
            {
                UnityEngine.Engine.Tick(0.01f);
            }
            Assert.True(done());
        }

        static byte[] Frame(Enum cmdId, IExtensible pb)
        {
            byte[] body = AcmeNetPacker.SerializeProto(pb);
            var frame = new byte[8 + body.Length];
            BinaryPrimitives.WriteInt32BigEndian(frame, 4 + body.Length);
            BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(4), Convert.ToInt32(cmdId));
            body.CopyTo(frame, 8);
            return frame;
        }

        [Fact]
        public void FriendRequestGoesOutFramedAndItsReplyReachesTheServiceThenAClosedPeerIsReported()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var socket = NetSvc.SocketSvcInstance;
            var statuses = new List<string>();
            socket.SocketStatusChangedEvent += (s, alias) => statuses.Add(alias);
            SC_Friend_ApplyFriend reply = null;
            FriendSvc.Instance.ApplyFriendCbEvent += pb => reply = pb;

            socket.EstablishSocket("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            socket.ConnectAsync((s, alias) => { }, 5);
            using var peer = listener.AcceptTcpClient();
            peer.ReceiveTimeout = 10000;
            var stream = peer.GetStream();
            Pump(() => statuses.Contains("connected"));

            FriendSvc.Instance.ReqApplyFriend("p42");
            var head = new byte[8];
            stream.ReadExactly(head);
            var body = new byte[BinaryPrimitives.ReadInt32BigEndian(head) - 4];
            stream.ReadExactly(body);
            Assert.Equal((int)CMD_Friend.CMD_CS_Friend_ApplyFriend, BinaryPrimitives.ReadInt32BigEndian(head.AsSpan(4)));
            Assert.Equal("p42", AcmeNetPacker.DeserializeProto<CS_Friend_ApplyFriend>(body, 0, body.Length, true).FriendId);

            stream.Write(Frame(CMD_Friend.CMD_SC_Friend_ApplyFriend, new SC_Friend_ApplyFriend { FriendId = "p42" }));
            Pump(() => reply != null);
            Assert.Equal("p42", reply.FriendId);

            peer.Close();
            Pump(() => !socket.IsConnected && statuses[^1] == "closed");
            listener.Stop();
        }
    }
}
