/*
 * Maps a step direction to its opposite, which the map uses to tell a newly entered cell which
 * side it was entered from.
 */
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;


namespace Acme.Blocks.Amaze
{
    public static class AmazeDirectionHelper
    {

        /// <summary>
        /// L and R swap, and T and B swap; None, Stop and any other value give None.
        /// </summary>
        public static AmazeDirection GetRevDirection(AmazeDirection direct)
        {
            AmazeDirection resDirect = AmazeDirection.None;
            switch (direct)
            {
                case AmazeDirection.L:
                    resDirect = AmazeDirection.R;
                    break;
                case AmazeDirection.T:
                    resDirect = AmazeDirection.B;
                    break;
                case AmazeDirection.R:
                    resDirect = AmazeDirection.L;
                    break;
                case AmazeDirection.B:
                    resDirect = AmazeDirection.T;
                    break;
                default:
                    break;
            }

            return resDirect;
        }

        /// <summary>
        /// Casts without a range check, so an int outside the enum, such as 9, falls through to
        /// None.
        /// </summary>
        public static AmazeDirection GetRevDirection(int direct)
        {
            return GetRevDirection((AmazeDirection)direct);
        }
    }
}
