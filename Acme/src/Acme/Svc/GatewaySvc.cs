/*
 * Listens for gateway system messages: a disconnect notice is passed on as an error event carrying
 * the server's reason code.
 */
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;
using TalreRia;

namespace Acme.Svc
{
    public class GatewaySvc : SvcBase<GatewaySvc>
    {
        public GatewaySvc()
        {
        } 

        public override void Init()
        {
            // The base Init runs before the handlers are registered.
            base.Init();

            NetSvc.SocketSvcInstance.AddCommand(new Command<GC_Sys_ReadyToDisconnectClient>(CMD_CG.CMD_GC_Sys_ReadyToDisconnectClient, RespReadyToDisconnectClient));

            NetSvc.SocketSvcInstance.AddCommand(new Command<GC_Sys_BroadCastToClient>(CMD_CG.CMD_GC_Sys_BroadCastToClient, RespBroadCastToClient));
        }

        /// <summary>
        /// The disconnect reason goes straight to SysEventSvc as an error code, so the error
        /// handling there decides what the player sees.
        /// </summary>
        void RespReadyToDisconnectClient(SocketSvc session, string cmdId, GC_Sys_ReadyToDisconnectClient protoData)
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.DisconnectReason);
        }

        void RespBroadCastToClient(SocketSvc socketSvc, string cmdId, GC_Sys_BroadCastToClient protoData)
        {
        }
    }
}
