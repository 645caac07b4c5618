using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common.ScheduleTask;
using Xunit;

namespace Acme.Tests
{
    public class FoundationTests
    {
        const int CoinTid = 0x01000004, CardTid = 0x02000001, ComsumeTid = 0x03000001, FragTid = 0x05000001;

        static readonly Dictionary<string, string> Tables = new Dictionary<string, string>
        {
            ["GlobalCfg"] = @"[{""Id"":1,""Key"":""KKOpenLv"",""Desc"":"""",""ValTypeName"":"" Int "",""Val"":""5""},
                               {""Id"":2,""Key"":""TimeSpanList_OpenKK"",""Desc"":"""",""ValTypeName"":""string"",""Val"":""[\""12:00:00\""]""}]",
            ["ItemCfg"] = @"[{""Tid"":16777220,""ItemType"":16777216,""Name"":""Coin""}]",
            ["MonsterCardItemCfg"] = @"[{""Tid"":33554433,""ItemType"":33554432,""Name"":""Wolf"",""Quality"":2,""Race"":1,""CompNeeds"":[]},
                                        {""Tid"":50331649,""ItemType"":50331648,""Name"":""Potion"",""Cat"":1,""CompNeeds"":[]}]",
            ["CardFlagItemCfg"] = @"[{""Tid"":83886081,""ItemType"":83886080,""Name"":""Wolf frag"",""CardTid"":33554433}]",
            ["PlayerLvCfg"] = @"[{""Level"":1,""MinExp"":0,""MaxExp"":100,""MaxFriendCnt"":5,""MaxCaseCardSlotCnt"":5,""MaxCaseRuneSlotCnt"":3,""DropId"":0,""FuncOpenIdList"":[]},
                                 {""Level"":2,""MinExp"":100,""MaxExp"":300,""MaxFriendCnt"":5,""MaxCaseCardSlotCnt"":6,""MaxCaseRuneSlotCnt"":3,""DropId"":0,""FuncOpenIdList"":[]}]",
            ["ComsumeCardLvCfg"] = @"[{""CardItemTid"":50331649,""Level"":1,""OpenCabaIds"":[]}]",
            ["DupPlayerLvCfg"] = @"[{""Level"":1,""MinExp"":0,""MaxExp"":1,""MaxFriendCnt"":0,""MaxCaseCardSlotCnt"":0,""MaxCaseRuneSlotCnt"":0,""DropId"":0,""FuncOpenIdList"":[]},
                                    {""Level"":1,""MinExp"":1,""MaxExp"":2,""MaxFriendCnt"":0,""MaxCaseCardSlotCnt"":0,""MaxCaseRuneSlotCnt"":0,""DropId"":0,""FuncOpenIdList"":[]}]",
        };

        static CfgRepo LoadedRepo()
        {
            CfgRepo.Instance.LoadRepo(new CfgRepo.CfgRepoCfg
            {
                CfgReader = name => Encoding.UTF8.GetBytes(Tables.TryGetValue(name, out var json) ? json : "[]")
            });
            return CfgRepo.Instance;
        }

        [Fact]
        public void LoadRepo_LoadsTables_AndLookupsReturnRows()
        {
            LoadedRepo();
            var items = ItemCfgCollection.Instance;
            Assert.Equal("Coin", items.GetItemInfo(CoinTid).Name);
            var card = Assert.IsType<MonsterCardItemInfo>(items.GetItemInfo(CardTid));
            Assert.Equal(EQuality.Blue, card.Quality);
            Assert.Equal(ERace.Mammal, card.Race);
            Assert.Equal(E_CardItemCat.Cat_Consume, Assert.IsType<ComsumeCardItemInfo>(items.GetItemInfo(ComsumeTid)).Cat);
            Assert.Equal(CardTid, Assert.IsType<CardFragItemInfo>(items.GetItemInfo(FragTid)).CardTid);
            Assert.NotNull(ComsumeCardLvCfgCollection.Instance.GetLvInfo(ComsumeTid, 1));

            Assert.Equal(2, PlayerLvCfgCollection.Instance.GetPlayerLvInfoByExp(100).Level);
            Assert.Null(PlayerLvCfgCollection.Instance.GetPlayerLvInfoByExp(300));

            Assert.Equal(5, GlobalCfgCollection.Instance.GetInfoByKey("KKOpenLv").GetVal<int>());
            Assert.Equal("[\"12:00:00\"]", GlobalCfgCollection.Instance.GetInfoByKey("TimeSpanList_OpenKK").GetVal<string>());
        }

        [Fact]
        public void DuplicateId_FailsTheLoad()
        {
            var repo = LoadedRepo();
            Assert.Throws<ArgumentException>(() => new PlayerLvCfgCollection().LoadCollection(repo, "DupPlayerLvCfg"));
        }

        [Fact]
        public void ScheduleMgr_FiresOnceTaskAndCyclicTask()
        {
            var mgr = new ScheduleMgr();
            using var once = new ManualResetEventSlim();
            using var cyc = new ManualResetEventSlim();
            int cycCnt = 0;
            mgr.CreateTask("once", s => once.Set(), new ExecutionOnceSchedule(DateTime.Now.AddMilliseconds(50)), null).Start();
            mgr.CreateTask("cyc", s => { if (Interlocked.Increment(ref cycCnt) == 3) cyc.Set(); }, new ExecutionCycSchedule(TimeSpan.FromMilliseconds(20)), null).Start(null);

            Assert.True(once.Wait(5000));
            Assert.True(cyc.Wait(5000));
            mgr.TerminateAllTask();
            Assert.Null(mgr.Find("cyc"));
        }
    }
}
