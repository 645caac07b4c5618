/*
 * Opens a box on the server. ReqOpenBox sends the given eid, and the response handler reports a
 * failed ErrCode through SysEventSvc. OpenBoxEvent then fires with the response in every case, so
 * subscribers tell success from failure by ErrCode. Sweep adds nothing beyond the base reset.
 */
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using System;

namespace Acme.Svc
{
    public class BoxSvc : SvcBase<BoxSvc>
    {
        public BoxSvc()
        {
        }

        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(
                    new Command<SC_Box_OpenBox>(CMD_Box.CMD_SC_Box_OpenBox, RespOpenBox)
                );
        }

        public override void Sweep()
        {
            base.Sweep();
        }

        public event Action<SC_Box_OpenBox> OpenBoxEvent;
        /// <summary>
        /// A null check guards against raising the event when no listener is attached.
        /// </summary>
        private void RaiseOpenBoxEvent(SC_Box_OpenBox pb)
        {
            if (OpenBoxEvent != null)
            {
                OpenBoxEvent(pb);
            }
        }
        /// <summary>
        /// The eid is copied into the request unchanged; this method keeps no record of pending
        /// opens.
        /// </summary>
        public void ReqOpenBox(long eid)
        {
            CS_Box_OpenBox cs = new CS_Box_OpenBox();
            cs.Eid = eid;
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Box.CMD_CS_Box_OpenBox, cs);
        }

        private void RespOpenBox(SocketSvc session, string cmdId, SC_Box_OpenBox pb)
        {
            if (!ErrInfo.CheckIsSucc(pb.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(pb.ErrCode);
            }

            // This is reached after the error branch as well, so the event carries failed
            // responses too.
            RaiseOpenBoxEvent(pb);
        }
    }
}
