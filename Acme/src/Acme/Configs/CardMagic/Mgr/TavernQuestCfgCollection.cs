/*
 * Loads the tavern quest table and picks one quest row at random, returning null when the table
 * has no rows.
 */
using System.Collections.Generic;
using Acme.Server.Common;
using System;
using Acme.Server.Common.Extend;
using System.Linq;

namespace Acme.Configs.CardMagic.Mgr
{
    /// <summary>
    /// 教皇召集任务配置
    /// </summary>
    public class TavernQuestCfgCollection : CfgCollectionBase<TavernQuestCfgCollection, TavernQuestInfo>
    {
        public TavernQuestCfgCollection()
        {
        }

        public override void LoadCollection(CfgRepo repo)
        {
            base.LoadCollection(repo, "TavernQuestCfg");
        }

        public TavernQuestInfo GetRdQuest()
        {
            // The values are copied into a new list on every call so that a row can be picked by
            // index.
            List<TavernQuestInfo> tmplist = mDataMap.Values.ToList();
            if (tmplist.Count > 0)
            {
                return tmplist[RandomInstance.Rd.Next(0,tmplist.Count)];
            }

            return null;
        }
    }
}
