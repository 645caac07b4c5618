/*
 * Keeps the client's copy of hook state in one HookEntity and exchanges messages about it with the
 * server through the socket service. Init registers one reply handler per server command. Each
 * public Req method builds a request with no fields or one field and sends it. The matching
 * handler updates the HookEntity where needed and then raises its event. Only the hook-data,
 * pickup-drop and settle replies change local state; the product-pickup, challenge and change-hook
 * replies go to subscribers untouched, so results reach callers through events and not through the
 * Req methods.
 */
using System;
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;

namespace Acme.Svc
{
    public class HookSvc: SvcBase<HookSvc>
    {

        /// <summary>
        /// Shared hook state for the whole service; nothing here reassigns the field, so replies
        /// update this same object and references taken from Hook keep showing current data.
        /// </summary>
        HookEntity mHook = new HookEntity();

        public HookSvc()
        {

        }

        /// <summary>
        /// This registration is what routes each server reply to its handler below; a reply that
        /// arrives before Init runs has no handler registered by this class.
        /// </summary>
        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Hook_GetHookData>(CMD_Hook.CMD_SC_Hook_GetHookData, this.RespGetHookData));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Hook_PickupProductItems>(CMD_Hook.CMD_SC_Hook_PickupProductItems, this.RespPickupProductItems));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Hook_PickupDropItems>(CMD_Hook.CMD_SC_Hook_PickupDropItems, this.RespPickupDropItems));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Hook_Challenge>(CMD_Hook.CMD_SC_Hook_Challenge, this.RespSC_Hook_Challenge));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Hook_ChangeCurHookId>(CMD_Hook.CMD_SC_Hook_ChangeCurHookId, this.RespChangeCurHookId));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Hook_SettleDropItems>(CMD_Hook.CMD_SC_Hook_SettleDropItems, this.RespSettleDropItems));
        }

        /// <summary>
        /// Only defers to the base; the HookEntity is not cleared here, so its data stays until the
        /// next hook-data reply reloads it.
        /// </summary>
        public override void Sweep()
        {
            base.Sweep();
        }

        public HookEntity Hook { get { return mHook; } }

        /// <summary>
        /// 重置当前挂机状态为初始态（仅用于测试）
        /// </summary>
        public void ReqInit()
        {
            var csData = new CS_Hook_Init();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Hook.CMD_CS_Hook_Init, csData);
        }

        //获取挂机数据
        public event Action<SC_Hook_GetHookData> GetHookDataEvent;
        public void ReqGetHookData()
        {
            var csData = new CS_Hook_GetHookData();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Hook.CMD_CS_Hook_GetHookData, csData);
        }
        void RespGetHookData(SocketSvc session, string cmdId, SC_Hook_GetHookData protoData)
        {
            // The entity is loaded before the event fires, so subscribers that read Hook see the
            // new data; the reply's ErrCode is not checked on this path.
            this.Hook.Init(protoData.HookData);

            if (GetHookDataEvent != null)
                GetHookDataEvent(protoData);
        }



        //产出物品结算征召
        public event Action<SC_Hook_PickupProductItems> PickupProductItemsEvent;
        public void ReqPickupProductItems()
        {
            var csData = new CS_Hook_PickupProductItems();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Hook.CMD_CS_Hook_PickupProductItems, csData);
        }
        void RespPickupProductItems(SocketSvc session, string cmdId, SC_Hook_PickupProductItems protoData)
        {
            if (PickupProductItemsEvent != null)
                PickupProductItemsEvent(protoData);
        }


        //掉落结算事件
        public event Action<SC_Hook_PickupDropItems> PickupDropItemsEvent;
        public void ReqPickupDropItems()
        {
            var csData = new CS_Hook_PickupDropItems();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Hook.CMD_CS_Hook_PickupDropItems, csData);
        }
        /// <summary>
        /// The drop list is cleared only when the server reports success; on failure the list is
        /// kept as it was, and subscribers are notified in both cases.
        /// </summary>
        void RespPickupDropItems(SocketSvc session, string cmdId, SC_Hook_PickupDropItems protoData)
        {
            //SC_Hook_PickupDropItems存在的意义：客户端申请完成这个清空状态的动作
            if (Acme.Server.Common.Err.ErrInfo.CheckIsSucc(protoData.ErrCode))
                this.Hook.DropItems.Clear();

            if (PickupDropItemsEvent != null)
                PickupDropItemsEvent(protoData);
        }


        //挂机掉落物结算
        public event Action<SC_Hook_SettleDropItems> SettleDropItemsEvent;
        public void ReqSettleDropItems()
        {
            var csData = new CS_Hook_SettleDropItems();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Hook.CMD_CS_Hook_SettleDropItems, csData);
        }
        /// <summary>
        /// A successful settle reply replaces the whole local drop list: clear first, then re-add
        /// each entry, so items dropped since the last settle don't stay behind. An error reply
        /// leaves the local list as it was.
        /// </summary>
        void RespSettleDropItems(SocketSvc session, string cmdId, SC_Hook_SettleDropItems protoData)
        {
            if (Acme.Server.Common.Err.ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                this.Hook.LastSettleTime_DropItems = protoData.LastSettleTime_DropItems;

                this.Hook.DropItems.Clear();
                foreach (var ii in protoData.DropItems)
                {
                    this.Hook.DropItems.AddTC(ii.Tid, ii.Cnt);
                }
            }

            // Raised after the local update and also on an error reply, so subscribers must check
            // ErrCode themselves.
            if (SettleDropItemsEvent != null)
                SettleDropItemsEvent(protoData);
        }



        //挑战击败Boss征召
        public event Action<SC_Hook_Challenge> ChallengeEvent;
        public void ReqChallenge(bool isCfmStart)
        {
            var csData = new CS_Hook_Challenge() { IsCfmStart = isCfmStart };

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Hook.CMD_CS_Hook_Challenge, csData);
        }
        /// <summary>
        /// Only relays the reply; the isCfmStart flag sent by ReqChallenge has no local effect, and
        /// Hook is not touched.
        /// </summary>
        void RespSC_Hook_Challenge(SocketSvc session, string cmdId, SC_Hook_Challenge protoData)
        {

            if (ChallengeEvent != null)
                ChallengeEvent(protoData);
        }
       
        

        //切换挂机点征召
        public event Action<SC_Hook_ChangeCurHookId> ChangeCurHookIdEvent;
        public void ReqChangeCurHookId(int hookId)
        {
            var csData = new CS_Hook_ChangeCurHookId() { HookId = hookId };

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Hook.CMD_CS_Hook_ChangeCurHookId, csData);
        }
        /// <summary>
        /// The new hook id from ReqChangeCurHookId is not written into Hook here; subscribers get
        /// the raw reply and must act on it themselves.
        /// </summary>
        void RespChangeCurHookId(SocketSvc session, string cmdId, SC_Hook_ChangeCurHookId protoData)
        {

            if (ChangeCurHookIdEvent != null)
                ChangeCurHookIdEvent(protoData);
        }
    }
}
