/*
 * Holds one tavern quest row: its star count, its quality, race, skill and level conditions, a
 * duration in minutes and a single award. Deserialize calls the base Deserialize and then reads
 * every field by name. GetNameByLangCode returns the localized text from LangCfgCollection when a
 * language id is set, and the raw Name otherwise.
 */
using Newtonsoft.Json.Linq;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Acme.Configs.CardMagic.Mgr;

namespace Acme.Configs.CardMagic
{
    /// <summary>
    /// 教皇召集令信息
    /// </summary>
    public class TavernQuestInfo : InfoBase
    {
        public TavernQuestInfo()
        {
        }

        /// <summary>
        /// Chains to the parameterless constructor and then reads the row immediately.
        /// </summary>
        public TavernQuestInfo(JObject rawData):this()
        {
            // 读取信息
            this.Deserialize(rawData);
        }

        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Language table id for Name; 0 means there is no localized entry.
        /// </summary>
        protected int mName_LangId;

        protected int mStarCnt;
        public int StarCnt { get { return mStarCnt; } }

        private EQuality mCondi_Quality;
        public EQuality Condi_Quality { get { return mCondi_Quality; } }

        private ERace mCondi_Race;
        public ERace Condi_Race { get { return mCondi_Race; } }

        private int mCondi_Skill;
        public int Condi_Skill { get { return mCondi_Skill; } }

        private int mCondi_Level;
        public int Condi_Level { get { return mCondi_Level; } }

        private int mDuration_Minutes;
        public int Duration_Minutes{ get{ return mDuration_Minutes; } }

        private TidCnt mAward;
        public TidCnt Award { get { return mAward; } }

        #region 本地化

        public string GetNameByLangCode(string langCode)
        {
            // A zero id or a missing language row both fall back to Name. An id of 0 never touches
            // LangCfgCollection.
            if (mName_LangId != 0)
            {
                LangInfo langInfo = LangCfgCollection.Instance.GetCfgRow(mName_LangId);
                if (langInfo != null)
                {
                    return langInfo.GetContent(langCode);
                }
            }

            return this.Name;
        }
        #endregion 

        #region IConfigInfo接口实现

        public override void Deserialize(JObject rawData)
        {
            base.Deserialize(rawData);


            this.Id = rawData.Value<int>("Id");
            this.Name = rawData.Value<string>("Name");
            this.mName_LangId = rawData.Value<int>("Name_LangId");

            this.mStarCnt = rawData.Value<int>("StarCnt");

            // Quality and race arrive as ints and are cast to their enums.
            this.mCondi_Quality = (EQuality)rawData.Value<int>("Condi_Quality");
            this.mCondi_Race = (ERace)rawData.Value<int>("Condi_Race");
            this.mCondi_Skill = rawData.Value<int>("Condi_Skill");
            this.mCondi_Level = rawData.Value<int>("Condi_Level");

            this.mDuration_Minutes = rawData.Value<int>("Duration_Minutes");

            // Award is a single JSON object passed to TidCnt, not a list.
            this.mAward = new TidCnt(rawData.Value<JObject>("Award"));
        }

        public override int GetId()
        {
            return this.Id;
        }

        #endregion
    }
}
