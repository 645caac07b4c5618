/*
 * Moves a character to a position on its summoner and raises position events for it and for any
 * character SetChaAtPos returns.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ChangeChaPosOp : ChaOpBase
    {
        protected EChaPos mToPos;

        public ChangeChaPosOp(ChaEntity cha, EChaPos toPos)
            : base(cha)
        {
            mToPos = toPos;
        }

        public override void Run()
        {
            // Nothing happens when the character is already at the target position.
            if (Cha.ChaPos != mToPos)
            {
                ChaEntity other = Summoner.SetChaAtPos(mToPos,Cha);
                Cha.RaiseChaPosChangedEvent(false);
                if (other != null)
                {
                    // Only the returned character gets the event with true, and the moved one gets
                    // false.
                    other.RaiseChaPosChangedEvent(true);
                }
            }
        }
    }
}
