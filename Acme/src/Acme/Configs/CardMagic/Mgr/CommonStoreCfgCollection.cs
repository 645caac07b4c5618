/*
 * Loads store goods rows from "CommonStoreCfg" and keeps them both by id and as a list.
 */
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic.Mgr
{
	public class CommonStoreCfgCollection : CfgCollectionBase<CommonStoreCfgCollection, GoodsInfo>
	{
		private List<GoodsInfo> mGoodsList = new List<GoodsInfo>();

		public CommonStoreCfgCollection()
		{
		}

		#region 自定义 属性
		public List<GoodsInfo> GoodsList
		{
			get { return mGoodsList; }
		}
		#endregion

		public override void LoadCollection( CfgRepo repo )
		{
			base.LoadCollection( repo, "CommonStoreCfg" );
			// The list is rebuilt from the map after loading, in the map's enumeration order, so
			// it holds the same rows as the id lookup.
			mGoodsList = mDataMap.Values.ToList();
		}

		public GoodsInfo GetGoodsInfo( int goodsId )
		{
			return GetCfgRow( goodsId );
		}
	}
}
