using System;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Acme.Client.Net.Protocol
{
    /// <summary>
    /// Message bodies to and from bytes through protobuf-net's runtime model over the contracts
    /// in Acme.Protoes.
    /// </summary>
    public static class AcmeNetPacker
    {
        public static byte[] SerializeProto(IExtensible pb)
        {
            using (var ms = new MemoryStream())
            {
                RuntimeTypeModel.Default.Serialize(ms, pb);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// With catchErr, bytes that do not decode as T give null instead of an exception.
        /// </summary>
        public static T DeserializeProto<T>(byte[] data, int offset, int length, bool catchErr) where T : class
        {
            try
            {
                using (var ms = new MemoryStream(data, offset, length))
                {
                    return (T)RuntimeTypeModel.Default.Deserialize(ms, null, typeof(T));
                }
            }
            catch (Exception) when (catchErr)
            {
                return null;
            }
        }
    }
}
