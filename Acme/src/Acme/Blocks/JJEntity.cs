/*
 * Holds the player's own arena state: the next match time, whether the player is signed up, and
 * the current win streak. The state is filled from the SC_JJ_GetJJData server reply and is only
 * read locally. Sweep, from ISweep, resets all three values to their starting state.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Extend;

namespace Acme.Blocks
{
    /// <summary>
    /// 竞技实体
    /// </summary>
    public class JJEntity: ISweep
    {
        /// <summary>
        /// 下次匹配时间
        /// 0(点击匹配按钮)
        /// 1.匹配中 当前时间+匹配冷却时间
        /// 2.未准备
        /// </summary>
        long mNextMatchTime = 0;
        /// <summary>
        /// 是否已准备
        /// </summary>
        bool mIsSign = false;

        /// <summary>
        /// 已经连赢次数(当前连赢数)
        /// </summary>
        int mSignCnt = 0;

        public JJEntity()
        {
        }

        #region ISweep
        /// <summary>
        /// Returns to the same values the fields start with: no wait time, not signed up, no
        /// streak.
        /// </summary>
        public void Sweep()
        {
            mNextMatchTime = 0L;
            mIsSign = false;
            mSignCnt = 0;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 下次匹配时间 0代表已准备 
        /// 大于0时 代表下次可以匹配的时间
        /// </summary>
        public long NextMatchTime
        {
            get { return mNextMatchTime; }
        }

        /// <summary>
        /// 是否已准备
        /// </summary>
        public bool IsSign
        {
            get { return mIsSign; }
        }

        /// <summary>
        /// 已经连赢次数(当前连赢数)
        /// </summary>
        public int SignCnt
        {
            get { return mSignCnt; }
        }

        #endregion

        #region 序列化反序列化
        /// <summary>
        /// Overwrites all three fields from the server reply, with no merging with earlier values.
        /// </summary>
        public void Deserialize(SC_JJ_GetJJData rawData)
        {
            this.mNextMatchTime = rawData.NextMatchTime;
            this.mIsSign = rawData.IsSign;
            this.mSignCnt= rawData.SignCnt;
        }
        #endregion 
    }
}
