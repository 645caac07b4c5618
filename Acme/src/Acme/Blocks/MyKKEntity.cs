/*
 * Holds the player's state for the KK challenge (registration, wins, losses and the maximum number
 * of matches) together with the daily opening windows read from config. Init copies a
 * SC_KK_GetMyKK reply and raises MyKKDataChangedEvent. IsMustRegister works out from the counters
 * whether the player must register again. GetRemainSeconds compares the server time of day with
 * the windows. Sweep resets the counters but not the cached windows.
 */
namespace Acme.Blocks
{
    using Acme.Configs.CardMagic.Mgr;
    using Acme.Protoes;
    using Acme.Server.Common;
    using Acme.Server.Common.Extend;
    using Acme.Svc;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class MyKKEntity : ISweep
    {
        private bool mIsRegister;
        private int mWinCnt;
        private int mLoseCnt;
        private int mMaxCnt;

        public MyKKEntity() { }

        public void Sweep()
        {
            this.mIsRegister = false;
            this.mWinCnt = 0;
            this.mLoseCnt = 0;
            this.mMaxCnt = 0;
        }

        public bool IsRegister
        {
            get { return this.mIsRegister; }
        }

        public int WinCnt
        {
            get { return this.mWinCnt; }
        }

        public int LoseCnt
        {
            get { return this.mLoseCnt; }
        }

        public int MaxCnt
        {
            get { return this.mMaxCnt; }
        }

        public event Action MyKKDataChangedEvent;
        private void RaiseMyKKDataChangedEvent()
        {
            if (null != this.MyKKDataChangedEvent)
            { this.MyKKDataChangedEvent(); }
        }

        #region 据该时间之前连续挑战赛开始

        /// <summary>
        /// Flat list of seconds since midnight, read in pairs: even indexes are window starts and
        /// odd indexes are window ends.
        /// </summary>
        List<double> mTimeSpanList_OpenKK = new List<double>();
        private List<double> TimeSpanList_OpenKK
        {
            get
            {
                // Built lazily on the first read. If the config yields no entries, the list stays
                // empty and the config is read again on every access.
                if (0 == this.mTimeSpanList_OpenKK.Count)
                {
                    this.Init_OpenKK();
                }
                return this.mTimeSpanList_OpenKK;
            }
        }

        private void Init_OpenKK()
        {
            this.mTimeSpanList_OpenKK.Clear();
            // The config value must be a JSON array of strings that TimeSpan.Parse accepts; for
            // example, "20:00:00" becomes 72000 seconds.
            var tmp = Singleton<GlobalCfgCollection>.Instance.GetInfoByKey("TimeSpanList_OpenKK").GetVal<string>();
            var lst_str = JsonConvert.DeserializeObject<JArray>(tmp);
            foreach (var jToken in lst_str)
            {
                this.mTimeSpanList_OpenKK.Add(TimeSpan.Parse(jToken.ToString()).TotalSeconds);
            }
            // Dropping an odd trailing entry keeps the list in whole start/end pairs, which
            // GetRemainSeconds relies on when it reads index i + 1.
            if ((this.mTimeSpanList_OpenKK.Count % 2) != 0)
            {
                this.mTimeSpanList_OpenKK.RemoveAt(this.mTimeSpanList_OpenKK.Count - 1);
            }
        }

        /// <summary>
        /// 是否必须报名
        /// </summary>
        /// <returns></returns>
        public bool IsMustRegister()
        {
            // Example: WinCnt 2, LoseCnt 1 and MaxCnt 3 make 3 matches played, which reaches
            // MaxCnt, so the result is true. Three losses return true whatever MaxCnt is.
            if (!this.mIsRegister) { return true; }
            if ((this.WinCnt + this.LoseCnt) >= this.MaxCnt) { return true; }
            if (this.LoseCnt >= 3) { return true; }
            return false;
        }

        /// <summary>
        /// 获取剩余开始秒数。联系时间设定`挑战赛开始结束时间段`(detail=>[串(秒)])
        /// </summary>
        /// <returns></returns>
        public int GetRemainSeconds()
        {
            // Windows whose start is not before their end are skipped. A future start gives the
            // positive seconds until it and stops the loop. When now is strictly inside a window,
            // the value becomes the negative seconds left until that window ends, and a later
            // window that starts in the future still replaces it. Otherwise the result is 0.
            // Example: at 19:00 (68400) with a 20:00 to 22:00 window, the result is 3600.
            double val = 0;
            var now = new DateTime(Singleton<TimeSvc>.Instance.GetCurServerTime());
            // The server time is used as DateTime ticks, and subtracting now.Date leaves the
            // seconds elapsed since midnight.
            var nowSecond = (now - now.Date).TotalSeconds;
            var cnt = TimeSpanList_OpenKK.Count;
            for (int i = 0; i < cnt; i += 2)
            {
                var start = TimeSpanList_OpenKK[i];
                var end = TimeSpanList_OpenKK[i + 1];
                if (start >= end)
                {
                    continue;
                }
                else if(start > nowSecond)
                {
                    val = start - nowSecond;
                    break;
                }
                else if(start < nowSecond && nowSecond < end)
                {
                    val = nowSecond - end;
                }
            }
            return (int)val;
        }

        #endregion 据该时间之前连续挑战赛开始

        public void Init(SC_KK_GetMyKK rawData)
        {
            this.mIsRegister = rawData.IsRegister;
            this.mWinCnt = rawData.WinCnt;
            this.mLoseCnt = rawData.LoseCnt;
            this.mMaxCnt = rawData.MaxCnt;

            // Fires after all four counters are copied, so listeners read a consistent state.
            this.RaiseMyKKDataChangedEvent();
        }
    }
}
