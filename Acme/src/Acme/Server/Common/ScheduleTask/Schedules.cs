using System;
using System.Threading;

namespace Acme.Server.Common.ScheduleTask
{
    /// <summary>
    /// When a task first fires after Start, and how often it repeats (infinite: once).
    /// </summary>
    public interface ISchedule
    {
        TimeSpan GetDueTime();
        TimeSpan GetPeriod();
    }

    /// <summary>
    /// Fires every period, the first time one period after Start.
    /// </summary>
    public class ExecutionCycSchedule : ISchedule
    {
        private TimeSpan mPeriod;

        public ExecutionCycSchedule(TimeSpan period)
        {
            mPeriod = period;
        }

        public TimeSpan GetDueTime()
        {
            return mPeriod;
        }

        public TimeSpan GetPeriod()
        {
            return mPeriod;
        }
    }

    /// <summary>
    /// Fires once at the given local time, or at once if that time has passed.
    /// </summary>
    public class ExecutionOnceSchedule : ISchedule
    {
        private DateTime mLocalTime;

        public ExecutionOnceSchedule(DateTime localTime)
        {
            mLocalTime = localTime;
        }

        public TimeSpan GetDueTime()
        {
            TimeSpan due = mLocalTime - DateTime.Now;
            return due < TimeSpan.Zero ? TimeSpan.Zero : due;
        }

        public TimeSpan GetPeriod()
        {
            return Timeout.InfiniteTimeSpan;
        }
    }
}
