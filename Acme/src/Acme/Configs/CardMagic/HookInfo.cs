/*
 * Config row for a hook stage. Deserialize reads the stage ids, the name and an optional language
 * id, the robot, the per-minute products, the drop settings, the display and pass awards, and the
 * needed level. The reward lists are appended to the field lists, so ProductsPerMinute, DispAwards
 * and PassAwards must each be present as an array. GetNameByLangCode prefers a localized name from
 * the LangCfgCollection singleton and falls back to Name.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;

namespace Acme.Configs.CardMagic
{
    public class HookInfo : InfoBase
    {
        #region Tables
        private int mId;
        public int Id { get { return mId; } }

        private int mNextId;
        public int NextId { get { return mNextId; } }

        private int mCarbonId;
        public int CarbonId { get { return mCarbonId; } }

        private string mName = string.Empty;
        public string Name { get { return mName; } }

        /// <summary>
        /// Zero means there is no localized name, and GetNameByLangCode then returns Name.
        /// </summary>
        private int mName_LangId;

        private int mRobotId;
        public int RobotId { get { return mRobotId; } }

        //每分钟产出物
        private List<TidCnt> mProductsPerMinute = new List<TidCnt>();
        public List<TidCnt> ProductsPerMinute { get { return mProductsPerMinute; } }

        private int mDropId;
        public int DropId { get { return mDropId; } }

        /// <summary>
        /// Only a starting value; Deserialize always overwrites it from DropInterval.
        /// </summary>
        private int mDropInterval = 60;
        public int DropInterval { get { return mDropInterval; } }

        private List<int> mDispAwards = new List<int>();
        public List<int> DispAwards { get { return mDispAwards; } }

        private List<TidCnt> mPassAwards = new List<TidCnt>();
        public List<TidCnt> PassAwards { get { return mPassAwards; } }

        private int mNeedLevel;
        public int NeedLevel { get { return mNeedLevel; } }

        #endregion

        #region Operators
        public HookInfo()
        {

        }

        /// <summary>
        /// Fills the instance straight from the row, so it is usable as soon as it is constructed.
        /// </summary>
        public HookInfo(JObject rawData)
            : this()
        {
            this.Deserialize(rawData);
        }

        /// <summary>
        /// Lookup order: if the language id is non-zero and LangCfgCollection has that row, the
        /// row's content for langCode is returned; otherwise Name. Localized names therefore need
        /// LangCfgCollection to be loaded before this is called.
        /// </summary>
        public string GetNameByLangCode(string langCode)
        {
            if (mName_LangId != 0)
            {
                LangInfo li = Singleton<LangCfgCollection>.Instance.GetCfgRow(mName_LangId);
                if (li != null)
                    return li.GetContent(langCode);
            }
            return this.Name;
        }
        #endregion

        #region Deserialize
        public override void Deserialize(JObject rawData)
        {
            base.Deserialize(rawData);
            mId = rawData.Value<int>("Id");
            mNextId = rawData.Value<int>("NextId");
            mCarbonId = rawData.Value<int>("CarbonId");
            // Replaces the empty-string default with the row value.
            mName = rawData.Value<string>("Name");
            mName_LangId = rawData.Value<int>("Name_LangId");
            mRobotId = rawData.Value<int>("RobotId");

            JArray pArr = rawData.Value<JArray>("ProductsPerMinute");
            // CreateList requires every entry to be an object with Tid and Cnt keys.
            List<TidCnt> pList = TidCnt.CreateList(pArr);
            if (pList.Count > 0)
            {
                mProductsPerMinute.AddRange(pList);
            }

            mDropId = rawData.Value<int>("DropId");
            mDropInterval = rawData.Value<int>("DropInterval");

            JArray dArr = rawData.Value<JArray>("DispAwards");
            foreach (var item in dArr)
            {
                // Each award entry is a string converted with ParseToInt32, not a JSON number.
                mDispAwards.Add(item.Value<string>().ParseToInt32());
            }

            JArray paArr = rawData.Value<JArray>("PassAwards");
            List<TidCnt> paList = TidCnt.CreateList(paArr);
            if (paList.Count > 0)
            {
                mPassAwards.AddRange(paList);
            }

            mNeedLevel = rawData.Value<int>("NeedLevel");
        }

        /// <summary>
        /// The id comes straight from the Id key of the row.
        /// </summary>
        public override int GetId()
        {
            return this.Id;
        }
        #endregion
    }
}
