/*
 * Starts the game server host once in this process, on two free ports, and drives a player's jobs
 * through the client's own service singletons against it. Login walks the whole entry path, from
 * the platform HTTP login through the server list, socket connect and token check to the all-data
 * push, and each test begins with it. Replies arrive through service events or callbacks, so Wait
 * and Pump subscribe or register first, send the request, and then tick the engine until the
 * answer lands. Some tests change the server's player directly through World, under World.Sync,
 * and then check what the client sees. The socket, the account counter and the host are shared, so
 * a second account is simply a later login that replaces the first.
 */
using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.GameServer;
using Acme.Protoes;
using Acme.Svc;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
using Xunit;

namespace Acme.Tests
{
    /// <summary>
    /// The player's jobs through the client's own services against the server stand-in, started in
    /// this process. One client socket: a second account is a second login on it.
    /// </summary>
    public class GameServerTests : IDisposable
    {
        /// <summary>
        /// Static initializers run in textual order, so both ports are chosen before Host on the
        /// next line starts with them.
        /// </summary>
        static readonly int HttpPort = FreePort(), GamePort = FreePort();
        /// <summary>
        /// Held in a static field, so one host serves every test in the class.
        /// </summary>
        static readonly GameServerHost Host = GameServerHost.Start(HttpPort, GamePort);
        /// <summary>
        /// Counts accounts made in this process; NewAccount bumps it with Interlocked so each new
        /// name differs.
        /// </summary>
        static int sAccounts;

        /// <summary>
        /// A listener on port 0 is given a free port by the OS; stopping it releases that port for
        /// the host to bind.
        /// </summary>
        internal static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        readonly AppEnv mAppEnv;

        // SysSvc reads the sound settings through AppEnv as it starts: an AppEnv that never starts
        // (so shows no pages) is enough.
        public GameServerTests()
        {
            TestRun.LoadShippedCfg();
            mAppEnv = new GameObject("AppEnv").AddComponent<AppEnv>();
            mAppEnv.enabled = false;
            // Aims the package's U8Url at the host's HTTP port for each test, before any Login
            // runs.
            SysSvc.Instance.PkgInfo.U8Url = "http://127.0.0.1:" + HttpPort;
        }

        public void Dispose()
        {
            // The socket is dropped first and the AppEnv object destroyed; Unity defers Destroy to
            // the end of a frame, and the single 0.1-second tick lets that frame pass.
            NetSvc.SocketSvcInstance.DistablishSocket();
            UnityEngine.Object.Destroy(mAppEnv.gameObject);
            Engine.Tick(0.1f);
        }

        // Runs a service's HTTP coroutine, waiting for each WWW it yields.
        static void Run(IEnumerator coroutine)
        {
            // Each MoveNext runs the coroutine to its next yield. A yielded WWW is pumped until
            // done, and anything else, null included, makes the wait condition already true. The
            // loop ends when the coroutine finishes, so every callback it raises has fired by
            // then.
            while (coroutine.MoveNext())
            {
                var www = coroutine.Current as WWW;
                TestRun.Pump(() => www == null || www.isDone);
            }
        }

        /// <summary>
        /// Subscribes before sending so a reply that comes back at once is not missed, then pumps
        /// until the handler stores a non-null value; T is a class because null means no reply yet.
        /// For example, Wait&lt;SC_Card_CompCard&gt;(cb =&gt; CardSvc.Instance.CompCardEvent += cb,
        /// ...) returns the first compose reply. The handler stays subscribed afterwards.
        /// </summary>
        static T Wait<T>(Action<Action<T>> subscribe, Action request) where T : class
        {
            T got = null;
            subscribe(x => got = x);
            request();
            TestRun.Pump(() => got != null);
            return got;
        }

        /// <summary>
        /// What the login pages and SelectServerPage do: the platform login (register when new),
        /// the server list, the token check, then create or select, ending with all data.
        /// </summary>
        static JObject Login(string name, bool register)
        {
            // Each login starts from a dropped socket and a call to SvcLoader's Sweep, so a
            // relogin or a second account goes through the same steps as the first.
            NetSvc.SocketSvcInstance.DistablishSocket();
            SvcLoader.Instance.Sweep();
            JObject data = null;
            // One handler serves both the register and the login event; the success flag is
            // ignored and only the JSON reply is kept.
            Action<bool, JObject> done = (ok, x) => data = x;
            AccountSvc.Instance.SelfRegisterFinishedEvent += done;
            AccountSvc.Instance.SelfLoginFinishedEvent += done;
            Run(register ? AccountSvc.Instance.ReqRegister(name, "pw") : AccountSvc.Instance.ReqLogin(name, "pw"));
            // Unsubscribed once the coroutine ends, so a later login doesn't write into this
            // call's data.
            AccountSvc.Instance.SelfRegisterFinishedEvent -= done;
            AccountSvc.Instance.SelfLoginFinishedEvent -= done;
            // Stores the platform's reply on AccountSvc by round-tripping the JObject through JSON
            // into U8LoginResult.
            AccountSvc.Instance.LoginRst = JsonConvert.DeserializeObject<U8LoginResult>(data.ToString());

            Run(SysSvc.Instance.ReqCheckVersion(3, 1, "1", 1103));
            Run(ServerListSvc.Instance.ReqGetServerList());
            // Single throws unless the host lists exactly one server.
            var server = ServerListSvc.Instance.ServerList.Single();
            string alias = null;
            NetSvc.SocketSvcInstance.EstablishSocket(server.Ip, server.Port);
            // The callback's second argument is kept, and the pump waits until the callback has
            // run and set it.
            NetSvc.SocketSvcInstance.ConnectAsync((s, a) => alias = a, 5);
            TestRun.Pump(() => alias != null);
            SC_User_ValidateToken validated = null;
            // The token is checked only once the socket is connected; its reply lists the
            // account's existing players.
            UserSvc.Instance.ReqValidateToken(x => validated = x);
            TestRun.Pump(() => validated != null);
            bool finished = false;
            Action onFinished = () => finished = true;
            PlayerSvc.Instance.GetAllDataFinishedEvent += onFinished;
            // A new account gets a player created, while an existing one selects its first player;
            // either path ends in GetAllDataFinishedEvent, which is subscribed before the request.
            if (validated.PlayerInfoList.Count == 0) PlayerSvc.Instance.ReqCreatePlayer(0, "", x => { });
            else PlayerSvc.Instance.ReqSelectPlayer(validated.PlayerInfoList[0].PlayerId, x => { });
            TestRun.Pump(() => finished);
            PlayerSvc.Instance.GetAllDataFinishedEvent -= onFinished;
            // Returns the platform reply; NewAccount reads its loginId field, and Login(name,
            // false) takes that value as the name later.
            return data;
        }

        /// <summary>
        /// With counter 3 in process 4242 the name is "gst3_4242"; the process id keeps names apart
        /// between runs in different processes.
        /// </summary>
        static string NewAccount() => Login("gst" + Interlocked.Increment(ref sAccounts) + "_" + Environment.ProcessId, true).Value<string>("loginId");

        /// <summary>
        /// Reads the count of an item template from the client's item pool, not from the server.
        /// </summary>
        static int Cnt(int tid) => ItemSvc.Instance.ItemPool.GetItemCntByTid(tid);

        [Fact]
        public void NewAccount_GetsDashData_AndKeepsItsNameOverARelogin()
        {
            var name = NewAccount();
            var player = PlayerSvc.Instance.Player;
            Assert.False(string.IsNullOrEmpty(player.PlayerId));
            Assert.True(CardCaseSvc.Instance.MainCase.HaveCardInCase());
            Assert.Equal(1, Cnt(CertainItemTid.KingCard));
            Assert.Single(MailSvc.Instance.MailPool.GetMailList());

            // The rename reply passes the new name to ModiNickNameEvent, and it is kept to compare
            // after the relogin.
            var newName = Wait<string>(cb => PlayerSvc.Instance.ModiNickNameEvent += cb, () => PlayerSvc.Instance.ReqModiNickName("renamed" + name));
            // The password is sent in the login's body, not in its address.
            var relogin = AccountSvc.Instance.ReqLogin(name, "pw");
            relogin.MoveNext();
            var www = (WWW)relogin.Current;
            TestRun.Pump(() => www.isDone);
            Assert.DoesNotContain("pw", www.url);
            Login(name, false);
            Assert.Equal(newName, PlayerSvc.Instance.Player.NickName);
            // The nickname card counts 0 after the rename, as the client sees it after logging in
            // again.
            Assert.Equal(0, Cnt(CertainItemTid.NickNameCard));
        }

        // IsSelf marks the push of the own data at login; a detail page asking for its own id gets a reply too.
        [Fact]
        public void PlayerDetail_OfTheOwnId_IsAnsweredToThePage()
        {
            NewAccount();
            var id = PlayerSvc.Instance.Player.PlayerId;
            // The player's own id is requested here; the assertion needs a reply whose PlayerData
            // carries that id.
            var got = Wait<SC_Player_GetPlayer>(cb => PlayerSvc.Instance.GetPlayerEvent += cb, () => PlayerSvc.Instance.ReqGetPlayer(id));
            Assert.Equal(id, got.PlayerData.PlayerId);
        }

        [Fact]
        public void ComposeCard_TakesTheFragments_AndTheCardIsInTheBag()
        {
            NewAccount();
            // Takes the first blue monster card in config order; its first compose need is the
            // fragment checked below.
            var card = ItemCfgCollection.Instance.GetItemInfoList<MonsterCardItemInfo>(ItemType.MonsterCard, x => x.Quality == EQuality.Blue).First();
            var rst = Wait<SC_Card_CompCard>(cb => CardSvc.Instance.CompCardEvent += cb, () => CardSvc.Instance.ReqCompCard(card.Tid));
            Assert.Equal(card.Tid, ItemSvc.Instance.ItemPool.GetItem(rst.CardEid).Tid);
            // The fragment count drops to 0, yet GetItem still finds the stack on the next line.
            Assert.Equal(0, Cnt(card.CompNeeds[0].Tid));
            Assert.NotNull(ItemSvc.Instance.ItemPool.GetItem(card.CompNeeds[0].Tid)); // the emptied stack stays for the bag view
        }

        [Fact]
        public void Buy_PaysThePriceFromTheBag_AndOrdersAreNeverPaid()
        {
            NewAccount();
            // The first goods priced in coins; buying must take GetPrice coins and add ItemCnt of
            // the item.
            var goods = CommonStoreCfgCollection.Instance.GetCfgMap().Values.First(x => x.CurrencyType == ECurrencyType.Coin);
            int coins = Cnt(CertainItemTid.Coin), owned = Cnt(goods.ItemTid);
            var rst = Wait<SC_Store_Buy>(cb => StoreSvc.Instance.BuyEvent += cb, () => StoreSvc.Instance.ReqBuy(goods));
            Assert.Equal(0, rst.ErrCode);
            Assert.Equal(coins - goods.GetPrice(), Cnt(CertainItemTid.Coin));
            Assert.Equal(owned + goods.ItemCnt, Cnt(goods.ItemTid));

            // Fragment counts are snapshotted by Tid before the draw. A Tid not held before leaves
            // had at 0, so holding 3 and drawing 2 expects 5.
            var frags = ItemSvc.Instance.ItemPool.GetItemList<Acme.Blocks.ItemEntity>(ItemType.CardFrag).ToDictionary(x => x.Tid, x => x.Cnt);
            SC_CardLottery_Lottery_Low drawn = null;
            CardLotterySvc.Instance.ReqLottery_Low(x => drawn = x);
            TestRun.Pump(() => drawn != null);
            frags.TryGetValue(drawn.CardFrag.Tid, out int had);
            Assert.Equal(had + drawn.CardFrag.Cnt, Cnt(drawn.CardFrag.Tid));
        }

        // A KK good shows its price at the server's discount, and buying it takes that price.
        [Fact]
        public void KKGoods_CostThePriceTheStoreShows()
        {
            NewAccount();
            // The first fetch comes before the server's player is edited; the second, after the
            // lock, shows the client the 80% discount.
            Wait<SC_Store_GetKKGoodsList>(cb => StoreSvc.Instance.GetKKGoodsListEvent += cb, () => StoreSvc.Instance.ReqGetKKGoodsList());
            // tickets is the count expected once the 100 given below reach the client.
            int tickets = Cnt(CertainItemTid.KKTicket) + 100, goodsId;
            // The host's player data is changed directly, under World.Sync.
            lock (World.Sync)
            {
                var p = World.Find(PlayerSvc.Instance.Player.PlayerId);
                p.KKGoods.GoodsList[0].Discount = 80;
                goodsId = p.KKGoods.GoodsList[0].GoodsId;
                p.Give(CertainItemTid.KKTicket, 100);
            }
            Wait<SC_Store_GetKKGoodsList>(cb => StoreSvc.Instance.GetKKGoodsListEvent += cb, () => StoreSvc.Instance.ReqGetKKGoodsList());
            // Waits for the given tickets to reach the client's bag before the price is read.
            TestRun.Pump(() => Cnt(CertainItemTid.KKTicket) == tickets);
            var goods = StoreSvc.Instance.GetKKGoodsList().Single(x => x.Info.GoodsId == goodsId);
            int shown = goods.GetTotalPrice_Yuan(SysSvc.Instance.PkgInfo.U8MoneyUnit);
            // Integer arithmetic, so a price of 30 shows 30 * 80 / 100 = 24 and one of 7 shows 5.
            Assert.Equal(goods.Info.GetPrice() * 80 / 100, shown);
            Assert.Equal(0, Wait<SC_Store_Buy>(cb => StoreSvc.Instance.BuyEvent += cb, () => StoreSvc.Instance.ReqBuy(goods.Info)).ErrCode);
            // The ticket count must drop by exactly the shown price.
            TestRun.Pump(() => Cnt(CertainItemTid.KKTicket) == tickets - shown);
        }

        // The bag view reads an emptied stack back from the pool, so a sold stack stays there at 0.
        [Fact]
        public void SellFragments_PaysTheirPrice_AndTheEmptiedStackStaysInThePool()
        {
            NewAccount();
            // Picks the first fragment stack that holds any; the whole stack is sold.
            var frag = ItemSvc.Instance.ItemPool.GetItemList<Acme.Blocks.ItemEntity>(ItemType.CardFrag).First(x => x.Cnt > 0);
            int coins = Cnt(CertainItemTid.Coin), cnt = frag.Cnt;
            SC_Item_SellItem sold = null;
            ItemSvc.Instance.ReqSellItem(frag.Eid, cnt, x => sold = x);
            // Waits for both the reply and the pool's stack to read 0; a missing stack gives null,
            // so the wait keeps going.
            TestRun.Pump(() => sold != null && ItemSvc.Instance.ItemPool.GetItem(frag.Eid)?.Cnt == 0);
            // The gain is SellPrice times count, e.g. 5 coins × 4 fragments = 20.
            Assert.Equal(frag.GetItemInfo().SellPrice * cnt, sold.GainCoinCnt);
            Assert.Equal(coins + sold.GainCoinCnt, Cnt(CertainItemTid.Coin));
        }

        [Fact]
        public void MailAndFriendApplication_ReachTheOtherAccount()
        {
            // The first account logs in, and the second login on the same socket replaces it, so
            // the mail and the application reach an account that is offline until it logs in
            // again.
            var bob = NewAccount();
            var bobId = PlayerSvc.Instance.Player.PlayerId;
            NewAccount();
            var aliceId = PlayerSvc.Instance.Player.PlayerId;
            Assert.Equal(0, Wait<SC_Mail_SendMail>(cb => MailSvc.Instance.SendMailEvent += cb, () => MailSvc.Instance.ReqSendMail(bobId, "hello")).ErrCode);
            Assert.Equal(0, Wait<SC_Friend_ApplyFriend>(cb => FriendSvc.Instance.ApplyFriendCbEvent += cb, () => FriendSvc.Instance.ReqApplyFriend(bobId)).ErrCode);

            Login(bob, false);
            Assert.Contains(MailSvc.Instance.MailPool.GetMailList(), x => x.Content == "hello" && x.SenderId == aliceId);
            Assert.Equal(Friend_FriendGroup.Applying, FriendSvc.Instance.FriendPool.GetFriend(aliceId).Group);
            Wait<SC_Friend_ApproveApply>(cb => FriendSvc.Instance.ApplyApproveApplyCbEvent += cb, () => FriendSvc.Instance.ReqApproveApply(aliceId));
            // The approval shows in the friend pool only after the push that follows the reply, so
            // the test pumps until the group changes.
            TestRun.Pump(() => FriendSvc.Instance.FriendPool.GetFriend(aliceId).Group == Friend_FriendGroup.Approved);
        }

        [Fact]
        public void CheckinHookInitAndCDKey_ArriveAsTheClientWaitsForThem()
        {
            NewAccount();
            Wait<SC_Activity_Checkin>(cb => ActivitySvc.Instance.CheckinEvent += cb, () => ActivitySvc.Instance.ReqCheckin());
            // After checking in, the day counts as done and one checkin item is held.
            Assert.True(ActivitySvc.Instance.IsCheckinToday());
            Assert.Equal(1, Cnt(CertainItemTid.Checkin));

            HookSvc.Instance.ReqInit();
            TestRun.Pump(() => HookSvc.Instance.Hook.CurHookId != 0);

            int diamonds = Cnt(CertainItemTid.Currency);
            // World.CdKey is the key the host accepts; the diamonds arrive after the reply, so the
            // test pumps until they rise.
            Assert.Equal(0, Wait<SC_Activity_UseCDKey>(cb => ActivitySvc.Instance.UseCDKeyEvent += cb, () => ActivitySvc.Instance.ReqUseCDKey(World.CdKey)).ErrCode);
            TestRun.Pump(() => Cnt(CertainItemTid.Currency) > diamonds);
        }

        [Fact]
        public void ArenaMatch_IsWonWhenTheClockRunsOut_AndHookSurrenderIsLost()
        {
            // Set on the host before entering, so the arena battle's clock runs out.
            World.FightSeconds = 1;
            NewAccount();
            var gg = Wait<SC_Lobby_FightGG_Arena>(cb => FightSvc.Instance.FightGG4ArenaEvent += cb,
                () => LobbySvc.Instance.ReqEnterLobby(Lobby_LobbyPattern.Arena, string.Empty));
            var self = FightSvc.Instance.Game.SelfSummoner.SeatId;
            // OverState above 0 for the own seat is the won side; the hook battle below expects
            // below 0.
            Assert.True(gg.FResultList.Single(x => x.SeaterId == self).OverState > 0);
            // The arena wants six cards in the case, and the king casts the case's rune.
            Assert.Equal(6, CardCaseSvc.Instance.MainCase.CardDict.Count(x => x.Value > 0));
            var summoner = FightSvc.Instance.Game.SelfSummoner;
            Assert.NotNull(summoner.KingCha.GetChaCabalaById(summoner.RuneList.Single().CabaId));
            // A new account starts without cups, so the bag holds exactly the cups the result
            // added.
            Assert.Equal(gg.AddiCup, Cnt(CertainItemTid.Cup));
            var ach = Wait<SC_Activity_PrizeAch>(cb => ActivitySvc.Instance.PrizeAchEvent += cb, () => ActivitySvc.Instance.ReqPrizeAch());
            Assert.Equal(AchStatus.Received, ActivitySvc.Instance.GetStatus(ach.AchId));

            HookSvc.Instance.ReqInit();
            TestRun.Pump(() => HookSvc.Instance.Hook.CurHookId != 0);
            // Surrenders as soon as the hook battle finishes setting up; it is unsubscribed
            // afterwards so later battles play on.
            FightSvc.Instance.EndInitEvent += FightSvc.Instance.ReqSurrender;
            var lost = Wait<SC_Lobby_FightGG_Hook>(cb => FightSvc.Instance.FightGG4HookEvent += cb, () => HookSvc.Instance.ReqChallenge(true));
            FightSvc.Instance.EndInitEvent -= FightSvc.Instance.ReqSurrender;
            Assert.True(lost.FResultList.Single(x => x.SeaterId == self).OverState < 0);
        }

        [Fact]
        public void HookProducts_AreShownAsTheyArePickedUp()
        {
            NewAccount();
            var hook = HookSvc.Instance.Hook;
            HookSvc.Instance.ReqInit();
            TestRun.Pump(() => hook.CurHookId != 0);
            // Moves the server's last settle time back by 10 minutes of TimeSpan ticks, so 10
            // minutes of products are owed.
            lock (World.Sync) World.Find(PlayerSvc.Instance.Player.PlayerId).Hook.LastSettleTime_ProductItems -= TimeSpan.FromMinutes(10).Ticks;
            Wait<SC_Hook_GetHookData>(cb => HookSvc.Instance.GetHookDataEvent += cb, () => HookSvc.Instance.ReqGetHookData());
            hook.SettleHook_ProductItems();
            int shown = hook.GetTotalProductItems()[CertainItemTid.Exp];
            var picked = Wait<SC_Hook_PickupProductItems>(cb => HookSvc.Instance.PickupProductItemsEvent += cb, () => HookSvc.Instance.ReqPickupProductItems());
            // Ten minutes at the per-minute Exp count, e.g. 12 a minute gives 120, and the pickup
            // must match what was shown.
            Assert.Equal(10 * hook.Info.ProductsPerMinute.Single(x => x.Tid == CertainItemTid.Exp).Cnt, shown);
            Assert.Equal(shown, picked.ProductItems.Single(x => x.Tid == CertainItemTid.Exp).Cnt);
        }

        [Fact]
        public void DailyQuestRefresh_GivesAnotherQuest()
        {
            NewAccount();
            int quest = ActivitySvc.Instance.DailyQuest.CurQuestId;
            Wait<SC_Activity_MatualRefreshDailyQuest>(cb => ActivitySvc.Instance.MatualRefreshDailyQuestEvent += cb, () => ActivitySvc.Instance.ReqMatualRefreshDailyQuest());
            Assert.NotEqual(quest, ActivitySvc.Instance.DailyQuest.CurQuestId);
        }

        [Fact]
        public void TavernQuest_IsCancelledByItsId_AndItsAwardPickedUpEarlyForDiamonds()
        {
            NewAccount();
            // Uses the tavern's last quest with one monster card as its only worker.
            var quest = TavernSvc.Instance.Tavern.QuestElemList.Last();
            var workers = new System.Collections.Generic.List<long> { ItemSvc.Instance.ItemPool.GetItemList<Acme.Blocks.CardItemEntity>(ItemType.MonsterCard).First().Eid };
            Wait<SC_Tavern_ExecuteQuest>(cb => TavernSvc.Instance.ExecuteQuestEvent += cb, () => TavernSvc.Instance.ReqExecuteQuest(quest.Id, workers));
            // ToTime above 0 marks the quest as running, and cancelling it brings ToTime back to
            // 0.
            TestRun.Pump(() => quest.ToTime > 0);
            Assert.Equal(0, Wait<SC_Tavern_CancelExecuteQuest>(cb => TavernSvc.Instance.CancelExecuteQuestEvent += cb, () => TavernSvc.Instance.ReqCancelExecuteQuest(quest.Id)).ErrCode);
            TestRun.Pump(() => quest.ToTime == 0);

            TavernSvc.Instance.ReqExecuteQuest(quest.Id, workers);
            TestRun.Pump(() => quest.ToTime > 0);
            int diamonds = Cnt(CertainItemTid.Currency);
            var award = Wait<SC_Tavern_PickupAward>(cb => TavernSvc.Instance.PickupAwardEvent += cb, () => TavernSvc.Instance.ReqPickupAward(quest.Id)).Award;
            Assert.Null(TavernSvc.Instance.Tavern.GetElem(quest.Id));
            // Early pickup costs (minutes - 21) / 15 diamonds, at least 1. A 60-minute quest costs
            // 39 / 15 = 2, and a 30-minute quest gives 0, raised to 1.
            int cost = Math.Max(1, (quest.Info.Duration_Minutes - 1 - 20) / 15);
            // An award paid in diamonds is added back before the comparison.
            Assert.Equal(diamonds - cost + (award.Tid == CertainItemTid.Currency ? award.Cnt : 0), Cnt(CertainItemTid.Currency));
        }

        [Fact]
        public void JJSignedPlayer_EntersTheRoomAtTheMatchTime()
        {
            NewAccount();
            Wait<SC_JJ_SignJJ>(cb => JJSvc.Instance.SignJJEvent += cb, () => JJSvc.Instance.ReqSignJJ());
            bool entered = false;
            JJSvc.Instance.NotiClientEnterJJRoomEvent += () => entered = true;
            // Moving the host's match time to now starts the match for signed players.
            World.JJMatchTime = DateTime.Now;
            TestRun.Pump(() => entered && JJSvc.Instance.JJRoom.GetJJPlayer(PlayerSvc.Instance.Player.PlayerId) != null);
            // Entering the room clears the player's sign-up.
            Assert.False(JJSvc.Instance.JJData.IsSign);
        }

        [Fact]
        public void EveChallenge_ClimbsTheLadder_AndRanksListThePlayer()
        {
            NewAccount();
            Assert.NotNull(ItemSvc.Instance.ItemPool.GetItem(CertainAchItemTid.EVE_Score));
            SC_EVERank_GetOppList opps = null;
            EVERankSvc.Instance.ReqGetOppList(x => opps = x);
            TestRun.Pump(() => opps != null);
            var opp = opps.OppList.First();
            var rec = Wait<SC_EVERank_ChallengeOpp>(cb => EVERankSvc.Instance.RespChallengeOppEvent += cb, () => EVERankSvc.Instance.ReqChallengeOpp(opp.PlayerData.PlayerId));
            Assert.Equal(2, rec.BattleRec.SummonerDataList.Count);
            // Beating the opponent takes over its ranking, so the test waits until the own ranking
            // equals the one the opponent had.
            TestRun.Pump(() => EVERankSvc.Instance.EVERank.Ranking == opp.Ranking);

            RankSvc.Instance.ReqGetRankList(ERankType.ERankType_PlayerLevel);
            // The level rank list must include the player once it arrives.
            TestRun.Pump(() => RankSvc.Instance.GetMyRankElem(ERankType.ERankType_PlayerLevel) != null);
        }
    }
}
