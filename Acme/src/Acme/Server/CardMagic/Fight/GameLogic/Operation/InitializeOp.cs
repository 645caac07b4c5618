/*
 * Carries the summoners to initialize and whether this is a reconnect. Run is not overridden, so
 * executing it does nothing by itself.
 */
using System.Collections.Generic;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class InitializeOp : OpBase
    {
        bool mIsReconnected = false;
        List<SummonerEntity> mToSummonerList = new List<SummonerEntity>();

        public InitializeOp(Game game, List<SummonerEntity> toSummonerList, bool isReconnected = false)
            : base(game)
        {
            // Copies the caller's list, so later changes to that list do not reach this op.
            mToSummonerList.AddRange(toSummonerList);
            mIsReconnected = isReconnected;
        }

        public bool IsReconnected
        {
            get { return mIsReconnected; }
            set { mIsReconnected = value; }
        }
       
    }
}
