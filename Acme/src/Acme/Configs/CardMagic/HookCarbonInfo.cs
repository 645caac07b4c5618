/*
 * Describes one hook carbon config row: an id, a name with an optional language id for localized
 * lookup, and a list of integer display award ids. The JObject constructor chains to the empty one
 * and then calls Deserialize, which runs the base class's Deserialize before reading its own
 * fields by key.
 */
using System.Collections.Generic;
using Acme.Server.CardMagic;
using Acme.Server.Common.Extend;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace Acme.Configs.CardMagic
{
    public class HookCarbonInfo : InfoBase
    {
        int mId;
        int mName_LangId;
        string mName = string.Empty;
        List<int> mDispAwards = new List<int>();

        public HookCarbonInfo()
       {

       }

        public HookCarbonInfo(JObject rawData) : this()
        {
            Deserialize(rawData);
        }
        
        #region ///////////////////////////////属性
        public int Id
        {
            get
            {
                return mId;
            }
        }
        public string Name
        {
            get
            {
                return mName;
            }
        }
        public List<int> DispAwards
        {
            get { return mDispAwards; }
        }
        #endregion
        
        /// <summary>
        /// Returns the LangCfgCollection text for langCode when the language id is nonzero and its
        /// row exists, and the plain Name otherwise.
        /// </summary>
        public string GetNameByLangCode(string langCode)
        {
            if (mName_LangId != 0)
            {
                LangInfo li = Singleton<LangCfgCollection>.Instance.GetCfgRow(mName_LangId);
                if (li != null)
                {
                    return li.GetContent(langCode);
                }
            }
            return Name;
        }


        public override void Deserialize(JObject rawData)
        {
            base.Deserialize(rawData);
            mId = ((JToken)rawData).Value<int>("Id");
            mName = ((JToken)rawData).Value<string>("Name");
            mName_LangId = ((JToken)rawData).Value<int>("Name_LangId");

            // Every DispAwards entry must convert to int; the ids are kept in row order.
            JArray array = ((JToken)rawData).Value<JArray>("DispAwards");
            foreach (JToken token in array)
            {
                mDispAwards.Add(((JToken)token).Value<int>());
            }
        }

        public override int GetId()
        {
            return Id;
        }
    }
}
