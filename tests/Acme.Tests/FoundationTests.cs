/*
 * Covers the config loading and the task scheduler. Item, player-level and global tables must
 * answer lookups after the shipped load, and loading one table twice into the same collection must
 * fail. A ScheduleMgr must run a one-off task at its time and a cyclic task repeatedly, and must
 * forget its tasks once they are terminated.
 */
using System;
using System.Threading;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common.ScheduleTask;
using Xunit;

namespace Acme.Tests
{
    public class FoundationTests
    {
        /// <summary>
        /// Item ids from the shipped table: a resource, a mammal monster card, and that card's
        /// fragment.
        /// </summary>
        const int CoinTid = 0x01000004, CardTid = 0x02000010, FragTid = 0x05000010;

        [Fact]
        public void LoadRepo_LoadsTables_AndLookupsReturnRows()
        {
            TestRun.LoadShippedCfg();
            var items = ItemCfgCollection.Instance;
            Assert.Equal(ItemType.Res, items.GetItemInfo(CoinTid).ItemType);
            var card = Assert.IsType<MonsterCardItemInfo>(items.GetItemInfo(CardTid));
            Assert.Equal(ERace.Mammal, card.Race);
            Assert.Equal(CardTid, Assert.IsType<CardFragItemInfo>(items.GetItemInfo(FragTid)).CardTid);

            // An experience total of 100 falls in player level 2.
            Assert.Equal(2, PlayerLvCfgCollection.Instance.GetPlayerLvInfoByExp(100).Level);

            Assert.Equal(1, GlobalCfgCollection.Instance.GetInfoByKey("KKOpenLv").GetVal<int>());
            Assert.StartsWith("[", GlobalCfgCollection.Instance.GetInfoByKey("TimeSpanList_OpenKK").GetVal<string>());
        }

        [Fact]
        public void DuplicateId_FailsTheLoad()
        {
            TestRun.LoadShippedCfg();
            var repo = CfgRepo.Instance;
            var lvs = new PlayerLvCfgCollection();
            lvs.LoadCollection(repo, "PlayerLvCfg");
            // The second load into the same collection meets the same ids again and throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => lvs.LoadCollection(repo, "PlayerLvCfg"));
        }

        [Fact]
        public void ScheduleMgr_FiresOnceTaskAndCyclicTask()
        {
            var mgr = new ScheduleMgr();
            using var once = new ManualResetEventSlim();
            using var cyc = new ManualResetEventSlim();
            int cycCnt = 0;
            mgr.CreateTask("once", s => once.Set(), new ExecutionOnceSchedule(DateTime.Now.AddMilliseconds(50)), null).Start();
            // Repeats every 20 ms and signals on its third run; the count goes through Interlocked
            // because the task runs off the test thread.
            mgr.CreateTask("cyc", s => { if (Interlocked.Increment(ref cycCnt) == 3) cyc.Set(); }, new ExecutionCycSchedule(TimeSpan.FromMilliseconds(20)), null).Start(null);

            Assert.True(once.Wait(5000));
            Assert.True(cyc.Wait(5000));
            mgr.TerminateAllTask();
            // After TerminateAllTask the cyclic task is no longer found by name.
            Assert.Null(mgr.Find("cyc"));
        }
    }
}
