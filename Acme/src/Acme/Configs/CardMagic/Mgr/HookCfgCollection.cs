/*
 * Loads the HookCfg table and groups its rows by CarbonId. Callers can then fetch all hook rows of
 * one carbon, or follow a row's NextId to the next row.
 */
using System.Collections.Generic;
using Acme.Server.CardMagic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;
using Acme.Server.Common;

namespace Acme.Configs.CardMagic.Mgr
{
    public class HookCfgCollection : CfgCollectionBase<HookCfgCollection, HookInfo>
    {
        Dictionary<int, List<HookInfo>> mHookCarbonDict = new Dictionary<int, List<HookInfo>>();
        public HookCfgCollection()
        {
        }

        public override void LoadCollection(CfgRepo repo)
        {
            LoadCollection(repo, "HookCfg");

            // Grouping runs right after loading, so GetHookInfoList sees only the rows present at
            // that point; a carbon id with no rows gets no entry.
            foreach (KeyValuePair<int, HookInfo> kv in mDataMap)
            {
                HookInfo info = kv.Value;
                if (!mHookCarbonDict.ContainsKey(info.CarbonId))
                {
                    mHookCarbonDict.Add(info.CarbonId, new List<HookInfo>());
                }
                mHookCarbonDict[info.CarbonId].Add(info);
            }

        }

        /// <summary>
        /// Returns null when hookId has no row, or when the lookup of its NextId gives null.
        /// </summary>
        public HookInfo GetNextHookInfo(int hookId)
        {
            HookInfo nextInfo = null;
            HookInfo curInfo = GetCfgRow(hookId);
            if (curInfo != null)
            {
                nextInfo = GetCfgRow(curInfo.NextId);
            }
            return nextInfo;
        }


        public List<HookInfo> GetHookInfoList(int carbonId)
        {
            // A fresh list is returned on each call, so callers may change it without touching the
            // grouped lists; an unknown carbon id gives an empty list.
            List<HookInfo> list = new List<HookInfo>();
            if (mHookCarbonDict.ContainsKey(carbonId))
            {
                list.AddRange(mHookCarbonDict[carbonId]);
            }
            return list;
        }
    }
}
