/*
 * Draws integers from a table of doubles generated up front by a seeded MyRandom, starting at a
 * given index and wrapping around at the end.
 */
using Acme.Server.Common;
using Acme.Protoes;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class ManagedRandom
    {
        double[] mSampleArr;

        int mIdx;

        int mRdSeed;

        public ManagedRandom(G_Fight_ManagedRandom randomData)
        {
            mSampleArr = new double[randomData.SampleCnt];
            mIdx = randomData.Idx;
            mRdSeed = randomData.RdSeed;
            MyRandom rd = new MyRandom(mRdSeed);
            for (int i = 0; i < mSampleArr.Length; i++)
            {
                mSampleArr[i] = rd.NextDouble();
            }
        }

        /// <summary>
        /// Scales the current sample by the span, adds min and truncates. For example, sample 0.5
        /// with min 2 and max 5 gives 3.5, which becomes 3. Bad bounds return 0 without using up a
        /// sample.
        /// </summary>
        public int Next(int min, int max)
        {
            if (max < min || min < 0)
            {
                return 0;
            }

            var ck = mSampleArr[mIdx];
            IncIdx();
            double temp = ck * (max - min);
            temp += min;
            return (int)temp;
        }

        void IncIdx()
        {
            mIdx++;
            if (mIdx >= mSampleArr.Length)
            {
                mIdx = 0;
            }
        }
    }
}
