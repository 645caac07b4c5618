// Stands in for the game server and the platform server (not part of this repository): the state
// they keep, in memory only. Accounts, players and their bags, cases, mails, friends, quests and
// the rest, seeded from the config tables when a player is created.
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Protoes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ProtoBuf;

namespace Acme.GameServer
{
    /// <summary>
    /// The item template ids the client also fixes in code (ClientConstDef).
    /// </summary>
    public static class Tids
    {
        public const int Exp = 0x01000001, Diamond = 0x01000003, Coin = 0x01000004, Checkin = 0x01000007, Cup = 0x01000017,
            NickNameCard = 0x01000018, KKRegisterTicket = 0x01000019, KKTicket = 0x01000020, FoodTicket = 0x01000021,
            TavernTicket = 0x01000023, EVERankTicket = 0x01000024, Heart = 0x01000026, LotteryLow = 0x01000027,
            LotteryHigh = 0x01000028, KingCard = 0x02000100, BattleCnt = 0x09000001, WinCnt = 0x09000002, KKBattleCnt = 0x09000003,
            KKWinCnt = 0x09000004, TodayWinCnt = 0x09000008, YesterdayWinCnt = 0x09000009;
        public const int MonsterCard = 0x02000000, Rune = 0x04000000, CardFrag = 0x05000000, Box = 0x08000000;
    }

    public class Account
    {
        public int Uid;
        public string LoginId, Pwd, Token;
        public Player Player;
    }

    public class Item
    {
        public long Eid;
        public int Tid, Cnt, Level = 1;
        public bool IsNew = true;
        /// <summary>
        /// A monster card's skill slots: the slot id is the skill id, the value its level.
        /// </summary>
        public SortedDictionary<int, int> Slots = new SortedDictionary<int, int>();

        public int Type => Tid & unchecked((int)0xFF000000);

        public ECJ Ecj()
        {
            var o = new JObject { ["IsNew"] = IsNew };
            if (Type == Tids.MonsterCard || Type == Tids.Rune) o["Level"] = Level;
            if (Type == Tids.MonsterCard)
                o["SlotPool"] = new JObject(Slots.Select(x => new JProperty(x.Key.ToString(), new JObject { ["Id"] = x.Key, ["CabaId"] = x.Key, ["CabaLv"] = x.Value })));
            return new ECJ { Eid = Eid, Cnt = Cnt, JStr = o.ToString(Formatting.None) };
        }

        public G_CardData CardData()
        {
            var data = new G_CardData { CardEid = Eid, CardLevel = Level };
            data.CabaDataList.AddRange(Slots.Select(x => new G_CabaData { SlotId = x.Key, CabalaId = x.Key, CabalaLevel = x.Value }));
            return data;
        }

        /// <summary>
        /// Opens the slots every level up to the card's own opens (MonsterCardLvCfg.OpenCabaIds).
        /// </summary>
        public void OpenSlots()
        {
            for (int lv = 1; lv <= Level; lv++)
                foreach (var id in Cfg.CardLv(Tid, lv)?["OpenCabaIds"] ?? new JArray())
                    if (!Slots.ContainsKey(Cfg.Int(id))) Slots[Cfg.Int(id)] = 1;
        }
    }

    public class TavernState
    {
        public SC_Tavern_GetTavernData Data = new SC_Tavern_GetTavernData { TodayMaxWorkCnt = 5 };
        public List<Tarvern_Quest> Quests = new List<Tarvern_Quest>();
        public int NextId;
    }

    public class Player
    {
        public Account Account;
        public Session Session;
        public string PlayerId, NickName;
        public int HeadId, PlayerLv = 1, KingLevel = 1;
        public Dictionary<long, Item> Bag = new Dictionary<long, Item>();
        readonly Dictionary<long, Item> mDirty = new Dictionary<long, Item>();
        long mSerial;
        public Dictionary<string, CardCase_CaseData> Cases = new Dictionary<string, CardCase_CaseData>();
        public List<Mail_MailData> Mails = new List<Mail_MailData>();
        public Dictionary<string, Friend_FriendGroup> Friends = new Dictionary<string, Friend_FriendGroup>();
        public Dictionary<string, string> Storage = new Dictionary<string, string>();
        public long CheckinTicks;
        public DateTime Day;
        public SC_Activity_GetDailyQuest Quest = new SC_Activity_GetDailyQuest();
        public List<int> PrizedAch = new List<int>();
        public Hook_HookData Hook = new Hook_HookData();
        public TavernState Tavern = new TavernState();
        public SC_KK_GetMyKK KK = new SC_KK_GetMyKK();
        public bool JJSigned;
        public Dictionary<int, int> Bought = new Dictionary<int, int>();
        public SC_Store_GetKKGoodsList KKGoods;
        public long NextFreeLow, NextFreeHigh;
        public HashSet<string> UsedCDKeys = new HashSet<string>();
        public string EVEPickupDate = "";
        public List<YuanZheng_GateData> Gates = new List<YuanZheng_GateData>();
        public List<G_Fight_BattleSummary> EVERecs = new List<G_Fight_BattleSummary>();
        public Battle Battle;
        public Lobby_LobbyPattern Waiting;
        public DateTime WaitSince;
        public string InvitedId;

        public PlayerStatus Status => Session == null ? PlayerStatus.Offline : Battle != null ? PlayerStatus.Fighting
            : Waiting != 0 ? PlayerStatus.InLobby : PlayerStatus.OutLobby;

        public void Push(Enum cmd, IExtensible pb) => Session?.Send(cmd, pb);

        #region bag
        public int Cnt(int tid) => Bag.Values.Where(x => x.Tid == tid).Sum(x => x.Cnt);

        public Item Find(long eid)
        {
            Bag.TryGetValue(eid, out var item);
            return item;
        }

        /// <summary>
        /// Cards and runes are one item each (their own eid, with a level); everything else is
        /// one stack whose eid is its tid. Tids the item tables lack are not given.
        /// </summary>
        public List<Item> Give(int tid, int cnt)
        {
            var added = new List<Item>();
            if (Cfg.Item(tid) == null || cnt <= 0) return added;
            int type = tid & unchecked((int)0xFF000000);
            if (type == Tids.MonsterCard || type == Tids.Rune)
            {
                for (int i = 0; i < cnt; i++)
                {
                    var item = new Item { Eid = (++mSerial << 32) | (uint)tid, Tid = tid, Cnt = 1 };
                    item.OpenSlots();
                    Changed(Bag[item.Eid] = item);
                    added.Add(item);
                }
                return added;
            }
            if (!Bag.TryGetValue(tid, out var stack)) Bag[tid] = stack = new Item { Eid = tid, Tid = tid };
            stack.Cnt += cnt;
            stack.IsNew = true;
            Changed(stack);
            added.Add(stack);
            if (tid == Tids.Exp) CheckUpgrade();
            return added;
        }

        public void Give(IEnumerable<TC> tcs)
        {
            foreach (var tc in tcs.ToList()) Give(tc.Tid, tc.Cnt);
        }

        public bool Has(IEnumerable<TC> needs) => needs.GroupBy(x => x.Tid).All(g => Cnt(g.Key) >= g.Sum(x => x.Cnt));

        /// <summary>
        /// Takes all the needs or, when one is short, nothing.
        /// </summary>
        public bool Take(IEnumerable<TC> needs)
        {
            if (!Has(needs)) return false;
            foreach (var tc in needs)
            {
                int left = tc.Cnt;
                foreach (var item in Bag.Values.Where(x => x.Tid == tc.Tid).ToList())
                {
                    int n = Math.Min(left, item.Cnt);
                    item.Cnt -= n;
                    left -= n;
                    if (item.Cnt == 0 && item.Eid != item.Tid) Bag.Remove(item.Eid);
                    Changed(item);
                }
            }
            return true;
        }

        public bool Take(int tid, int cnt) => Take(new[] { new TC { Tid = tid, Cnt = cnt } });

        public void Remove(Item item)
        {
            Bag.Remove(item.Eid);
            item.Cnt = 0;
            Changed(item);
        }

        public void Changed(Item item) => mDirty[item.Eid] = item;

        public void ClearChanges() => mDirty.Clear();

        /// <summary>
        /// Pushes SC_Item_UpdateItems with every item changed since the last flush. Offline, the
        /// changes are dropped: the next login sends the whole bag.
        /// </summary>
        public void Flush()
        {
            if (Session == null) ClearChanges();
            if (mDirty.Count == 0) return;
            var pb = new SC_Item_UpdateItems();
            pb.ItemCntDataList.AddRange(mDirty.Values.Select(x => x.Ecj()));
            mDirty.Clear();
            Push(CMD_Item.CMD_SC_Item_UpdateItems, pb);
        }

        /// <summary>
        /// Exp past the level's MaxExp raises the level; each new level's drop is its award.
        /// </summary>
        void CheckUpgrade()
        {
            while (Cfg.PlayerLv(PlayerLv + 1) is JObject next && Cnt(Tids.Exp) >= Cfg.Int(Cfg.PlayerLv(PlayerLv)["MaxExp"]))
            {
                PlayerLv++;
                var pb = new SC_Player_Upgrade { ToLevel = PlayerLv };
                pb.Awards.AddRange(Cfg.Drop(Cfg.Int(next["DropId"])));
                Give(pb.Awards);
                Push(CMD_Player.CMD_SC_Player_Upgrade, pb);
            }
        }
        #endregion

        #region views
        public G_CaseData CaseData(string name)
        {
            var data = new G_CaseData { CaseName = name };
            if (!Cases.TryGetValue(name, out var c)) return data;
            foreach (var x in c.CaseCardDataList.Where(x => Find(x.CardEid) != null))
                data.CaseCardDataList.Add(new G_CaseCardData { Position = x.Position, CardData = Find(x.CardEid).CardData() });
            foreach (var x in c.CaseRuneDataList.Where(x => Find(x.RuneEid) != null))
                data.CaseRuneDataList.Add(new G_CaseRuneData { Position = x.Position, RuneData = new G_RuneData { RuneTid = Find(x.RuneEid).Tid } });
            return data;
        }

        public Player_PlayerData Data() => new Player_PlayerData
        {
            PlayerId = PlayerId, HeadId = HeadId, NickName = NickName, PlayerLv = PlayerLv, Cup = Cnt(Tids.Cup),
            PlayerStatus = Status, CaseData = CaseData("Main"), KingLevel = KingLevel,
        };

        public G_PlayerData GData() => new G_PlayerData { PlayerId = PlayerId, HeadId = HeadId, NickName = NickName, PlayerLv = PlayerLv, KingLevel = KingLevel };

        public Friend_FriendData FriendData(Friend_FriendGroup group) => new Friend_FriendData { PlayerData = Data(), FriendGroup = group };

        public Misc_ExtElemKeyVal CheckinElem() => new Misc_ExtElemKeyVal { Key = Misc_ExtElemKey.Misc_ElemKey_CheckinTimestamp, Val = CheckinTicks.ToString() };

        /// <summary>
        /// The case's strength as CardCaseSvc.CalcCaseStrength counts it.
        /// </summary>
        public int Power(string caseName) => CaseData(caseName).CaseCardDataList
            .Sum(x => 130 + (Cfg.Int(Cfg.Item((int)(x.CardData.CardEid & 0xffffffff))?["Quality"]) - 1 + x.CardData.CardLevel - 1) * 30);
        #endregion

        /// <summary>
        /// A new day resets the daily quests, the tavern's work count, the store's daily counts and
        /// the daily win counter (and the achievements that count it), and gives a food ticket.
        /// </summary>
        public void NewDay()
        {
            if (Day == DateTime.Today) return;
            Day = DateTime.Today;
            Quest = new SC_Activity_GetDailyQuest { RemainQuestCnt = 2, ManualRefreshTimes = 3, CurQuestId = NewQuestId() };
            Tavern.Data.TodayWorkedCnt = 0;
            Bought.Clear();
            int today = Cnt(Tids.TodayWinCnt);
            Take(Tids.YesterdayWinCnt, Cnt(Tids.YesterdayWinCnt));
            Give(Tids.YesterdayWinCnt, today);
            Take(Tids.TodayWinCnt, today);
            PrizedAch.RemoveAll(id => Cfg.Int(Cfg.Row("AchCfg", "Id", id)?["RefItemId"]) == Tids.TodayWinCnt);
            if (Cnt(Tids.FoodTicket) == 0) Give(Tids.FoodTicket, 1);
        }

        /// <summary>
        /// A daily quest other than the one given up (so a refresh changes it).
        /// </summary>
        public static int NewQuestId(int other = 0) => Cfg.Int(Cfg.Pick(Cfg.Table("DailyQuestCfg").Where(x => Cfg.Int(x["Id"]) != other).ToList())?["Id"]);

        /// <summary>
        /// Counts one step of the daily quest whose QuestFuncDescription.FuncName is func.
        /// </summary>
        public void QuestStep(string func)
        {
            var row = Cfg.Row("DailyQuestCfg", "Id", Quest.CurQuestId);
            if (row == null || (string)row["QuestFuncDescription"]?["FuncName"] != func) return;
            Quest.CurProgressCnt++;
            Push(CMD_Activity.CMD_SC_Activity_GetDailyQuest, Quest);
        }
    }

    /// <summary>
    /// All state, behind one lock that every request, the HTTP side and the ticker take.
    /// </summary>
    public static class World
    {
        public static readonly object Sync = new object();
        public static readonly List<Account> Accounts = new List<Account>();
        public static readonly List<Battle> Battles = new List<Battle>();
        /// <summary>
        /// The EVE ladder, best first: players' ids and the arena robots' ids ("robot_&lt;Id&gt;").
        /// </summary>
        public static readonly List<string> Ladder = new List<string>();
        public static readonly Dictionary<string, G_Fight_BattleRec> Recs = new Dictionary<string, G_Fight_BattleRec>();
        static readonly List<Action> mDeferred = new List<Action>();
        public static string CdKey = Environment.GetEnvironmentVariable("ACME_CDKEY") ?? "ACME-CDKEY";
        public static int FightSeconds = int.TryParse(Environment.GetEnvironmentVariable("ACME_FIGHT_SECONDS"), out var s) ? s : 60;
        public static long OrderSerial;
        /// <summary>
        /// The next JJ match, on the hour.
        /// </summary>
        public static DateTime JJMatchTime = DateTime.Today.AddHours(DateTime.Now.Hour + 1);

        public static IEnumerable<Player> Players => Accounts.Select(x => x.Player).Where(x => x != null);

        public static Player Find(string playerId) => Players.FirstOrDefault(x => x.PlayerId == playerId);

        /// <summary>
        /// Runs after the reply now being built has gone out (on the next tick).
        /// </summary>
        public static void Defer(Action action) => mDeferred.Add(action);

        /// <summary>
        /// The ticker: deferred work, lobby matching and the battles' clocks.
        /// </summary>
        public static void Tick()
        {
            lock (Sync)
            {
                var work = mDeferred.ToList();
                mDeferred.Clear();
                work.ForEach(x => x());
                Battle.Match();
                Handlers.JJMatch();
                foreach (var battle in Battles.ToList()) battle.Tick();
                foreach (var p in Players) p.Flush();
            }
        }

        /// <summary>
        /// A new player: some of each currency and ticket, the exp of level 1 but for the first card
        /// upgrade's award, the king, every common and uncommon card (the arena wants six in the case),
        /// the free runes, a box, the fragments one uncommon card needs and those the first card's
        /// upgrade and the first card skill's upgrade need, six cases holding the first cards and runes,
        /// and a welcome mail with an attachment.
        /// </summary>
        public static Player CreatePlayer(Account account, int headId, string nickName)
        {
            var p = account.Player = new Player { Account = account, PlayerId = (10000 + account.Uid).ToString(), HeadId = headId, NickName = nickName };
            foreach (var tc in new[] { (Tids.Coin, 5000), (Tids.Diamond, 200), (Tids.NickNameCard, 1), (Tids.KKRegisterTicket, 1), (Tids.TavernTicket, 3),
                (Tids.EVERankTicket, 5), (Tids.LotteryLow, 3), (Tids.LotteryHigh, 1), (Tids.Heart, 5), (Tids.KingCard, 1), (Tids.Exp, 80) })
                p.Give(tc.Item1, tc.Item2);
            var cards = Cfg.Items(Tids.MonsterCard).Where(x => Cfg.Int(x["Quality"]) <= 2 && Cfg.Int(x["Cat"]) == 0)
                .SelectMany(x => p.Give(Cfg.Int(x["Tid"]), 1)).ToList();
            var runes = Cfg.Items(Tids.Rune).Where(x => Cfg.Int(x["UnlockPlayerLv"]) <= 1 && Cfg.Int(x["UnlockDiamondCnt"]) == 0)
                .SelectMany(x => p.Give(Cfg.Int(x["Tid"]), 1)).ToList();
            p.Give(Cfg.Int(Cfg.Items(Tids.Box).FirstOrDefault()?["Tid"]), 1);
            p.Give(Cfg.Tcs(Cfg.Items(Tids.MonsterCard).FirstOrDefault(x => Cfg.Int(x["Quality"]) == 2)?["CompNeeds"]));
            p.Give(Cfg.Tcs(Cfg.CardLv(cards[0].Tid, 1)?["UpgradeNeeds"]).Where(x => x.Tid != Tids.Coin));
            int skillId = cards.Select(x => Cfg.Int(Cfg.CardLv(x.Tid, 1)?["OpenCabaIds"]?.FirstOrDefault())).FirstOrDefault(x => x > 0);
            p.Give(Cfg.Int(Cfg.Row("SkillCfg", "Id", skillId)?["FragId"]), Cfg.Int(Cfg.SkillLv(skillId, 1)?["UpgradeNeed_Frag"]));
            var lv = Cfg.PlayerLv(1);
            foreach (var name in new[] { "Main", "KK", "JJ", "EVERank_Att", "EVERank_Def", "Hook" })
            {
                var c = p.Cases[name] = new CardCase_CaseData { CaseName = name };
                c.CaseCardDataList.AddRange(cards.Take(Cfg.Int(lv?["MaxCaseCardSlotCnt"])).Select((x, i) => new CardCase_CaseCardData { Position = i + 1, CardEid = x.Eid }));
                c.CaseRuneDataList.AddRange(runes.Take(Cfg.Int(lv?["MaxCaseRuneSlotCnt"])).Select((x, i) => new CardCase_CaseRuneData { Position = i + 1, RuneEid = x.Eid }));
            }
            var mail = new Mail_MailData { MailId = Guid.NewGuid().ToString("N"), SenderId = "0", SenderName = "System", RcvTimestamp = DateTime.Now.Ticks,
                MailType = Mail_MailType.MailType_Sys, Title = "Welcome", MailStatus = Mail_MailStatus.Status_UnRead, Content = "Welcome, " + nickName };
            mail.TCList.AddRange(new[] { new TC { Tid = Tids.Coin, Cnt = 1000 }, new TC { Tid = Tids.LotteryLow, Cnt = 1 } });
            p.Mails.Add(mail);
            p.NewDay();
            Ladder.Add(p.PlayerId);
            // The place on the EVE ladder comes with its score item, from 0 (the EVE page reads it).
            p.Changed(p.Bag[0x09000010] = new Item { Eid = 0x09000010, Tid = 0x09000010 });
            p.Flush();
            return p;
        }
    }
}
