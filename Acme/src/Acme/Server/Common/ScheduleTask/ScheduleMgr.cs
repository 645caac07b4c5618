/*
 * Keeps tasks in a dictionary keyed by id and guards every access with a lock on that dictionary.
 * CreateTask registers a task under its id, Find looks one up, and Remove takes it out.
 * TerminateAllTask stops and closes whatever is currently registered.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Acme.Server.Common.ScheduleTask
{
    /// <summary>
    /// Tasks by id. A task is not started by CreateTask; a new task replaces one of the same id.
    /// </summary>
    public class ScheduleMgr
    {
        private Dictionary<string, ScheduleTask> mTaskMap = new Dictionary<string, ScheduleTask>();

        /// <summary>
        /// Overwrites any task with the same id without stopping it. The old task keeps running but
        /// can no longer be found.
        /// </summary>
        public ScheduleTask CreateTask(string id, TimerCallback cb, ISchedule schedule, object state)
        {
            var task = new ScheduleTask(this, id, cb, schedule, state);
            lock (mTaskMap)
                mTaskMap[id] = task;
            return task;
        }

        /// <summary>
        /// Returns null when no task has this id.
        /// </summary>
        public ScheduleTask Find(string id)
        {
            ScheduleTask task;
            lock (mTaskMap)
                mTaskMap.TryGetValue(id, out task);
            return task;
        }

        public void TerminateAllTask()
        {
            List<ScheduleTask> tasks;
            // Copies the tasks under the lock, then runs Stop and Close outside it. This lets the
            // map change during those calls, for example through Remove, without breaking the
            // loop.
            lock (mTaskMap)
                tasks = mTaskMap.Values.ToList();
            foreach (var task in tasks)
            {
                task.Stop();
                task.Close();
            }
        }

        /// <summary>
        /// Removes the entry only if it is this exact instance. An older task with a reused id
        /// therefore cannot drop the newer task that replaced it.
        /// </summary>
        internal void Remove(ScheduleTask task)
        {
            lock (mTaskMap)
            {
                ScheduleTask cur;
                if (mTaskMap.TryGetValue(task.Id, out cur) && cur == task)
                    mTaskMap.Remove(task.Id);
            }
        }
    }
}
