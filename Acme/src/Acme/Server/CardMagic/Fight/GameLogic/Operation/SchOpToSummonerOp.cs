using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    /// <summary>
    /// Defers scheduling: when run, it schedules the wrapped op on its summoner at the game's speed
    /// time of that moment plus the stored offset.
    /// </summary>
    public class SchOpToSummonerOp : SummonerOpBase
    {
        OpBase mMyOp = null;
        int mMySpeedTime = 0;

        public SchOpToSummonerOp(SummonerEntity summoner,  OpBase op, int speedTime)
            : base(summoner)
        {
            mMyOp = op;
            mMySpeedTime = speedTime;
        }

        public override void Run()
        {
            Summoner.SchOperation(mMyOp, mGame.GSpeedTime + mMySpeedTime);
        }
    }
}
