using System;
using System.Buffers.Binary;
using System.IO;
using System.Threading;
using Acme.Configs.CardMagic.Mgr;
using Acme.Svc;
using ProtoBuf;
using UnityEngine;
using Xunit;

namespace Acme.Tests
{
    // What the tests share: the shipped tables loaded as the game loads them, the frame loop run
    // until a condition holds, and the socket frames a test plays the server with.
    static class TestRun
    {
        public static void LoadShippedCfg() =>
            CfgRepo.Instance.LoadRepo(new CfgRepo.CfgRepoCfg { CfgReader = name => ResourcesSvc.Instance.GetCfg(name) });

        // Runs frames (Loom hands the socket's messages to the handlers there) until done() holds.
        public static void Pump(Func<bool> done)
        {
            for (var end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; Thread.Sleep(5))
            {
                Engine.Tick(0.1f);
            }
            Assert.True(done());
        }

        public static void Send(Stream stream, Enum cmdId, IExtensible pb)
        {
            var body = new MemoryStream();
            Serializer.NonGeneric.Serialize(body, pb);
            var head = new byte[8];
            BinaryPrimitives.WriteInt32BigEndian(head, 4 + (int)body.Length);
            BinaryPrimitives.WriteInt32BigEndian(head.AsSpan(4), Convert.ToInt32(cmdId));
            stream.Write(head);
            stream.Write(body.ToArray());
        }

        public static T Receive<T>(Stream stream, Enum cmdId)
        {
            var head = new byte[8];
            stream.ReadExactly(head);
            Assert.Equal(Convert.ToInt32(cmdId), BinaryPrimitives.ReadInt32BigEndian(head.AsSpan(4)));
            var body = new byte[BinaryPrimitives.ReadInt32BigEndian(head) - 4];
            stream.ReadExactly(body);
            return Serializer.Deserialize<T>(new MemoryStream(body));
        }
    }
}
