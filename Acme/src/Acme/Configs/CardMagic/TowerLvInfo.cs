/*
 * Holds the data for one tower stage, keyed by its Level rather than by a separate id. Each stage
 * names the robot to fight and its nickname, a card limit, and two prize lists: one for the first
 * clear and one for daily collection. GetRobotNickNameByLangId returns the localized nickname from
 * LangCfgCollection when a language id is set, and the plain RobotNickName otherwise.
 */
using System.Collections.Generic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;

namespace Acme.Configs.CardMagic
{
    /// <summary>
    /// 每一关卡数据
    /// </summary>
    public class TowerLvInfo : InfoBase
    {
		public TowerLvInfo()
		{
		}
		public TowerLvInfo(JObject rawData)
		{
            // 读取信息
            this.Deserialize(rawData);
        }

        /// <summary>
        /// 关卡的等级
        /// </summary>
        public int Level { get; set; }
        /// <summary>
        /// 引用的一个机器人的信息
        /// </summary>
		public int RobotId { get; set; }
        /// <summary>
        /// 机器人的昵称
        /// </summary>
        public string RobotNickName { get; set; }

        /// <summary>
        /// 第一次通关的奖励物品
        /// </summary>
        private List<TidCnt> mPrizeList_FirstPass = new List<TidCnt>();
        public List<TidCnt> PrizeList_FirstPass
        {
            get { return this.mPrizeList_FirstPass; }
        }

        /// <summary>
        /// 每日领取的历练奖励物品
        /// </summary>
        private List<TidCnt> mPrizeList_Salary = new List<TidCnt>();
        public List<TidCnt> PrizeList_Salary
        {
            get { return this.mPrizeList_Salary; }
        }

        public int MaxCardCountInCase { get; set; }

        /// <summary>
        /// 国语对应的ID
        /// </summary>
        protected int mRobotNickName_LangId;

        #region IConfigInfo接口实现

        /// <summary>
        /// Level doubles as the row key, so two stages with the same Level would have the same key.
        /// </summary>
        public override int GetId()
        {
            return Level;
        }


        public string GetRobotNickNameByLangId(string langCode)
        {
            // A zero id or a missing language row falls back to RobotNickName.
            if (mRobotNickName_LangId != 0)
            {
                LangInfo langInfo = LangCfgCollection.Instance.GetCfgRow(mRobotNickName_LangId);
                if (langInfo != null)
                {
                    return langInfo.GetContent(langCode);
                }
            }

            return RobotNickName;
        }

        public override void Deserialize(JObject rawData)
        {
            Level = rawData["Level"].Value<int>();
            RobotId = rawData["RobotId"].Value<int>();
           
            RobotNickName = rawData["RobotNickName"].Value<string>();
            MaxCardCountInCase = rawData["MaxCardCountInCase"].Value<int>();

            // Both prize arrays are required. Each entry becomes one TidCnt, appended in array
            // order.
            JArray list = rawData["PrizeList_FirstPass"].Value<JArray>();
            foreach (JObject item in list)
            {
                PrizeList_FirstPass.Add(new TidCnt(item));
            }

            JArray SalaryL = rawData["PrizeList_Salary"].Value<JArray>();
            foreach (JObject item in SalaryL)
            {
                PrizeList_Salary.Add(new TidCnt(item));
            }
            // Unlike the optional fields in RobotInfo, this language id is required here.
            mRobotNickName_LangId = rawData["RobotNickName_LangId"].Value<int>();
        }

        #endregion
    }
}
