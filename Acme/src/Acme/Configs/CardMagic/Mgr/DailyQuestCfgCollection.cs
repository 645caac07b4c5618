/*
 * Loads the DailyQuestCfg table and returns one of its quest rows at random, or null when the
 * table is empty.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;

namespace Acme.Configs.CardMagic.Mgr
{
	public class DailyQuestCfgCollection : CfgCollectionBase<DailyQuestCfgCollection, QuestInfo>
	{
		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "DailyQuestCfg");
		}

		public QuestInfo GetRdQuest()
		{
			// The values are copied to a list on every call so that a row can be picked by index.
			var questList = mDataMap.Values.ToList ();
			if (questList.Count > 0) {
				return questList[RandomInstance.Rd.Next(0, questList.Count)];
			} else {
				return null;
			}
		}
	}
}
