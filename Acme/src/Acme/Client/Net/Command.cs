using System;
using Acme.Client.Net.Protocol;

namespace Acme.Client.Net
{
    /// <summary>
    /// A handler registered on SocketSvc for one received command id.
    /// </summary>
    public interface ICommand
    {
        int CmdId { get; }

        void Dispatch(SocketSvc socketSvc, string cmdId, byte[] data, int offset, int length);
    }

    /// <summary>
    /// Decodes the body as T and hands it to the callback with the id as a decimal string. A body
    /// that does not decode reaches no callback.
    /// </summary>
    public class Command<T> : ICommand where T : class
    {
        private Action<SocketSvc, string, T> mCallback;

        public int CmdId { get; }

        public Command(Enum cmdId, Action<SocketSvc, string, T> callback)
        {
            CmdId = Convert.ToInt32(cmdId);
            mCallback = callback;
        }

        public void Dispatch(SocketSvc socketSvc, string cmdId, byte[] data, int offset, int length)
        {
            T pb = AcmeNetPacker.DeserializeProto<T>(data, offset, length, true);
            if (pb != null)
            {
                mCallback(socketSvc, cmdId, pb);
            }
        }
    }
}
