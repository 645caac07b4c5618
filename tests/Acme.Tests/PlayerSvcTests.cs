/*
 * Runs the select-player flow through the real services while the test answers as the server over
 * a loopback TCP connection. It loads the shipped config and starts the services, then connects
 * the shared socket service to a listener on an OS-chosen port. From there it alternates between
 * reading the client's framed requests off the accepted stream and writing replies. TestRun.Pump
 * waits on each step's condition. A refused select comes first, then an accepted one that leads to
 * the get-all-data request. The test then pushes items, the player, a two-segment rank list and
 * the closing reply, and checks what the finished handler saw.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Svc;
using UnityEngine;
using Xunit;

namespace Acme.Tests
{
    /// <summary>
    /// The select-player job through the real services; the test plays the game server on a local
    /// listener.
    /// </summary>
    public class PlayerSvcTests
    {
        [Fact]
        public void SelectFetchesAllDataAndFinishesWithThePushedPlayerItemsAndRanks()
        {
            // Config is loaded before the next line starts the services.
            TestRun.LoadShippedCfg();
            Assert.NotNull(SvcLoader.Instance); // starts every service, as AppEnv does
            // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var socket = NetSvc.SocketSvcInstance;
            var connected = false;
            socket.EstablishSocket("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            socket.ConnectAsync((s, alias) => connected = alias == "connected", 5);
            // ConnectAsync returns before the connection is made, so the blocking accept can
            // follow on the same thread. Swapping the order would block forever.
            using var peer = listener.AcceptTcpClient();
            // With a 10 s read timeout, a request that never arrives fails the test instead of
            // hanging it.
            peer.ReceiveTimeout = 10000;
            var stream = peer.GetStream();
            TestRun.Pump(() => connected);

            string finishedPlayerId = null;
            var finishedCupCnt = -1;
            // Captures the values at the moment the event fires, so the asserts check the state
            // when the flow finished.
            Action onFinished = () =>
            {
                finishedPlayerId = PlayerSvc.Instance.Player.PlayerId;
                finishedCupCnt = ItemSvc.Instance.ItemPool.GetItemCnt(CertainItemEid.Cup);
            };
            // Subscribed before any select so the event cannot be missed. It is removed at the end
            // because PlayerSvc.Instance is shared.
            PlayerSvc.Instance.GetAllDataFinishedEvent += onFinished;

            // A refused select reaches the page's callback and fetches nothing: the next frame out
            // is the second select.
            SC_Player_SelectPlayer selectRst = null;
            PlayerSvc.Instance.ReqSelectPlayer("p7", rst => selectRst = rst);
            Assert.Equal("p7", TestRun.Receive<CS_Player_SelectPlayer>(stream, CMD_Player.CMD_CS_Player_SelectPlayer).PlayerId);
            // A nonzero ErrCode refuses the select. The next frame read below is expected to be
            // another select, which proves no GetAllData went out.
            TestRun.Send(stream, CMD_Player.CMD_SC_Player_SelectPlayer, new SC_Player_SelectPlayer { ErrCode = 0x10001 });
            TestRun.Pump(() => selectRst != null);

            // Reset so the wait below is for the second reply.
            selectRst = null;
            PlayerSvc.Instance.ReqSelectPlayer("p7", rst => selectRst = rst);
            TestRun.Receive<CS_Player_SelectPlayer>(stream, CMD_Player.CMD_CS_Player_SelectPlayer);
            // A default reply has ErrCode 0 and counts as accepted, after which the client sends
            // GetAllData.
            TestRun.Send(stream, CMD_Player.CMD_SC_Player_SelectPlayer, new SC_Player_SelectPlayer());
            TestRun.Pump(() => selectRst != null);
            TestRun.Receive<CS_Player_GetAllData>(stream, CMD_Player.CMD_CS_Player_GetAllData);

            var items = new SC_Item_GetAllItems { CurSeg = 1, MaxSeg = 1 };
            // This Cup count of 30 is what finishedCupCnt must read.
            items.ItemCntDataList.Add(new ECJ { Eid = CertainItemEid.Cup, Cnt = 30, JStr = "{}" });
            TestRun.Send(stream, CMD_Item.CMD_SC_Item_GetAllItems, items);
            var self = new SC_Player_GetPlayer { IsSelf = true, PlayerData = new Player_PlayerData
            {
                PlayerId = "p7", NickName = "seven", PlayerLv = 3, PlayerStatus = PlayerStatus.OutLobby,
                CaseData = new G_CaseData { CaseName = "Main" }
            } };
            TestRun.Send(stream, CMD_Player.CMD_SC_Player_GetPlayer, self);
            // A rank list in two segments: the second adds to the first.
            for (var seg = 1; seg <= 2; seg++)
            {
                // Segment 1 yields p6, ranking 1, Val 39. Segment 2 yields p7, ranking 2, Val 38.
                // Since the self player is p7, GetMyRankElem must return Val 38.
                var ranks = new SC_Rank_GetRankList { RankType = ERankType.ERankType_Cup, CurSeg = seg, MaxSeg = 2,
                    NextRefreshTime = DateTime.Now.AddHours(1).Ticks };
                ranks.RankElemList.Add(new G_RankElem { PlayerData = new G_PlayerData { PlayerId = "p" + (5 + seg), NickName = "" },
                    Ranking = seg, Val = 40 - seg });
                TestRun.Send(stream, CMD_Rank.CMD_SC_Rank_GetRankList, ranks);
            }
            // Sent last, so the level, cups and ranks pushed before it must already be applied
            // when the finished event fires.
            TestRun.Send(stream, CMD_Player.CMD_SC_Player_GetAllData, new SC_Player_GetAllData());
            TestRun.Pump(() => finishedPlayerId != null);

            Assert.Equal("p7", finishedPlayerId);
            Assert.Equal(3, PlayerSvc.Instance.Player.PlayerLv);
            Assert.Equal(30, finishedCupCnt);
            // 2 means the second segment was added to the first instead of replacing it.
            Assert.Equal(2, RankSvc.Instance.GetRankEntity(ERankType.ERankType_Cup).RankElemList.Count);
            Assert.Equal(38, RankSvc.Instance.GetMyRankElem(ERankType.ERankType_Cup).Val);

            PlayerSvc.Instance.GetAllDataFinishedEvent -= onFinished;
            socket.Close();
            listener.Stop();
        }
    }
}
