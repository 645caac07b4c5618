/*
 * Binds an effect to a character and takes the game from that character. Summoner is read through
 * the character. Overlay, OnAddToCha and OnChaDie do nothing by default, so a subclass overrides
 * only the ones it uses. SrcChaId is a plain settable value that starts at 0.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;
using Acme.Server.Common.Extend;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public abstract class ChaCabalaBase : CabalaBase
    {
        protected ChaEntity mCha;
        /// <summary>
        /// cha must not be null, because cha.Game is read for the base constructor before this body
        /// runs.
        /// </summary>
        public ChaCabalaBase(ChaEntity cha, CabalaRefData refInfo)
            : base(cha.Game, refInfo)
        {
            this.mCha = cha;
        }

        public SummonerEntity Summoner
        {
            get { return this.mCha.Summoner; }
        }

        public ChaEntity Cha
        {
            get { return this.mCha; }
        }

        protected int mSrcChaId = 0;
        public int SrcChaId
        {
            get { return mSrcChaId; }
            set { mSrcChaId = value; }

        }

        /// <summary>
        /// Called when the same effect is applied again; the base class does nothing.
        /// </summary>
        public virtual void Overlay(CabalaRefData refInfo, string srcTag)
        {

        }

        public virtual void OnAddToCha()
        {
        }

        public virtual void OnChaDie()
        {
        }
    }
}
