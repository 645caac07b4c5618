/*
 * Holds one arena level row, keyed by Level: its cup range, name, icon and season reward fields.
 * Deserialize reads the core fields through the JObject indexer and the optional ones through the
 * GetValue extension, passing 0 as the fallback for both ids. GetNameByLangId prefers the
 * localized text from LangCfgCollection over the raw name.
 */
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
    public class ArenaLvInfo : InfoBase
    {
        public ArenaLvInfo() { }
        public ArenaLvInfo(Newtonsoft.Json.Linq.JObject rawData) { Deserialize(rawData); }
        private int mLevel;
        public int Level { get { return mLevel; } }
        private int mCupCnt_Min;
        public int CupCnt_Min { get { return mCupCnt_Min; } }
        private int mCupCnt_Max;
        public int CupCnt_Max { get { return mCupCnt_Max; } }
        private string mName = string.Empty;
        public string Name { get { return mName; } }
        private string mIcon = string.Empty;
        public string Icon { get { return mIcon; } }

        protected int mName_LangId;
        /// <summary>
        /// Falls back to the configured Name when the language id is 0 or LangCfgCollection has no
        /// row for it, so a row without Name_LangId always yields Name.
        /// </summary>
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

            return mName;
        }

        protected string mSeasonAwardsDesc = string.Empty;
        public string SeasonAwardsDesc { get { return mSeasonAwardsDesc; } }
        protected int mSeasonDropId;
        public int SeasonDropId { get { return mSeasonDropId; } }

        public override int GetId() { return Level; }
        public override void Deserialize(Newtonsoft.Json.Linq.JObject rawData)
        {
            mLevel = rawData["Level"].Value<int>();
            mCupCnt_Min = rawData["CupCnt_Min"].Value<int>();
            mCupCnt_Max = rawData["CupCnt_Max"].Value<int>();
            mName = rawData["Name"].Value<string>();
            mIcon = rawData.Value<string>("Icon");

            // A 0 here means no language entry, which is exactly the case GetNameByLangId skips.
            mName_LangId = rawData.GetValue<int>("Name_LangId",0);
            mSeasonAwardsDesc = rawData.GetValue<string>("SeasonAwardsDesc");
            mSeasonDropId = rawData.GetValue<int>("SeasonDropId", 0);
        }
    }
}
