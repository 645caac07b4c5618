/*
 * Loads RobotCardsCfg and groups its rows by ArenaLv, then picks a random robot from the group
 * that matches a requested arena level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;


namespace Acme.Configs.CardMagic.Mgr
{
	public class RobotCardsCfgCollection : CfgCollectionBase<RobotCardsCfgCollection, RobotCardsInfo>
	{
		private Dictionary<int, List<RobotCardsInfo>> mArenaLvRobotMap = new Dictionary<int, List<RobotCardsInfo>>();

		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "RobotCardsCfg");
			foreach (var item in mDataMap) {
				var robotInfo = item.Value;
				if (!mArenaLvRobotMap.ContainsKey(robotInfo.ArenaLv)) {
					mArenaLvRobotMap.Add (robotInfo.ArenaLv, new List<RobotCardsInfo>());
				}
				mArenaLvRobotMap [robotInfo.ArenaLv].Add (robotInfo);
			}
		}

		public RobotCardsInfo GetRobotByArenaLv(int arenaLv)
		{
			List<RobotCardsInfo> robotCfgList = null;
			// An arena level with no group falls back to group 0. For example, level 7 with only
			// groups 0 and 3 draws from group 0. If there is no group 0 either, the result is
			// null.
			if(mArenaLvRobotMap.ContainsKey(arenaLv))
			{
				robotCfgList = mArenaLvRobotMap [arenaLv];
			} else if (mArenaLvRobotMap.ContainsKey (0)) {
				robotCfgList = mArenaLvRobotMap [0];
			}

			if (robotCfgList == null || robotCfgList.Count == 0) {
				return null;
			} else {
				var rdIdx = RandomInstance.Rd.Next (0, robotCfgList.Count);
				return robotCfgList[rdIdx];
			}
		}
	}
}
