// Stands in for the game server (not part of this repository): its battles. The client simulates a
// battle from the server's seed and both sides' data; the server only timestamps and echoes the
// inputs, keeps the clock and ends the battle: the side that surrenders (or drops) loses;
// otherwise the battle ends when its MaxGSpeedTime (ACME_FIGHT_SECONDS, short) runs out, and the
// player wins against a robot (two players draw).
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Protoes;
using Newtonsoft.Json.Linq;
using ProtoBuf;

namespace Acme.GameServer
{
    public class Side
    {
        public Player Player;
        public int Seat;
        public G_Fight_SummonerData Data;
        public HashSet<int> Hand = new HashSet<int>();
    }

    public class Battle
    {
        /// <summary>
        /// Game.NET_CD: how many ticks (a tenth of a second each) ahead an echoed input is stamped.
        /// </summary>
        public const int NetCd = 8, StartTime = 10;
        static readonly (string field, int cabaId)[] BaseCabas =
            { ("Att_Sword", 1000001), ("Att_Bow", 1000002), ("Att_Magic", 1000003), ("Att_Rd", 1000004), ("PhyDef", 1000006), ("MagicDef", 1000007) };

        public readonly Lobby_LobbyPattern Pattern;
        public readonly List<Side> Sides = new List<Side>();
        public readonly G_Fight_GameData Game;
        DateTime? mStarted;
        DateTime mLastBeat;
        int mAutoId;

        public Battle(Lobby_LobbyPattern pattern, bool cfmStarted)
        {
            Pattern = pattern;
            Game = new G_Fight_GameData
            {
                Id = Guid.NewGuid().ToString("N"), RandomData = new G_Fight_ManagedRandom { SampleCnt = 1000, RdSeed = Cfg.Rand(int.MaxValue) },
                StartTime = StartTime, MaxGSpeedTime = World.FightSeconds * 10, IsCfmStarted = cfmStarted, LobbyPattern = pattern,
            };
        }

        /// <summary>
        /// Ticks since the clock started, less the start countdown, as the client counts them.
        /// </summary>
        public int GSpeed => mStarted == null ? 0 : Math.Max(0, (int)((DateTime.Now - mStarted.Value).TotalSeconds * 10) - StartTime);

        #region sides
        static List<G_CabaData> OpenSlots(int tid, int lv) =>
            Enumerable.Range(1, lv).SelectMany(l => Cfg.CardLv(tid, l)?["OpenCabaIds"] ?? new JArray())
                .Select(x => new G_CabaData { SlotId = Cfg.Int(x), CabalaId = Cfg.Int(x), CabalaLevel = 1 }).ToList();

        public Side Add(Player p, string caseName)
        {
            var cases = p.Cases[caseName];
            var cards = cases.CaseCardDataList.Select(x => p.Find(x.CardEid)).Where(x => x != null)
                .Select(x => (x.Tid, x.Level, x.CardData().CabaDataList.ToList()));
            var runes = cases.CaseRuneDataList.Select(x => p.Find(x.RuneEid)).Where(x => x != null).Select(x => (x.Tid, x.Level));
            var side = Make(p.GData(), p.KingLevel, cards, runes);
            side.Player = p;
            return side;
        }

        public Side AddRobot(JObject robot)
        {
            var pd = new G_PlayerData { PlayerId = "robot_" + Cfg.Int(robot["Id"]), NickName = (string)robot["NickName"], HeadId = Cfg.Int(robot["HeadId"]),
                PlayerLv = Cfg.Int(robot["PlayerLv"]), KingLevel = Cfg.Int(robot["KingLevel"]), IsRobot = true };
            var cards = (robot["MonsterCardList"] ?? new JArray()).Select(x => (Cfg.Int(x["CardTid"]), Cfg.Int(x["CardLevel"]), OpenSlots(Cfg.Int(x["CardTid"]), Cfg.Int(x["CardLevel"]))));
            var side = Make(pd, pd.KingLevel, cards, (robot["RuneList"] ?? new JArray()).Select(x => (Cfg.Int(x), 1)));
            side.Data.SeatData.AILv = 1;
            return side;
        }

        Side Make(G_PlayerData pd, int kingLv, IEnumerable<(int tid, int lv, List<G_CabaData> cabas)> cards, IEnumerable<(int tid, int lv)> runes)
        {
            int seat = Sides.Count + 1;
            var team = new G_TeamData { KingData = new G_CardData { CardEid = Tids.KingCard, CardLevel = kingLv } };
            var data = new G_Fight_SummonerData
            {
                SeatData = new G_Fight_SeaterData { SeaterId = seat, PlayerData = pd, TeamData = team },
                FeeData = new G_Fight_FeeData { FeeVal = 5 },
            };
            var king = new G_Fight_CardData { AutoId = seat * 100, Tid = Tids.KingCard, Lv = kingLv };
            king.CabaDataList.AddRange(OpenSlots(Tids.KingCard, kingLv));
            team.KingData.CabaDataList.AddRange(king.CabaDataList);
            data.OrgCardsInPool.Add(king);
            data.ChaList.Add(Cha(king, 22, 0));
            var side = new Side { Seat = seat, Data = data };
            foreach (var (tid, lv, cabas) in cards)
            {
                var card = new G_Fight_CardData { AutoId = seat * 100 + data.OrgCardsInPool.Count, Tid = tid, Lv = lv };
                card.CabaDataList.AddRange(cabas);
                data.OrgCardsInPool.Add(card);
                side.Hand.Add(card.AutoId);
                team.CardDataList.Add(new G_CardData { CardEid = tid, CardLevel = lv });
            }
            data.CurCardAutoIdList.AddRange(side.Hand.OrderBy(x => Cfg.Rand(1000)));
            foreach (var (tid, lv) in runes)
            {
                var lvRow = Cfg.RuneLv(tid, lv);
                data.RuneList.Add(new G_Fight_RuneData { Tid = tid, Lv = lv, CabaId = Cfg.Int(lvRow?["CabalaRef"]?["CabaId"]), ToCDTime = Cfg.Int(lvRow?["StartCD"]) * 10 });
                team.RuneDataList.Add(new G_RuneData { RuneTid = tid });
                // The king casts the rune: it holds the rune's skill with the level's parameters.
                data.ChaList[0].CabalaDataList.Add(Caba(Cfg.Int(lvRow?["CabalaRef"]?["CabaId"]), lv, lvRow?["CabalaRef"] as JObject ?? new JObject()));
            }
            Sides.Add(side);
            return side;
        }

        /// <summary>
        /// A fighter from its card: hit points and base skills from its level's row, then the
        /// skills in its slots with their levels' parameters.
        /// </summary>
        G_Fight_ChaData Cha(G_Fight_CardData card, int pos, int bornTime)
        {
            var lv = Cfg.CardLv(card.Tid, card.Lv) ?? new JObject();
            var cha = new G_Fight_ChaData { ChaId = card.AutoId, ChaPos = pos, Hp = Cfg.Int(lv["MaxHp"]), MaxHp = Cfg.Int(lv["MaxHp"]), BornTime = bornTime, IsBorn = bornTime == 0 };
            foreach (var (field, cabaId) in BaseCabas.Where(x => Cfg.Int(lv[x.field]) > 0))
                cha.CabalaDataList.Add(Caba(cabaId, 0, new JObject { ["Val"] = lv[field] }));
            cha.CabalaDataList.Add(Caba(1000005, 0, new JObject { ["Val"] = lv["AttInterval"] ?? 1 }));
            foreach (var slot in card.CabaDataList)
                cha.CabalaDataList.Add(Caba(slot.CabalaId, slot.CabalaLevel, Cfg.SkillLv(slot.CabalaId, slot.CabalaLevel)?["ParaObj"] as JObject ?? new JObject()));
            return cha;
        }

        G_Fight_CabalaData Caba(int cabaId, int lv, JObject paras)
        {
            var caba = new G_Fight_CabalaData { AutoId = ++mAutoId, CabalaId = cabaId, Lv = lv, SrcTag = "", Extend = "{}" };
            caba.OrgExObjList.AddRange(paras.Properties().Where(x => x.Name != "CabaId").Select(x => new G_Fight_CabaValOrgExObj { ParaName = x.Name, OrgVal = (float)x.Value }));
            return caba;
        }
        #endregion

        #region live battle
        /// <summary>
        /// Pushes FC_Fight_Initialize to each player; the clock starts now unless the battle waits
        /// for CF_Fight_CfmStartFight.
        /// </summary>
        public void Begin()
        {
            World.Battles.Add(this);
            if (Game.IsCfmStarted) mStarted = mLastBeat = DateTime.Now;
            foreach (var side in Sides.Where(x => x.Player != null))
            {
                side.Player.Battle = this;
                side.Player.Waiting = 0;
                var init = new FC_Fight_Initialize { SelfSeatId = side.Seat, GameData = Game };
                init.SummonerDataList.AddRange(Sides.Select(x => x.Data));
                side.Player.Push(CMD_Fight.CMD_FC_Fight_Initialize, init);
            }
        }

        void Echo(Enum cmd, IExtensible pb, Player except = null)
        {
            foreach (var side in Sides.Where(x => x.Player != null && x.Player != except)) side.Player.Push(cmd, pb);
        }

        /// <summary>
        /// A CF input: its FC, stamped NetCd ticks ahead, is the sender's reply and is pushed to
        /// the other player.
        /// </summary>
        public static IExtensible Input(Player p, IExtensible req)
        {
            var b = p.Battle;
            if (b == null) return null;
            var side = b.Sides.First(x => x.Player == p);
            int at = b.GSpeed + NetCd;
            IExtensible fc;
            switch (req)
            {
                case CF_Fight_CfmStartFight _:
                    if (b.mStarted == null) b.mStarted = b.mLastBeat = DateTime.Now;
                    fc = new FC_Fight_CfmStartFight();
                    break;
                case CF_Fight_UseMonsterCard r:
                    var card = side.Data.OrgCardsInPool.FirstOrDefault(x => x.AutoId == r.MonsterCardAutoId);
                    if (card == null || !side.Hand.Remove(card.AutoId)) return new FC_Fight_UseMonsterCard { ErrCode = Cfg.Err("Fight_CantFindCha"), SeaterId = side.Seat };
                    fc = new FC_Fight_UseMonsterCard { MonsterCardAutoId = card.AutoId, ChaPos = r.ChaPos, SeaterId = side.Seat, ChaData = b.Cha(card, r.ChaPos, at) };
                    break;
                case CF_Fight_ChaTransferPos r:
                    fc = new FC_Fight_ChaTransferPos { SeaterId = side.Seat, TransferData = new Fight_ChaTransferData { ChaId = r.ChaId, TransferToPos = r.Pos, TransferTime = at } };
                    break;
                case CF_Fight_UseRune r:
                    var rune = side.Data.RuneList.FirstOrDefault(x => x.CabaId == r.CabaId);
                    if (rune == null) return new FC_Fight_UseRune { ErrCode = Cfg.Err("Fight_CantFindCha"), SeaterId = side.Seat };
                    rune.ActiveTime = at;
                    rune.ToCDTime = at + Cfg.Int(Cfg.RuneLv(rune.Tid, rune.Lv)?["CD"]) * 10;
                    fc = new FC_Fight_UseRune { SeaterId = side.Seat, CabaId = r.CabaId, TarChaId = r.TarChaId, ActiveTime = rune.ActiveTime, ToCDTime = rune.ToCDTime };
                    break;
                case CF_Fight_SacrificeCard r:
                    side.Hand.Remove(r.CardAutoId);
                    fc = new FC_Fight_SacrificeCard { SeaterId = side.Seat, CardAutoId = r.CardAutoId, TarChaId = r.TarChaId, SacrificeTime = at };
                    break;
                case CF_Fight_SacrificeCha r:
                    fc = new FC_Fight_SacrificeCha { SeaterId = side.Seat, ChaId = r.ChaId, SacrificeTime = at };
                    break;
                case CF_Fight_Surrender _:
                    b.End(side);
                    return null;
                default:
                    return null;
            }
            b.Echo((Enum)Enum.ToObject(typeof(CMD_Fight), Wire.IdOf(fc.GetType())), fc, p);
            return fc;
        }

        public void Tick()
        {
            if (mStarted == null) return;
            if (GSpeed >= Game.MaxGSpeedTime)
            {
                End(null);
            }
            else if ((DateTime.Now - mLastBeat).TotalSeconds >= 1)
            {
                mLastBeat = DateTime.Now;
                Echo(CMD_Lobby.CMD_SC_Lobby_SyncFightHeatBeat, new SC_Lobby_SyncFightHeatBeat { GSpeedTime = GSpeed, ServerTime = DateTime.Now.Ticks });
            }
        }

        /// <summary>
        /// Settles each player's side and pushes the SC_Lobby_FightGG_* of the pattern.
        /// </summary>
        public void End(Side loser)
        {
            World.Battles.Remove(this);
            var results = Results(loser);
            foreach (var side in Sides.Where(x => x.Player != null))
            {
                var p = side.Player;
                p.Battle = null;
                var res = results.First(x => x.SeaterId == side.Seat);
                dynamic gg = Activator.CreateInstance(typeof(SC_Lobby_FightGG_Arena).Assembly.GetType("Acme.Protoes.SC_Lobby_FightGG_" + Pattern));
                Settle(p, res, gg);
                gg.ReasonAwardsList.AddRange(res.ReasonAwardsList);
                gg.FResultList.AddRange(results);
                p.Flush();
                p.Push((CMD_Lobby)Enum.Parse(typeof(CMD_Lobby), "CMD_SC_Lobby_FightGG_" + Pattern), (IExtensible)gg);
            }
        }

        List<SeaterFResult> Results(Side loser)
        {
            bool pvp = Sides.All(x => x.Player != null);
            return Sides.Select(s => new SeaterFResult
            {
                SeaterId = s.Seat,
                OverState = loser == null ? (pvp ? 0 : s.Player != null ? 1 : -1) : s == loser ? -1 : 1,
                ReasonAwardsList = { new Reason_Awards { Reason = "normal" } },
            }).ToList();
        }

        /// <summary>
        /// The battle counters the achievements read, then the pattern's own rules; the awards are
        /// given and listed under "normal".
        /// </summary>
        void Settle(Player p, SeaterFResult res, dynamic gg)
        {
            bool win = res.OverState > 0;
            var awards = res.ReasonAwardsList[0].Awards;
            p.Give(Tids.BattleCnt, 1);
            if (win) p.Give(Tids.WinCnt, 1);
            if (win) p.Give(Tids.TodayWinCnt, 1);
            switch (Pattern)
            {
                case Lobby_LobbyPattern.Arena:
                    p.QuestStep("ArenaFight");
                    if (win) p.QuestStep("ArenaWin");
                    int cups = win ? 20 : -Math.Min(10, p.Cnt(Tids.Cup));
                    gg.AddiCup = cups;
                    if (cups < 0) p.Take(Tids.Cup, -cups); else p.Give(Tids.Cup, cups);
                    if (win) awards.AddRange(Cfg.Drop(Cfg.Int(Cfg.PlayerLv(p.PlayerLv)?["DropId"])));
                    break;
                case Lobby_LobbyPattern.KK:
                    p.Give(Tids.KKBattleCnt, 1);
                    if (win) p.Give(Tids.KKWinCnt, 1);
                    if (win) p.KK.WinCnt++; else p.KK.LoseCnt++;
                    if (win) awards.AddRange(Cfg.Tcs(Cfg.Row("KKAwardCfg", "WinCnt", p.KK.WinCnt)?["Awards"]));
                    p.Push(CMD_KK.CMD_SC_KK_GetMyKK, p.KK);
                    break;
                case Lobby_LobbyPattern.Hook:
                    var hook = Cfg.Row("HookCfg", "Id", p.Hook.CurHookId);
                    if (win && hook != null)
                    {
                        awards.AddRange(Cfg.Tcs(hook["PassAwards"]));
                        if (Cfg.Int(hook["NextId"]) != 0) p.Hook.CurHookId = p.Hook.MyMaxHookId = Cfg.Int(hook["NextId"]);
                        p.Push(CMD_Hook.CMD_SC_Hook_GetHookData, new SC_Hook_GetHookData { HookData = p.Hook });
                    }
                    break;
            }
            p.Give(awards);
        }
        #endregion

        #region start
        /// <summary>
        /// Pairs the players waiting in a lobby of the same pattern; one left waiting 2 s gets an
        /// arena robot of its arena level.
        /// </summary>
        public static void Match()
        {
            foreach (var group in World.Players.Where(x => x.Waiting != 0).GroupBy(x => x.Waiting).ToList())
            {
                var queue = group.OrderBy(x => x.WaitSince).ToList();
                for (; queue.Count >= 2; queue.RemoveRange(0, 2)) Start(group.Key, queue[0], queue[1]);
                if (queue.Count == 1 && (DateTime.Now - queue[0].WaitSince).TotalSeconds >= 2) Start(group.Key, queue[0], null);
            }
        }

        /// <summary>
        /// A player already in a battle (a second request before the first battle began) starts none.
        /// </summary>
        public static void Start(Lobby_LobbyPattern pattern, Player a, Player b, JObject robot = null, bool cfmStarted = true)
        {
            if (a.Battle != null || b?.Battle != null) return;
            string caseName = pattern == Lobby_LobbyPattern.KK ? "KK" : pattern == Lobby_LobbyPattern.Hook ? "Hook" : "Main";
            var battle = new Battle(pattern, cfmStarted);
            battle.Add(a, caseName);
            if (b != null) battle.Add(b, caseName);
            else battle.AddRobot(robot ?? ArenaRobot(a));
            battle.Begin();
        }

        public static JObject ArenaRobot(Player p)
        {
            int cups = p.Cnt(Tids.Cup);
            var lv = Cfg.Table("ArenaLvCfg").FirstOrDefault(x => Cfg.Int(x["CupCnt_Min"]) <= cups && cups < Cfg.Int(x["CupCnt_Max"]));
            var robots = Cfg.Table("RobotCfg_Arena").OfType<JObject>().ToList();
            return robots.FirstOrDefault(x => Cfg.Int(x["ArenaLv"]) == Cfg.Int(lv?["Level"])) ?? robots.First();
        }

        /// <summary>
        /// An EVE challenge is not played live: the record of the attacker's case against the
        /// defender's (a player's or a robot's), which the attacker wins, for the client to replay.
        /// </summary>
        public static G_Fight_BattleRec EveRec(Player p, string oppId)
        {
            var b = new Battle(Lobby_LobbyPattern.EvE, true);
            b.Add(p, "EVERank_Att");
            var opp = World.Find(oppId);
            if (opp != null) b.Add(opp, "EVERank_Def");
            else b.AddRobot(Cfg.Row("RobotCfg_Arena", "Id", int.Parse(oppId.Substring("robot_".Length))));
            var rec = new G_Fight_BattleRec { GameData = b.Game, EndSpeedTime = b.Game.MaxGSpeedTime };
            rec.SummonerDataList.AddRange(b.Sides.Select(x => x.Data));
            rec.FResultList.AddRange(b.Results(b.Sides[1]));
            rec.FResultList[0].ReasonAwardsList[0].Awards.Add(new TC { Tid = 0x09000010, Cnt = 20 });
            p.Give(rec.FResultList[0].ReasonAwardsList[0].Awards);
            rec.FResultList[0].OtherData = p.Cnt(0x09000010).ToString();
            rec.FResultList[1].OtherData = (opp?.Cnt(0x09000010) ?? 0).ToString();
            return rec;
        }
        #endregion
    }
}
