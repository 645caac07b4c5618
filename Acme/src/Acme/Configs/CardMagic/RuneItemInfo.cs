/*
 * Extends item rows for runes with UseScope, UnlockPlayerLv and UnlockDiamondCnt, which are read
 * after the base item fields.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
	public class RuneItemInfo : ItemInfo
	{
		#region Fields
		/// <summary>
		/// Deserialize always overwrites this initial value with the cast UseScope column, so it
		/// holds only for an instance that hasn't been deserialized.
		/// </summary>
		private E_RuneUseScope mUseScope = E_RuneUseScope.RuneUseType_All;
        private int mUnlockPlayerLv;
        private int mUnlockDiamondCnt;
        #endregion

        public RuneItemInfo()
		{
			mClassName = "RuneItemEntity";
		}

		#region 自定义 属性

		public E_RuneUseScope UseScope { get { return mUseScope; } }

        public int UnlockPlayerLv { get { return mUnlockPlayerLv; } }
        public int UnlockDiamondCnt { get { return mUnlockDiamondCnt; } }
        #endregion

        #region 实现
        public override void Deserialize( JObject rawData )
		{
			base.Deserialize( rawData );
			// A missing UseScope reads as 0, because Value<int> returns the default for an absent
			// key.
			mUseScope = (E_RuneUseScope)rawData.Value<int>( "UseScope" );
            mUnlockPlayerLv = rawData.Value<int>("UnlockPlayerLv");
            mUnlockDiamondCnt = rawData.Value<int>("UnlockDiamondCnt");
        }
		#endregion
	}
}
