/*
 * Creates timer tasks through a ScheduleMgr, keyed by id. An empty id gets a fresh GUID. A given
 * id first stops and closes any task already registered under it, so each id has at most one task
 * created here.
 */
using Acme.Server.Common.ScheduleTask;
using System;
using UnityEngine;

namespace Acme.Server.CardMagic.Fight
{
    public class TimeMgr
    {
        ScheduleMgr mScheduleMgr = new ScheduleMgr();

        public TimeMgr()
        {
        }

        public ScheduleTask CreateSchedule(ISchedule schedule, System.Threading.TimerCallback cb, string id = "")
        {
            if (string.IsNullOrEmpty(id))
            {
                id = System.Guid.NewGuid().ToString();
            }
            else 
            {
                CloseScheduleTask(id);
            }

            ScheduleTask task = mScheduleMgr.CreateTask(id, cb, schedule, null);
            return task;
        }

        public void CloseScheduleTask(string tskId)
        {
            // An unknown id does nothing.
            ScheduleTask tsk = mScheduleMgr.Find(tskId);
            if (tsk != null)
            {
                tsk.Stop();
                tsk.Close();
            }
        }

        public void TerminateAllTask()
        {
            mScheduleMgr.TerminateAllTask();
        }
    }
}
