/*
 * Sends the two KK requests over the shared socket and handles their replies. The registration
 * reply only forwards its error code to the system event service. The get reply loads the cached
 * MyKKEntity that MyKK exposes.
 */
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common;

namespace Acme.Svc
{
    public class KKSvc : SvcBase<KKSvc>
    {
        private MyKKEntity mMyKK = new MyKKEntity();

        public KKSvc() { }

        public override void Init()
        {
            // Handlers are registered in Init, so a reply that arrives before Init runs reaches no
            // callback here.
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_KK_KKRegister>(cmdId: CMD_KK.CMD_SC_KK_KKRegister, callback: RespKKRegister));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_KK_GetMyKK>(cmdId: CMD_KK.CMD_SC_KK_GetMyKK, callback: RespGetMyKK));
        }

        public override void Sweep()
        {
            base.Sweep();
            // The cached entity is cleared after the base cleanup; the same instance is kept and
            // refilled by the next get reply.
            mMyKK.Sweep();
        }

        public MyKKEntity MyKK => mMyKK;

        public void ReqKKRegister()
        {
            CS_KK_KKRegister pbdata = new CS_KK_KKRegister();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_KK.CMD_CS_KK_KKRegister, pbdata);
        }

        private void RespKKRegister(SocketSvc socketSvc, string cmdId, SC_KK_KKRegister protoData)
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
        }

        public void ReqGetMyKK()
        {
            CS_KK_GetMyKK pbdata = new CS_KK_GetMyKK();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_KK.CMD_CS_KK_GetMyKK, pbdata);
        }

        private void RespGetMyKK(SocketSvc socketSvc, string cmdId, SC_KK_GetMyKK protoData)
        {
            mMyKK.Init(protoData);
        }
    }//end class
}//end namespace
