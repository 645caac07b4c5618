/*
 * Keeps a fixed set of named client flags that are stored on the server. Each flag is a
 * RemoteElemEntity with a key, a string value, an order, a page script name and a memo. The
 * constructor creates the five known entries with default values. Deserialize resets them and then
 * applies each element of a SC_RemoteStorage_GetList reply. Each reply value is itself a JSON
 * object that RemoteElemEntity.Deserialize parses, and Serialize writes the same shape, so an
 * element round-trips through these two methods.
 */
namespace Acme.Blocks
{
    using Acme.Server.Common.Extend;
    using Acme.Protoes;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Collections.Generic;

    public class RemoteElemEntity
    {
        public string Key { get; set; }
        public string Val { get; set; }
        public int Order { get; set; }
        public string RefPageId { get; set; }
        public string Memo { get; set; }

        /// <summary>
        /// rawData must be a JSON object. All five properties are overwritten from the fields of
        /// the same names, Key included.
        /// </summary>
        public void Deserialize(string rawData)
        {
            var jObj = JsonConvert.DeserializeObject<JObject>(rawData);
            this.Key = jObj.GetValue<string>("Key");
            this.Val = jObj.GetValue<string>("Val");
            this.Order = jObj.GetValue<int>("Order");
            this.RefPageId = jObj.GetValue<string>("RefPageId");
            this.Memo = jObj.GetValue<string>("Memo");
}

        public string Serialize()
        {
            var jObj = new JObject();
            jObj.Add("Key", Key);
            jObj.Add("Val", Val);
            jObj.Add("Order", Order);
            jObj.Add("RefPageId", RefPageId);
            jObj.Add("Memo", Memo);

            // Formatting.None writes the object on one line with no indentation.
            var str = jObj.ToString(Formatting.None);
            return str;
        }
    }

    public class RemoteStorageEntity : ISweep
    {
        /// <summary>
        /// These keys are public static fields, not constants, so they can be reassigned; the
        /// constructor and Sweep read their current values when they run.
        /// </summary>
        public static string KEY_第1场战斗 = "battle_1";
        public static string KEY_第2场战斗 = "battle_2";

        public static string KEY_弹出应用市场评分页面 = "appmarket_1";
        public static string KEY_卡槽已开个数 = "CardCase_UnlockedCardSlotCnt";
        public static string KEY_开放挑战赛 = "KK_Opened";
            
        Dictionary<string, RemoteElemEntity> mDataDict;

        /// <summary>
        /// Only these five keys exist; GetRemoteElem and DeserializeElem treat any other key as
        /// absent. Every default value is "0" except the card slot count, whose default is "5".
        /// </summary>
        public RemoteStorageEntity()
        {
            var dict = new Dictionary<string, RemoteElemEntity>();
            dict.Add(KEY_第1场战斗, new RemoteElemEntity()
            {
                Key = KEY_第1场战斗,
                Order = 1,
                RefPageId = typeof(BattlePageScript).Name,
                Val = "0",
                Memo = "第1场战斗",
            });
            dict.Add(KEY_第2场战斗, new RemoteElemEntity()
            {
                Key = KEY_第2场战斗,
                Order = 2,
                RefPageId = typeof(BattlePageScript).Name,
                Val = "0",
                Memo = "第2场战斗",
            });
            dict.Add(KEY_弹出应用市场评分页面, new RemoteElemEntity()
            {
                Key = KEY_弹出应用市场评分页面,
                Order = 3,
                RefPageId = typeof(GoToAppMarketPageScript).Name,
                Val = "0",
                Memo = "应用市场评分",
            });
            dict.Add(KEY_卡槽已开个数, new RemoteElemEntity()
            {
                Key = KEY_卡槽已开个数,
                Order = 4,
                RefPageId = typeof(DashPageScript).Name,
                Val = "5",
                Memo = "卡槽已开个数",
            });
            dict.Add(KEY_开放挑战赛, new RemoteElemEntity()
            {
                Key = KEY_开放挑战赛,
                Order = 5,
                RefPageId = typeof(KKActivityPageScript).Name,
                Val = "0",
                Memo = "开放挑战赛",
            });
            this.mDataDict = dict;
        }

        /// <summary>
        /// Resets every value to "0", except the card slot count, which returns to its default "5".
        /// </summary>
        public void Sweep()
        {
            foreach (var kv in this.mDataDict)
            {
                kv.Value.Val = kv.Key == KEY_卡槽已开个数 ? "5" : "0";
            }
        }

        public RemoteElemEntity GetRemoteElem(string key)
        {
            // Returns null for a key that is not one of the five.
            if (this.mDataDict.ContainsKey(key))
            {
                return this.mDataDict[key];
            }
            return null;
        }

        public void Deserialize(SC_RemoteStorage_GetList rawData)
        {
            // Clears values first so flags missing from the server reply read as their defaults.
            this.Sweep();
            foreach (var elem in rawData.ElemList)
            {
                this.DeserializeElem(elem);
            }
        }

        public void DeserializeElem(KeyVal elem)
        {
            // Unknown keys are dropped. For a known key, the whole element is replaced from
            // elem.Val, which is parsed as JSON.
            if (this.mDataDict.ContainsKey(elem.Key))
            {
                this.mDataDict[elem.Key].Deserialize(elem.Val);
            }
        }
    }
}
