/*
 * Declares small shared interfaces: Sweep for services, JObject round-tripping, a settable weight
 * with its element for weighted picks, and Sweep for client blocks.
 */
using Newtonsoft.Json.Linq;

namespace Acme.Server.Common
{
    public interface ISvc
    {
        void Sweep();
    }

    public interface IJsonValueSerializable
    {
        void Deserialize(JObject rawData);
        JObject Serialize();
    }

    /// <summary>
    /// RandomPool reads Weight to pick elements, so each element's chance is its weight divided by
    /// the pool's total.
    /// </summary>
    public interface IWeightElem
    {
        int Weight { get; set; }
        object GetElem();
    }
}

namespace Acme.Blocks
{
    public interface ISweep
    {
        void Sweep();
    }
}
