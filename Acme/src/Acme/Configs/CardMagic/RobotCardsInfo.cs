/*
 * Holds a fixed robot deck: an id, an arena level, and card-level ids for the monster cards and
 * the king card. Deserialize combines each JSON card entry's Tid string and Lv into one id via
 * CardLvBaseInfo.GenId, so the deck stores ids rather than card objects.
 */
using System.Collections.Generic;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
	/// <summary>
	/// 固定机器人卡组信息
	/// </summary>
	public class RobotCardsInfo : InfoBase
	{
		public RobotCardsInfo()
		{
		}

		public int Id { get; set; }
		public int ArenaLv { get; set; }

		private List<int> mMonsterCardLvIdList = new List<int>();
		public List<int> MonsterCardLvIdList
		{
			get { return mMonsterCardLvIdList; }

		}

		private int mKingCardLvId;
		public int KingCardLvId
		{
			get { return mKingCardLvId; }
		}


		#region IConfigInfo接口实现

		public override int GetId()
		{
			return Id;
		}

		public override void Deserialize(JObject rawData)
		{
			Id = rawData["Id"].Value<int>();
			ArenaLv = rawData["ArenaLv"].Value<int>();

			JArray monsterCards = rawData["MonsterCardList"].Value<JArray>();
			// Monster card ids are appended in the order of the JSON array.
			foreach (JObject item in monsterCards)
			{
				int tid = item.Value<string>("Tid").ParseToInt32();
				int lv = item.Value<int>("Lv");
				mMonsterCardLvIdList.Add(CardLvBaseInfo.GenId(tid, lv));
			}


			JToken kingCardJObj = rawData["KingCard"];
			// KingCard is required, and its Tid is a string parsed to an int, just as for the
			// monster cards.
			int kingTid = kingCardJObj.Value<string>("Tid").ParseToInt32();
			int kingLv = kingCardJObj.Value<int>("Lv");

			mKingCardLvId = CardLvBaseInfo.GenId(kingTid, kingLv);
		}

		#endregion
	}
}
