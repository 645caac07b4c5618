/*
 * Holds the state of the arena room the player is in. This covers the room id, round, waiting and
 * maximum seat counts, the next round start time, and the list of room players. Room fields are
 * replaced by SC_JJ_GetJJRoomData. The player list is filled in segments by
 * SC_JJ_GetJJRoomPlayerList, and a single player's status is patched by UpdJJPlayer. Sweep resets
 * only the round and the two seat counts.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using System.Collections.Generic;
using System.Linq;

namespace Acme.Blocks
{
    /// <summary>
    /// 竞技房间实体
    /// </summary>
    public class JJRoomEntity : ISweep
    {

        /// <summary>
        /// 我的竞技房间Id
        /// </summary>
        string mMyJJRoomId = string.Empty;

        /// <summary>
        /// 当前轮数
        /// </summary>
        int mRound = 0;

        /// <summary>
        /// 当前候选人数
        /// </summary>
        int mCurWaitingSeaterCnt = 0;

        /// <summary>
        /// 最大候选人数
        /// </summary>
        int mMaxWaitingSeaterCnt = 16;

        /// <summary>
        /// 下轮开始时间
        /// "0"为开始状态
        /// </summary>
        long mNextRoundStartTime = 0;


        /// <summary>
        /// Exposed directly by JJPlayerList, so callers see and can change the live list.
        /// </summary>
        List<JJ_JJPlayerData> mJJPlayerList = new List<JJ_JJPlayerData>();
        #region ISweep

        /// <summary>
        /// Resets round and seat counts to their starting values. The room id, next round start
        /// time and player list are left as they are.
        /// </summary>
        public void Sweep()
        {
            mRound = 0;
            mCurWaitingSeaterCnt = 0;
            mMaxWaitingSeaterCnt = 16;
        }
        #endregion

        #region 属性

        public string MyJJRoomId
        {
            get { return mMyJJRoomId; }
        }

        public int Round
        {
            get { return mRound; }
        }

        /// <summary>
        /// 当前候选人数
        /// </summary>
        public int CurWaitingSeaterCnt
        {
            get { return mCurWaitingSeaterCnt; }
        }

        /// <summary>
        /// 最大候选人数
        /// </summary>
        public int MaxWaitingSeaterCnt
        {
            get { return mMaxWaitingSeaterCnt; }
        }

        /// <summary>
        /// 下轮开始时间
        /// "0"为开始状态
        /// </summary>
        public long NextRoundStartTime
        {
            get { return mNextRoundStartTime; }
        }
        public List<JJ_JJPlayerData> JJPlayerList
        {
            get { return mJJPlayerList; }
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Matches on CommonPlayer.PlayerId and returns the first match, or null when the player is
        /// not in the list.
        /// </summary>
        public JJ_JJPlayerData GetJJPlayer(string playerId)
        {
            return mJJPlayerList.FirstOrDefault(x => x.CommonPlayer.PlayerId == playerId);
        }
        #endregion


        #region 数据更新

        public void Deserialize(SC_JJ_GetJJRoomData rawData)
        {
            mMyJJRoomId = rawData.MyJJRoomId;
            mRound = rawData.Round;
            mCurWaitingSeaterCnt = rawData.CurWaitingSeaterCnt;
            mMaxWaitingSeaterCnt = rawData.MaxWaitingSeaterCnt;
            mNextRoundStartTime = rawData.NextRoundStartTime;
            // An empty or null room id means the player is no longer in a room. The list is
            // cleared so players from the old room are not kept.
            if(string.IsNullOrEmpty(mMyJJRoomId))//脱离房间的保护
            {
                 mJJPlayerList.Clear();
            }
        }

        /// <summary>
        /// The list arrives in segments. Segment 1 clears the list and later segments append, so
        /// segments must come in order starting at 1. A repeated segment 1 starts the list over.
        /// </summary>
        public void InitJJPlayer(SC_JJ_GetJJRoomPlayerList protoData)
        {
            if(protoData.CurSeg == 1)
            {
                this.mJJPlayerList.Clear();
            }

            foreach (var item in protoData.JJPlayerList)
            {
                this.mJJPlayerList.Add(item);
            }
        }

        /// <summary>
        /// Copies only JJStatus onto the matching player already in the list. A player who is not
        /// in the list is ignored, not added.
        /// </summary>
        public void UpdJJPlayer(JJ_JJPlayerData jjPlayer)
        {
            JJ_JJPlayerData tmp = this.mJJPlayerList.FirstOrDefault(x => x.CommonPlayer.PlayerId == jjPlayer.CommonPlayer.PlayerId);
            if (tmp != null)
            {
                tmp.JJStatus = jjPlayer.JJStatus;
            }
        }

        #endregion
    }
}
