/*
 * Holds one battle level row read from JSON, keyed by its Level so a collection stores one row per
 * level.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
	public class JSBattleLvInfo : InfoBase
	{
		public JSBattleLvInfo()
		{
		}

		public JSBattleLvInfo( JObject rawData )
		{
			Deserialize( rawData );
		}

		#region 自定义 属性
		/// <summary> 
		/// 等级 
		/// </summary>
		public int Level { get { return mLevel; } }

		public string Name { get { return mName; } }

		public string Desc { get { return mDesc; } }
		/// <summary> 
		/// 报名费：金币 
		/// </summary>
		public int RegisterCoinCnt { get { return mRegisterCoinCnt; } }
		/// <summary> 
		/// 最大层数
		/// </summary>
		public int MaxFloor { get { return mMaxFloor; } }
		#endregion

		#region Fields
		private int mLevel;

		private string mName = string.Empty;
		private string mDesc = string.Empty;
		/// <summary> 报名费：金币 </summary>
		private int mRegisterCoinCnt;
		/// <summary> 最大层数 </summary>
		private int mMaxFloor;

		#endregion

		#region 实现
		public override int GetId()
		{
			// Level is the row id, so two rows with the same Level would collide when a collection
			// adds them by id.
			return Level;
		}

		public override void Deserialize( JObject rawData )
		{
			// No fallbacks are given, so Level, Name, Desc, RegisterCoinCnt and MaxFloor must all
			// be present in each row.
			mLevel = rawData[ "Level" ].Value<int>();

			mName = rawData[ "Name" ].Value<string>();
			mDesc = rawData[ "Desc" ].Value<string>();

			mRegisterCoinCnt = rawData["RegisterCoinCnt"].Value<int>();
			mMaxFloor = rawData["MaxFloor"].Value<int>();
		}
		#endregion
	}
}
