using System;

namespace Acme.Server.Common
{
    /// <summary>
    /// Shared random source for everything that need not match the server.
    /// </summary>
    public static class RandomInstance
    {
        public static Random Rd
        {
            get { return Random.Shared; }
        }
    }

    /// <summary>
    /// Seeded generator for fights: both sides draw System.Random's sequence for the server's seed.
    /// </summary>
    public class MyRandom
    {
        private Random mRd;

        public MyRandom(int seed)
        {
            mRd = new Random(seed);
        }

        public double NextDouble()
        {
            return mRd.NextDouble();
        }
    }
}
