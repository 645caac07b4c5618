/*
 * Client side of the tavern quest feature. Each Req method only sends a request over the socket.
 * The matching Resp handler, registered in Init, runs when the server replies. It updates the
 * shared TavernEntity where the reply carries quest data, reports error codes through SysEventSvc,
 * and then raises the matching event. The event fires even after an error, except for quest
 * creation, which is silent on failure.
 */
using System;
using System.Collections.Generic;

namespace Acme.Svc
{
    using Acme.Server.Common;
    using Acme.Server.Common.Err;
	using Acme.Client.Net;
	using Acme.Protoes;
	using Acme.Blocks;
	
	public class TavernSvc : SvcBase<TavernSvc>
	{
		/// <summary>
		/// One instance for the life of the service. Handlers change it in place, so the object
		/// returned by Tavern stays current.
		/// </summary>
		private TavernEntity mTavern = new TavernEntity();
		
		public TavernSvc()
		    : base()
		{}
		
		
		/// <summary>
		/// The handlers must be registered before any request is sent, or the replies have nothing
		/// to handle them.
		/// </summary>
		public override void Init()
		{
			NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Tavern_GetTavernData>(CMD_Tavern.CMD_SC_Tavern_GetTavernData, RespGetTavernData));
			NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Tavern_GetQuestList>(CMD_Tavern.CMD_SC_Tavern_GetQuestList, RespGetQuestList));
			NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Tavern_GetQuest>(CMD_Tavern.CMD_SC_Tavern_GetQuest, RespGetQuest));
			NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Tavern_Refresh>(CMD_Tavern.CMD_SC_Tavern_Refresh, RespRefresh));
			NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Tavern_LockQuest>(CMD_Tavern.CMD_SC_Tavern_LockQuest, RespLockQuest));
			NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Tavern_UnlockQuest>(CMD_Tavern.CMD_SC_Tavern_UnlockQuest, RespUnlockQuest));
			NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Tavern_CreateNewQuest>(CMD_Tavern.CMD_SC_Tavern_CreateNewQuest, RespCreateNewQuest));
			NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Tavern_ExecuteQuest>(CMD_Tavern.CMD_SC_Tavern_ExecuteQuest, RespExecuteQuest));
			NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Tavern_CancelExecuteQuest>(CMD_Tavern.CMD_SC_Tavern_CancelExecuteQuest, RespCancelExecuteQuest));
			NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Tavern_PickupAward>(CMD_Tavern.CMD_SC_Tavern_PickupAward, RespPickupAward));
		}
		
		public override void Sweep()
		{
			base.Sweep();
		}
		
		public TavernEntity Tavern
		{
			get{return this.mTavern;}
		}
		
		public event Action GetTavernDataEvent;
		public void ReqGetTavernData()
		{
			var protoData = new CS_Tavern_GetTavernData();
			
			NetSvc.SocketSvcInstance.SendProtoData(CMD_Tavern.CMD_CS_Tavern_GetTavernData, protoData);
		}
		
		/// <summary>
		/// The whole tavern state is reinitialised from the reply before subscribers are told.
		/// </summary>
		private void RespGetTavernData(SocketSvc session, string cmdId, SC_Tavern_GetTavernData pbdata)
		{
			mTavern.Init(pbdata);
			
			if(GetTavernDataEvent != null)
				GetTavernDataEvent();
		}
		
		public event Action GetQuestListEvent;
		public void ReqGetQuestList()
		{
		    var protoData = new CS_Tavern_GetQuestList();
			
			NetSvc.SocketSvcInstance.SendProtoData(CMD_Tavern.CMD_CS_Tavern_GetQuestList, protoData);
		}
		
		/// <summary>
		/// Drops every existing element and rebuilds the list in reply order. Elements held from
		/// earlier lists no longer belong to the tavern.
		/// </summary>
		private void RespGetQuestList(SocketSvc session, string cmdId, SC_Tavern_GetQuestList pbdata)
		{
			mTavern.QuestElemList.Clear();
			foreach(var quest in pbdata.QuestList)
			{
				var questElem = new TavernQuestElem();
				questElem.Deserialize(quest);
				
				mTavern.QuestElemList.Add(questElem);
			}
			
			if(GetQuestListEvent != null)
				GetQuestListEvent();
		}
        
		public event Action<TavernQuestElem> GetQuestEvent;
		public void ReqGetQuest()
		{
		    var protoData = new CS_Tavern_GetQuest();
			
			NetSvc.SocketSvcInstance.SendProtoData(CMD_Tavern.CMD_CS_Tavern_GetQuest, protoData);
		}
		
		/// <summary>
		/// The event gets null on an error reply, and also when the returned quest's Id is not
		/// already in the list. This handler only refreshes quests it already holds and never adds
		/// new ones.
		/// </summary>
		private void RespGetQuest(SocketSvc session, string cmdId, SC_Tavern_GetQuest pbdata)
		{
			TavernQuestElem questElem = null;
			
			if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
			{
				SysEventSvc.Instance.RaiseErrEvent(pbdata.ErrCode);
			}
			else 
			{
				var quest = pbdata.Quest;
				
				questElem = mTavern.GetElem(quest.Id);

				if (questElem != null) 
				{
					questElem.Deserialize(quest);
				}
				
			}
			
			if(GetQuestEvent != null)
				GetQuestEvent(questElem);
		}
		
		public event Action<SC_Tavern_Refresh> RefreshEvent;		
		public void ReqRefresh()
		{
		    var protoData = new CS_Tavern_Refresh();
			
			NetSvc.SocketSvcInstance.SendProtoData(CMD_Tavern.CMD_CS_Tavern_Refresh, protoData);
		}
		
		/// <summary>
		/// The tavern state is left as it is. Subscribers get the raw reply and must apply it
		/// themselves.
		/// </summary>
		private void RespRefresh(SocketSvc session, string cmdId, SC_Tavern_Refresh pbdata)
		{
			if(RefreshEvent != null)
				RefreshEvent(pbdata);
		}
		
		public event Action<SC_Tavern_LockQuest> LockQuestEvent;
		public void ReqLockQuest(int questId)
		{
		    var protoData = new CS_Tavern_LockQuest()
			{
				Id = questId
			};
			
			NetSvc.SocketSvcInstance.SendProtoData(CMD_Tavern.CMD_CS_Tavern_LockQuest, protoData);
		}
		
		/// <summary>
		/// The local lock flag changes only on success and only for a known quest. Subscribers get
		/// the raw reply either way and should check ErrCode.
		/// </summary>
		private void RespLockQuest(SocketSvc session, string cmdId, SC_Tavern_LockQuest pbdata)
		{
			if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
			{
				SysEventSvc.Instance.RaiseErrEvent(pbdata.ErrCode);
			}
			else 
			{
				var questElem = mTavern.GetElem(pbdata.Id);
				if(questElem != null)
					questElem.IsLocked = true;
			}
			
			if(LockQuestEvent != null)
				LockQuestEvent(pbdata);
		}
		
		public event Action<SC_Tavern_UnlockQuest> UnlockQuestEvent;
		public void ReqUnlockQuest(int questId)
		{
		    var protoData = new CS_Tavern_UnlockQuest()
			{
				Id = questId
			};
			
			NetSvc.SocketSvcInstance.SendProtoData(CMD_Tavern.CMD_CS_Tavern_UnlockQuest, protoData);
		}
		
		/// <summary>
		/// Mirrors RespLockQuest, but clears the lock flag instead of setting it.
		/// </summary>
		private void RespUnlockQuest(SocketSvc session, string cmdId, SC_Tavern_UnlockQuest pbdata)
		{
			if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
			{
				SysEventSvc.Instance.RaiseErrEvent(pbdata.ErrCode);
			}
			else 
			{
				var questElem = mTavern.GetElem(pbdata.Id);
				if(questElem != null)
					questElem.IsLocked = false;
			}
			
			if(UnlockQuestEvent != null)
				UnlockQuestEvent(pbdata);	
		}
		
		public event Action<TavernQuestElem> CreateNewQuestEvent;
		public void ReqCreateNewQuest()
		{
		    var protoData = new CS_Tavern_CreateNewQuest();
			
			NetSvc.SocketSvcInstance.SendProtoData(CMD_Tavern.CMD_CS_Tavern_CreateNewQuest, protoData);
		}
		
		/// <summary>
		/// On an error, CreateNewQuestEvent does not fire, so UI waiting on it gets no reply. If a
		/// quest with the same Id already exists, that element is passed on without being updated
		/// from the reply.
		/// </summary>
		private void RespCreateNewQuest(SocketSvc session, string cmdId, SC_Tavern_CreateNewQuest pbdata)
		{
			if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
			{
				SysEventSvc.Instance.RaiseErrEvent(pbdata.ErrCode);
			}
			else 
			{
				var quest = pbdata.Quest;
				var questElem = mTavern.GetElem(quest.Id);
				
				if(questElem == null)
				{
					questElem = new TavernQuestElem();
					questElem.Deserialize(quest);
					mTavern.QuestElemList.Add(questElem);
				}
				
				if(CreateNewQuestEvent != null)
					CreateNewQuestEvent(questElem);
			}
		}
		
		public event Action<SC_Tavern_ExecuteQuest> ExecuteQuestEvent;	
		/// <summary>
		/// The worker ids are copied into the request's repeated field.
		/// </summary>
		public void ReqExecuteQuest(int questId, List<long> eidList)
		{
		    var protoData = new CS_Tavern_ExecuteQuest()
			{
				Id = questId
			};
			
			protoData.WorkerEidList.AddRange(eidList);
			
			NetSvc.SocketSvcInstance.SendProtoData(CMD_Tavern.CMD_CS_Tavern_ExecuteQuest, protoData);
		}
		
		/// <summary>
		/// Executing, cancelling and picking up an award leave mTavern unchanged. Subscribers
		/// receive the raw reply after any error event and must refresh quest state themselves.
		/// </summary>
		private void RespExecuteQuest(SocketSvc session, string cmdId, SC_Tavern_ExecuteQuest pbdata)
		{
			if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
			{
				SysEventSvc.Instance.RaiseErrEvent(pbdata.ErrCode);
			}
			
			if(ExecuteQuestEvent != null)
				ExecuteQuestEvent(pbdata);
		}
		
		public event Action<SC_Tavern_CancelExecuteQuest> CancelExecuteQuestEvent;	
		public void ReqCancelExecuteQuest(int questId)
		{
		    var protoData = new CS_Tavern_CancelExecuteQuest()
			{
				Id = questId
			};
			
			NetSvc.SocketSvcInstance.SendProtoData(CMD_Tavern.CMD_CS_Tavern_CancelExecuteQuest, protoData);
		}
		
		private void RespCancelExecuteQuest(SocketSvc session, string cmdId, SC_Tavern_CancelExecuteQuest pbdata)
		{
			if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
			{
				SysEventSvc.Instance.RaiseErrEvent(pbdata.ErrCode);
			}
			
			if(CancelExecuteQuestEvent != null)
				CancelExecuteQuestEvent(pbdata);
		}
		
		public event Action<SC_Tavern_PickupAward> PickupAwardEvent;	
		public void ReqPickupAward(int questId)
		{
			var protoData = new CS_Tavern_PickupAward()
			{
				Id = questId
			};
			
			NetSvc.SocketSvcInstance.SendProtoData(CMD_Tavern.CMD_CS_Tavern_PickupAward, protoData);
		}
		
		private void RespPickupAward(SocketSvc session, string cmdId, SC_Tavern_PickupAward pbdata)
		{
		    if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
			{
				SysEventSvc.Instance.RaiseErrEvent(pbdata.ErrCode);
			}
			
			if(PickupAwardEvent != null)
				PickupAwardEvent(pbdata);
		}
	}
}
