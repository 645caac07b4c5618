using System;
using System.Buffers.Binary;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Svc;
using ProtoBuf;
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
        // Runs frames (which drain Loom's queue, where the handlers run) until done() holds.
        static void Pump(Func<bool> done)
        {
            for (var end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; Thread.Sleep(10))
            {
                Engine.Tick(0.01f);
            }
            Assert.True(done());
        }

        static void Send<T>(Stream stream, Enum cmdId, T pb)
        {
            var ms = new MemoryStream();
            Serializer.Serialize(ms, pb);
            var head = new byte[8];
            BinaryPrimitives.WriteInt32BigEndian(head, 4 + (int)ms.Length);
            BinaryPrimitives.WriteInt32BigEndian(head.AsSpan(4), Convert.ToInt32(cmdId));
            stream.Write(head);
            stream.Write(ms.ToArray());
        }

        static T Receive<T>(Stream stream, Enum cmdId)
        {
            var head = new byte[8];
            stream.ReadExactly(head);
            Assert.Equal(Convert.ToInt32(cmdId), BinaryPrimitives.ReadInt32BigEndian(head.AsSpan(4)));
            var body = new byte[BinaryPrimitives.ReadInt32BigEndian(head) - 4];
            stream.ReadExactly(body);
            return Serializer.Deserialize<T>(new MemoryStream(body));
        }

        [Fact]
        public void SelectFetchesAllDataAndFinishesWithThePushedPlayerItemsAndRanks()
        {
            CfgRepo.Instance.LoadRepo(new CfgRepo.CfgRepoCfg { CfgReader = name => ResourcesSvc.Instance.GetCfg(name) });
            Assert.NotNull(SvcLoader.Instance); // starts every service, as AppEnv does
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var socket = NetSvc.SocketSvcInstance;
            var connected = false;
            socket.EstablishSocket("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            socket.ConnectAsync((s, alias) => connected = alias == "connected", 5);
            using var peer = listener.AcceptTcpClient();
            peer.ReceiveTimeout = 10000;
            var stream = peer.GetStream();
            Pump(() => connected);

            string finishedPlayerId = null;
            var finishedCupCnt = -1;
            Action onFinished = () =>
            {
                finishedPlayerId = PlayerSvc.Instance.Player.PlayerId;
                finishedCupCnt = ItemSvc.Instance.ItemPool.GetItemCnt(CertainItemEid.Cup);
            };
            PlayerSvc.Instance.GetAllDataFinishedEvent += onFinished;

            // A refused select reaches the page's callback and fetches nothing: the next frame out
            // is the second select.
            SC_Player_SelectPlayer selectRst = null;
            PlayerSvc.Instance.ReqSelectPlayer("p7", rst => selectRst = rst);
            Assert.Equal("p7", Receive<CS_Player_SelectPlayer>(stream, CMD_Player.CMD_CS_Player_SelectPlayer).PlayerId);
            Send(stream, CMD_Player.CMD_SC_Player_SelectPlayer, new SC_Player_SelectPlayer { ErrCode = 0x10001 });
            Pump(() => selectRst != null);

            selectRst = null;
            PlayerSvc.Instance.ReqSelectPlayer("p7", rst => selectRst = rst);
            Receive<CS_Player_SelectPlayer>(stream, CMD_Player.CMD_CS_Player_SelectPlayer);
            Send(stream, CMD_Player.CMD_SC_Player_SelectPlayer, new SC_Player_SelectPlayer());
            Pump(() => selectRst != null);
            Receive<CS_Player_GetAllData>(stream, CMD_Player.CMD_CS_Player_GetAllData);

            var items = new SC_Item_GetAllItems { CurSeg = 1, MaxSeg = 1 };
            items.ItemCntDataList.Add(new ECJ { Eid = CertainItemEid.Cup, Cnt = 30, JStr = "{}" });
            Send(stream, CMD_Item.CMD_SC_Item_GetAllItems, items);
            var self = new SC_Player_GetPlayer { IsSelf = true, PlayerData = new Player_PlayerData
            {
                PlayerId = "p7", NickName = "seven", PlayerLv = 3, PlayerStatus = PlayerStatus.OutLobby,
                CaseData = new G_CaseData { CaseName = "Main" }
            } };
            Send(stream, CMD_Player.CMD_SC_Player_GetPlayer, self);
            // A rank list in two segments: the second adds to the first.
            for (var seg = 1; seg <= 2; seg++)
            {
                var ranks = new SC_Rank_GetRankList { RankType = ERankType.ERankType_Cup, CurSeg = seg, MaxSeg = 2,
                    NextRefreshTime = DateTime.Now.AddHours(1).Ticks };
                ranks.RankElemList.Add(new G_RankElem { PlayerData = new G_PlayerData { PlayerId = "p" + (5 + seg), NickName = "" },
                    Ranking = seg, Val = 40 - seg });
                Send(stream, CMD_Rank.CMD_SC_Rank_GetRankList, ranks);
            }
            Send(stream, CMD_Player.CMD_SC_Player_GetAllData, new SC_Player_GetAllData());
            Pump(() => finishedPlayerId != null);

            Assert.Equal("p7", finishedPlayerId);
            Assert.Equal(3, PlayerSvc.Instance.Player.PlayerLv);
            Assert.Equal(30, finishedCupCnt);
            Assert.Equal(2, RankSvc.Instance.GetRankEntity(ERankType.ERankType_Cup).RankElemList.Count);
            Assert.Equal(38, RankSvc.Instance.GetMyRankElem(ERankType.ERankType_Cup).Val);

            PlayerSvc.Instance.GetAllDataFinishedEvent -= onFinished;
            socket.Close();
            listener.Stop();
        }
    }
}
