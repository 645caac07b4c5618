using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Acme.Client.Net.Protocol;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.CardMagic.GameErr;
using Acme.Svc;
using ProtoBuf;
using UnityEngine;
using Xunit;

namespace Acme.Tests
{
    // The server pushes a battle and echoes the players' inputs; here the test is that server, on
    // the game socket, and ticks the clock as BattlePageScript does.
    public class BattleTests : IDisposable
    {
        // System.Random(2) draws 77, 40, 16, 98 (of 100): the king's 50% dodge fails, holds,
        // holds, fails.
        const int Seed = 2;
        readonly TcpListener mListener = new TcpListener(IPAddress.Loopback, 0);
        readonly TcpClient mPeer;

        public BattleTests()
        {
            TestRun.LoadShippedCfg();
            _ = FightSvc.Instance;
            _ = FRecSvc.Instance;
            mListener.Start();
            NetSvc.SocketSvcInstance.EstablishSocket("127.0.0.1", ((IPEndPoint)mListener.LocalEndpoint).Port);
            NetSvc.SocketSvcInstance.ConnectAsync(null, 5);
            mPeer = mListener.AcceptTcpClient();
            TestRun.Pump(() => NetSvc.SocketSvcInstance.IsConnected);
        }

        public void Dispose()
        {
            NetSvc.SocketSvcInstance.Close();
            mPeer.Dispose();
            mListener.Stop();
        }

        void Push(Enum cmdId, IExtensible pb, Func<bool> handled)
        {
            TestRun.Send(mPeer.GetStream(), cmdId, pb);
            TestRun.Pump(handled);
        }

        static G_Fight_CabalaData Caba(string className, string para, float val)
        {
            var caba = new G_Fight_CabalaData { CabalaId = CabalaCfgCollection.Instance.GetCabalaInfoByCName(className).Id, Lv = 1, SrcTag = "", Extend = "{}" };
            caba.OrgExObjList.Add(new G_Fight_CabaValOrgExObj { ParaName = para, OrgVal = val });
            return caba;
        }

        // Every fighter acts once a second (10 ticks).
        static G_Fight_ChaData Cha(int id, EChaPos pos, int hp, int bornTime, params G_Fight_CabalaData[] cabas)
        {
            var cha = new G_Fight_ChaData { ChaId = id, ChaPos = (int)pos, Hp = hp, MaxHp = hp, BornTime = bornTime, IsBorn = bornTime == 0 };
            cha.CabalaDataList.Add(Caba("ChaCabala_Speed", "Val", 1));
            cha.CabalaDataList.AddRange(cabas);
            return cha;
        }

        static G_Fight_SummonerData Summoner(int seat, params G_Fight_ChaData[] chas)
        {
            int tid = ItemCfgCollection.Instance.GetItemInfoList<MonsterCardItemInfo>(ItemType.MonsterCard, x => x != null).First().Tid;
            var summoner = new G_Fight_SummonerData
            {
                SeatData = new G_Fight_SeaterData { SeaterId = seat, PlayerData = new G_PlayerData { PlayerId = "p" + seat, NickName = "" } },
                FeeData = new G_Fight_FeeData { FeeVal = 10 },
            };
            foreach (int autoId in new[] { seat * 10 + 1, seat * 10 + 2 })
            {
                summoner.OrgCardsInPool.Add(new G_Fight_CardData { AutoId = autoId, Tid = tid, Lv = 1 });
            }
            summoner.ChaList.AddRange(chas);
            return summoner;
        }

        // Seat 1: a king and card 12 in hand. Seat 2: a king who dodges half the blows, and an
        // archer at F_L.
        static List<G_Fight_SummonerData> Sides()
        {
            var self = Summoner(1, Cha(11, EChaPos.B_C, 100, 0));
            self.CurCardAutoIdList.Add(12);
            var opp = Summoner(2, Cha(21, EChaPos.B_C, 50, 0, Caba("ChaCabala_ShanBi", "ValPer", 50)),
                Cha(22, EChaPos.F_L, 40, 0, Caba("ChaCabala_Bow", "Val", 7)));
            return new List<G_Fight_SummonerData> { self, opp };
        }

        static G_Fight_GameData GameData(Lobby_LobbyPattern pattern)
        {
            return new G_Fight_GameData { Id = "f1", LobbyPattern = pattern, MaxGSpeedTime = 4800, IsCfmStarted = true,
                RandomData = new G_Fight_ManagedRandom { Idx = 0, SampleCnt = 16, RdSeed = Seed } };
        }

        // The server's echo of seat 1 playing card 12 at F_C: a swordsman born at tick 5.
        static FC_Fight_UseMonsterCard Echo()
        {
            return new FC_Fight_UseMonsterCard { SeaterId = 1, MonsterCardAutoId = 12, ChaPos = (int)EChaPos.F_C,
                ChaData = Cha(12, EChaPos.F_C, 60, 5, Caba("ChaCabala_Sword", "Val", 30)) };
        }

        // Ticks until the game stops, pushing the echo after tick 2 when given, and after tick 40 a
        // heartbeat with the server's clock when given; one line per tick with the hit points of
        // every fighter on the field.
        List<string> Run(FC_Fight_UseMonsterCard echo, int serverAt40 = 0)
        {
            var game = FightSvc.Instance.Game;
            var field = new List<string>();
            bool echoed = false;
            FightSvc.Instance.UseMonsterCardEvent += pb => echoed = true;
            while (game.StopState != 2 && game.GSpeedTime < 100)
            {
                game.OnPassSpeedTime();
                field.Add(game.GSpeedTime + " " + string.Join(" ", game.SummonerList.SelectMany(s => s.GetChaList()).Select(c => c.Id + ":" + c.Hp)));
                if (game.GSpeedTime == 2 && echo != null)
                {
                    Push(CMD_Fight.CMD_FC_Fight_UseMonsterCard, echo, () => echoed);
                    echo = null;
                }
                if (game.GSpeedTime == 40 && serverAt40 > 0)
                {
                    Push(CMD_Lobby.CMD_SC_Lobby_SyncFightHeatBeat, new SC_Lobby_SyncFightHeatBeat { GSpeedTime = serverAt40, ServerTime = TimeSvc.Instance.GetCurServerTime() },
                        () => game.GSpeedTimeOnServer >= serverAt40);
                    serverAt40 = 0;
                }
            }
            return field;
        }

        // The server's push of a live arena battle between the given sides.
        void Initialize(List<G_Fight_SummonerData> sides)
        {
            var init = new FC_Fight_Initialize { SelfSeatId = 1, GameData = GameData(Lobby_LobbyPattern.Arena) };
            init.SummonerDataList.AddRange(sides);
            var old = FightSvc.Instance.Game;
            Push(CMD_Fight.CMD_FC_Fight_Initialize, init, () => FightSvc.Instance.Game != old);
        }

        List<string> PlayLive(int serverAt40 = 0)
        {
            Initialize(Sides());
            return Run(Echo(), serverAt40);
        }

        [Fact]
        public void PlayedCardJoinsAtItsStampBlowsAndDodgesDecideAndTheKingsDeathEndsTheBattleAlikeEachTime()
        {
            var field = PlayLive();
            Game game = FightSvc.Instance.Game;

            Assert.Equal("4 11:100 22:40 21:50", field[3]);
            Assert.Equal("5 12:60 11:100 22:40 21:50", field[4]);
            Assert.DoesNotContain(game.SelfSummoner.CurCardList, c => c.AutoId == 12);
            // The archer shoots the swordsman at 10, 20, 30, 40; the sword lands at 15 and 45.
            Assert.Equal("15 12:53 11:100 22:40 21:20", field[14]);
            Assert.Equal("35 12:39 11:100 22:40 21:20", field[34]);
            Assert.Equal("45 12:32 11:100 22:40", field.Last());
            Assert.Equal(0, game.OppSummoner.KingCha.Hp);
            game.OnPassSpeedTime();
            Assert.Equal(45, game.GSpeedTime);

            Assert.Equal(field, PlayLive());
        }

        // A client behind the server's clock runs the missed ticks at once, each to its end: the
        // battle still ends at the king's death.
        [Fact]
        public void TicksCaughtUpToTheServerClockStopAtTheKingsDeath()
        {
            var field = PlayLive(60);

            Assert.Equal("45 12:32 11:100 22:40", field.Last());
            Assert.Equal(45, FightSvc.Instance.Game.GSpeedTime);
        }

        // A fighter's countdown sent with the battle is kept: the archer, 3 ticks from acting, shoots
        // at tick 3, not a whole interval on.
        [Fact]
        public void AFightersSentCountdownIsKept()
        {
            var sides = Sides();
            sides[1].ChaList[1].CabalaDataList[0].Extend = "{\"RemainSpeedTime\":3}";
            Initialize(sides);

            var field = Run(null);

            Assert.Equal("2 11:100 22:40 21:50", field[1]);
            Assert.Equal("3 11:93 22:40 21:50", field[2]);
        }

        // A sacrifice the server refuses is that error alone: the connection stays up.
        [Fact]
        public void RefusedSacrificesKeepTheConnection()
        {
            PlayLive();
            bool cha = false, card = false;
            FightSvc.Instance.SacrificeChaEvent += pb => cha = true;
            FightSvc.Instance.SacrificeCardEvent += pb => card = true;
            Push(CMD_Fight.CMD_FC_Fight_SacrificeCha, new FC_Fight_SacrificeCha { ErrCode = GameErrCode.Fight_CantFindCha, SeaterId = 1, ChaId = 11 }, () => cha);
            Push(CMD_Fight.CMD_FC_Fight_SacrificeCard, new FC_Fight_SacrificeCard { ErrCode = GameErrCode.Fight_FeeIsNotEnough, SeaterId = 1, CardAutoId = 12 }, () => card);
            Assert.True(NetSvc.SocketSvcInstance.IsConnected);
        }

        [Fact]
        public void ARecordFetchedThroughFRecSvcReplaysTheBattleToItsEnd()
        {
            var live = PlayLive();
            var rec = new G_Fight_BattleRec { GameData = GameData(Lobby_LobbyPattern.EvE), EndSpeedTime = 4800 };
            rec.SummonerDataList.AddRange(Sides());
            rec.OpElemList.Add(new G_Fight_BattleRec_OpElem { SpeedTime = 2, OpName = "FC_Fight_UseMonsterCard", Data = AcmeNetPacker.SerializeProto(Echo()) });
            G_Fight_BattleRec ended = null;
            FightSvc.Instance.FightGG4EvEEvent += r => ended = r;
            var old = FightSvc.Instance.Game;

            Push(CMD_FRec.CMD_SC_FRec_GetAndPlayFRec, new SC_FRec_GetAndPlayFRec { RecData = AcmeNetPacker.SerializeProto(rec) },
                () => FightSvc.Instance.Game != old);

            Assert.True(FightSvc.Instance.Game.IsRec);
            Assert.Equal(live, Run(null));
            Assert.Equal("f1", ended.GameData.Id);
        }
    }
}
