/*
 * Holds the player's daily-quest counters as plain properties that only this class can set.
 * ParseFromPb overwrites all four from a reply and then notifies subscribers. Sweep zeroes them
 * without notifying anyone.
 */
namespace Acme.Blocks
{
    using Acme.Protoes;
    using System;

    /// <summary>
    /// The player's current daily quest, as the last SC_Activity_GetDailyQuest sent it.
    /// </summary>
    public class DailyQuestEntity : ISweep
    {
        public int CurQuestId { get; private set; }
        public int CurProgressCnt { get; private set; }
        public int RemainQuestCnt { get; private set; }
        public int ManualRefreshTimes { get; private set; }

        /// <summary>
        /// Resets every counter to 0. DataChangedEvent is not raised, so listeners keep whatever
        /// they last displayed.
        /// </summary>
        public void Sweep()
        {
            this.CurQuestId = 0;
            this.CurProgressCnt = 0;
            this.RemainQuestCnt = 0;
            this.ManualRefreshTimes = 0;
        }

        /// <summary>
        /// Raised after every ParseFromPb call, with this instance as the argument.
        /// </summary>
        public event Action<DailyQuestEntity> DataChangedEvent;

        /// <summary>
        /// All four values are copied before the event fires, so handlers never see a mix of old
        /// and new values. protoData must not be null.
        /// </summary>
        public void ParseFromPb(SC_Activity_GetDailyQuest protoData)
        {
            this.CurQuestId = protoData.CurQuestId;
            this.CurProgressCnt = protoData.CurProgressCnt;
            this.RemainQuestCnt = protoData.RemainQuestCnt;
            this.ManualRefreshTimes = protoData.ManualRefreshTimes;

            // Checks for subscribers first, because raising an event with no handlers would
            // dereference null.
            if (null != this.DataChangedEvent) { this.DataChangedEvent(this); }
        }
    }
}
