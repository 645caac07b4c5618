using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Acme.Client.Net.Protocol;
using ProtoBuf;

namespace Acme.Client.Net
{
    /// <summary>
    /// The one TCP connection to the game server. A frame is an int32 big-endian length of the
    /// rest, an int32 big-endian command id and the protobuf body. Frames are read on a background
    /// thread; handlers, status changes and the heartbeat run on the main thread through Loom.
    /// </summary>
    public class SocketSvc
    {
        /// <summary>
        /// Raised with "connected", "timeout", "error" or "closed".
        /// </summary>
        public event Action<SocketSvc, string> SocketStatusChangedEvent;

        private string mIp;
        private int mPort;
        private TcpClient mClient;
        private readonly object mSendLock = new object();
        private readonly Dictionary<int, List<ICommand>> mCommandDic = new Dictionary<int, List<ICommand>>();
        private Action mHeartbeatCb;
        private Timer mHeartbeatTimer;

        public bool IsConnected => mClient != null;

        /// <summary>
        /// Keeps the endpoint; every later ConnectAsync, reconnects included, uses it.
        /// </summary>
        public void EstablishSocket(string ip, int port)
        {
            mIp = ip;
            mPort = port;
        }

        public void DistablishSocket()
        {
            Close();
            mIp = null;
        }

        /// <summary>
        /// The alias goes to cb and to SocketStatusChangedEvent: "connected", "timeout" after
        /// timeoutSeconds, or "error".
        /// </summary>
        public void ConnectAsync(Action<SocketSvc, string> cb, int timeoutSeconds)
        {
            var client = new TcpClient();
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    using (var cts = new CancellationTokenSource(TimeSpan.FromSeconds(timeoutSeconds)))
                    {
                        client.ConnectAsync(mIp, mPort, cts.Token).AsTask().GetAwaiter().GetResult();
                    }
                    mHeartbeatTimer = new Timer(__ => Loom.DispatchToMainThread(() => mHeartbeatCb?.Invoke()), null, 5000, 5000);
                    mClient = client;
                    Report(cb, "connected");
                    new Thread(() => ReadLoop(client)) { IsBackground = true }.Start();
                }
                catch (Exception e)
                {
                    client.Close();
                    Report(cb, e is OperationCanceledException ? "timeout" : "error");
                }
            });
        }

        private void Report(Action<SocketSvc, string> cb, string alias)
        {
            Loom.DispatchToMainThread(() =>
            {
                cb?.Invoke(this, alias);
                SocketStatusChangedEvent?.Invoke(this, alias);
            });
        }

        public void Close()
        {
            var client = mClient;
            if (client != null)
            {
                Drop(client);
            }
        }

        /// <summary>
        /// Only the first caller for a connection closes it and reports "closed".
        /// </summary>
        private void Drop(TcpClient client)
        {
            if (Interlocked.CompareExchange(ref mClient, null, client) != client)
            {
                return;
            }
            mHeartbeatTimer?.Dispose();
            client.Close();
            Report(null, "closed");
        }

        public void SetHeartbeatCb(Action cb)
        {
            mHeartbeatCb = cb;
        }

        public void AddCommand(ICommand cmd)
        {
            if (!mCommandDic.TryGetValue(cmd.CmdId, out var list))
            {
                mCommandDic[cmd.CmdId] = list = new List<ICommand>();
            }
            list.Add(cmd);
        }

        /// <summary>
        /// Callable from any thread. Without a connection the request is dropped; a failed write
        /// closes the connection.
        /// </summary>
        public void SendProtoData(Enum cmdId, IExtensible pb)
        {
            var client = mClient;
            if (client == null)
            {
                return;
            }
            byte[] body = AcmeNetPacker.SerializeProto(pb);
            var frame = new byte[8 + body.Length];
            BinaryPrimitives.WriteInt32BigEndian(frame, 4 + body.Length);
            BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(4), Convert.ToInt32(cmdId));
            body.CopyTo(frame, 8);
            try
            {
                lock (mSendLock)
                {
                    client.GetStream().Write(frame, 0, frame.Length);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is InvalidOperationException)
            {
                Drop(client);
            }
        }

        private void ReadLoop(TcpClient client)
        {
            try
            {
                var stream = client.GetStream();
                var head = new byte[4];
                while (true)
                {
                    stream.ReadExactly(head, 0, 4);
                    var buf = new byte[BinaryPrimitives.ReadInt32BigEndian(head)];
                    stream.ReadExactly(buf, 0, buf.Length);
                    int cmdId = BinaryPrimitives.ReadInt32BigEndian(buf);
                    Loom.DispatchToMainThread(() => Dispatch(cmdId, buf));
                }
            }
            catch (Exception)
            {
                // End of stream, a reset or a broken length all end the connection.
            }
            Drop(client);
        }

        /// <summary>
        /// Every command registered for the id gets the body, in the order they were added.
        /// </summary>
        private void Dispatch(int cmdId, byte[] buf)
        {
            if (mCommandDic.TryGetValue(cmdId, out var list))
            {
                foreach (var cmd in list.ToArray())
                {
                    cmd.Dispatch(this, cmdId.ToString(), buf, 4, buf.Length - 4);
                }
            }
        }
    }
}
