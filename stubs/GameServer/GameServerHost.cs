// Stands in for the game server and the platform server (not part of this repository): the
// program, its two listeners on 127.0.0.1 (HTTP on ACME_HTTP_PORT, default 9193; the game's TCP
// socket on ACME_GAME_PORT, default 7001) and the game socket's wire: a frame is an int32
// big-endian length of the rest, an int32 big-endian command id (Acme.Protoes' CMD_* values) and the
// protobuf body; a reply's id is the request's plus 0x5A0000 (CS to SC) or 0x870000 (CF to FC).
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Acme.Protoes;
using ProtoBuf;

namespace Acme.GameServer
{
    public sealed class GameServerHost : IDisposable
    {
        readonly TcpListener mTcp;
        readonly HttpListener mHttp;
        readonly Timer mTicker;
        readonly List<Session> mSessions = new List<Session>();

        GameServerHost(int httpPort, int gamePort)
        {
            Handlers.Register();
            lock (World.Sync)
            {
                if (World.Ladder.Count == 0) World.Ladder.AddRange(Cfg.Table("RobotCfg_Arena").Select(x => "robot_" + Cfg.Int(x["Id"])));
            }
            mHttp = Platform.Listen(httpPort, gamePort);
            mTcp = new TcpListener(IPAddress.Loopback, gamePort);
            mTcp.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            mTicker = new Timer(_ => World.Tick(), null, 100, 100);
        }

        /// <summary>
        /// Starts both servers in this process; disposing stops them. The state (World) is kept
        /// for the process's lifetime.
        /// </summary>
        public static GameServerHost Start(int httpPort, int gamePort) => new GameServerHost(httpPort, gamePort);

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try { client = mTcp.AcceptTcpClient(); }
                catch (Exception) { return; }
                var session = new Session(client);
                lock (mSessions) mSessions.Add(session);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }

        public void Dispose()
        {
            mTicker.Dispose();
            mTcp.Stop();
            mHttp.Close();
            lock (mSessions) mSessions.ForEach(x => x.Close());
        }

        static int Port(string name, int port) => int.TryParse(Environment.GetEnvironmentVariable(name), out var p) ? p : port;

        public static void Main()
        {
            int http = Port("ACME_HTTP_PORT", 9193), game = Port("ACME_GAME_PORT", 7001);
            using (Start(http, game))
            {
                Console.WriteLine("Stand-in game and platform server: http://127.0.0.1:{0}, game socket 127.0.0.1:{1}. Ctrl+C stops it.", http, game);
                var stop = new ManualResetEventSlim();
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.Wait();
            }
        }
    }

    /// <summary>
    /// One client connection: its account once the token is checked, its player once selected.
    /// </summary>
    public sealed class Session
    {
        readonly TcpClient mClient;
        readonly Stream mStream;
        public Account Account;
        public Player Player;

        public Session(TcpClient client)
        {
            mClient = client;
            mStream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                var head = new byte[4];
                while (true)
                {
                    mStream.ReadExactly(head, 0, 4);
                    var buf = new byte[BinaryPrimitives.ReadInt32BigEndian(head)];
                    mStream.ReadExactly(buf, 0, buf.Length);
                    lock (World.Sync) Wire.Dispatch(this, BinaryPrimitives.ReadInt32BigEndian(buf), buf);
                }
            }
            catch (Exception)
            {
                // End of stream, a reset or a closed socket all end the session.
            }
            lock (World.Sync) Handlers.Leave(this);
            Close();
        }

        public void Send(Enum cmd, IExtensible pb) => Send(Convert.ToInt32(cmd), pb);

        public void Send(int cmd, IExtensible pb)
        {
            var ms = new MemoryStream();
            ms.Write(new byte[8], 0, 8);
            Serializer.NonGeneric.Serialize(ms, pb);
            var frame = ms.ToArray();
            BinaryPrimitives.WriteInt32BigEndian(frame, frame.Length - 4);
            BinaryPrimitives.WriteInt32BigEndian(frame.AsSpan(4), cmd);
            try { mStream.Write(frame, 0, frame.Length); }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException) { Close(); }
        }

        public void Close() => mClient.Close();
    }

    /// <summary>
    /// The request table: each request type's handler; what a handler returns is the reply.
    /// </summary>
    public static class Wire
    {
        static readonly Dictionary<string, int> mIds = typeof(CMD_Fight).Assembly.GetTypes()
            .Where(t => t.IsEnum && t.Name.StartsWith("CMD_"))
            .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
            .GroupBy(f => f.Name.Substring("CMD_".Length)).ToDictionary(g => g.Key, g => Convert.ToInt32(g.First().GetValue(null)));
        static readonly Dictionary<int, (Type type, Func<Session, IExtensible, IExtensible> run)> mHandlers =
            new Dictionary<int, (Type, Func<Session, IExtensible, IExtensible>)>();

        /// <summary>
        /// A message's command id: the CMD_* member named after its class.
        /// </summary>
        public static int IdOf(Type type) => mIds[type.Name];

        public static void On<T>(Func<Session, T, IExtensible> run) where T : IExtensible =>
            mHandlers[IdOf(typeof(T))] = (typeof(T), (s, r) => run(s, (T)r));

        /// <summary>
        /// A request that needs a selected player; without one it is ignored.
        /// </summary>
        public static void OnPlayer<T>(Func<Player, T, IExtensible> run) where T : IExtensible =>
            On<T>((s, r) => s.Player == null ? null : run(s.Player, r));

        /// <summary>
        /// Pushes sent while handling go first, then the bag's changes, then the reply.
        /// </summary>
        public static void Dispatch(Session s, int id, byte[] buf)
        {
            if (!mHandlers.TryGetValue(id, out var h))
            {
                Console.WriteLine("No handler for command {0}", id);
                return;
            }
            try
            {
                var req = (IExtensible)Serializer.NonGeneric.Deserialize(h.type, new MemoryStream(buf, 4, buf.Length - 4));
                s.Player?.NewDay();
                var reply = h.run(s, req);
                s.Player?.Flush();
                if (reply != null) s.Send(id + (h.type.Name.StartsWith("CF_") ? 0x870000 : 0x5A0000), reply);
            }
            catch (Exception e)
            {
                Console.WriteLine("{0} failed: {1}", h.type.Name, e);
            }
        }
    }
}
