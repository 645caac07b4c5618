/*
 * Owns one SocketSvc, exposed through SocketSvc and through the static SocketSvcInstance that
 * other services use to send requests and register commands.
 */
using Acme.Client.Net;

namespace Acme.Svc
{
    public class NetSvc : SvcBase<NetSvc>
    {
        private SocketSvc mSocketSvc = new SocketSvc();

        public NetSvc() { }

        public override void Init()
        {
            base.Init();
        }

        public SocketSvc SocketSvc => mSocketSvc;
        public static SocketSvc SocketSvcInstance => Instance.mSocketSvc;
    }//end class
}//end namespace
