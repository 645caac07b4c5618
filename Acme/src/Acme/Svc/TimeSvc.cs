/*
 * Keeps the client's clock in step with the server by pairing the last server time reply with the
 * local time at which it arrived. Replies are requested on every socket heartbeat. It converts
 * between local and server ticks with that pair and runs named scheduled tasks through a
 * ScheduleMgr.
 */
using System;
using System.Threading;

namespace Acme.Svc
{
    using Acme.Server;
	using Acme.Server.Common;
	using Acme.Server.Common.ScheduleTask;
	using Acme.Client.Core;
    using Acme.Client.Net;
	using Acme.Protoes;
	using UnityEngine;

	public class TimeSvc : SvcBase<TimeSvc>
	{
        private DateTime mSyncTimeStamp_Server;
		
		private DateTime mSyncTimeStamp_Local;
		
		private ScheduleMgr mScheduleMgr = new ScheduleMgr();
		
		public TimeSvc()
		    : base()
		{}
		
		public override void Init()
		{
			NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Misc_GetServerTime>(CMD_Misc.CMD_SC_Misc_GetServerTime, RespServerTime));
			// Every heartbeat sends a time request, so the sync pair is refreshed regularly.
			NetSvc.SocketSvcInstance.SetHeartbeatCb(ReqServerTime);
		}
        
		/// <summary>
		/// The conversion shifts by the offset recorded at the last sync. For example, with server
		/// sync at 1000 ticks and local sync at 400, server time 1500 maps to local 900. Before any
		/// reply, both stamps are zero, so the conversion returns its input.
		/// </summary>
		public long GetLocalTimeByServerTime(long serverTime)
		{
			return mSyncTimeStamp_Local.Ticks + (serverTime - mSyncTimeStamp_Server.Ticks );
		}
		
		public long GetServerTimeByLocalTime(long localTime)
		{
			return mSyncTimeStamp_Server.Ticks + (localTime - mSyncTimeStamp_Local.Ticks);
		}
		
		public long GetCurServerTime()
		{
			return GetServerTimeByLocalTime(DateTime.Now.Ticks);
		}

        public void ReqServerTime()
		{
			var protoData = new CS_Misc_GetServerTime();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Misc.CMD_CS_Misc_GetServerTime, protoData);
		}
		
		private void RespServerTime(SocketSvc socketSvc, string cmdId, SC_Misc_GetServerTime protoData)
		{
		    mSyncTimeStamp_Server = new DateTime(protoData.Ticks);
		    mSyncTimeStamp_Local = DateTime.Now;
		}
		
		/// <summary>
		/// An empty id gets a fresh GUID. A given id first closes any running task with that id, so
		/// a second call replaces the task instead of adding another.
		/// </summary>
		public ScheduleTask CreateSchedule(ISchedule schedule, TimerCallback cb, string id = "")
		{
			if(string.IsNullOrEmpty(id))
				id = Guid.NewGuid().ToString();
			else
				CloseScheduleTask(id);
			
			var task = mScheduleMgr.CreateTask(id, cb, schedule, null);
			
			return task;
		}
		
		public void CloseScheduleTask(string tskId)
		{
			var tsk = mScheduleMgr.Find(tskId);
			if(tsk != null)
			{
				tsk.Stop();
				tsk.Close();
			}
		}
	}
}
