/*
 * Collection of rune level rows. After loading the RuneLvCfg table it collects the distinct rune
 * item tids from the rows, minus two excluded ones, for random picks. A second pick,
 * GetRuneTidListByPlayerLv, builds a tid-to-unlock-level map from the rune items in
 * ItemCfgCollection the first time it runs and then draws runes the player's level has unlocked.
 */
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Acme.Configs.CardMagic.Mgr
{
    public class RuneLvCfgCollection : CfgCollectionBase<RuneLvCfgCollection, RuneLvInfo>
    {
        private List<int> mRuneTidList4Rd;
        
        public RuneLvCfgCollection()
            : base()
        {
        }

        public override void LoadCollection(CfgRepo repo)
        {
            base.LoadCollection(repo, "RuneLvCfg");

            var exceptTid4Rd = new List<int>() { "0x04000051".ParseToInt32(), "0x04000101".ParseToInt32() };

            // Used as a set, so each TuneItemTid appears once however many level rows share it.
            Dictionary<int, bool> dict = new Dictionary<int, bool>();
            foreach (var kvp in mDataMap)
            {
                int key = kvp.Value.TuneItemTid;
                dict[key] = true;
            }

            // Takes its order from the dictionary keys, with the two excluded tids removed.
            mRuneTidList4Rd = dict.Keys.Where(x => !exceptTid4Rd.Contains(x)).ToList();
        }

        public RuneLvInfo GetLvInfo(int tid, int level)
        {
            return GetCfgRow(RuneLvInfo.GenId(tid, level));
        }

        public List<int> GetRdRuneTidList(int cnt)
        {
            return mRuneTidList4Rd.GetRandRange(cnt, false);
        }

        private Dictionary<int, int> mTidUnlockLvDict = new Dictionary<int, int>();
        public List<int> GetRuneTidListByPlayerLv(int playerLv, int cnt)
        {
            // Filled on the first call, so ItemCfgCollection must already be loaded. If it has no
            // rune items, the map stays empty and the fill is tried again on every call.
            if (mTidUnlockLvDict.Count == 0)
            {
                Dictionary<int, ItemInfo> itemDict = Singleton<ItemCfgCollection>.Instance.GetItemCfgByItemType(ItemType.Rune);
                foreach (var item in itemDict)
                {
                    RuneItemInfo runeItemInfo = item.Value as RuneItemInfo;
                    // Every item in the Rune bucket has to be a RuneItemInfo; any other type makes
                    // the cast yield null and the next access throw.
                    mTidUnlockLvDict.Add(runeItemInfo.Tid, runeItemInfo.UnlockPlayerLv);
                }
            }

            //符合条件的符文列表
            List<int> tidList = new List<int>();
            foreach (var item in mTidUnlockLvDict)
            {
                if (item.Value <= playerLv)
                {
                    tidList.Add(item.Key);
                }
            }

            // When cnt is at least the number of eligible tids, every eligible tid is returned in
            // map order, without shuffling.
            if (cnt >= tidList.Count)
            {
                return tidList;
            }

            List<int> retTidList = new List<int>();
            // Draws without replacement by removing each picked tid. Example: eligible [a, b, c,
            // d] and cnt 2 gives two distinct tids. A cnt of 0 or less gives an empty list.
            for (int i = 0; i < cnt; i++)
            {
                int ranIdx = RandomInstance.Rd.Next(0, tidList.Count);
                retTidList.Add(tidList[ranIdx]);
                tidList.RemoveAt(ranIdx);
            }

            return retTidList;
        }

    }
}
