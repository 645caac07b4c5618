/*
 * Holds one item row from the item config and builds the right row subclass for it. CreateItemInfo
 * reads ItemType from the raw JSON, picks a subclass (or this base class for any other type), and
 * then runs the virtual Deserialize, so each subclass fills its own fields after base.Deserialize.
 * The static tid helpers treat the top 8 bits of a tid as its item type, and the low 32 bits of an
 * eid as its tid. The language getters look up LangCfgCollection at call time and fall back to the
 * plain text when no matching language row is found.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
	public class ItemInfo : InfoBase
	{
		protected int mTid;
		protected ItemType mItemType;
		protected string mName;
		/// <summary>
		/// Zero means the name has no language row, and GetNameByLangId then returns mName; the two
		/// desc ids below follow the same rule.
		/// </summary>
		protected int mName_LangId;
		protected int mOverlayCnt;
		protected bool mCanOverlay;
		protected int mSellPrice;
		protected string mIcon;
		protected string mIcon2;
		protected string mDesc;
		protected int mDesc_LangId;
		protected string mDesc2;
		protected int mDesc2_LangId;
		protected EQuality mQuality;
		protected bool mCanUse;
		protected bool mAutoUse;
		/// <summary>
		/// Deserialize passes an empty JObject as its fallback, unlike
		/// mInjectFunc_IndeterminacyUse, whose fallback is null.
		/// </summary>
		protected JObject mExtraData;
		/// <summary>
		/// Starts as "ItemEntity" and each subclass constructor replaces it; Deserialize replaces
		/// it again only with a non-empty ClassName value.
		/// </summary>
		protected string mClassName;
		protected JObject mInjectFunc_IndeterminacyUse;
		protected string mTags = string.Empty;
		protected bool mIsValid = true;


		#region 构造
		public ItemInfo()
		{
			mClassName = "ItemEntity";
		}

		#region 创建道具配置工厂方法
		/// <summary>
		/// 创建道具配置工厂方法
		/// </summary>
		/// <param name="rawData"></param>
		/// <returns></returns>
		public static ItemInfo CreateItemInfo( JObject rawData )
		{
			// The type is read before construction because it selects which subclass will
			// deserialize the row.
			ItemType itemType = (ItemType)rawData.GetValue<int>( "ItemType" );

			var info = CreateItemInfo( itemType );
			info.Deserialize( rawData );
			return info;
		}

		public static ItemInfo CreateItemInfo( ItemType itemType )
		{
			ItemInfo info = null;

			switch( itemType )
			{
			case ItemType.Box: info = new BoxItemInfo(); break;
			case ItemType.MonsterCard: info = new MonsterCardItemInfo(); break;
			case ItemType.ComsumeCard: info = new ComsumeCardItemInfo(); break;
			case ItemType.Rune: info = new RuneItemInfo(); break;

			case ItemType.CardFrag: info = new CardFragItemInfo(); break;
			case ItemType.CabaFrag: info = new CabaFragItemInfo(); break;

			// Any type without a case here, including unknown values, gets a plain ItemInfo.
			default: info = new ItemInfo(); break;
			}
			return info;
		}
		#endregion

		#region 静态方法
		public static bool IsItemTypeOf( int tid, ItemType itemType )
		{
			// Compares only the top 8 bits; for example, tid 0x02000015 and a type value of
			// 0x02000000 both shift to 2, so the result is true.
			return ( tid >> 24 ) == ( (int)itemType >> 24 );
		}

		public static ItemType GetItemTypeFromTid( int tid )
		{
			// Clears the low 24 bits, so tid 0x02000015 becomes 0x02000000.
			return (ItemType)( ( tid >> 24 ) << 24 );
		}

		public static long GetBaseEid( int tid )
		{
			// The base eid is just the tid widened, so GetTidFromEid(GetBaseEid(tid)) gives back
			// tid.
			return tid;
		}

		public static int GetTidFromEid( long eid )
		{
			// Keeps the low 32 bits, so eid 0x500000007 gives tid 7.
			return (int)( eid & 0xffffffff );
		}

		#endregion

		#endregion

		#region 属性
		public int Tid
		{
			get { return mTid; }
		}

		public ItemType ItemType
		{
			get { return mItemType; }
 		}

		public string Name
		{
			get { return mName; }
 		}

		/// <summary>
		/// 同类别道具叠加数量
		/// </summary>
		public int OverlayCnt
		{
			get { return mOverlayCnt; }
		}

		/// <summary>
		/// 是否同道具可进行叠加
		/// </summary>
		public bool CanOverlay
		{
			get { return mCanOverlay; }
		}

		public int SellPrice
		{
			get { return mSellPrice; }
 		}

		public string Icon
		{
			get { return mIcon; }
 		}

		public string Icon2
		{
			get { return mIcon2; }
		}

		public string Desc
		{
			get { return mDesc; }
 		}

		public string Desc2
		{
			get { return mDesc2; }
		}

		public EQuality Quality
		{
			get { return mQuality; }
 		}

		public bool CanUse
		{
			get { return mCanUse; }
 		}

		public bool AutoUse
		{
			// True only when both CanUse and AutoUse are set, so a row marked AutoUse but not
			// usable never reports auto use.
			get { return mCanUse && mAutoUse; }
		}

		public JObject ExtraData
		{
			get { return mExtraData; }
		}

		public string ClassName
		{
			get { return mClassName; }
		}

		public JObject InjectFunc_IndeterminacyUse
		{
			get { return mInjectFunc_IndeterminacyUse; }
		}

		public string Tags
		{
			get { return mTags; }
		}

		public bool IsValid
		{
			get { return mIsValid; }
		}
		#endregion

		#region GetterOx

		public string GetNameByLangId( string langCode )
		{
			// If the language row exists but has no entry for langCode, GetContent returns an
			// empty string rather than falling back to mName.
			if( mName_LangId != 0 )
			{
				var langInfo = Singleton<Acme.Configs.CardMagic.Mgr.LangCfgCollection>.Instance.GetCfgRow( mName_LangId );
				if( langInfo != null )
					return langInfo.GetContent( langCode );
			}
			return mName;
		}

		public string GetDescByLangId( string langCode )
		{
			if( mDesc_LangId != 0 )
			{
				var langInfo = Singleton<Acme.Configs.CardMagic.Mgr.LangCfgCollection>.Instance.GetCfgRow( mDesc_LangId );
				if( langInfo != null )
					return langInfo.GetContent( langCode );
			}
			return mDesc;
		}

		public string GetDesc2ByLangId( string langCode )
		{
			if( mDesc2_LangId != 0 )
			{
				var langInfo = Singleton<Acme.Configs.CardMagic.Mgr.LangCfgCollection>.Instance.GetCfgRow( mDesc2_LangId );
				if( langInfo != null )
					return langInfo.GetContent( langCode );
			}
			// Same value as mDesc2, read through the property.
			return Desc2;
		}
		#endregion

		#region 实现 InfoBase

		public override int GetId()
		{
			return this.Tid;
		}

		public override void Deserialize( JObject rawData )
		{
			mTid = rawData.GetValue<int>( "Tid" );
			mItemType = (ItemType)rawData.GetValue<int>( "ItemType" );
			mName = rawData.GetValue<string>( "Name" );
			mOverlayCnt = rawData.GetValue<int>( "OverlayCnt" );
			mCanOverlay = rawData.GetValue<bool>( "CanOverlay" );
			mSellPrice = rawData.GetValue<int>( "SellPrice" );
			mIcon = rawData.GetValue<string>( "Icon" );
			// Optional keys get fallbacks: empty strings for Icon2, Desc2 and Tags, 0 for Quality
			// and the language ids, false for CanUse and AutoUse, and true for IsValid.
			mIcon2 = rawData.GetValue<string>( "Icon2", string.Empty );
			mDesc = rawData.GetValue<string>( "Desc" );
			mDesc2 = rawData.GetValue<string>( "Desc2", string.Empty );
			mQuality = (EQuality)rawData.GetValue<int>( "Quality", 0 );
			mCanUse = rawData.GetValue<bool>( "CanUse", false );
			mAutoUse = rawData.GetValue<bool>( "AutoUse", false );
			mExtraData = rawData.GetValue<JObject>( "ExtraData", new JObject() );

			var className = rawData.GetValue<string>( "ClassName", string.Empty  );
			// An empty ClassName keeps the name set by the constructor, so a Rune row still maps
			// to "RuneItemEntity".
			if( string.IsNullOrEmpty( className ) == false )
				mClassName = className;

			mInjectFunc_IndeterminacyUse = rawData.GetValue<JObject>( "InjectFunc_IndeterminacyUse", null );

			mIsValid = rawData.GetValue<bool>( "IsValid", true );

			mName_LangId = rawData.GetValue<int>( "Name_LangId", 0 );
			mDesc_LangId = rawData.GetValue<int>( "Desc_LangId", 0 );
			mDesc2_LangId = rawData.GetValue<int>( "Desc2_LangId", 0 );

			mTags = rawData.GetValue<string>( "Tags", string.Empty );
		}
		#endregion
	}
}
