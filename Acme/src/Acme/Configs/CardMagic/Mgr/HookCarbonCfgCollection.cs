/*
 * Loads the HookCarbonCfg table into the base collection and offers its rows as a list sorted by
 * ascending Id, built from the base map on the first call to GetCarbonList that finds the list
 * empty.
 */
using System;
using System.Collections.Generic;
using Acme.Server.CardMagic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;
using Acme.Server.Common;

namespace Acme.Configs.CardMagic.Mgr
{
    public class HookCarbonCfgCollection : CfgCollectionBase<HookCarbonCfgCollection, HookCarbonInfo>
    {
        List<HookCarbonInfo> mCarbonList = new List<HookCarbonInfo>();
        public HookCarbonCfgCollection()
        {
        }

        public override void LoadCollection(CfgRepo repo)
        {
            LoadCollection(repo, "HookCarbonCfg");
        }

        public List<HookCarbonInfo> GetCarbonList()
        {
            // Filled only when empty, so later calls return the same cached, already sorted list.
            if (mCarbonList.Count == 0)
            {
                foreach (KeyValuePair<int, HookCarbonInfo> kv in mDataMap)
                {
                    mCarbonList.Add(kv.Value);
                }
                // Subtracting ids gives ascending order, e.g. 3 comes before 7 because 3 - 7 is
                // negative.
                mCarbonList.Sort((x, y) => x.Id - y.Id);
            }
            return mCarbonList;
        }
    }
}
