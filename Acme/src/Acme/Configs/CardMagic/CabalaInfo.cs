/*
 * Defines the rows of the SkillCfg and SkillLvCfg tables and the runtime parameter data built from
 * them. CabalaInfo is one row loaded from JSON, and CabalaLvInfo is one per-level row, keyed by
 * packing the row id and level into one int. CabalaRefData holds named numeric parameters, each an
 * original value plus extras from named sources. Its Init expects an object shaped like a level
 * row's ParaObj, which carries CabaId and Lv, and its parameters fill description placeholders
 * through GetDescByLangId. Level rows read the fragment id back from CabalaCfgCollection, so that
 * collection must be loaded before their upgrade lists are read.
 */
using System;
using System.Collections.Generic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;
using Acme.Server;
using Acme.Server.Common;
using Acme.Configs.CardMagic;

namespace Acme.Configs.CardMagic
{
    public class CabalaInfo : InfoBase
    {
        public CabalaInfo() { }
        private int mId;
        public int Id { get { return mId; } }
        public CabalaType CabalaType { get { return mCabalaType; } }
        protected int mName_LangId;
        /// <summary>
        /// Defaults to Skill; Deserialize switches it to Buff when the id exceeds 1000000, so
        /// 1000003 is a Buff and 1000000 stays a Skill.
        /// </summary>
        private CabalaType mCabalaType = CabalaType.Skill;
        private string mName = string.Empty;
        public string Name { get { return mName; } }
        private string mIcon = string.Empty;
        public string Icon { get { return mIcon; } }
        private List<int> mOccasions = new List<int>();
        public List<int> Occasions { get { return mOccasions; } }
        private int mProbability;
        public int Probability { get { return mProbability; } }
        private int mTriggerWeight;
        public int TriggerWeight { get { return mTriggerWeight; } }
        protected int mDesc_LangId;
        private JObject mParaObj = new JObject();
        public JObject ParaObj { get { return mParaObj; } }
        private ECabalaDispType mDispType = ECabalaDispType.MainArea;
        private int mFragId;
        private int mMaxLevel;
        public ECabalaDispType DispType { get { return mDispType; } }
        private string mDesc = string.Empty;
        public string Desc { get { return mDesc; } }
        private string mClassName = string.Empty;
        public string ClassName { get { return mClassName; } }
        protected Dictionary<string, string> mAudioMap = new Dictionary<string, string>();
        public Dictionary<string, string> AudioMap { get { return mAudioMap; } }
        private CabalaOverlayType mOverlayType = CabalaOverlayType.Multi;
        public CabalaOverlayType OverlayType { get { return mOverlayType; } }

        public int FragId { get { return mFragId; } }
        public int MaxLevel { get { return mMaxLevel; } }

        public string GetNameByLangId(string langCode)
        {
            if (mName_LangId != 0)
            {
                LangInfo li = LangCfgCollection.Instance.GetCfgRow(mName_LangId);
                if (li != null)
                {
                    return li.GetContent(langCode);
                }
            }

            return Name;
        }
        /// <summary>
        /// Uses the same fallback as GetNameByLangId: the localized text when Desc_LangId is
        /// nonzero and has a LangCfgCollection row, otherwise the raw Desc.
        /// </summary>
        public string GetDescByLangId(string langCode)
        {
            if (mDesc_LangId != 0)
            {
                LangInfo li = LangCfgCollection.Instance.GetCfgRow(mDesc_LangId);
                if (li != null)
                {
                    return li.GetContent(langCode);
                }
            }

            return Desc;
        }

        /// <summary>
        /// Replaces every {Key} placeholder with that parameter's total value. For example, "Deals
        /// {Dmg}" with Dmg original 10 and one extra of 5 becomes "Deals 15"; placeholders without
        /// a matching parameter stay as they are.
        /// </summary>
        public string GetDescByLangId(string langCode, CabalaRefData crd)
        {
            var langTxt = GetDescByLangId(langCode);
            foreach (var kv in crd.Paras)
            {
                langTxt = langTxt.Replace("{" + kv.Key + "}", kv.Value.GetTotalVal().ToString());
            }
            return langTxt;
        }

        public override int GetId() { return Id; }

        public override void Deserialize(Newtonsoft.Json.Linq.JObject rawData)
        {
            mId = rawData["Id"].Value<int>();
            if (Id > 1000000)
            {
                mCabalaType = CabalaType.Buff;
            }
            mName = rawData["Name"].Value<string>();
            mIcon = rawData["Icon"].Value<string>();

            var occasions = rawData["Occasions"].Value<JArray>();
            foreach (var occasion in occasions)
            {
                Occasions.Add(occasion.Value<int>());
            }
            mProbability = rawData["Probability"].Value<int>();
            mTriggerWeight = rawData["TriggerWeight"].Value<int>();

            mDispType = (ECabalaDispType)rawData["DispType"].Value<int>();
            mDesc = rawData["Desc"].Value<string>();
            mClassName = rawData["ClassName"].Value<string>();

            JObject jobjAudioMap = rawData["AudioMap"].Value<JObject>();
            foreach (var kv in jobjAudioMap)
            {
                AudioMap[kv.Key] = kv.Value.Value<string>();
            }
            mOverlayType = (CabalaOverlayType)rawData["OverlayType"].Value<int>();

            // Both language ids default to 0, which makes the lookup methods fall back to Name and
            // Desc.
            mName_LangId = rawData.GetValue<int>("Name_LangId",0);
            mDesc_LangId = rawData.GetValue<int>("Desc_LangId",0);
            mParaObj = rawData.GetValue<JObject>("ParaObj");

            mFragId = rawData.GetValue<int>("FragId");
            mMaxLevel = rawData.GetValue<int>("MaxLevel", 0);
        }
    }

    public class CabalaLvInfo:InfoBase
    {
        public CabalaLvInfo() { }
        private int mCabaId;
        public int CabaId { get { return mCabaId; } }
        private int mLv;
        public int Lv { get { return mLv; } }
        private JObject mParaObj = new JObject();
        public JObject ParaObj { get { return mParaObj; } }

        private int mUpgradeNeed_Frag;
        public int UpgradeNeed_Frag { get { return mUpgradeNeed_Frag; } }
        private int mUpgradeNeed_Coin;
        public int UpgradeNeed_Coin { get { return mUpgradeNeed_Coin; } }

        private List<EidCnt> mUpgradeNeedList;
        /// <summary>
        /// Built on first read and then cached: the fragment item is the parent CabalaInfo's FragId
        /// and the coin item is CertainItemEid.Coin. CabalaCfgCollection must hold the parent row
        /// by then, and the list is not rebuilt afterwards.
        /// </summary>
        public List<EidCnt> UpgradeNeedList
        {
            get
            {
                if (mUpgradeNeedList == null)
                {
                    var caba = CabalaCfgCollection.Instance.GetCfgRow(CabaId);
                    mUpgradeNeedList = new List<EidCnt>()
                    {
                        new EidCnt(){ Eid = caba.FragId, Cnt = UpgradeNeed_Frag},
                        new EidCnt(){ Eid = CertainItemEid.Coin, Cnt = UpgradeNeed_Coin},
                    };
                }
                return mUpgradeNeedList;
            }
        }
        
        /// <summary>
        /// Packs id and level as cabaId * 100 + lv, so 12 at level 3 gives 1203. Levels must stay
        /// within 0 to 99 for keys to stay distinct; an id such as 1000001 gives 100000100 + lv,
        /// still inside int.
        /// </summary>
        public static int GenId(int cabaId, int lv)
        {
            return cabaId * 100 + lv;
        }

        public override int GetId() { return GenId(mCabaId, mLv); }

        public override void Deserialize(Newtonsoft.Json.Linq.JObject rawData)
        {
            mCabaId = rawData["CabaId"].Value<int>();
            mLv = rawData["Lv"].Value<int>();
            mParaObj = rawData.GetValue<JObject>("ParaObj");

            // Writing CabaId and Lv into the parameter object lets CabalaRefData.Init read the
            // owning row and level from it.
            mParaObj["CabaId"] = mCabaId; //额外扩充属性
            mParaObj["Lv"] = mLv; //额外扩充属性

            mUpgradeNeed_Frag = rawData.GetValue<int>("UpgradeNeed_Frag");
            mUpgradeNeed_Coin = rawData.GetValue<int>("UpgradeNeed_Coin");
        }
    }

    /// <summary>
    /// 技能运行时简要数据提供
    /// </summary>
    public class CabalaRefData
    {
        public CabalaRefData() { }
        /// <summary>
        /// Deep copy: each parameter is cloned together with its extras, so changing the copy
        /// leaves the source untouched; handlers on the source values are not carried over.
        /// </summary>
        public CabalaRefData(CabalaRefData refInfo)
        {
            this.mCabalaId = refInfo.mCabalaId;
            this.mLv = refInfo.mLv;
            foreach (var kv in refInfo.mParas)
            {
                this.mParas[kv.Key] = new CabaValOrgExObj(kv.Value);
            }
        }

        private int mCabalaId;
        public int CabalaId { get { return mCabalaId; } }

        private int mLv;
        public int Lv { get { return mLv; } }

        public void SetCabaIdAndLv(int cabaId, int lv)
        {
            mCabalaId = cabaId;
            mLv = lv;
        }

        private Dictionary<string, CabaValOrgExObj> mParas = new Dictionary<string, CabaValOrgExObj>();
        public Dictionary<string, CabaValOrgExObj> Paras { get { return mParas; } }

        /// <summary>
        /// Rebuilds the parameters from scratch. Every key except CabaId becomes a parameter whose
        /// original value is the token cast to float, so Lv is kept as a parameter too and all
        /// other values must be numeric. For example, {CabaId:12, Lv:3, Dmg:10} gives CabalaId 12,
        /// Lv 3 and the parameters Lv=3 and Dmg=10.
        /// </summary>
        public void Init(JObject jobjCabaData)
        {
            mParas.Clear();
            int cabaId = jobjCabaData.GetValue<int>("CabaId");
            int cabaLv = jobjCabaData.GetValue<int>("Lv", 0);
            mCabalaId = cabaId;
            mLv = cabaLv;
            foreach (var kv in jobjCabaData)
            {
                if (kv.Key == "CabaId")
                    continue;
                CabaValOrgExObj cruo = new CabaValOrgExObj();
                cruo.OrgVal = (float)kv.Value;
                SetPara(kv.Key, cruo);
            }
        }

        /// <summary>
        /// Returns null for an unknown name instead of throwing.
        /// </summary>
        public CabaValOrgExObj GetPara(string paraname)
        {
            CabaValOrgExObj val = null;
            if (mParas.ContainsKey(paraname))
            {
                val = mParas[paraname];
            }
            return val;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when the key is already present; Init clears the
        /// map first to avoid that.
        /// </summary>
        public void SetPara(string key, CabaValOrgExObj val)
        {
                mParas.Add(key, val);
        }

        public CabalaInfo GetInfo()
        {
            return CabalaCfgCollection.Instance.GetCfgRow(CabalaId);
        }

        /// <summary>
        /// Strips the extra contributed by src from each parameter that has one, raising that
        /// value's change event through RemoveEx, and reports whether anything was removed. Only
        /// the inner extra maps change, so iterating mParas stays valid.
        /// </summary>
        public bool RemoveExElemsBySrc(string src)
        {
            bool removed = false;
			foreach (var kv in mParas) {
				CabaExSrcVal exVal = kv.Value.GetEx(src);
				if (exVal != null){
					kv.Value.RemoveEx(src);
					removed = true;
				}
			}
			return removed;
        }
    }

    /// <summary>
    /// Only a parameterless constructor is declared, so CardEid and SlotId are set after
    /// construction.
    /// </summary>
    public class CabalaRefDataEx : CabalaRefData
    {
        public CabalaRefDataEx() { }
        public long CardEid { get; set; }
        public int SlotId { get; set; }
    }
}
