/*
 * Holds one time-reference row: an id, a key, a description, an element type name, and two raw
 * JSON objects. One object holds constructor parameters and the other describes the formula.
 * Deserialize requires all six fields, and the two JSON objects are stored as read, for other code
 * to interpret.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
    /// <summary>
    /// 时间精度配置信息
    /// </summary>
	public class TimeRefInfo : InfoBase
	{
		public TimeRefInfo()
		{
		}
        public TimeRefInfo(JObject rawData)
        {
            // 读取信息
            this.Deserialize(rawData);
        }

        public int Id { get; set; }
        /// <summary>
        /// 是策划用的
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Desc { get; set; }

        public string TimeRefElemType { get; set; }

        public JObject CtorPara { get; set; }

        /// <summary>
        /// 公式辅助描述
        /// </summary>
        public JObject FuncDescData { get; set; }

        #region IConfigInfo接口实现

        public override int GetId()
        {
            return Id;
        }

        public override void Deserialize(Newtonsoft.Json.Linq.JObject rawData)
        {
            Id = rawData["Id"].Value<int>();
            Key = rawData["Key"].Value<string>();
            Desc = rawData["Desc"].Value<string>();
            TimeRefElemType = rawData["TimeRefElemType"].Value<string>();
            // These are kept as JObject rather than typed fields, which leaves their layout to
            // whatever code reads them.
            CtorPara = rawData["CtorPara"].Value<JObject>();
            FuncDescData = rawData["FuncDescData"].Value<JObject>();

        }

        #endregion
    }
}
