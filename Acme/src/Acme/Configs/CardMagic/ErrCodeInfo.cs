/*
 * Holds one error code config row and its localized descriptions. Deserialize stores the default
 * description under "zh" and the Desc_en column under "en", and GetDescByLangId returns the entry
 * for a language code or falls back to Desc for any other code.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;
using Acme.Server.CardMagic;


namespace Acme.Configs.CardMagic
{
    public class ErrCodeInfo : InfoBase
    {
        public ErrCodeInfo()
        {
        }

        public int ErrId;
        public string ErrCode = string.Empty;
        public string Desc = string.Empty;

        Dictionary<string, string> mLangDescMap = new Dictionary<string, string>();
        public Dictionary<string, string> LangDescMap
        {
            get
            {
                return mLangDescMap;
            }
        }

        public override int GetId()
        {
            return ErrId;
        }

        public string GetDescByLangId(string langCode)
        {
            if (LangDescMap.ContainsKey(langCode))
            {
                return LangDescMap[langCode];
            }
            return Desc;
        }

        public override void Deserialize(JObject rawData)
        {
            /////////////////////以下等号右边是模板字段名，要和配表的标题要一一对应

            ErrId = ((JToken)rawData["ErrId"]).Value<int>();
            ErrCode = ((JToken)rawData["ErrCode"]).Value<string>();
            Desc = ((JToken)rawData["Desc"]).Value<string>();

            // Dictionary.Add throws on a key that is already present, so Deserialize can run only
            // once per instance.
            LangDescMap.Add("zh", Desc);
            LangDescMap.Add("en", ((JToken)rawData["Desc_en"]).Value<string>());

            /////////////////////
        }
    }
}
