/*
 * Holds the next free draw time for the low and the high lottery. Both are plain settable
 * properties with no logic.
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
    public class CardLotteryEntity
    {
        /// <summary>
        /// Both times start at local construction time, so draws read as free until the real times
        /// are set.
        /// </summary>
        private DateTime mNextFreeTime_Lottery_Low = DateTime.Now;
        private DateTime mNextFreeTime_Lottery_High = DateTime.Now;

        public CardLotteryEntity()
        {
        }

        /// <summary>
        /// The setter stores any value as given, with no check against the current time.
        /// </summary>
        public DateTime NextFreeTime_Lottery_Low
        {
            get
            {
                return mNextFreeTime_Lottery_Low;
            }
            set
            {
                mNextFreeTime_Lottery_Low = value;
            }
        }

        /// <summary>
        /// Independent of the low lottery time. Setting one never changes the other.
        /// </summary>
        public DateTime NextFreeTime_Lottery_High
        {
            get
            {
                return mNextFreeTime_Lottery_High;
            }
            set
            {
                mNextFreeTime_Lottery_High = value;
            }
        }
    }
}
