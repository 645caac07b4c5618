/*
 * Collects per-fight statistics. FightAnalysis keeps a total speed-time counter and one
 * SummonerAnalysis per summoner id given at construction. Each SummonerAnalysis records the
 * monster cards played and a list of died eids, and ToPbData copies both into an Ana_Summoner
 * message.
 */
using System.Collections.Generic;

using Acme.Protoes;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic.Analysis
{
    public class FightAnalysis
    {
        int mTotalSpeedTime;
        Dictionary<int, SummonerAnalysis> mFAnaData = new Dictionary<int, SummonerAnalysis>();

        public FightAnalysis(List<int> summonerIdList)
        {
            foreach (var item in summonerIdList)
            {
                // Dictionary.Add throws on a repeated id, so the id list must hold no duplicates.
                mFAnaData.Add(item, new SummonerAnalysis(item));
            }
        }

        public int TotalSpeedTime
        {
            get { return mTotalSpeedTime; }
            set { mTotalSpeedTime = value; }
        }

        public SummonerAnalysis GetSummonerAnalysis(int summonerId)
        {
            // The indexer throws KeyNotFoundException for an id that was not in the constructor's
            // list.
            return mFAnaData[summonerId];
        }
        
    }

    public class SummonerAnalysis
    {
        int mSummonerId;
        List<Ana_Summoner.AnaElem_UsedCard> mAnaData_UseMonsterCard = new List<Ana_Summoner.AnaElem_UsedCard>();
        /// <summary>
        /// The getter hands out this live list, and no method here adds to it, so callers fill it
        /// directly.
        /// </summary>
        List<long> mDiedEidList = new List<long>();

        public SummonerAnalysis(int summonerId)
        {
            mSummonerId = summonerId;
        }

        public int SummonerId
        {
            get { return mSummonerId; }
        }

        public List<Ana_Summoner.AnaElem_UsedCard> AnaData_UseMonsterCard
        {
            get { return mAnaData_UseMonsterCard; }
        }

        public List<long> DiedEidList
        {
            get { return mDiedEidList; }
        }

        public void IncAna_UseMonsterCard(MonsterCardEntity card)
        {
            // Adds one entry per use, copying the card's id, level and fee as they are at that
            // moment.
            mAnaData_UseMonsterCard.Add(new Ana_Summoner.AnaElem_UsedCard() { CardId = card.Info.Tid, CardLevel = card.LvInfo.Level, Fee = card.Info.Fee });
        }
        
        
        public Ana_Summoner ToPbData()
        {
            Ana_Summoner pbAna = new Ana_Summoner();
            pbAna.AnaData_UseMonsterCard.AddRange(AnaData_UseMonsterCard);
            // The message gets copies of the entries, so later additions here do not reach an
            // already built message.
            pbAna.DiedEidList.AddRange(mDiedEidList);
            return pbAna;
        }
    }
}
