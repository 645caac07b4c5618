/*
 * A quality row holding an id, a display name with its language id, and an icon, filled by
 * Deserialize after the base fields.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
    public class QualityInfo : InfoBase
    {
        private int mQualityId;
        private int mName_LangId;
        /// <summary>
        /// The empty-string defaults hold until Deserialize assigns the JSON values, which may be
        /// null.
        /// </summary>
        private string mName = string.Empty;
        private string mIcon = string.Empty;

        public int QualityId
        {
            get { return mQualityId; }
        }

        public string Name
        {
            get { return mName; }
        }

        public int Name_LangId
        {
            get { return mName_LangId; }
        }

        public string Icon
        {
            get { return mIcon; }
        }

        public override int GetId()
        {
            // Rows are keyed by QualityId.
            return this.QualityId;
        }

        public override void Deserialize(JObject rawData)
        {
            // The base fields are read first, then this row's own fields.
            base.Deserialize(rawData);
            this.mQualityId = rawData["QualityId"].Value<int>();
            this.mName = rawData["Name"].Value<string>();
            this.mName_LangId = rawData["Name_LangId"].Value<int>();
            this.mIcon = rawData["Icon"].Value<string>();
        }
    }
}
