// Stands in for the game server and the platform server (not part of this repository): the config
// tables they read, taken from the client's shipped Acme/Resources/CfgJson, not a second copy.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Acme.Protoes;
using Newtonsoft.Json.Linq;

namespace Acme.GameServer
{
    public static class Cfg
    {
        static readonly Dictionary<string, JArray> mTables = new Dictionary<string, JArray>();
        static Dictionary<int, JObject> mItems;
        static readonly Random mRd = new Random();

        /// <summary>
        /// ACME_CFG_DIR, or the CfgJson folder found walking up from the program's folder.
        /// </summary>
        static string Dir()
        {
            var dir = Environment.GetEnvironmentVariable("ACME_CFG_DIR");
            for (var d = new DirectoryInfo(AppContext.BaseDirectory); dir == null && d != null; d = d.Parent)
            {
                var path = Path.Combine(d.FullName, "Acme", "Resources", "CfgJson");
                if (Directory.Exists(path)) dir = path;
            }
            return dir ?? throw new DirectoryNotFoundException("Acme/Resources/CfgJson not found above " + AppContext.BaseDirectory + "; set ACME_CFG_DIR");
        }

        /// <summary>
        /// A table as its JSON array; a table not shipped (yet) is empty.
        /// </summary>
        public static JArray Table(string name)
        {
            lock (mTables)
            {
                if (!mTables.TryGetValue(name, out var table))
                {
                    var path = Path.Combine(Dir(), name + ".bytes");
                    mTables[name] = table = File.Exists(path) ? JArray.Parse(File.ReadAllText(path)) : new JArray();
                }
                return table;
            }
        }

        public static JObject Row(string table, string key, int val) =>
            Table(table).OfType<JObject>().FirstOrDefault(x => Int(x[key]) == val);

        /// <summary>
        /// Tids are numbers or "0x..." strings in the tables.
        /// </summary>
        public static int Int(JToken t)
        {
            if (t == null || t.Type == JTokenType.Null) return 0;
            if (t.Type != JTokenType.String) return (int)t;
            var s = ((string)t).Trim();
            return s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToInt32(s, 16) : int.Parse(s);
        }

        public static List<TC> Tcs(JToken list) =>
            (list as JArray ?? new JArray()).Select(x => new TC { Tid = Int(x["Tid"]), Cnt = Int(x["Cnt"]) }).ToList();

        public static JObject Item(int tid)
        {
            if (mItems == null)
            {
                mItems = new[] { "ItemCfg", "MonsterCardItemCfg", "BoxItemCfg", "RuneItemCfg", "CardFlagItemCfg", "AchItemCfg", "SkillFragItemCfg" }
                    .SelectMany(Table).OfType<JObject>().ToDictionary(x => Int(x["Tid"]));
            }
            mItems.TryGetValue(tid, out var row);
            return row;
        }

        public static IEnumerable<JObject> Items(int itemType) =>
            Table("ItemCfg").Concat(Table("MonsterCardItemCfg")).Concat(Table("RuneItemCfg")).Concat(Table("CardFlagItemCfg"))
                .Concat(Table("BoxItemCfg")).OfType<JObject>().Where(x => Int(x["ItemType"]) == itemType);

        public static JObject CardLv(int tid, int lv) =>
            Table("MonsterCardLvCfg").OfType<JObject>().FirstOrDefault(x => Int(x["CardItemTid"]) == tid && Int(x["Level"]) == lv);

        public static JObject SkillLv(int cabaId, int lv) =>
            Table("SkillLvCfg").OfType<JObject>().FirstOrDefault(x => Int(x["CabaId"]) == cabaId && Int(x["Lv"]) == lv);

        public static JObject RuneLv(int tid, int lv) =>
            Table("RuneLvCfg").OfType<JObject>().FirstOrDefault(x => Int(x["TuneItemTid"]) == tid && Int(x["Level"]) == lv);

        public static JObject PlayerLv(int lv) => Row("PlayerLvCfg", "Level", lv);

        /// <summary>
        /// The error id the game's error table gives the name.
        /// </summary>
        public static int Err(string name) =>
            Int(Table("GameErrCodeCfg").OfType<JObject>().First(x => (string)x["ErrCode"] == name)["ErrId"]);

        public static string Global(string key) => (string)Table("GlobalCfg").OfType<JObject>().FirstOrDefault(x => (string)x["Key"] == key)?["Val"];

        public static int Rand(int max) { lock (mRd) return mRd.Next(max); }

        public static T Pick<T>(IList<T> list) => list.Count == 0 ? default : list[Rand(list.Count)];

        /// <summary>
        /// One element of a drop row, drawn by weight.
        /// </summary>
        public static List<TC> Drop(int dropId)
        {
            var elems = (Row("DropCfg", "Id", dropId)?["DropElemList"] as JArray ?? new JArray()).ToList();
            int roll = Rand(Math.Max(1, elems.Sum(x => Int(x["Weight"]))));
            foreach (var e in elems)
            {
                roll -= Int(e["Weight"]);
                if (roll < 0) return Tcs(e["TCList"]);
            }
            return new List<TC>();
        }
    }
}
