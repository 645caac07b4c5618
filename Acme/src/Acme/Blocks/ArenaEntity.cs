/*
 * Keeps the arena season end time in ticks and reports how much of the season is left, measured
 * against server time. Sweep resets the end time to zero.
 */
using System;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Configs.CardMagic.Constant;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Protoes;


namespace Acme.Blocks
{
    public class ArenaEntity : ISweep
    {
        private long mEndSeasonTime;

        public ArenaEntity()
        {
        }

        /// <summary>
        /// 赛季结束时间
        /// </summary>
        public long EndSeasonTime
        {
            get
            {
                return mEndSeasonTime;
            }
            set
            {
                mEndSeasonTime = value;
            }
        }

        public void GetRemainTime(out int days, out int minutes)
        {
            days = 0;
            minutes = 0;
            // Zero means no season is set, so both outputs stay zero.
            if (mEndSeasonTime > 0)
            {
                long rightNow = Singleton<TimeSvc>.Instance.GetServerTimeByLocalTime(DateTime.Now.Ticks);
                DateTime date = new DateTime(mEndSeasonTime);
                // Minutes is only the minutes part of the span, not the total. For example, 2 days
                // 3 hours 15 minutes gives days 2 and minutes 15, with the hours dropped. An end
                // time already past gives negative values.
                TimeSpan timeSpan = date - new DateTime(rightNow);
                days = timeSpan.Days;
                minutes = timeSpan.Minutes;
            }
        }

        public void Sweep()
        {
            mEndSeasonTime = 0;
        }
    }
}
