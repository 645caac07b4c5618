/*
 * Runs a callback on a System.Threading.Timer, with the timing supplied by an ISchedule. Start
 * builds a new timer, Stop pauses it, and Close frees it and hands the task back to its manager.
 * All three guard the timer field with a lock on the task.
 */
using System.Threading;

namespace Acme.Server.Common.ScheduleTask
{
    /// <summary>
    /// A timer task: the callback runs on a timer thread, not the main thread.
    /// </summary>
    public class ScheduleTask
    {
        private ScheduleMgr mMgr;
        private TimerCallback mCb;
        private ISchedule mSchedule;
        private object mState;
        private Timer mTimer;

        public ScheduleTask(ScheduleMgr mgr, string id, TimerCallback cb, ISchedule schedule, object state)
        {
            mMgr = mgr;
            Id = id;
            mCb = cb;
            mSchedule = schedule;
            mState = state;
        }

        public string Id { get; private set; }

        public void Start(object state = null)
        {
            lock (this)
            {
                // The old timer is disposed first, so a restart never leaves two timers firing.
                if (mTimer != null)
                    mTimer.Dispose();
                // The due time is recomputed on every Start, so a one-shot schedule counts from
                // now. A state passed to Start overrides the stored state for that run only.
                mTimer = new Timer(mCb, state ?? mState, mSchedule.GetDueTime(), mSchedule.GetPeriod());
            }
        }

        public void Stop()
        {
            lock (this)
            {
                if (mTimer != null)
                    mTimer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        /// <summary>
        /// Frees the timer and removes the task from its manager.
        /// </summary>
        public void Close()
        {
            lock (this)
            {
                if (mTimer != null)
                    mTimer.Dispose();
                mTimer = null;
            }
            // Runs outside the lock, after the timer is already null.
            mMgr.Remove(this);
        }
    }
}
