/*
 * Drives the shared socket service against a loopback peer. A friend request sent through
 * FriendSvc must arrive as a framed CS_Friend_ApplyFriend. The peer's reply must reach FriendSvc's
 * callback event. Closing the peer must leave the socket disconnected with "closed" as its latest
 * status.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Svc;
using Xunit;

namespace Acme.Tests
{
    public class SocketSvcTests
    {
        [Fact]
        public void FriendRequestGoesOutFramedAndItsReplyReachesTheServiceThenAClosedPeerIsReported()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var socket = NetSvc.SocketSvcInstance;
            var statuses = new List<string>();
            // Aliases are recorded in order, so the latest status can be checked after the close.
            socket.SocketStatusChangedEvent += (s, alias) => statuses.Add(alias);
            SC_Friend_ApplyFriend reply = null;
            FriendSvc.Instance.ApplyFriendCbEvent += pb => reply = pb;

            socket.EstablishSocket("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            // The empty callback is enough here because the connection is observed through the
            // status event.
            socket.ConnectAsync((s, alias) => { }, 5);
            using var peer = listener.AcceptTcpClient();
            peer.ReceiveTimeout = 10000;
            var stream = peer.GetStream();
            TestRun.Pump(() => statuses.Contains("connected"));

            FriendSvc.Instance.ReqApplyFriend("p42");
            Assert.Equal("p42", TestRun.Receive<CS_Friend_ApplyFriend>(stream, CMD_Friend.CMD_CS_Friend_ApplyFriend).FriendId);

            TestRun.Send(stream, CMD_Friend.CMD_SC_Friend_ApplyFriend, new SC_Friend_ApplyFriend { FriendId = "p42" });
            TestRun.Pump(() => reply != null);
            Assert.Equal("p42", reply.FriendId);

            peer.Close();
            // statuses[^1] demands that "closed" is the latest status, not just an earlier one.
            TestRun.Pump(() => !socket.IsConnected && statuses[^1] == "closed");
            listener.Stop();
        }
    }
}
