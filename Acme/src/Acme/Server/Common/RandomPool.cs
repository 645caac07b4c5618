/*
 * Picks elements at random in proportion to IWeightElem.Weight. A value drawn below the total
 * weight is walked down the list until the running sum passes it.
 */
using System.Collections.Generic;

namespace Acme.Server.Common
{
    /// <summary>
    /// Weighted pick by IWeightElem.Weight; Random(true) removes the picked element from the pool.
    /// </summary>
    public class RandomPool<T> where T : IWeightElem
    {
        private List<T> mList = new List<T>();

        public void AddRange(IEnumerable<T> elems)
        {
            mList.AddRange(elems);
        }

        public T Random(bool removePicked)
        {
            // Sums the weights on every call, so changes made through the Weight setter take
            // effect on the next pick.
            int total = 0;
            foreach (var elem in mList)
                total += elem.Weight;

            // This is the fallback pick when the loop never goes below zero, as it does when every
            // weight is 0. With an empty pool it is -1, and the indexing below throws.
            int idx = mList.Count - 1;
            // The draw is taken from 0 up to total. With a total of 0, both bounds are 0.
            int rdWeight = RandomInstance.Rd.Next(0, total);
            // For weights 2, 3, 5 (total 10), a draw of 4 gives 4-2=2 and then 2-3=-1, so index 1
            // is chosen. Draws from 2 to 4 all pick it, a chance of 3/10.
            for (int i = 0; i < mList.Count; i++)
            {
                rdWeight -= mList[i].Weight;
                if (rdWeight < 0)
                {
                    idx = i;
                    break;
                }
            }

            T picked = mList[idx];
            // Removing the pick means later calls draw from the remaining elements only, and their
            // total shrinks.
            if (removePicked)
                mList.RemoveAt(idx);
            return picked;
        }
    }
}
