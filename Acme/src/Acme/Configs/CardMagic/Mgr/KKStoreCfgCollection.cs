/*
 * Loads KKStoreCfg goods, fetches one by id, and draws several through a RandomPool that holds the
 * whole table.
 */
using System;
using System.Collections.Generic;
using Acme.Server.Common;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic.Mgr
{
	public class KKStoreCfgCollection : CfgCollectionBase<KKStoreCfgCollection, RdGoodsInfo>
	{
		public override void LoadCollection(CfgRepo repo)
		{
			LoadCollection(repo, "KKStoreCfg");
		}

		public List<RdGoodsInfo> RandomGoodsList(int num)
		{
			List<RdGoodsInfo> goodsList = new List<RdGoodsInfo> ();
			if (mDataMap.Count > 0) {
				// Clamps the draw count to the table size; for example, asking for 8 goods from 5
				// rows draws 5. A zero or negative count draws none.
				num = num > mDataMap.Count ? mDataMap.Count : num;
				RandomPool<RdGoodsInfo> goodsPool = new RandomPool<RdGoodsInfo> ();
				goodsPool.AddRange (mDataMap.Values);
				for (int i = 0; i < num; i++) {
					var goods = goodsPool.Random (true);
					goodsList.Add (goods);
				}
			}
			return goodsList;
		}

		public RdGoodsInfo GetGoodsInfo(int goodsId)
		{
			return GetCfgRow(goodsId);
		}
	}
}
