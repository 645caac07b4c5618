using System.Collections.Generic;
using System.Linq;

namespace Acme.Server.Common.Extend
{
    public static class CollectionExtend
    {
        /// <summary>
        /// Clamps v into [min, max].
        /// </summary>
        public static int LimitBetween(this int v, int min, int max)
        {
            if (v < min)
                return min;
            if (v > max)
                return max;
            return v;
        }

        /// <summary>
        /// cnt random elements; without repeats, distinct elements and at most all of them.
        /// </summary>
        public static List<T> GetRandRange<T>(this List<T> l, int cnt, bool allowRepeat)
        {
            if (allowRepeat)
                return Enumerable.Range(0, cnt).Select(i => l[RandomInstance.Rd.Next(0, l.Count)]).ToList();
            return l.OrderBy(x => RandomInstance.Rd.Next()).Take(cnt).ToList();
        }
    }
}
