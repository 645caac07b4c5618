/*
 * Holds one monster card level row, with its base fields read first by base.Deserialize. It then
 * reads HP and the attack interval, turns each positive stat column into a level-0 cabala entry in
 * the base stat dictionary, and adds a Speed entry from the interval in every case. Last, it fills
 * the upgrade cost, upgrade award and decomposition lists from their arrays.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
    public class MonsterCardLvInfo : CardLvBaseInfo
	{
        #region 因策划要求改变动画播放速度，并无关配置表，故增加运算
        /// <summary>
        /// Multiplies the configured attack interval; at 1.0 a row value of 1.5 stays 1.5, and at
        /// 0.5 it would become 0.75 in both AttInterval and the Speed entry.
        /// </summary>
        private float Rate_SpeedSecond = 1.0f;
        #endregion

		public MonsterCardLvInfo()
		{
		}

        #region 只读属性
        public int MaxHp { get { return mMaxHp; } }
        public float AttInterval { get { return mAttInterval; } }
		public List<TidCnt> UpgradeNeeds { get { return mUpgradeNeeds; } }
		public List<TidCnt> UpgradeAwards { get { return mUpgradeAwards; } }
		public List<TidCnt> DecompGains { get { return mDecompGains; } }
        #endregion

        #region Fields

        private int mMaxHp;//HP
        private float mAttInterval; //平A间隔秒数
        /// <summary>
        /// None of the three lists are cleared in Deserialize, so a second call on the same
        /// instance appends to them.
        /// </summary>
        private List<TidCnt> mUpgradeNeeds = new List<TidCnt>();
        private List<TidCnt> mUpgradeAwards = new List<TidCnt>();
        protected List<TidCnt> mDecompGains = new List<TidCnt>();



        #endregion

		#region 实现

		public override void Deserialize( JObject rawData )
		{
			base.Deserialize( rawData );

			// Value<int> returns 0 for a missing key, so an absent MaxHp reads as 0.
			mMaxHp = rawData.Value<int>( "MaxHp" );

			// The scaled product is stored, so the Speed entry below sees the scaled value.
			mAttInterval = rawData.Value<float>( "AttInterval" ) * Rate_SpeedSecond;



            #region 基础属性
            int iAtt_Sword = rawData.Value<int>("Att_Sword");
            // Only positive values add an entry; a zero, negative or missing column adds none, and
            // the same holds for the five stats below.
            if (iAtt_Sword > 0)
			{
                CabalaRefData cabaRef1 = new CabalaRefData();
                cabaRef1.SetCabaIdAndLv(CertainCabalaId.Sword, 0);
                cabaRef1.SetPara("Val", new CabaValOrgExObj { OrgVal = iAtt_Sword });
                mBaseCabalaRefDict.Add(CertainCabalaId.Sword, cabaRef1);
            }
            int iAtt_Bow = rawData.Value<int>("Att_Bow");
            if (iAtt_Bow > 0)
			{
                CabalaRefData cabaRef2 = new CabalaRefData();
                cabaRef2.SetCabaIdAndLv(CertainCabalaId.Bow, 0);
                cabaRef2.SetPara("Val", new CabaValOrgExObj { OrgVal = iAtt_Bow });
                mBaseCabalaRefDict.Add(CertainCabalaId.Bow, cabaRef2);
            }
            int iAtt_Magic = rawData.Value<int>("Att_Magic");
            if (iAtt_Magic > 0)
			{
                CabalaRefData cabaRef3 = new CabalaRefData();
                cabaRef3.SetCabaIdAndLv(CertainCabalaId.Magic, 0);
                cabaRef3.SetPara("Val", new CabaValOrgExObj { OrgVal = iAtt_Magic });
                mBaseCabalaRefDict.Add(CertainCabalaId.Magic, cabaRef3);
            }
            int iAtt_Rd = rawData.Value<int>("Att_Rd");
            if (iAtt_Rd > 0)
			{
                CabalaRefData cabaRef4 = new CabalaRefData();
                cabaRef4.SetCabaIdAndLv(CertainCabalaId.Rd, 0);
                cabaRef4.SetPara("Val", new CabaValOrgExObj { OrgVal = iAtt_Rd });
                mBaseCabalaRefDict.Add(CertainCabalaId.Rd, cabaRef4);
            }

            int iPhyDef = rawData.Value<int>("PhyDef");
            if (iPhyDef > 0)
			{
                CabalaRefData cabaRef5 = new CabalaRefData();
                cabaRef5.SetCabaIdAndLv(CertainCabalaId.PhyDef, 0);
                cabaRef5.SetPara("Val", new CabaValOrgExObj { OrgVal = iPhyDef });
                mBaseCabalaRefDict.Add(CertainCabalaId.PhyDef, cabaRef5);
            }
            int iMagicDef = rawData.Value<int>("MagicDef");
            if (iMagicDef > 0)
			{
                CabalaRefData cabaRef6 = new CabalaRefData();
                cabaRef6.SetCabaIdAndLv(CertainCabalaId.MagicDef, 0);
                cabaRef6.SetPara("Val", new CabaValOrgExObj { OrgVal = iMagicDef });
                mBaseCabalaRefDict.Add(CertainCabalaId.MagicDef, cabaRef6);
            }

            // Speed is added without a check, so every row gets a Speed entry even when the
            // interval is 0.
            CabalaRefData cabaRef9 = new CabalaRefData();
            cabaRef9.SetCabaIdAndLv(CertainCabalaId.Speed, 0);
            cabaRef9.SetPara("Val", new CabaValOrgExObj { OrgVal = mAttInterval });
            mBaseCabalaRefDict.Add(CertainCabalaId.Speed, cabaRef9);


            #endregion

			// The "as" cast gives null when the key is absent or not an array, and the foreach
			// then throws, so UpgradeNeeds and UpgradeAwards are required.
			var upgradeNeeds = rawData[ "UpgradeNeeds" ] as JArray;
			foreach( JObject item in upgradeNeeds )
			{
				mUpgradeNeeds.Add( new TidCnt( item ) );
			}

			var upgradeAwards = rawData[ "UpgradeAwards" ] as JArray;
			foreach( JObject item in upgradeAwards )
			{
				mUpgradeAwards.Add( new TidCnt( item ) );
			}

			// DecompGains must also be present; the property returns mDecompGains, so entries land
			// in that field.
			foreach( JToken item in rawData.Value<JArray>( "DecompGains" ) )
			{
				// An element that is not an object becomes null through the "as" cast before it
				// reaches TidCnt.
				DecompGains.Add( new TidCnt( item as JObject ) );
			}
		}
		#endregion
	}
}
