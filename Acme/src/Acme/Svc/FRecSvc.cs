/*
 * Fetches a recorded battle by id and hands it to FightSvc for playback. ReqGetAndPlayFRec sends
 * the id. The handler registered in Init checks the reply's error code, decodes RecData into a
 * battle record and passes it on. An error code or a failed decode is reported to SysEventSvc
 * instead.
 */
using Acme.Client.Net;
using Acme.Client.Net.Protocol;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;

namespace Acme.Svc
{
    public class FRecSvc : SvcBase<FRecSvc>
    {

        public FRecSvc()
        {
            
        }

        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_FRec_GetAndPlayFRec>(
                CMD_FRec.CMD_SC_FRec_GetAndPlayFRec, RespGetAndPlayFRec));
        }

        public override void Sweep()
        {
            base.Sweep();
        }

        public void ReqGetAndPlayFRec(string recId)
        {
            var pb = new CS_FRec_GetAndPlayFRec
            {
                RecId = recId
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_FRec.CMD_CS_FRec_GetAndPlayFRec, pb);
        }

        private void RespGetAndPlayFRec(SocketSvc session, string cmdId, SC_FRec_GetAndPlayFRec pb)
        {
            if (!ErrInfo.CheckIsSucc(pb.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(pb.ErrCode);
                return;
            }

            // The whole RecData array is decoded from offset 0, and a null result is treated as a
            // decode failure.
            var battleRec = AcmeNetPacker.DeserializeProto<G_Fight_BattleRec>(pb.RecData, 0, pb.RecData.Length, true);
            if (battleRec == null)
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent("解构战斗记录失败");
                return;
            }

            Singleton<FightSvc>.Instance.RespFRec(battleRec);
        }

    }

}
