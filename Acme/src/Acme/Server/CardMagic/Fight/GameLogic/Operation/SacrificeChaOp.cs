using Acme.Protoes;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    /// <summary>
    /// Sacrifices a character in two runs. The first run caches its cabalas and re-queues this op,
    /// and the second queues a ChaDieOp.
    /// </summary>
    public class SacrificeChaOp : ChaOpBase
    {
        int step = 1;

        public SacrificeChaOp(ChaEntity cha)
            : base(cha)
        {
        }

        public override void Run()
        {
            if (step < 10)
            {
                // step is raised before re-queuing, so the next run takes the death branch instead
                // of repeating.
                step = 10;
                
                Cha.CacheCabalas(13, new CtxBase());    
                this.Game.CacheOp(this);
                return;
            }

            this.Game.CacheOp(new ChaDieOp(mCha,this.GetType().Name));
        }

    }
}
