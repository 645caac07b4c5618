/*
 * A position change made by a transfer, which also counts the transfer.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ChangeChaPos4TransOp : ChangeChaPosOp
    {
        public ChangeChaPos4TransOp(ChaEntity cha, EChaPos toPos)
            : base(cha, toPos)
        {
        }

        public override void Run()
        {
            // The transfer counts only when the position really changes, and the transfer event is
            // raised only for the local summoner.
            if (Cha.ChaPos != mToPos)
            {
                Summoner.HaveTransferedCnt++;
                if (Game.SelfSummoner == Summoner)
                {
                    Summoner.RaiseChaTransferEvent();
                }
                base.Run();
            }
        }
    }
}
