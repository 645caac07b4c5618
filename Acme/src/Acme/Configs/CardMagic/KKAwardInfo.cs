/*
 * Holds one award row read from JSON, keyed by its win count, with the awards list built from the
 * row's Awards array.
 */
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
	public class KKAwardInfo : InfoBase
	{
		public KKAwardInfo()
		{

		}

		public KKAwardInfo( JObject rawData )
		{
			Deserialize( rawData );
		}

		#region 自定义 属性
		/// <summary> 连续胜场数 </summary>
		public int WinCnt { get { return mWinCnt; } }
		/// <summary> 奖励列表 </summary>
		public List<TidCnt> Awards { get { return mAwards; } }
		/// <summary> 全部奖励列表 </summary>
		public List<TidCnt> TotalAwards { get { return mTotalAwards; } }
		#endregion

		#region Fields
		private int mWinCnt;
		protected List<TidCnt> mAwards = new List<TidCnt>();
		protected List<TidCnt> mTotalAwards = new List<TidCnt>();
		#endregion

		#region 实现
		public override int GetId()
		{
			// The win count is the row id, so each count can appear in only one row of a
			// collection.
			return mWinCnt;
		}

		public override void Deserialize( JObject rawData )
		{
			mWinCnt = rawData[ "WinCnt" ].Value<int>();

			// Clearing first means a repeated Deserialize replaces the list instead of appending
			// to it.
			mAwards.Clear();
			var awards = rawData[ "Awards" ].Value<JArray>();
			// Each array element must be an object, because the foreach cast to JObject throws on
			// any other token.
			foreach( JObject item in awards )
			{
				mAwards.Add( new TidCnt( item ) );
			}
		}
		#endregion
	}
}
