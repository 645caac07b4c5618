/*
 * Shared op durations; Walk stays 0 until something assigns it.
 */
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;


namespace Acme.Blocks.Amaze
{
    static public class CertainAmazeOpDuration
    {
        static public float Walk;
        static public float Zero = 0;
    }
}
