/*
 * Loads three robot configuration tables through CfgCollectionBase, each under its own table name:
 * a general list, an arena list and a tower list. The arena collection also groups its rows by
 * ArenaLv after loading, so a robot can be drawn at random for a player's arena level. When that
 * level has no group, the draw falls back to the level 0 rows. LoadCollection must run before
 * GetRobotByArenaLv, since the grouping map is only filled there.
 */
using System.Collections.Generic;
using Acme.Server.Common;
using System;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic.Mgr
{
    /// <summary>
    /// 候选机器人配置
    /// </summary>
    public class RobotCfgCollection : CfgCollectionBase<RobotCfgCollection, RobotInfo>
    {
        public RobotCfgCollection()
        {
        }


        public override void LoadCollection(CfgRepo repo)
        {
            base.LoadCollection(repo, "RobotCfg");
        }
    }

    /// <summary>
    /// 竞技场 候选机器人配置
    /// </summary>
    public class RobotCfgCollection_Arena : CfgCollectionBase<RobotCfgCollection_Arena, RobotInfo_Arena>
    {
        public RobotCfgCollection_Arena()
        {
        }

        public override void LoadCollection(CfgRepo repo)
        {
            // The grouping below reads mDataMap, so it has to come after the base load.
            base.LoadCollection(repo, "RobotCfg_Arena");

            // Each row is appended to the list for its ArenaLv, and the list is created the first
            // time that level appears.
            foreach (KeyValuePair<int, RobotInfo_Arena> item in mDataMap)
            {
                RobotInfo_Arena row = item.Value;

                if (!mArenaLvRobotMap.ContainsKey(row.ArenaLv))
                {
                    mArenaLvRobotMap.Add(row.ArenaLv, new List<RobotInfo_Arena>());
                }

                mArenaLvRobotMap[row.ArenaLv].Add(row);
            }
        }

        /// <summary>
        /// 根据玩家竞技场等级随机一个机器人
        /// </summary>
        public RobotInfo_Arena GetRobotByArenaLv(int arenaLv)
        {
            List<RobotInfo_Arena> candidate = null;
            // The exact level is tried first and level 0 serves as the shared fallback. For
            // example, with groups for 0 and 3, level 5 draws from group 0; with no group 0 it
            // returns null.
            if (mArenaLvRobotMap.ContainsKey(arenaLv))
            {
                candidate = mArenaLvRobotMap[arenaLv];
            }
            else if (mArenaLvRobotMap.ContainsKey(0))
            {
                candidate = mArenaLvRobotMap[0];
            }

            // A missing or empty group yields null, so callers must handle having no robot.
            if (candidate == null || candidate.Count == 0)
            {
                return null;
            }

            int idx = RandomInstance.Rd.Next(0, candidate.Count);
            return candidate[idx];
        }

        /// <summary>
        /// Maps ArenaLv to the rows configured for it; it is only filled by LoadCollection.
        /// </summary>
        private Dictionary<int, List<RobotInfo_Arena>> mArenaLvRobotMap = new Dictionary<int, List<RobotInfo_Arena>>();
    }

    /// <summary>
    /// 爬塔 候选机器人配置
    /// </summary>
    public class RobotCfgCollection_Hook : CfgCollectionBase<RobotCfgCollection_Hook, RobotInfo>
    {
        public RobotCfgCollection_Hook()
        {
        }

        public override void LoadCollection(CfgRepo repo)
        {
            base.LoadCollection(repo, "RobotCfg_Hook");
        }
    }
}
