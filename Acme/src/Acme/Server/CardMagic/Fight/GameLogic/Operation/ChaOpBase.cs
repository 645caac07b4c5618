/*
 * Base for operations that act on one character: it takes its summoner from that character, and
 * the looper skips the op once the character has died.
 */
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public abstract class ChaOpBase : SummonerOpBase
    {
        protected ChaEntity mCha = null;

        public ChaOpBase(ChaEntity cha)
            : base(cha.Summoner)
        {
            mCha = cha;
        }

        public ChaEntity Cha
        {
            get { return mCha; }
        }

        public override bool IsSkipRun
        {
            get { return mCha.IsDie; }
        }
    }
}
