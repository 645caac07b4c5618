/*
 * Describes a configured robot opponent and serves as the base for the arena variant. Deserialize
 * requires Id, MonsterCardList and RuneList. NickName, HeadId, PlayerLv and KingLevel are read
 * with fallback values of empty, 0, 1 and 1. RobotInfo_Arena runs the base read first and then
 * reads the required ArenaLv, which RobotCfgCollection_Arena uses for its grouping.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;
using Acme.Server.Common.Extend;

namespace Acme.Configs.CardMagic
{
    /// <summary>
    /// 机器人信息，可作为基类处理其他子类
    /// </summary>
    public class RobotInfo : InfoBase
    {
        public RobotInfo()
        {
        }

        protected int mId = 0;
        /// <summary>
        /// 0代表随机ID
        /// </summary>
        public int Id
        {
            get { return mId; }
        }

        protected string mNickName = string.Empty;
        public string NickName
        {
            get { return this.mNickName; }
        }

        protected int mHeadId = 0;
        public int HeadId
        {
            get { return this.mHeadId; }
        }

        protected int mPlayerLv;
        /// <summary>
        /// 玩家等级
        /// </summary>
        public int PlayerLv
        {
            get { return this.mPlayerLv; }
        }

        protected List<CardData> mCardDataList = new List<CardData>();
        public List<CardData> CardDataList
        {
            get { return mCardDataList; }
        }


        /// <summary>
        /// 国王等级
        /// </summary>
        protected int mKingLevel = 1;
        public int KingLevel
        {
            get { return mKingLevel; }
        }

        protected List<int> mRuneList = new List<int>();
        public List<int> RuneList
        {
            get { return mRuneList; }
        }

        #region IConfigInfo接口实现

        public override int GetId()
        {
            return Id;
        }

        public override void Deserialize(JObject rawData)
        {
            // Id is required; according to the property note, 0 stands for a random id.
            mId = rawData["Id"].Value<int>();

            // Each of these optional reads passes its fallback as the second argument.
            mNickName = rawData.GetValue<string>("NickName", string.Empty);
            mHeadId = rawData.GetValue<int>("HeadId", 0);
            mPlayerLv = rawData.GetValue<int>("PlayerLv", 1);

            mKingLevel = rawData.GetValue<int>("KingLevel", 1);


            JArray cardDataArr = rawData["MonsterCardList"].Value<JArray>();
            // Each card entry is passed whole to CardData's constructor, in array order.
            foreach (JObject item in cardDataArr)
            {
                mCardDataList.Add(new CardData(item));
            }

            JArray runeArr = rawData["RuneList"].Value<JArray>();
            // Rune ids arrive as strings and are parsed to ints.
            foreach (JToken item in runeArr)
            {
                mRuneList.Add(item.Value<string>().ParseToInt32());
            }
        }

        #endregion
    }

    /// <summary>
    /// 竞技场机器人配置信息
    /// </summary>
    public class RobotInfo_Arena : RobotInfo
    {
        public RobotInfo_Arena()
        {
        }

        protected int mArenaLv = 0;
        public int ArenaLv
        {
            get { return mArenaLv; }
        }

        #region IConfigInfo接口实现

        public override void Deserialize(JObject rawData)
        {
            // The base fields are read first, then ArenaLv, which has no fallback.
            base.Deserialize(rawData);
            mArenaLv = rawData["ArenaLv"].Value<int>();
        }

        #endregion
    }

}
