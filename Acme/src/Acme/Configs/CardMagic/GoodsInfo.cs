/*
 * Describes shop goods read from config rows, plus a variant used in random refreshes. GoodsInfo
 * holds the item, count, price and currency. It resolves a localized name and description through
 * the LangCfgCollection singleton when a language id is set, and for money-priced goods it can
 * look up a per-unit price in the CurrencyTypeExtend JSON. RdGoodsInfo adds a refresh weight
 * exposed through IWeightElem and three integer lists; RandListIdx returns a weighted index into
 * DiscountCntWeightList. The subclass's Deserialize calls the base one first, so both sets of
 * fields come from the same row.
 */
using System;
using System.Collections.Generic;
using Acme.Server.CardMagic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Acme.Server.Common.Extend;
using Acme.Server.Common;
using Acme.Configs.CardMagic.Mgr;

namespace Acme.Configs.CardMagic
{
    public class GoodsInfo : InfoBase
    {
        int mPrice;
        int mName_LangId;
        int mDesc_LangId;
        string mIcon = string.Empty;
        EStoreType mStoreType = EStoreType.Common;

        /// <summary>
        /// Per-unit price overrides, parsed in Deserialize from a JSON string column and read by
        /// key in GetPrice.
        /// </summary>
        JObject mCurrencyTypeExtend = new JObject();

        int mMaxCntPerDay = 100;


        public GoodsInfo()
        {

        }


        /// <summary>
        /// Parses a currency enum member by name, case-sensitively because ignoreCase is false;
        /// Enum.Parse throws when the name matches no member.
        /// </summary>
        public static ECurrencyType GetCurrencyTypeByName(string currencyName)
        {
            return (ECurrencyType)Enum.Parse(typeof(ECurrencyType), currencyName, false);
        }

        #region ///////////////////////////////属性
        public int GoodsId { get; set; }
        public string GoodsCat { get; set; }
        public int ItemTid { get; set; }
        public int ItemCnt { get; set; }
        public ECurrencyType CurrencyType { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public int Name_LangId
        {
            get
            {
                return mName_LangId;
            }
        }
        public int Desc_LangId
        {
            get
            {
                return mDesc_LangId;
            }
        }
        public string Icon
        {
            get
            {
                return mIcon;
            }
        }
        public EStoreType StoretType
        {
            get
            {
                return mStoreType;
            }
        }
        public JObject CurrencyTypeExtend
        {
            get
            {
                return mCurrencyTypeExtend;
            }
        }

        public int MaxCntPerDay
        {
            get
            {
                return mMaxCntPerDay;
            }
        }
        #endregion


        /// <summary>
        /// A language id of 0 means none, and the plain Name is returned. Otherwise the
        /// LangCfgCollection row supplies the text for langCode, and Name is used only when that
        /// row is missing.
        /// </summary>
        public string GetNameByLangCode(string langCode)
        {
            if (Name_LangId != 0)
            {
                LangInfo li = Singleton<LangCfgCollection>.Instance.GetCfgRow(mName_LangId);
                if (li != null)
                {
                    return li.GetContent(langCode);
                }
            }
            return Name;
        }

        /// <summary>
        /// Same lookup as GetNameByLangCode, using Desc_LangId and falling back to Desc.
        /// </summary>
        public string GetDescByLangCode(string langCode)
        {
            if (Desc_LangId != 0)
            {
                LangInfo li = Singleton<LangCfgCollection>.Instance.GetCfgRow(mDesc_LangId);
                if (li != null)
                {
                    return li.GetContent(langCode);
                }
            }
            return Desc;
        }

        /// <summary>
        /// Returns the base price unless a unit is given and the currency is Money; in that case
        /// the CurrencyTypeExtend entry for that unit is read, with mPrice passed as its default.
        /// For example, with price 6 and no unit the result is 6 for any currency, and with a unit
        /// on non-Money goods it is also 6.
        /// </summary>
        public int GetPrice(string moneyunit="")
        {
            if (string.IsNullOrEmpty(moneyunit))
            {
                return mPrice;
            }
            if (this.CurrencyType == ECurrencyType.Money)
            {
                return mCurrencyTypeExtend.GetValue<int>(moneyunit,mPrice);
            }
            return mPrice;
        }
        public override int GetId()
        {
            return GoodsId;
        }

        public override void Deserialize(JObject rawData)
        {

            GoodsId = ((JToken)rawData["GoodsId"]).Value<int>();
            GoodsCat = ((JToken)rawData["GoodsCat"]).Value<string>();
            ItemTid = ((JToken)rawData["ItemTid"]).Value<int>();
            ItemCnt = ((JToken)rawData["ItemCnt"]).Value<int>();
            mPrice = ((JToken)rawData["Price"]).Value<int>();
            // CurrencyType and StoreType are stored as integers in the row and cast straight to
            // the enums; a number with no named member still casts.
            CurrencyType = (ECurrencyType)((JToken)rawData["CurrencyType"]).Value<int>();

            Name = ((JToken)rawData["Name"]).Value<string>();
            mName_LangId = ((JToken)rawData["Name_LangId"]).Value<int>();

            Desc = ((JToken)rawData["Desc"]).Value<string>();
            mDesc_LangId = ((JToken)rawData["Desc_LangId"]).Value<int>();

            mIcon = ((JToken)rawData["Icon"]).Value<string>();
            mStoreType = (EStoreType)((JToken)rawData["StoreType"]).Value<int>();

            // CurrencyTypeExtend arrives as a JSON string inside the row and is parsed into its
            // own JObject here.
            mCurrencyTypeExtend = JsonConvert.DeserializeObject<JObject>(rawData["CurrencyTypeExtend"].Value<string>());
            mMaxCntPerDay = ((JToken)rawData["MaxCntPerDay"]).Value<int>();
        }
    }

    /// <summary>
    /// Goods that take part in a weighted random refresh: Weight reads and writes RefreshWeight for
    /// IWeightElem, and GetElem hands back the instance itself.
    /// </summary>
    public class RdGoodsInfo : GoodsInfo, IWeightElem
    {



        /// <summary>
        /// Lazy cache of the DiscountCntWeightList sum. Zero means not yet computed, so a list
        /// whose weights sum to 0 is summed again on every read.
        /// </summary>
        int tmpTotalDiscountCntWeight = 0;

        List<int> mDiscountCntWeightList = new List<int>();
        List<int> mDiscountList = new List<int>();
        List<int> mCntList = new List<int>();
        public RdGoodsInfo()
        {

        }
        #region ///////////////////////////////属性
        public int RefreshWeight { get; set; }

        public List<int> DiscountCntWeightList
        {
            get
            {
                return mDiscountCntWeightList;
            }
        }
        public List<int> DiscountList
        {
            get
            {
                return mDiscountList;
            }
        }
        public List<int> CntList
        {
            get
            {
                return mCntList;
            }
        }

        public int TotalDiscountCntWeight
        {
            get
            {
                // The sum is rebuilt only while the cache is 0, so weights added after the first
                // nonzero read are not counted.
                if (tmpTotalDiscountCntWeight == 0)
                {
                    foreach (int w in DiscountCntWeightList)
                    {
                        tmpTotalDiscountCntWeight += w;
                    }
                }

                return tmpTotalDiscountCntWeight;
            }
        }
        #endregion



        /// <summary>
        /// Compares the drawn value with running sums of DiscountCntWeightList and returns the
        /// index of the first sum that reaches it. For example, weights 5 and 15 give index 0 for
        /// draws 1 to 5 and index 1 for draws 6 to 20. It returns -1 when no sum reaches the draw,
        /// as with an empty list.
        /// </summary>
        public int RandListIdx()
        {
            int rdWeight = RandomInstance.Rd.Next(1, TotalDiscountCntWeight + 1);
            int tmpW = 0;
            int resultIdx = -1;
            for (int i = 0; i < DiscountCntWeightList.Count; i++)
            {
                tmpW += DiscountCntWeightList[i];
                if (rdWeight <= tmpW)//落在了这个组成员范围里
                {
                    resultIdx = i;
                    break;
                }
            }
            return resultIdx;
        }



        #region IWeightElem
        public int Weight
        {
            get
            {
                return RefreshWeight;
            }
            set
            {
                RefreshWeight = value;
            }
        }

        public object GetElem()
        {
            return this;
        }

        #endregion

        public override void Deserialize(JObject rawData)
        {
            // The base goods fields are read first from the same row, then the refresh-specific
            // columns.
            base.Deserialize(rawData);

            /////////////////////以下等号右边是模板字段名，要和配表的标题要一一对应
            RefreshWeight = ((JToken)rawData["RefreshWeight"]).Value<int>();
            JArray array = ((JToken)rawData["DiscountCntWeightList"]).Value<JArray>();
            foreach (JToken token in array)
            {
                DiscountCntWeightList.Add(((JToken)token).Value<int>());
            }
            array = ((JToken)rawData["DiscountList"]).Value<JArray>();
            foreach (JToken token in array)
            {
                DiscountList.Add(((JToken)token).Value<int>());
            }
            array = ((JToken)rawData["CntList"]).Value<JArray>();
            foreach (JToken token in array)
            {
                CntList.Add(((JToken)token).Value<int>());
            }

            /////////////////////
        }
    }


}
