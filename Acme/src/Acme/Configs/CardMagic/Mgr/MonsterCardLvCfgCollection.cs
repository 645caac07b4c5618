/*
 * Collection of monster-card level rows. After the base load, it gives each row a cumulative list
 * of the cabala ids opened at that level and at every lower level of the same card.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Acme.Configs.CardMagic.Mgr
{
    public class MonsterCardLvCfgCollection : CfgCollectionBase<MonsterCardLvCfgCollection, MonsterCardLvInfo>
    {
        public MonsterCardLvCfgCollection()
            : base()
        {
        }

        public override void LoadCollection(CfgRepo repo)
        {
            base.LoadCollection(repo, "MonsterCardLvCfg");

            // Rows are sorted by id (tid + level) so that each card's levels come in ascending
            // order and next to each other; this holds while tids are spaced wider than the level
            // range.
            List<MonsterCardLvInfo> tmp = mDataMap.Values.ToList();
            tmp.Sort((x, y) => {
                return x.GetId() - y.GetId();
            });

            List<int> cabaIds = new List<int>();
            int tid = 0;
            foreach (var item in tmp)
            {
                // A new card tid starts a fresh accumulation.
                if (tid != item.CardItemTid)
                {
                    tid = item.CardItemTid;
                    cabaIds.Clear();
                }

                cabaIds.AddRange(item.OpenCabaIds);

                // AddRange copies the current ids. Example: a card whose levels 1 and 2 open [a]
                // and [b] ends with [a] at level 1 and [a, b] at level 2.
                item.CabaIdList.AddRange(cabaIds);
            }
        }

        public MonsterCardLvInfo GetLvInfo(int tid, int level)
        {
            return GetCfgRow(CardLvBaseInfo.GenId(tid, level));
        }
    }
}
