// Stands in for the game server (not part of this repository): its answer to every request the
// client sends, computed from the player's state and the request, with the pushes the client
// listens for. One line (or a few) per request type, grouped as the client's services are.
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Protoes;
using Newtonsoft.Json.Linq;
using ProtoBuf;
using static Acme.GameServer.Wire;

namespace Acme.GameServer
{
    public static class Handlers
    {
        static int E(string name) => Cfg.Err(name);

        /// <summary>
        /// Lets a reply's list take a whole list in its initializer: { TCList = { tcs } }.
        /// </summary>
        public static void Add<T>(this List<T> list, IEnumerable<T> items) => list.AddRange(items);
        static long Now => DateTime.Now.Ticks;
        static readonly int[] LotteryTickets = { Tids.LotteryLow, Tids.LotteryHigh, Tids.Heart }, LotteryFragCnt = { 1, 3, 1 }, LotteryMaxQuality = { 2, 5, 5 };
        static readonly TimeSpan[] LotteryFreeEvery = { TimeSpan.FromMinutes(10), TimeSpan.FromDays(1) };

        public static void Register()
        {
            Accounts();
            Items();
            Cases();
            Store();
            Mails();
            Friends();
            Activities();
            Modes();
            Fights();
        }

        #region accounts and players
        static Account Check(Session s, string token, int uid) =>
            World.Accounts.FirstOrDefault(x => x.Uid == uid && x.Token == token && (s.Account == null || s.Account == x));

        static string NewNickName()
        {
            var row = Cfg.Pick(Cfg.Table("NickNameCfg").ToList()) ?? new JObject();
            var name = (string)row["FirstName"] + (string)row["MiddleName"] + (string)row["LastName"];
            return World.Players.Any(x => x.NickName == name) ? name + (World.Accounts.Count + 1) : name;
        }

        /// <summary>
        /// A player selected on a second connection drops the first, which is told why.
        /// </summary>
        static void Attach(Session s, Player p)
        {
            if (p.Session != null && p.Session != s)
            {
                p.Session.Send(CMD_CG.CMD_GC_Sys_ReadyToDisconnectClient, new GC_Sys_ReadyToDisconnectClient { DisconnectReason = E("User_HaveLogined") });
                p.Session.Player = null;
                p.Session.Close();
            }
            p.Session = s;
            s.Player = p;
        }

        /// <summary>
        /// A dropped connection leaves the lobby, and loses the battle it was in.
        /// </summary>
        public static void Leave(Session s)
        {
            var p = s.Player;
            if (p == null || p.Session != s) return;
            p.Waiting = 0;
            p.InvitedId = null;
            p.Battle?.End(p.Battle.Sides.First(x => x.Player == p));
            p.Session = null;
        }

        /// <summary>
        /// The state lists the client's services fill from pushes, before SC_Player_GetAllData.
        /// The whole bag goes out, so changes not yet pushed are dropped.
        /// </summary>
        static void PushAll(Player p)
        {
            if (p.Tavern.NextId == 0) Enumerable.Range(0, 3).ToList().ForEach(_ => p.Tavern.Quests.Add(NewTavernQuest(p)));
            p.ClearChanges();
            p.Push(CMD_Player.CMD_SC_Player_GetPlayer, new SC_Player_GetPlayer { PlayerData = p.Data(), IsSelf = true });
            p.Push(CMD_Item.CMD_SC_Item_GetAllItems, AllItems(p));
            p.Push(CMD_CardCase.CMD_SC_CardCase_GetCaseList, new SC_CardCase_GetCaseList { CaseDataList = { p.Cases.Values } });
            p.Push(CMD_Mail.CMD_SC_Mail_GetMailList, MailList(p));
            p.Push(CMD_Friend.CMD_SC_Friend_GetFriendList, FriendList(p));
            p.Push(CMD_Misc.CMD_SC_Misc_GetExtElemList, new SC_Misc_GetExtElemList { ExtElemList = { p.CheckinElem() } });
            p.Push(CMD_Activity.CMD_SC_Activity_GetDailyQuest, p.Quest);
            p.Push(CMD_Activity.CMD_SC_Activity_GetPrizedAchList, PrizedAch(p));
            p.Push(CMD_Hook.CMD_SC_Hook_GetHookData, HookData(p));
            p.Push(CMD_Tavern.CMD_SC_Tavern_GetTavernData, p.Tavern.Data);
            p.Push(CMD_Tavern.CMD_SC_Tavern_GetQuestList, TavernQuests(p));
            p.Push(CMD_KK.CMD_SC_KK_GetMyKK, p.KK);
            p.Push(CMD_EVERank.CMD_SC_EVERank_GetMyData, EveData(p));
            p.Push(CMD_Arena.CMD_SC_Arena_GetSeasonData, SeasonData());
            p.Push(CMD_JJ.CMD_SC_JJ_GetJJData, JJData(p));
            p.Push(CMD_Store.CMD_SC_Store_GetCommonGoodsList, CommonGoods(p));
            p.Push(CMD_CardLottery.CMD_SC_CardLottery_GetData, LotteryData(p));
            p.Push(CMD_RemoteStorage.CMD_SC_RemoteStorage_GetList, new SC_RemoteStorage_GetList { ElemList = { p.Storage.Select(x => new KeyVal { Key = x.Key, Val = x.Value }) } });
            foreach (ERankType type in Enum.GetValues(typeof(ERankType))) p.Push(CMD_Rank.CMD_SC_Rank_GetRankList, RankList(type));
        }

        static void Accounts()
        {
            On<CS_User_ValidateToken>((s, r) =>
            {
                var account = Check(s, r.Token, r.UId);
                if (account == null) return new SC_User_ValidateToken { ErrCode = E("User_TokenIsWrong") };
                s.Account = account;
                var reply = new SC_User_ValidateToken { RecommondNickName = NewNickName() };
                if (account.Player is Player p) reply.PlayerInfoList.Add(new User_PlayerInfo { PlayerId = p.PlayerId, NickName = p.NickName, HeadId = p.HeadId, PlayerLv = p.PlayerLv });
                return reply;
            });
            On<CS_Player_CreatePlayer>((s, r) =>
            {
                var account = Check(s, r.Token, r.UId);
                if (account == null) return new SC_Player_CreatePlayer { ErrCode = E("User_TokenIsWrong") };
                if (account.Player != null) return new SC_Player_CreatePlayer { ErrCode = E("Player_PlayerCntIsFull") };
                if (World.Players.Any(x => x.NickName == r.NickName)) return new SC_Player_CreatePlayer { ErrCode = E("Player_MultiNickName") };
                s.Account = account;
                Attach(s, World.CreatePlayer(account, r.HeadId, string.IsNullOrWhiteSpace(r.NickName) ? NewNickName() : r.NickName));
                return new SC_Player_CreatePlayer();
            });
            On<CS_Player_SelectPlayer>((s, r) =>
            {
                var account = Check(s, r.Token, r.UId);
                if (account == null) return new SC_Player_SelectPlayer { ErrCode = E("User_TokenIsWrong") };
                if (account.Player?.PlayerId != r.PlayerId) return new SC_Player_SelectPlayer { ErrCode = E("Player_NotFindPlayer") };
                s.Account = account;
                Attach(s, account.Player);
                return new SC_Player_SelectPlayer();
            });
            On<CS_Misc_GetServerTime>((s, r) => new SC_Misc_GetServerTime { Ticks = Now });
            OnPlayer<CS_Player_GetAllData>((p, r) => { PushAll(p); return new SC_Player_GetAllData(); });
            OnPlayer<CS_Player_GetPlayer>((p, r) => World.Find(r.PlayerId) is Player x
                ? new SC_Player_GetPlayer { PlayerData = x.Data() } : new SC_Player_GetPlayer { ErrCode = E("Player_NotFindPlayer") });
            OnPlayer<CS_Player_SearchPlayer>((p, r) => World.Players.FirstOrDefault(x => x.PlayerId == r.PlayerId || x.NickName == r.PlayerId) is Player x
                ? new SC_Player_SearchPlayer { PlayerData = x.Data() } : new SC_Player_SearchPlayer { ErrCode = E("Player_NotFindPlayer") });
            OnPlayer<CS_Player_ModiNickName>((p, r) =>
            {
                if (string.IsNullOrWhiteSpace(r.NewName)) return new SC_Player_ModiNickName { ErrCode = E("Player_NickNameIsNotValide") };
                if (World.Players.Any(x => x.NickName == r.NewName)) return new SC_Player_ModiNickName { ErrCode = E("Player_MultiNickName") };
                if (!p.Take(Tids.NickNameCard, 1)) return new SC_Player_ModiNickName { ErrCode = E("Player_CantModiNickName") };
                p.NickName = r.NewName;
                return new SC_Player_ModiNickName { NewName = r.NewName };
            });
            OnPlayer<CS_Player_ModiHeadId>((p, r) => new SC_Player_ModiHeadId { NewHeadId = p.HeadId = r.NewHeadId });
            OnPlayer<CS_Player_UpgradeKing>((p, r) =>
            {
                if (Cfg.CardLv(Tids.KingCard, p.KingLevel + 1) == null) return new SC_Player_UpgradeKing { ErrCode = E("Card_AlreadyMaxLevel"), KingLevel = p.KingLevel };
                if (!p.Take(Cfg.Tcs(Cfg.CardLv(Tids.KingCard, p.KingLevel)["UpgradeNeeds"]))) return new SC_Player_UpgradeKing { ErrCode = E("Item_ItemIsNotEnough"), KingLevel = p.KingLevel };
                return new SC_Player_UpgradeKing { KingLevel = ++p.KingLevel };
            });
            OnPlayer<CS_RemoteStorage_SaveElem>((p, r) => { p.Storage[r.Elem.Key] = r.Elem.Val; return new SC_RemoteStorage_SaveElem { Elem = r.Elem }; });
            OnPlayer<CS_Misc_GetExtElemList>((p, r) => new SC_Misc_GetExtElemList { ExtElemList = { p.CheckinElem() } });
            OnPlayer<CS_Misc_GetExtElem>((p, r) => new SC_Misc_GetExtElem { ExtElem = p.CheckinElem() });
        }
        #endregion

        #region items and cards
        static SC_Box_OpenBox OpenBox(Player p, Item box)
        {
            if (box == null || box.Type != Tids.Box || !p.Take(box.Tid, 1)) return new SC_Box_OpenBox { ErrCode = E("Box_NotFoundBox") };
            var drop = Cfg.Drop(Cfg.Int(Cfg.Item(box.Tid)["ExtraData"]?["DropId"]));
            p.Give(drop);
            var reply = new SC_Box_OpenBox { TCJList = { drop.Select(x => new TCJ { Tid = x.Tid, Cnt = x.Cnt, JStr = "{}" }) } };
            return reply;
        }

        static SC_Item_GetAllItems AllItems(Player p) => new SC_Item_GetAllItems { CurSeg = 1, MaxSeg = 1, ItemCntDataList = { p.Bag.Values.Select(x => x.Ecj()) } };

        static bool InCase(Player p, long eid) => p.Cases.Values.Any(c => c.CaseCardDataList.Any(x => x.CardEid == eid) || c.CaseRuneDataList.Any(x => x.RuneEid == eid));

        static Item Card(Player p, long eid) => p.Find(eid) is Item x && x.Type == Tids.MonsterCard ? x : null;

        static void Items()
        {
            OnPlayer<CS_Item_GetAllItems>((p, r) => AllItems(p));
            OnPlayer<CS_Item_GetItemsByType>((p, r) =>
                new SC_Item_GetItemsByType { ItemType = r.ItemType, ItemCntDataList = { p.Bag.Values.Where(x => x.Type == r.ItemType).Select(x => x.Ecj()) } });
            OnPlayer<CS_Item_GetItem>((p, r) => p.Find(r.Eid) is Item x ? new SC_Item_GetItem { ItemData = x.Ecj() } : new SC_Item_GetItem { ErrCode = E("Item_ItemNotExist") });
            OnPlayer<CS_Item_ReadItem>((p, r) =>
            {
                if (p.Find(r.Eid) is Item x) x.IsNew = false;
                return null;
            });
            OnPlayer<CS_Item_SellItem>((p, r) =>
            {
                var item = p.Find(r.EidCnt.Eid);
                if (item == null) return new SC_Item_SellItem { ErrCode = E("Item_ItemNotExist") };
                int price = Cfg.Int(Cfg.Item(item.Tid)["SellPrice"]), cnt = Math.Min(r.EidCnt.Cnt, item.Cnt);
                if (price <= 0 || InCase(p, item.Eid)) return new SC_Item_SellItem { ErrCode = E("Item_CantSell") };
                if (cnt <= 0) return new SC_Item_SellItem { ErrCode = E("Item_ItemIsNotEnough") };
                if (item.Eid == item.Tid) p.Take(item.Tid, cnt);
                else p.Remove(item);
                p.Give(Tids.Coin, price * cnt);
                return new SC_Item_SellItem { ErrCode = E("Item_Succ_Sell"), GainCoinCnt = price * cnt };
            });
            OnPlayer<CS_Box_OpenBox>((p, r) => OpenBox(p, p.Find(r.Eid)));
            OnPlayer<CS_Card_CompCard>((p, r) =>
            {
                var info = Cfg.Item(r.CardTid);
                if (info == null || (r.CardTid & unchecked((int)0xFF000000)) != Tids.MonsterCard) return new SC_Card_CompCard { ErrCode = E("Item_ItemTypeIsNotMatched") };
                if (!p.Take(Cfg.Tcs(info["CompNeeds"]))) return new SC_Card_CompCard { ErrCode = E("Item_ItemIsNotEnough") };
                return new SC_Card_CompCard { CardEid = p.Give(r.CardTid, 1)[0].Eid };
            });
            OnPlayer<CS_Card_DecompCard>((p, r) =>
            {
                var card = Card(p, r.CardEid);
                if (card == null || card.Tid == Tids.KingCard) return new SC_Card_DecompCard { ErrCode = E("Item_ItemNotExist"), CardEid = r.CardEid };
                if (InCase(p, card.Eid)) return new SC_Card_DecompCard { ErrCode = E("CardCase_IsAlreadyInCase"), CardEid = r.CardEid };
                p.Remove(card);
                p.Give(Cfg.Tcs(Cfg.CardLv(card.Tid, card.Level)?["DecompGains"]));
                return new SC_Card_DecompCard { CardEid = r.CardEid };
            });
            OnPlayer<CS_Card_UpgradeCard>((p, r) =>
            {
                var card = Card(p, r.CardEid);
                if (card == null) return new SC_Card_UpgradeCard { ErrCode = E("Item_ItemNotExist"), CardEid = r.CardEid };
                if (Cfg.CardLv(card.Tid, card.Level + 1) == null) return new SC_Card_UpgradeCard { ErrCode = E("Card_AlreadyMaxLevel"), CardEid = r.CardEid };
                var lv = Cfg.CardLv(card.Tid, card.Level);
                if (!p.Take(Cfg.Tcs(lv["UpgradeNeeds"]))) return new SC_Card_UpgradeCard { ErrCode = E("Item_ItemIsNotEnough"), CardEid = r.CardEid };
                card.Level++;
                card.OpenSlots();
                p.Changed(card);
                var reply = new SC_Card_UpgradeCard { CardEid = r.CardEid, Awards = { Cfg.Tcs(lv["UpgradeAwards"]) } };
                p.Give(reply.Awards);
                p.QuestStep("UpgradeCard");
                return reply;
            });
            OnPlayer<CS_Card_UpgradeCabala>((p, r) =>
            {
                var card = Card(p, r.CardEid);
                if (card == null || !card.Slots.TryGetValue(r.SlotId, out var lv)) return new SC_Card_UpgradeCabala { ErrCode = E("Item_ItemNotExist"), CardEid = r.CardEid, SlotId = r.SlotId };
                var skill = Cfg.Row("SkillCfg", "Id", r.SlotId);
                var lvRow = Cfg.SkillLv(r.SlotId, lv);
                if (lv >= Cfg.Int(skill?["MaxLevel"]) || lvRow == null) return new SC_Card_UpgradeCabala { ErrCode = E("Card_AlreadyMaxLevel"), CardEid = r.CardEid, SlotId = r.SlotId, FromLv = lv, ToLv = lv };
                var needs = new[] { new TC { Tid = Cfg.Int(skill["FragId"]), Cnt = Cfg.Int(lvRow["UpgradeNeed_Frag"]) }, new TC { Tid = Tids.Coin, Cnt = Cfg.Int(lvRow["UpgradeNeed_Coin"]) } };
                if (!p.Take(needs)) return new SC_Card_UpgradeCabala { ErrCode = E("Item_ItemIsNotEnough"), CardEid = r.CardEid, SlotId = r.SlotId, FromLv = lv, ToLv = lv };
                card.Slots[r.SlotId] = lv + 1;
                p.Changed(card);
                return new SC_Card_UpgradeCabala { CardEid = r.CardEid, SlotId = r.SlotId, FromLv = lv, ToLv = lv + 1 };
            });
        }
        #endregion

        #region card cases
        static CardCase_CaseData Case(Player p, string name) => p.Cases.TryGetValue(name ?? "", out var c) ? c : null;

        static int MaxSlots(Player p, string key) => Cfg.Int(Cfg.PlayerLv(p.PlayerLv)?[key]);

        static void Cases()
        {
            OnPlayer<CS_CardCase_GetCaseList>((p, r) => new SC_CardCase_GetCaseList { CaseDataList = { p.Cases.Values } });
            OnPlayer<CS_CardCase_GetCase>((p, r) => Case(p, r.CaseName) is CardCase_CaseData c
                ? new SC_CardCase_GetCase { CaseData = c } : new SC_CardCase_GetCase { ErrCode = E("CardCase_PosIsNotValid") });
            OnPlayer<CS_CardCase_UpCase>((p, r) =>
            {
                var c = Case(p, r.CaseName);
                var card = Card(p, r.Eid);
                if (c == null || r.Pos < 1 || r.Pos > MaxSlots(p, "MaxCaseCardSlotCnt")) return new SC_CardCase_UpCase { ErrCode = E("CardCase_PosIsNotValid") };
                if (card == null || card.Tid == Tids.KingCard) return new SC_CardCase_UpCase { ErrCode = E("Item_ItemNotExist") };
                if (c.CaseCardDataList.Any(x => x.CardEid == r.Eid)) return new SC_CardCase_UpCase { ErrCode = E("CardCase_IsAlreadyInCase") };
                long dn = c.CaseCardDataList.FirstOrDefault(x => x.Position == r.Pos)?.CardEid ?? 0;
                c.CaseCardDataList.RemoveAll(x => x.Position == r.Pos);
                c.CaseCardDataList.Add(new CardCase_CaseCardData { Position = r.Pos, CardEid = r.Eid });
                return new SC_CardCase_UpCase { CaseName = r.CaseName, Pos = r.Pos, UpCardEid = r.Eid, DnCardEid = dn };
            });
            OnPlayer<CS_CardCase_DnCase>((p, r) =>
            {
                var slot = Case(p, r.CaseName)?.CaseCardDataList.FirstOrDefault(x => x.Position == r.Pos);
                if (slot == null) return new SC_CardCase_DnCase { ErrCode = E("CardCase_NoCardInCase") };
                Case(p, r.CaseName).CaseCardDataList.Remove(slot);
                return new SC_CardCase_DnCase { Pos = r.Pos, CaseName = r.CaseName, DnCaseEid = slot.CardEid };
            });
            OnPlayer<CS_CardCase_UpRune>((p, r) =>
            {
                var c = Case(p, r.CaseName);
                if (c == null || r.Pos < 1 || r.Pos > MaxSlots(p, "MaxCaseRuneSlotCnt")) return new SC_CardCase_UpRune { ErrCode = E("CardCase_PosIsNotValid") };
                if (p.Find(r.RuneEid)?.Type != Tids.Rune) return new SC_CardCase_UpRune { ErrCode = E("Item_ItemNotExist") };
                if (c.CaseRuneDataList.Any(x => x.RuneEid == r.RuneEid)) return new SC_CardCase_UpRune { ErrCode = E("CardCase_IsAlreadyInCase") };
                long dn = c.CaseRuneDataList.FirstOrDefault(x => x.Position == r.Pos)?.RuneEid ?? 0;
                c.CaseRuneDataList.RemoveAll(x => x.Position == r.Pos);
                c.CaseRuneDataList.Add(new CardCase_CaseRuneData { Position = r.Pos, RuneEid = r.RuneEid });
                return new SC_CardCase_UpRune { CaseName = r.CaseName, Pos = r.Pos, UpRuneEid = r.RuneEid, DnRuneEid = dn };
            });
            OnPlayer<CS_CardCase_DnRune>((p, r) =>
            {
                var slot = Case(p, r.CaseName)?.CaseRuneDataList.FirstOrDefault(x => x.Position == r.Pos);
                if (slot == null) return new SC_CardCase_DnRune { ErrCode = E("CardCase_NoCardInCase") };
                Case(p, r.CaseName).CaseRuneDataList.Remove(slot);
                return new SC_CardCase_DnRune { Pos = r.Pos, CaseName = r.CaseName, DnRuneEid = slot.RuneEid };
            });
            // The client keeps a cleared or copied case stale until SC_CardCase_GetCase arrives.
            OnPlayer<CS_CardCase_ClearCase>((p, r) =>
            {
                var c = Case(p, r.CaseName);
                if (c == null) return new SC_CardCase_ClearCase { ErrCode = E("CardCase_PosIsNotValid") };
                c.CaseCardDataList.Clear();
                c.CaseRuneDataList.Clear();
                p.Push(CMD_CardCase.CMD_SC_CardCase_GetCase, new SC_CardCase_GetCase { CaseData = c });
                return new SC_CardCase_ClearCase();
            });
            OnPlayer<CS_CardCase_CopyCase>((p, r) =>
            {
                var (to, from) = (Case(p, r.TargetCaseName), Case(p, r.SourceCaseName));
                if (to == null || from == null) return new SC_CardCase_CopyCase { ErrCode = E("CardCase_PosIsNotValid") };
                to.CaseCardDataList.Clear();
                to.CaseCardDataList.AddRange(from.CaseCardDataList.Select(x => new CardCase_CaseCardData { Position = x.Position, CardEid = x.CardEid }));
                to.CaseRuneDataList.Clear();
                to.CaseRuneDataList.AddRange(from.CaseRuneDataList.Select(x => new CardCase_CaseRuneData { Position = x.Position, RuneEid = x.RuneEid }));
                p.Push(CMD_CardCase.CMD_SC_CardCase_GetCase, new SC_CardCase_GetCase { CaseData = to });
                return new SC_CardCase_CopyCase();
            });
            OnPlayer<CS_CardCase_UnlockRune>((p, r) =>
            {
                var info = Cfg.Item(r.RuneTid);
                if (info == null || (r.RuneTid & unchecked((int)0xFF000000)) != Tids.Rune) return new SC_CardCase_UnlockRune { ErrCode = E("Item_ItemTypeIsNotMatched") };
                if (p.Cnt(r.RuneTid) > 0) return new SC_CardCase_UnlockRune { ErrCode = E("Item_MaxOwnCnt") };
                if (p.PlayerLv < Cfg.Int(info["UnlockPlayerLv"])) return new SC_CardCase_UnlockRune { ErrCode = E("Player_LevelIsNotEnough") };
                if (!p.Take(Tids.Diamond, Cfg.Int(info["UnlockDiamondCnt"]))) return new SC_CardCase_UnlockRune { ErrCode = E("Item_CurrencyIsNotEnough") };
                p.Give(r.RuneTid, 1);
                return new SC_CardCase_UnlockRune();
            });
        }
        #endregion

        #region store and lottery
        static SC_Store_GetCommonGoodsList CommonGoods(Player p) =>
            new SC_Store_GetCommonGoodsList { GoodsList = { Cfg.Table("CommonStoreCfg").Select(x => CommonGoodsData(p, Cfg.Int(x["GoodsId"]))) } };

        static Store_GoodsData CommonGoodsData(Player p, int goodsId) => new Store_GoodsData
        {
            GoodsId = goodsId, InventoryCnt = Cfg.Int(Cfg.Row("CommonStoreCfg", "GoodsId", goodsId)["MaxCntPerDay"]) - p.Bought.GetValueOrDefault(goodsId),
        };

        /// <summary>
        /// The KK store's goods until midnight: each row, at a discount drawn by its weights.
        /// </summary>
        static SC_Store_GetKKGoodsList KKGoods(Player p)
        {
            if (p.KKGoods != null && p.KKGoods.NextRefreshTime > Now) return p.KKGoods;
            p.KKGoods = new SC_Store_GetKKGoodsList { NextRefreshTime = DateTime.Today.AddDays(1).Ticks };
            foreach (var row in Cfg.Table("KKStoreCfg"))
            {
                var weights = (row["DiscountCntWeightList"] ?? new JArray()).Select(Cfg.Int).ToList();
                int roll = Cfg.Rand(Math.Max(1, weights.Sum())), i = 0;
                while (i < weights.Count - 1 && (roll -= weights[i]) >= 0) i++;
                p.KKGoods.GoodsList.Add(new Store_RdGoodsData
                {
                    GoodsId = Cfg.Int(row["GoodsId"]), Discount = Cfg.Int(row["DiscountList"]?.ElementAtOrDefault(i) ?? 100),
                    InventoryCnt = Cfg.Int(row["CntList"]?.ElementAtOrDefault(i) ?? row["MaxCntPerDay"]),
                });
            }
            return p.KKGoods;
        }

        static SC_CardLottery_GetData LotteryData(Player p) =>
            new SC_CardLottery_GetData { NextFreeTime_Lottery_Low = p.NextFreeLow, NextFreeTime_Lottery_High = p.NextFreeHigh };

        /// <summary>
        /// Card fragments drawn from the fragment items up to the kind's quality, for a ticket
        /// each (Low, High, Heart); a single Low or High draw is free once its wait is over.
        /// </summary>
        static (int err, List<TC> frags) Draw(Player p, int kind, int n)
        {
            ref long nextFree = ref (kind == 0 ? ref p.NextFreeLow : ref p.NextFreeHigh);
            bool free = n == 1 && kind < 2 && Now >= nextFree;
            if (!free && !p.Take(LotteryTickets[kind], n)) return (E("Item_ItemIsNotEnough"), new List<TC>());
            if (free) nextFree = Now + LotteryFreeEvery[kind].Ticks;
            var pool = Cfg.Items(Tids.CardFrag).Where(x => Cfg.Int(x["Quality"]) <= LotteryMaxQuality[kind]).ToList();
            var frags = Enumerable.Range(0, n).Select(_ => new TC { Tid = Cfg.Int(Cfg.Pick(pool)["Tid"]), Cnt = LotteryFragCnt[kind] }).ToList();
            p.Give(frags);
            if (free) p.Push(CMD_CardLottery.CMD_SC_CardLottery_GetData, LotteryData(p));
            return (0, frags);
        }

        static void Store()
        {
            OnPlayer<CS_Store_GetCommonGoodsList>((p, r) => CommonGoods(p));
            OnPlayer<CS_Store_GetKKGoodsList>((p, r) => KKGoods(p));
            OnPlayer<CS_Store_Buy>((p, r) =>
            {
                var row = Cfg.Row("CommonStoreCfg", "GoodsId", r.GoodsId);
                var kk = row == null ? KKGoods(p).GoodsList.FirstOrDefault(x => x.GoodsId == r.GoodsId) : null;
                if (kk != null) row = Cfg.Row("KKStoreCfg", "GoodsId", r.GoodsId);
                int cnt = Math.Max(1, r.Cnt), currency = Cfg.Int(row?["CurrencyType"]);
                if (row == null || (kk == null ? CommonGoodsData(p, r.GoodsId).InventoryCnt : kk.InventoryCnt) < cnt) return new SC_Store_Buy { ErrCode = E("Store_GoodsIsNotFound"), GoodsId = r.GoodsId };
                if (currency == 2) return new SC_Store_Buy { ErrCode = E("Store_NotSupportMoenyType"), GoodsId = r.GoodsId };
                int price = Cfg.Int(row["Price"]) * (kk?.Discount ?? 100) / 100 * cnt;
                if (!p.Take(currency == 0 ? Tids.Coin : currency == 1 ? Tids.Diamond : Tids.KKTicket, price))
                    return new SC_Store_Buy { ErrCode = E(currency == 0 ? "Item_CoinIsNotEnough" : "Item_CurrencyIsNotEnough"), GoodsId = r.GoodsId };
                p.Give(Cfg.Int(row["ItemTid"]), Cfg.Int(row["ItemCnt"]) * cnt);
                if (kk != null)
                {
                    kk.InventoryCnt -= cnt;
                    p.Push(CMD_Store.CMD_SC_Store_UpdKKGoodsElem, new SC_Store_UpdKKGoodsElem { GoodsElem = kk });
                }
                else
                {
                    p.Bought[r.GoodsId] = p.Bought.GetValueOrDefault(r.GoodsId) + cnt;
                    p.Push(CMD_Store.CMD_SC_Store_UpdCommonGoodsElem, new SC_Store_UpdCommonGoodsElem { GoodsElem = CommonGoodsData(p, r.GoodsId) });
                }
                return new SC_Store_Buy { GoodsId = r.GoodsId, Cnt = cnt, StoreType = r.StoreType, Price = price, CurrencyType = currency };
            });
            // A payment order that is never paid.
            OnPlayer<CS_Store_GetOrderId>((p, r) =>
            {
                var row = Cfg.Row("CommonStoreCfg", "GoodsId", r.GoodsId);
                if (row == null) return new SC_Store_GetOrderId { ErrCode = E("Store_GoodsIsNotFound") };
                if (Cfg.Int(row["CurrencyType"]) != 2) return new SC_Store_GetOrderId { ErrCode = E("Store_NotSupportMoenyType") };
                var price = JObject.Parse((string)row["CurrencyTypeExtend"] ?? "{}")[r.MoneyUnit ?? ""] ?? row["Price"];
                var ext = new JObject { ["GoodsId"] = r.GoodsId, ["MoneyUnit"] = r.MoneyUnit, ["Price"] = price };
                return new SC_Store_GetOrderId { OrderId = ++World.OrderSerial, Extension = ext.ToString(Newtonsoft.Json.Formatting.None), GoodsData = CommonGoodsData(p, r.GoodsId) };
            });
            OnPlayer<CS_CardLottery_GetData>((p, r) => LotteryData(p));
            OnPlayer<CS_CardLottery_Lottery_Low>((p, r) => { var (err, frags) = Draw(p, 0, 1); return new SC_CardLottery_Lottery_Low { ErrCode = err, CardFrag = frags.FirstOrDefault() }; });
            OnPlayer<CS_CardLottery_Lottery_High>((p, r) => { var (err, frags) = Draw(p, 1, 1); return new SC_CardLottery_Lottery_High { ErrCode = err, CardFrag = frags.FirstOrDefault() }; });
            OnPlayer<CS_CardLottery_Lottery_Heart>((p, r) => { var (err, frags) = Draw(p, 2, 1); return new SC_CardLottery_Lottery_Heart { ErrCode = err, CardFrag = frags.FirstOrDefault() }; });
            OnPlayer<CS_CardLottery_Lottery_Low_10>((p, r) => { var (err, frags) = Draw(p, 0, 10); return new SC_CardLottery_Lottery_Low_10 { ErrCode = err, CardFragList = { frags } }; });
            OnPlayer<CS_CardLottery_Lottery_High_10>((p, r) => { var (err, frags) = Draw(p, 1, 10); return new SC_CardLottery_Lottery_High_10 { ErrCode = err, CardFragList = { frags } }; });
            OnPlayer<CS_CardLottery_Lottery_Heart_10>((p, r) => { var (err, frags) = Draw(p, 2, 10); return new SC_CardLottery_Lottery_Heart_10 { ErrCode = err, CardFragList = { frags } }; });
        }
        #endregion

        #region mails and friends
        static SC_Mail_GetMailList MailList(Player p)
        {
            return new SC_Mail_GetMailList { CurSeg = 1, MaxSeg = 1, MailDataList = { p.Mails } };
        }

        static List<TC> Extract(Player p, Mail_MailData mail)
        {
            var tcs = mail.TCList.ToList();
            p.Give(tcs);
            mail.TCList.Clear();
            mail.MailStatus = Mail_MailStatus.Status_Readed;
            return tcs;
        }

        static void Mails()
        {
            OnPlayer<CS_Mail_GetMailList>((p, r) => MailList(p));
            OnPlayer<CS_Mail_Readed>((p, r) =>
            {
                var mail = p.Mails.FirstOrDefault(x => x.MailId == r.MailId);
                if (mail != null) mail.MailStatus = Mail_MailStatus.Status_Readed;
                return null;
            });
            OnPlayer<CS_Mail_ExtractAttachment>((p, r) => p.Mails.FirstOrDefault(x => x.MailId == r.MailId) is Mail_MailData mail
                ? new SC_Mail_ExtractAttachment { MailId = r.MailId, TCList = { Extract(p, mail) } } : new SC_Mail_ExtractAttachment { ErrCode = E("Mail_NoFoundMail"), MailId = r.MailId });
            OnPlayer<CS_Mail_ExtractAll>((p, r) =>
            {
                var reply = new SC_Mail_ExtractAll();
                foreach (var mail in p.Mails.Where(x => x.TCList.Count > 0))
                {
                    reply.MailIdList.Add(mail.MailId);
                    reply.TCList.AddRange(Extract(p, mail));
                }
                return reply;
            });
            OnPlayer<CS_Mail_SendMail>((p, r) =>
            {
                var to = World.Find(r.ToPlayerId);
                if (to == null) return new SC_Mail_SendMail { ErrCode = E("Player_NotFindPlayer") };
                var mail = new Mail_MailData
                {
                    MailId = Guid.NewGuid().ToString("N"), SenderId = p.PlayerId, SenderName = p.NickName, SenderHeadId = p.HeadId, RcvTimestamp = Now,
                    MailType = Mail_MailType.MailType_Friend, Title = r.Title, MailStatus = Mail_MailStatus.Status_UnRead, Content = r.Content,
                };
                to.Mails.Add(mail);
                to.Push(CMD_Mail.CMD_SC_Mail_RcvNewMails, new SC_Mail_RcvNewMails { MailDataList = { mail } });
                return new SC_Mail_SendMail();
            });
            OnPlayer<CS_Mail_RemoveMails>((p, r) =>
            {
                var reply = new SC_Mail_RemoveMails { MailIdList = { p.Mails.Where(x => r.MailIdList.Contains(x.MailId)).Select(x => x.MailId) } };
                p.Mails.RemoveAll(x => r.MailIdList.Contains(x.MailId));
                return reply;
            });
        }

        static SC_Friend_GetFriendList FriendList(Player p)
        {
            return new SC_Friend_GetFriendList { CurSeg = 1, MaxSeg = 1, FirendDataList = { p.Friends.Select(x => World.Find(x.Key).FriendData(x.Value)) } };
        }

        static Friend_FriendGroup Group(Player p, string id) => p.Friends.GetValueOrDefault(id ?? "");

        static void Friends()
        {
            OnPlayer<CS_Friend_GetFriendList>((p, r) => FriendList(p));
            OnPlayer<CS_Friend_GetFriend>((p, r) => World.Find(r.FriendId) is Player f && Group(p, r.FriendId) != 0
                ? new SC_Friend_GetFriend { FirendData = f.FriendData(Group(p, r.FriendId)) } : new SC_Friend_GetFriend { ErrCode = E("Friend_NotFind") });
            OnPlayer<CS_Friend_GetFriendsStatus>((p, r) =>
                new SC_Friend_GetFriendsStatus { FriendIdList = { p.Friends.Keys }, StatusList = { p.Friends.Keys.Select(x => World.Find(x).Status) } });
            // An application is kept by the one applied to, as Applying, and pushed to them.
            OnPlayer<CS_Friend_ApplyFriend>((p, r) =>
            {
                var f = World.Find(r.FriendId);
                int err = f == null ? E("Friend_NotFind") : f == p ? E("Friend_CantAddSelf") : Group(p, r.FriendId) == Friend_FriendGroup.Approved ? E("Friend_IsExist")
                    : Group(f, p.PlayerId) != 0 ? E("Friend_IsApplied")
                    : p.Friends.Count(x => x.Value == Friend_FriendGroup.Approved) >= Cfg.Int(Cfg.PlayerLv(p.PlayerLv)?["MaxFriendCnt"]) ? E("Friend_FriendsIsMaxCnt") : 0;
                if (err == 0)
                {
                    f.Friends[p.PlayerId] = Friend_FriendGroup.Applying;
                    f.Push(CMD_Friend.CMD_SC_Friend_GetFriend, new SC_Friend_GetFriend { FirendData = p.FriendData(Friend_FriendGroup.Applying) });
                }
                return new SC_Friend_ApplyFriend { ErrCode = err, FriendId = r.FriendId };
            });
            OnPlayer<CS_Friend_ApproveApply>((p, r) =>
            {
                var f = World.Find(r.FriendId);
                if (f == null || Group(p, r.FriendId) != Friend_FriendGroup.Applying) return new SC_Friend_ApproveApply { ErrCode = E("Friend_IsNotApplied"), FriendId = r.FriendId };
                p.Friends[f.PlayerId] = f.Friends[p.PlayerId] = Friend_FriendGroup.Approved;
                p.Push(CMD_Friend.CMD_SC_Friend_GetFriend, new SC_Friend_GetFriend { FirendData = f.FriendData(Friend_FriendGroup.Approved) });
                f.Push(CMD_Friend.CMD_SC_Friend_BeApproved, new SC_Friend_BeApproved { FriendId = p.PlayerId });
                f.Push(CMD_Friend.CMD_SC_Friend_GetFriend, new SC_Friend_GetFriend { FirendData = p.FriendData(Friend_FriendGroup.Approved) });
                return new SC_Friend_ApproveApply { FriendId = r.FriendId };
            });
            OnPlayer<CS_Friend_RefuseApply>((p, r) =>
            {
                if (Group(p, r.FriendId) != Friend_FriendGroup.Applying) return new SC_Friend_RefuseApply { ErrCode = E("Friend_IsNotApplied"), FriendId = r.FriendId };
                p.Friends.Remove(r.FriendId);
                World.Find(r.FriendId)?.Push(CMD_Friend.CMD_SC_Friend_BeRefused, new SC_Friend_BeRefused { FriendId = p.PlayerId });
                return new SC_Friend_RefuseApply { FriendId = r.FriendId };
            });
            OnPlayer<CS_Friend_RemoveFriendByDoubleSide>((p, r) =>
            {
                var f = World.Find(r.FriendId);
                if (f == null || !p.Friends.Remove(r.FriendId)) return new SC_Friend_RemoveFriendByDoubleSide { ErrCode = E("Friend_NotFind"), FriendId = r.FriendId };
                if (f.Friends.Remove(p.PlayerId)) f.Push(CMD_Friend.CMD_SC_Friend_RemoveFriendByDoubleSide, new SC_Friend_RemoveFriendByDoubleSide { FriendId = p.PlayerId });
                return new SC_Friend_RemoveFriendByDoubleSide { FriendId = r.FriendId };
            });
            OnPlayer<CS_Friend_InviteFriendPK>((p, r) =>
            {
                var f = World.Find(r.ToFriendId);
                int err = f == null || Group(p, r.ToFriendId) != Friend_FriendGroup.Approved ? E("Friend_NotFind")
                    : f.Status == PlayerStatus.Offline ? E("Friend_IsOffline") : f.Status != PlayerStatus.OutLobby || p.Status != PlayerStatus.OutLobby ? E("Friend_IsFighting") : 0;
                if (err == 0)
                {
                    p.InvitedId = f.PlayerId;
                    f.Push(CMD_Friend.CMD_SC_Friend_RcvInvition, new SC_Friend_RcvInvition { FromFriendId = p.PlayerId });
                }
                return new SC_Friend_InviteFriendPK { ErrCode = err, ToFriendId = r.ToFriendId };
            });
            // The battle starts after the reply: Battle.Start runs on the next tick.
            OnPlayer<CS_Friend_ApproveInvition>((p, r) =>
            {
                var f = World.Find(r.FromFriendId);
                if (f?.InvitedId != p.PlayerId) return new SC_Friend_ApproveInvition { ErrCode = E("Friend_FromPlayerCancledInvotion") };
                if (f.Status != PlayerStatus.OutLobby || p.Status != PlayerStatus.OutLobby) return new SC_Friend_ApproveInvition { ErrCode = E("Friend_StatusIsNotRight") };
                f.InvitedId = null;
                World.Defer(() => Battle.Start(Lobby_LobbyPattern.FriendPK, f, p));
                return new SC_Friend_ApproveInvition();
            });
            OnPlayer<CS_Friend_RefuseInvition>((p, r) =>
            {
                var f = World.Find(r.FromFriendId);
                if (f?.InvitedId != p.PlayerId) return new SC_Friend_RefuseInvition { ErrCode = E("Friend_FromPlayerCancledInvotion") };
                f.InvitedId = null;
                f.Push(CMD_Friend.CMD_SC_Friend_InvitionIsRefused, new SC_Friend_InvitionIsRefused());
                return new SC_Friend_RefuseInvition();
            });
            OnPlayer<CS_Friend_CancleInvite>((p, r) =>
            {
                p.InvitedId = null;
                return new SC_Friend_CancleInvite();
            });
        }
        #endregion

        #region activities
        static SC_Activity_GetPrizedAchList PrizedAch(Player p) => new SC_Activity_GetPrizedAchList { AchIdList = { p.PrizedAch } };

        static void Activities()
        {
            // The check-in ext elem goes out before the reply, so the view that refreshes on the
            // reply reads today's check-in.
            OnPlayer<CS_Activity_Checkin>((p, r) =>
            {
                if (new DateTime(p.CheckinTicks).Date == DateTime.Today) return new SC_Activity_Checkin { ErrCode = E("Activity_HaveCheckined") };
                int days = Math.Max(1, Cfg.Table("CheckinCfg").Count);
                var reply = new SC_Activity_Checkin { Awards = { Cfg.Tcs(Cfg.Row("CheckinCfg", "Id", p.Cnt(Tids.Checkin) % days + 1)?["Awards"]) } };
                p.Give(reply.Awards);
                p.Give(Tids.Checkin, 1);
                p.CheckinTicks = Now;
                p.Push(CMD_Misc.CMD_SC_Misc_GetExtElem, new SC_Misc_GetExtElem { ExtElem = p.CheckinElem() });
                return reply;
            });
            OnPlayer<CS_Activity_GetDailyQuest>((p, r) => p.Quest);
            OnPlayer<CS_Activity_FinishDailyQuest>((p, r) =>
            {
                var row = Cfg.Row("DailyQuestCfg", "Id", p.Quest.CurQuestId);
                if (row == null) return new SC_Activity_FinishDailyQuest { ErrCode = E("Activity_DailyQuestIsEmpty") };
                if (p.Quest.CurProgressCnt < Cfg.Int(row["QuestFuncDescription"]?["NeedCnt"])) return new SC_Activity_FinishDailyQuest { ErrCode = E("Activity_DailyQuestIsNotFinished") };
                var reply = new SC_Activity_FinishDailyQuest { Awards = { Cfg.Tcs(row["Awards"]) } };
                p.Give(reply.Awards);
                // RemainQuestCnt counts the quests after the current one, as the client shows it.
                p.Quest.CurQuestId = p.Quest.RemainQuestCnt > 0 ? Player.NewQuestId() : 0;
                p.Quest.RemainQuestCnt = Math.Max(0, p.Quest.RemainQuestCnt - 1);
                p.Quest.CurProgressCnt = 0;
                p.Push(CMD_Activity.CMD_SC_Activity_GetDailyQuest, p.Quest);
                return reply;
            });
            OnPlayer<CS_Activity_MatualRefreshDailyQuest>((p, r) =>
            {
                if (p.Quest.ManualRefreshTimes <= 0 || p.Quest.CurQuestId <= 0) return new SC_Activity_MatualRefreshDailyQuest { ErrCode = E("Activity_ManualRefreshTimesIsNotEnough") };
                p.Quest.ManualRefreshTimes--;
                p.Quest.CurQuestId = Player.NewQuestId(p.Quest.CurQuestId);
                p.Quest.CurProgressCnt = 0;
                p.Push(CMD_Activity.CMD_SC_Activity_GetDailyQuest, p.Quest);
                return new SC_Activity_MatualRefreshDailyQuest();
            });
            // A food ticket (one a day) for coins by level.
            OnPlayer<CS_Activity_ExtractFood>((p, r) =>
            {
                if (!p.Take(Tids.FoodTicket, 1)) return new SC_Activity_ExtractFood { ErrCode = E("Item_ItemIsNotEnough") };
                var reply = new SC_Activity_ExtractFood { TCList = { new TC { Tid = Tids.Coin, Cnt = 100 * p.PlayerLv } } };
                p.Give(reply.TCList);
                return reply;
            });
            // The one key is the one the stand-in was started with (ACME_CDKEY), good once per player.
            OnPlayer<CS_Activity_UseCDKey>((p, r) =>
            {
                if (r.CDKey != World.CdKey) return new SC_Activity_UseCDKey { ErrCode = E("Activity_CDKeyIsWrong") };
                if (!p.UsedCDKeys.Add(r.CDKey)) return new SC_Activity_UseCDKey { ErrCode = E("Activity_PlayerIsUsedThisTypeCDKey") };
                p.Give(Tids.Diamond, 100);
                return new SC_Activity_UseCDKey();
            });
            OnPlayer<CS_Activity_GetPrizedAchList>((p, r) => PrizedAch(p));
            // Without an id (the client sends none) the first claimable achievement is claimed.
            OnPlayer<CS_Activity_PrizeAch>((p, r) =>
            {
                var ach = Cfg.Table("AchCfg").OfType<JObject>().OrderBy(x => Cfg.Int(x["Order"]))
                    .FirstOrDefault(x => (r.AchId == 0 || Cfg.Int(x["Id"]) == r.AchId) && !p.PrizedAch.Contains(Cfg.Int(x["Id"])) && p.Cnt(Cfg.Int(x["RefItemId"])) >= Cfg.Int(x["ToNum"]));
                if (ach == null) return new SC_Activity_PrizeAch { ErrCode = E("Item_NeedIsNotEnough"), AchId = r.AchId };
                var reply = new SC_Activity_PrizeAch { AchId = Cfg.Int(ach["Id"]), TCList = { Cfg.Tcs(ach["Awards"]) } };
                p.Give(reply.TCList);
                p.PrizedAch.Add(reply.AchId);
                return reply;
            });
        }
        #endregion

        #region ranks, arena, EVE, hook, tavern, KK, JJ, expedition
        static int RankVal(Player x, ERankType type)
        {
            switch (type)
            {
                case ERankType.ERankType_Cup: return x.Cnt(Tids.Cup);
                case ERankType.ERankType_BattleCnt: return x.Cnt(Tids.BattleCnt);
                case ERankType.ERankType_BattleWinCnt: return x.Cnt(Tids.WinCnt);
                case ERankType.ERankType_KKBattleCnt: return x.Cnt(Tids.KKBattleCnt);
                case ERankType.ERankType_KKBattleWinCnt: return x.Cnt(Tids.KKWinCnt);
                case ERankType.ERankType_PlayerLevel: return x.PlayerLv;
                case ERankType.ERankType_BattleWinCntOfYestoday: return x.Cnt(Tids.YesterdayWinCnt);
                case ERankType.ERankType_Strength: return x.Power("Main");
                default: return 0;
            }
        }

        static SC_Rank_GetRankList RankList(ERankType type)
        {
            var reply = new SC_Rank_GetRankList { RankType = type, CurSeg = 1, MaxSeg = 1, NextRefreshTime = DateTime.Now.AddMinutes(5).Ticks };
            reply.RankElemList.AddRange(World.Players.OrderByDescending(x => RankVal(x, type)).Take(50)
                .Select((x, i) => new G_RankElem { PlayerData = x.GData(), Ranking = i + 1, Val = RankVal(x, type), Power = x.Power("Main") }));
            return reply;
        }

        static SC_Arena_GetSeasonData SeasonData() => new SC_Arena_GetSeasonData { EndSeasonTime = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(1).Ticks };

        static SC_EVERank_GetMyData EveData(Player p)
        {
            if (!World.Ladder.Contains(p.PlayerId)) World.Ladder.Add(p.PlayerId);
            return new SC_EVERank_GetMyData { EVERankData = new EVERank_EVERankData { Ranking = World.Ladder.IndexOf(p.PlayerId) + 1, LastPickupDailyAwardsDate = p.EVEPickupDate } };
        }

        static G_RankElem EveElem(string id)
        {
            var p = World.Find(id);
            var robot = p == null ? Cfg.Row("RobotCfg_Arena", "Id", int.Parse(id.Substring("robot_".Length))) : null;
            var data = p?.GData() ?? new G_PlayerData { PlayerId = id, NickName = (string)robot?["NickName"], HeadId = Cfg.Int(robot?["HeadId"]),
                PlayerLv = Cfg.Int(robot?["PlayerLv"]), KingLevel = Cfg.Int(robot?["KingLevel"]), IsRobot = true };
            return new G_RankElem { PlayerData = data, Ranking = World.Ladder.IndexOf(id) + 1, Val = p?.Cnt(0x09000010) ?? 0, Power = p?.Power("EVERank_Def") ?? 0 };
        }

        /// <summary>
        /// Settles the current stage's ProductsPerMinute for the whole minutes since the last settle
        /// into ProductItems: the client shows them plus its own count from LastSettleTime_ProductItems on.
        /// </summary>
        static SC_Hook_GetHookData HookData(Player p)
        {
            int minutes = (int)new TimeSpan(Now - p.Hook.LastSettleTime_ProductItems).TotalMinutes;
            foreach (var tc in Cfg.Tcs(Cfg.Row("HookCfg", "Id", p.Hook.CurHookId)?["ProductsPerMinute"]))
            {
                var have = p.Hook.ProductItems.FirstOrDefault(x => x.Tid == tc.Tid);
                if (have == null) p.Hook.ProductItems.Add(have = new TC { Tid = tc.Tid });
                have.Cnt += tc.Cnt * minutes;
            }
            p.Hook.LastSettleTime_ProductItems += TimeSpan.FromMinutes(minutes).Ticks;
            return new SC_Hook_GetHookData { HookData = p.Hook };
        }

        static Tarvern_Quest NewTavernQuest(Player p) =>
            new Tarvern_Quest { Id = ++p.Tavern.NextId, QuestId = Cfg.Int(Cfg.Pick(Cfg.Table("TavernQuestCfg").ToList())?["Id"]) };

        static bool Lock(Player p, int id, bool locked)
        {
            var q = p.Tavern.Quests.FirstOrDefault(x => x.Id == id);
            if (q != null) q.IsLocked = locked;
            return q != null;
        }

        // A quest whose award is picked up leaves the list, so none is ever IsFinished (the client
        // hides those, taking their award as picked up).
        static SC_Tavern_GetQuestList TavernQuests(Player p) => new SC_Tavern_GetQuestList { QuestList = { p.Tavern.Quests } };

        static SC_JJ_GetJJData JJData(Player p) => new SC_JJ_GetJJData
        {
            NextMatchTime = World.JJMatchTime.Ticks, IsSign = p.JJSigned, SignCnt = World.Players.Count(x => x.JJSigned),
        };

        /// <summary>
        /// At the match time the signed players online enter one room, waiting for its first round
        /// (the client plays no JJ battle), and the sign-ups end; the next match is an hour later.
        /// The room's data follows the call to enter it on the next tick, once its page is up.
        /// </summary>
        public static void JJMatch()
        {
            if (DateTime.Now < World.JJMatchTime) return;
            World.JJMatchTime = DateTime.Today.AddHours(DateTime.Now.Hour + 1);
            var signed = World.Players.Where(x => x.JJSigned).ToList();
            signed.ForEach(x => x.JJSigned = false);
            var players = signed.Where(x => x.Session != null).ToList();
            var room = new SC_JJ_GetJJRoomData { MyJJRoomId = Guid.NewGuid().ToString("N"), CurWaitingSeaterCnt = players.Count, MaxWaitingSeaterCnt = players.Count };
            var list = new SC_JJ_GetJJRoomPlayerList { CurSeg = 1, MaxSeg = 1, JJPlayerList = { players.Select((x, i) => new JJ_JJPlayerData
                { CommonPlayer = new CommonPlayerData { PlayerId = x.PlayerId, HeadId = x.HeadId, NickName = x.NickName }, JJStatus = JJ_JJStatus.JJ_Waiting, Ranking = i + 1 }) } };
            foreach (var p in World.Players.Where(x => x.Session != null)) p.Push(CMD_JJ.CMD_SC_JJ_GetJJData, JJData(p));
            foreach (var p in players)
            {
                p.Push(CMD_JJ.CMD_SC_JJ_NotiClientEnterJJRoom, new SC_JJ_NotiClientEnterJJRoom());
                World.Defer(() => { p.Push(CMD_JJ.CMD_SC_JJ_GetJJRoomData, room); p.Push(CMD_JJ.CMD_SC_JJ_GetJJRoomPlayerList, list); });
            }
        }

        static void Modes()
        {
            OnPlayer<CS_Rank_GetRankList>((p, r) => RankList(r.RankType));
            OnPlayer<CS_Arena_GetSeasonData>((p, r) => SeasonData());

            OnPlayer<CS_EVERank_GetMyData>((p, r) => EveData(p));
            OnPlayer<CS_EVERank_GetRankList>((p, r) =>
            {
                EveData(p);
                return new SC_EVERank_GetRankList { CurSeg = 1, MaxSeg = 1, RankElemList = { World.Ladder.Take(50).Select(EveElem) } };
            });
            // Up to five opponents ranked just above the player (below, for the first).
            OnPlayer<CS_EVERank_GetOppList>((p, r) =>
            {
                int i = EveData(p).EVERankData.Ranking - 1;
                return new SC_EVERank_GetOppList { OppList = { (i == 0 ? World.Ladder.Skip(1).Take(5) : World.Ladder.Skip(Math.Max(0, i - 5)).Take(Math.Min(i, 5))).Select(EveElem) } };
            });
            OnPlayer<CS_EVERank_ChallengeOpp>((p, r) =>
            {
                EveData(p);
                if (!World.Ladder.Contains(r.PlayerId ?? "") || r.PlayerId == p.PlayerId) return new SC_EVERank_ChallengeOpp { ErrCode = E("Player_NotFindPlayer") };
                if (!p.Take(Tids.EVERankTicket, 1)) return new SC_EVERank_ChallengeOpp { ErrCode = E("Item_ItemIsNotEnough") };
                var rec = Battle.EveRec(p, r.PlayerId);
                int mine = World.Ladder.IndexOf(p.PlayerId), theirs = World.Ladder.IndexOf(r.PlayerId);
                if (theirs < mine) (World.Ladder[mine], World.Ladder[theirs]) = (World.Ladder[theirs], World.Ladder[mine]);
                var summary = new G_Fight_BattleSummary { BattleRecId = rec.GameData.Id, PlayerData_1 = rec.SummonerDataList[0].SeatData.PlayerData,
                    PlayerData_2 = rec.SummonerDataList[1].SeatData.PlayerData, WinPlayerId = p.PlayerId, RecTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm") };
                World.Recs[rec.GameData.Id] = rec;
                p.EVERecs.Insert(0, summary);
                World.Find(r.PlayerId)?.EVERecs.Insert(0, summary);
                p.Push(CMD_EVERank.CMD_SC_EVERank_GetMyData, EveData(p));
                return new SC_EVERank_ChallengeOpp { BattleRec = rec };
            });
            OnPlayer<CS_EVERank_GetEVERankRecList>((p, r) => new SC_EVERank_GetEVERankRecList { BattleSummaryList = { p.EVERecs } });
            // Once a day: coins by ranking and five challenge tickets.
            OnPlayer<CS_EVERank_PickupDailyAwards>((p, r) =>
            {
                var today = DateTime.Today.ToString("yyyy-MM-dd");
                if (p.EVEPickupDate == today) return new SC_EVERank_PickupDailyAwards { ErrCode = E("Tower_AlreadyCollectSalary") };
                p.EVEPickupDate = today;
                p.Give(Tids.Coin, Math.Max(100, 2000 - 100 * (EveData(p).EVERankData.Ranking - 1)));
                p.Give(Tids.EVERankTicket, 5);
                p.Push(CMD_EVERank.CMD_SC_EVERank_GetMyData, EveData(p));
                return new SC_EVERank_PickupDailyAwards();
            });
            OnPlayer<CS_FRec_GetAndPlayFRec>((p, r) =>
            {
                if (!World.Recs.TryGetValue(r.RecId ?? "", out var rec)) return new SC_FRec_GetAndPlayFRec { ErrCode = E("Item_ItemNotExist") };
                var ms = new System.IO.MemoryStream();
                Serializer.Serialize(ms, rec);
                return new SC_FRec_GetAndPlayFRec { RecData = ms.ToArray() };
            });

            // The client has no SC_Hook_Init handler: it waits for SC_Hook_GetHookData.
            OnPlayer<CS_Hook_Init>((p, r) =>
            {
                if (p.Hook.CurHookId == 0)
                {
                    p.Hook.CurHookId = p.Hook.MyMaxHookId = Cfg.Table("HookCfg").Select(x => Cfg.Int(x["Id"])).DefaultIfEmpty().Min();
                    p.Hook.LastSettleTime_ProductItems = p.Hook.LastSettleTime_DropItems = Now;
                }
                p.Push(CMD_Hook.CMD_SC_Hook_GetHookData, HookData(p));
                return null;
            });
            OnPlayer<CS_Hook_GetHookData>((p, r) => HookData(p));
            OnPlayer<CS_Hook_PickupProductItems>((p, r) =>
            {
                var items = HookData(p).HookData.ProductItems.ToList();
                p.Give(items);
                p.Hook.ProductItems.Clear();
                p.Push(CMD_Hook.CMD_SC_Hook_GetHookData, HookData(p));
                return new SC_Hook_PickupProductItems { ProductItems = { items } };
            });
            // One roll of the stage's drop per DropInterval minutes since the last settle.
            OnPlayer<CS_Hook_SettleDropItems>((p, r) =>
            {
                var hook = Cfg.Row("HookCfg", "Id", p.Hook.CurHookId);
                int interval = Math.Max(1, Cfg.Int(hook?["DropInterval"]));
                int rolls = hook == null ? 0 : (int)new TimeSpan(Now - p.Hook.LastSettleTime_DropItems).TotalMinutes / interval;
                for (int i = 0; i < rolls; i++)
                {
                    foreach (var tc in Cfg.Drop(Cfg.Int(hook["DropId"])))
                    {
                        var have = p.Hook.DropItems.FirstOrDefault(x => x.Tid == tc.Tid);
                        if (have != null) have.Cnt += tc.Cnt;
                        else p.Hook.DropItems.Add(tc);
                    }
                }
                p.Hook.LastSettleTime_DropItems += TimeSpan.FromMinutes(rolls * interval).Ticks;
                return new SC_Hook_SettleDropItems { LastSettleTime_DropItems = p.Hook.LastSettleTime_DropItems, DropItems = { p.Hook.DropItems } };
            });
            OnPlayer<CS_Hook_PickupDropItems>((p, r) =>
            {
                var items = p.Hook.DropItems.ToList();
                p.Give(items);
                p.Hook.DropItems.Clear();
                return new SC_Hook_PickupDropItems { DropItems = { items } };
            });
            OnPlayer<CS_Hook_ChangeCurHookId>((p, r) =>
            {
                if (Cfg.Row("HookCfg", "Id", r.HookId) == null || r.HookId > p.Hook.MyMaxHookId) return new SC_Hook_ChangeCurHookId { ErrCode = E("Player_StatusIsNotRight") };
                HookData(p); // the old stage's products so far
                p.Hook.CurHookId = r.HookId;
                p.Hook.LastSettleTime_DropItems = Now;
                p.Push(CMD_Hook.CMD_SC_Hook_GetHookData, HookData(p));
                return new SC_Hook_ChangeCurHookId();
            });
            // Against the stage's robot; IsCfmStart false waits for CF_Fight_CfmStartFight.
            OnPlayer<CS_Hook_Challenge>((p, r) =>
            {
                var hook = Cfg.Row("HookCfg", "Id", p.Hook.CurHookId);
                if (hook == null || p.Hook.CurHookId != p.Hook.MyMaxHookId || p.Status != PlayerStatus.OutLobby) return new SC_Hook_Challenge { ErrCode = E("Player_StatusIsNotRight") };
                if (p.PlayerLv < Cfg.Int(hook["NeedLevel"])) return new SC_Hook_Challenge { ErrCode = E("Player_LevelIsNotEnough") };
                var robot = Cfg.Row("RobotCfg_Hook", "Id", Cfg.Int(hook["RobotId"])) ?? Battle.ArenaRobot(p);
                World.Defer(() => Battle.Start(Lobby_LobbyPattern.Hook, p, null, robot, r.IsCfmStart));
                return new SC_Hook_Challenge();
            });

            OnPlayer<CS_Tavern_GetTavernData>((p, r) => p.Tavern.Data);
            OnPlayer<CS_Tavern_GetQuestList>((p, r) => TavernQuests(p));
            OnPlayer<CS_Tavern_GetQuest>((p, r) => TavernQuests(p).QuestList.FirstOrDefault() is Tarvern_Quest q
                ? new SC_Tavern_GetQuest { Quest = q } : new SC_Tavern_GetQuest { ErrCode = E("Item_ItemNotExist") });
            // Free once an hour, else 5 diamonds a quest not locked (TavernEntity.GetRefreshCost):
            // the quests not locked or running are replaced.
            OnPlayer<CS_Tavern_Refresh>((p, r) =>
            {
                bool free = Now >= p.Tavern.Data.NextFreeRefreshTime;
                if (!free && !p.Take(Tids.Diamond, 5 * p.Tavern.Quests.Count(x => !x.IsLocked))) return new SC_Tavern_Refresh { ErrCode = E("Item_CurrencyIsNotEnough") };
                if (free) p.Tavern.Data.NextFreeRefreshTime = DateTime.Now.AddHours(1).Ticks;
                var quests = p.Tavern.Quests;
                for (int i = 0; i < quests.Count; i++)
                    if (!quests[i].IsLocked && quests[i].ToTime == 0) quests[i] = NewTavernQuest(p);
                p.Push(CMD_Tavern.CMD_SC_Tavern_GetTavernData, p.Tavern.Data);
                p.Push(CMD_Tavern.CMD_SC_Tavern_GetQuestList, TavernQuests(p));
                return new SC_Tavern_Refresh();
            });
            OnPlayer<CS_Tavern_LockQuest>((p, r) => Lock(p, r.Id, true) ? new SC_Tavern_LockQuest { Id = r.Id } : new SC_Tavern_LockQuest { ErrCode = E("Item_ItemNotExist"), Id = r.Id });
            OnPlayer<CS_Tavern_UnlockQuest>((p, r) => Lock(p, r.Id, false) ? new SC_Tavern_UnlockQuest { Id = r.Id } : new SC_Tavern_UnlockQuest { ErrCode = E("Item_ItemNotExist"), Id = r.Id });
            // For a tavern ticket.
            OnPlayer<CS_Tavern_CreateNewQuest>((p, r) =>
            {
                if (!p.Take(Tids.TavernTicket, 1)) return new SC_Tavern_CreateNewQuest { ErrCode = E("Item_ItemIsNotEnough") };
                var q = NewTavernQuest(p);
                p.Tavern.Quests.Add(q);
                return new SC_Tavern_CreateNewQuest { Quest = q };
            });
            // The workers must be the player's cards; the quest runs its configured minutes.
            OnPlayer<CS_Tavern_ExecuteQuest>((p, r) =>
            {
                var q = p.Tavern.Quests.FirstOrDefault(x => x.Id == r.Id && x.ToTime == 0);
                if (q == null || r.WorkerEidList.Count == 0 || r.WorkerEidList.Any(x => Card(p, x) == null)) return new SC_Tavern_ExecuteQuest { ErrCode = E("Item_ItemNotExist") };
                if (p.Tavern.Data.TodayWorkedCnt >= p.Tavern.Data.TodayMaxWorkCnt) return new SC_Tavern_ExecuteQuest { ErrCode = E("Player_StatusIsNotRight") };
                p.Tavern.Data.TodayWorkedCnt++;
                q.ToTime = DateTime.Now.AddMinutes(Cfg.Int(Cfg.Row("TavernQuestCfg", "Id", q.QuestId)?["Duration_Minutes"])).Ticks;
                q.WorkCardEidList.AddRange(r.WorkerEidList);
                p.Push(CMD_Tavern.CMD_SC_Tavern_GetQuest, new SC_Tavern_GetQuest { Quest = q });
                p.Push(CMD_Tavern.CMD_SC_Tavern_GetTavernData, p.Tavern.Data);
                return new SC_Tavern_ExecuteQuest();
            });
            OnPlayer<CS_Tavern_CancelExecuteQuest>((p, r) =>
            {
                var q = p.Tavern.Quests.FirstOrDefault(x => x.Id == r.Id && x.ToTime > Now);
                if (q == null) return new SC_Tavern_CancelExecuteQuest { ErrCode = E("Item_ItemNotExist") };
                q.ToTime = 0;
                q.WorkCardEidList.Clear();
                p.Push(CMD_Tavern.CMD_SC_Tavern_GetQuest, new SC_Tavern_GetQuest { Quest = q });
                return new SC_Tavern_CancelExecuteQuest();
            });
            // Done, or early for the diamonds TavernQuestViewScript.CostDiamondForFinish asks: none
            // for the last 20 minutes, else one for each 15 minutes beyond them, at least one.
            OnPlayer<CS_Tavern_PickupAward>((p, r) =>
            {
                var q = p.Tavern.Quests.FirstOrDefault(x => x.Id == r.Id && x.ToTime > 0);
                if (q == null) return new SC_Tavern_PickupAward { ErrCode = E("Item_ItemNotExist"), Id = r.Id };
                int left = (int)new TimeSpan(Math.Max(0, q.ToTime - Now)).TotalMinutes;
                if (left > 20 && !p.Take(Tids.Diamond, Math.Max(1, (left - 20) / 15))) return new SC_Tavern_PickupAward { ErrCode = E("Item_CurrencyIsNotEnough"), Id = r.Id };
                var award = Cfg.Tcs(new JArray(Cfg.Row("TavernQuestCfg", "Id", q.QuestId)?["Award"] ?? new JObject())).First();
                p.Give(award.Tid, award.Cnt);
                p.Tavern.Quests.Remove(q);
                p.Push(CMD_Tavern.CMD_SC_Tavern_GetQuestList, TavernQuests(p));
                return new SC_Tavern_PickupAward { Id = r.Id, Award = award };
            });

            // A KK run: a ticket, or the configured coins, for up to three losses.
            OnPlayer<CS_KK_KKRegister>((p, r) =>
            {
                int maxWin = Cfg.Table("KKAwardCfg").Select(x => Cfg.Int(x["WinCnt"])).DefaultIfEmpty().Max();
                if (p.KK.IsRegister && p.KK.LoseCnt < 3 && p.KK.WinCnt + p.KK.LoseCnt < p.KK.MaxCnt) return new SC_KK_KKRegister { ErrCode = E("Player_StatusIsNotRight") };
                if (!p.Take(Tids.KKRegisterTicket, 1) && !p.Take(Tids.Coin, int.Parse(Cfg.Global("KKRegisterCoinCnt") ?? "0"))) return new SC_KK_KKRegister { ErrCode = E("Item_CoinIsNotEnough") };
                p.KK = new SC_KK_GetMyKK { IsRegister = true, MaxCnt = maxWin + 2 };
                p.Push(CMD_KK.CMD_SC_KK_GetMyKK, p.KK);
                return new SC_KK_KKRegister();
            });
            OnPlayer<CS_KK_GetMyKK>((p, r) => p.KK);
            OnPlayer<CS_JJ_GetJJData>((p, r) => JJData(p));
            OnPlayer<CS_JJ_SignJJ>((p, r) =>
            {
                if (p.JJSigned) return new SC_JJ_SignJJ { ErrCode = E("Player_StatusIsNotRight") };
                p.JJSigned = true;
                p.Push(CMD_JJ.CMD_SC_JJ_GetJJData, JJData(p));
                return new SC_JJ_SignJJ();
            });

            // The expedition: gates in order, each passed by challenging it; a passed gate's award
            // is the player's level drop.
            OnPlayer<CS_YuanZheng_GetData>((p, r) => new SC_YuanZheng_GetData { CurChallengeGateId = p.Gates.Count + 1 });
            OnPlayer<CS_YuanZheng_GetGateDataList>((p, r) => new SC_YuanZheng_GetGateDataList { GateDataList = { p.Gates } });
            OnPlayer<CS_YuanZheng_GetGateData>((p, r) => p.Gates.FirstOrDefault(x => x.GateId == r.GateId) is YuanZheng_GateData g
                ? new SC_YuanZheng_GetGateData { GateData = g } : new SC_YuanZheng_GetGateData { ErrCode = E("Item_ItemNotExist") });
            OnPlayer<CS_YuanZheng_Challenge>((p, r) =>
            {
                if (r.GateId != p.Gates.Count + 1) return new SC_YuanZheng_Challenge { ErrCode = E("Player_StatusIsNotRight") };
                p.Gates.Add(new YuanZheng_GateData { GateId = r.GateId, IsPassed = true });
                return new SC_YuanZheng_Challenge();
            });
            OnPlayer<CS_YuanZheng_PickupAwards>((p, r) =>
            {
                var gate = p.Gates.FirstOrDefault(x => x.GateId == r.GateId && !x.IsCollectAwards);
                if (gate == null) return new SC_YuanZheng_PickupAwards { ErrCode = E("Item_ItemNotExist"), GateId = r.GateId };
                gate.IsCollectAwards = true;
                var reply = new SC_YuanZheng_PickupAwards { GateId = r.GateId, AwardList = { Cfg.Drop(Cfg.Int(Cfg.PlayerLv(p.PlayerLv)?["DropId"])) } };
                p.Give(reply.AwardList);
                return reply;
            });
        }
        #endregion

        #region lobby and battles
        static void Fights()
        {
            // Arena and KK wait in the lobby until Battle.Match pairs them on a tick.
            OnPlayer<CS_Lobby_EnterLobby>((p, r) =>
            {
                if (p.Status != PlayerStatus.OutLobby) return new SC_Lobby_EnterLobby { ErrCode = E("Lobby_AreadyInFight"), LobbyPattern = r.LobbyPattern };
                if (r.LobbyPattern != Lobby_LobbyPattern.Arena && r.LobbyPattern != Lobby_LobbyPattern.KK) return new SC_Lobby_EnterLobby { ErrCode = E("Lobby_LobbyIsNotExist"), LobbyPattern = r.LobbyPattern };
                if (r.LobbyPattern == Lobby_LobbyPattern.KK && (!p.KK.IsRegister || p.KK.LoseCnt >= 3 || p.KK.WinCnt + p.KK.LoseCnt >= p.KK.MaxCnt))
                    return new SC_Lobby_EnterLobby { ErrCode = E("Player_StatusIsNotRight"), LobbyPattern = r.LobbyPattern };
                p.Waiting = r.LobbyPattern;
                p.WaitSince = DateTime.Now;
                return new SC_Lobby_EnterLobby { LobbyPattern = r.LobbyPattern };
            });
            OnPlayer<CS_Lobby_ExitLobby>((p, r) =>
            {
                var pattern = p.Waiting;
                p.Waiting = 0;
                return new SC_Lobby_ExitLobby { ErrCode = pattern == 0 ? E("Lobby_NotEnterLobby") : 0, Pattern = pattern };
            });
            OnPlayer<CS_Lobby_GetDeskData>((p, r) =>
            {
                if (p.Battle == null) return new SC_Lobby_GetDeskData { ErrCode = E("Lobby_NotEnterDesk") };
                var desk = new Lobby_DeskData { DeskId = (uint)p.Battle.Game.Id.GetHashCode(), LobbyPattern = p.Battle.Pattern };
                desk.SeaterDataList.AddRange(p.Battle.Sides.Select(x => new Lobby_SeaterInfo
                {
                    SeatId = x.Seat, ExtData = "{}", PlayerData = x.Player?.Data() ?? new Player_PlayerData
                    {
                        PlayerId = x.Data.SeatData.PlayerData.PlayerId, NickName = x.Data.SeatData.PlayerData.NickName, HeadId = x.Data.SeatData.PlayerData.HeadId,
                        PlayerLv = x.Data.SeatData.PlayerData.PlayerLv, KingLevel = x.Data.SeatData.PlayerData.KingLevel, PlayerStatus = PlayerStatus.Fighting,
                    },
                }));
                return new SC_Lobby_GetDeskData { SelfSeatId = p.Battle.Sides.First(x => x.Player == p).Seat, DeskData = desk };
            });
            OnPlayer<CS_Lobby_BroadcastMsg>((p, r) =>
            {
                var side = p.Battle?.Sides.First(x => x.Player == p);
                if (side == null) return null;
                var msg = new SC_Lobby_BroadcastMsg { Msg = r.Msg, SeaterId = side.Seat };
                foreach (var other in p.Battle.Sides.Where(x => x.Player != null && x.Player != p)) other.Player.Push(CMD_Lobby.CMD_SC_Lobby_BroadcastMsg, msg);
                return msg;
            });
            OnPlayer<CF_Fight_CfmStartFight>(Battle.Input);
            OnPlayer<CF_Fight_UseMonsterCard>(Battle.Input);
            OnPlayer<CF_Fight_ChaTransferPos>(Battle.Input);
            OnPlayer<CF_Fight_UseRune>(Battle.Input);
            OnPlayer<CF_Fight_SacrificeCard>(Battle.Input);
            OnPlayer<CF_Fight_SacrificeCha>(Battle.Input);
            OnPlayer<CF_Fight_Surrender>(Battle.Input);
        }
        #endregion
    }
}
