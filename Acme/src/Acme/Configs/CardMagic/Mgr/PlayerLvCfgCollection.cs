/*
 * Loads PlayerLvCfg and finds the level whose experience range holds a value. It also builds,
 * lazily, a cache that maps each case card slot count to the first level that reaches it.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;


namespace Acme.Configs.CardMagic.Mgr
{
	public class PlayerLvCfgCollection : CfgCollectionBase<PlayerLvCfgCollection, PlayerLvInfo>
	{
		private Dictionary<int, int> mSlotCntPlayerLvMap;

		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "PlayerLvCfg");
		}

		public PlayerLvInfo GetPlayerLvInfoByExp(int exp)
		{
			foreach (var item in mDataMap) {
				// Ranges are half-open: MinExp is included and MaxExp is not.
				if (item.Value.MinExp <= exp && item.Value.MaxExp > exp) {
					return item.Value;
				}
			}
			return null;
		}

		public int GetUnlockCaseSlotLevel(int slotCnt)
		{
			// The cache is built on the first call from levels 1 to 29. For example, if counts 5,
			// 6 and 8 are first reached at levels 1, 10 and 20, then 7 maps to 20, 1 to 4 map to
			// 1, and 9 to 15 map to 0. Counts not in the map return 1.
			if (mSlotCntPlayerLvMap == null) {
				mSlotCntPlayerLvMap = new Dictionary<int, int> ();
				int tmpSlotCnt = 0;
				for (int pLv = 1; pLv < 30; pLv++) {
					var pLvInfo = GetCfgRow (pLv);
					if (pLvInfo.MaxCaseCardSlotCnt > tmpSlotCnt) {
						tmpSlotCnt = pLvInfo.MaxCaseCardSlotCnt;
						mSlotCntPlayerLvMap.Add (tmpSlotCnt, pLvInfo.Level);
					}
				}

				int tmpLv = 0;
				for (int curSlotCnt = 15; curSlotCnt >= 1; curSlotCnt--) {
					if (!mSlotCntPlayerLvMap.ContainsKey(curSlotCnt)) {
						mSlotCntPlayerLvMap.Add (curSlotCnt, tmpLv);
					} else {
						tmpLv = mSlotCntPlayerLvMap [curSlotCnt];
					}
				}
			}

			if (mSlotCntPlayerLvMap.ContainsKey (slotCnt)) {
				return mSlotCntPlayerLvMap [slotCnt];
			} else {
				return 1;
			}
		}

	}
}
