/*
 * Keeps the client's copy of key/value storage held by the server, in one RemoteStorageEntity
 * exposed through RemoteStorage. Init registers three socket handlers. A list response rebuilds
 * the copy, while element and save responses merge a single element into it. ReqSaveElem only
 * sends, so the local copy changes when the server's save response arrives.
 */
using Acme.Blocks;
using Acme.Client;
using Acme.Client.Net;
using Acme.Protoes;

namespace Acme.Svc
{
    public class RemoteStorageSvc : SvcBase<RemoteStorageSvc>
    {
        RemoteStorageEntity mRemoteStorage = new RemoteStorageEntity();

        public RemoteStorageSvc()
            : base()
        {

        }

        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_RemoteStorage_GetList>(CMD_RemoteStorage.CMD_SC_RemoteStorage_GetList, RespGetList));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_RemoteStorage_GetElem>(CMD_RemoteStorage.CMD_SC_RemoteStorage_GetElem, RespGetElem));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_RemoteStorage_SaveElem>(CMD_RemoteStorage.CMD_SC_RemoteStorage_SaveElem, RespSaveElem));
        }

        public override void Sweep()
        {
            base.Sweep();

            mRemoteStorage.Sweep();
        }

        public RemoteStorageEntity RemoteStorage
        {
            get { return mRemoteStorage; }
        }

        void RespGetList(SocketSvc socketSvc, string cmdId, SC_RemoteStorage_GetList protoData)
        {
            // A whole-list response rebuilds the entity from the full payload.
            mRemoteStorage.Deserialize(protoData);
        }

        void RespGetElem(SocketSvc socketSvc, string cmdId, SC_RemoteStorage_GetElem protoData)
        {
            mRemoteStorage.DeserializeElem(protoData.Elem);
        }

        public void ReqSaveElem(RemoteElemEntity remoteElem)
        {
            CS_RemoteStorage_SaveElem pb = new CS_RemoteStorage_SaveElem();
            // The element goes out as one key/value pair: its key and its own serialized value.
            pb.Elem = new KeyVal { Key = remoteElem.Key, Val = remoteElem.Serialize() };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_RemoteStorage.CMD_CS_RemoteStorage_SaveElem, pb);
        }

        void RespSaveElem(SocketSvc socketSvc, string cmdId, SC_RemoteStorage_SaveElem protoData)
        {
            // The server echoes the saved element back, and merging it here is what makes the save
            // show up locally.
            mRemoteStorage.DeserializeElem(protoData.Elem);
        }
    }
}
