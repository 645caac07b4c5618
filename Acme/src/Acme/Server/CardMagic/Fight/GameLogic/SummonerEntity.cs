/*
 * Holds one fight participant's state: its card pool, an ordered queue of current cards whose
 * front entries form the hand, runes, characters on six board positions, fee and transfer count.
 * The constructor rebuilds all of this from a G_Fight_SummonerData snapshot. Each PassSpeedTime
 * call adds fee, ticks the runes, raises PassSpeedTimeEvent and hands any operation scheduled for
 * the current Game.GSpeedTime to Game.CacheOp. Character born and die events are dispatched to the
 * main thread through Loom, while the other events fire on the calling thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Acme.Protoes;
using Acme.Configs.CardMagic;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight.GameLogic.AIs;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Frankfort.Threading;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    /** 
召唤师 实体
*/
    public class SummonerEntity
    {
        protected Game mGame;
        protected G_Fight_SeaterData mSeaterData;
        /// <summary>
        /// Shared by every summoner. The fee added per step is Game.PassTimeDuration times this, so
        /// a duration of 2 adds 0.6.
        /// </summary>
        public static float FeeValPerSecond = 0.3f;

        protected int mSeatId = 1;

        protected ChaEntity mKingCha;
        protected int mHaveTransferedCnt;

        /// <summary>
        /// Only the first 4 entries of mCurCardList count as the hand; the rest wait their turn in
        /// order.
        /// </summary>
        protected int mMaxHandCardCnt = 4; 
        /// <summary>
        /// mOrgCardList is every card of this summoner; mCurCardList refers to the same card
        /// objects.
        /// </summary>
        protected List<CardBaseEntity> mOrgCardList = new List<CardBaseEntity>();
        protected List<CardBaseEntity> mCurCardList = new List<CardBaseEntity>();
        protected List<KRuneEntity> mRuneList = new List<KRuneEntity>();
        /// <summary>
        /// All six board positions are keys from the start, so positions always exist and empty
        /// ones hold null; NoPos is not among them.
        /// </summary>
        protected Dictionary<EChaPos, ChaEntity> mChaDict = new Dictionary<EChaPos, ChaEntity>()
        {
            {EChaPos.F_L, null},{EChaPos.F_C, null},{EChaPos.F_R, null},
            {EChaPos.B_L, null},{EChaPos.B_C, null},{EChaPos.B_R, null}
        }; //key is EChaPos
        protected float mFeeVal = 0.0f;

        bool mIsRobot = false;
        AIBase mAI;     //only used for robot

        /// <summary>
        /// Operations waiting for a given Game.GSpeedTime, filled by SchOperation and drained by
        /// CheckToSchOps.
        /// </summary>
        List<Operation.OpBase> mSchOpList = new List<OpBase>();

        public SummonerEntity(Game game, G_Fight_SummonerData summonerdata)
        {
            mGame = game;
            mSeaterData = summonerdata.SeatData;
            mSeatId = mSeaterData.SeaterId;

            mFeeVal = summonerdata.FeeData.FeeVal;

            foreach (var item in summonerdata.OrgCardsInPool)
            {
                mOrgCardList.Add(CardBaseEntity.CreateCardEntity(item));
            }
            foreach (var autoId in summonerdata.CurCardAutoIdList)
            {
                // First throws if an auto id has no card in the pool. The queue order, and so
                // which cards are in hand, follows CurCardAutoIdList.
                mCurCardList.Add(mOrgCardList.First(x=>x.AutoId==autoId));
            }
            foreach (var item in summonerdata.RuneList)
            {
                mRuneList.Add(new KRuneEntity(item));
            }


            foreach (var item in summonerdata.ChaList)
            {
                // AddCha also drops the matching card from the queue and raises ChaBornEvent,
                // though nothing can be subscribed yet while the constructor runs.
                AddCha(item);
            }
            // The king is whatever stands at back-centre, born or not; it is null if the snapshot
            // has no character there.
            mKingCha = GetCha(EChaPos.B_C, true);
            // Set through the property, so the change event is raised, still with no subscribers
            // at this point.
            this.HaveTransferedCnt = summonerdata.HaveTransferedCnt;
        }

        public Game Game
        {
            get { return mGame; }
        }

        public int SeatId
        {
            get { return mSeatId; }
        }

        public ChaEntity KingCha
        {
            get { return mKingCha; }
        }

        public G_Fight_SeaterData SeaterData
        {
            get { return mSeaterData; }
        }

        /// <summary>
        /// Fee is added first, so runes, event handlers and released operations all see the updated
        /// value.
        /// </summary>
        public void PassSpeedTime()
        {
            this.AddFeeVal(this.Game.PassTimeDuration * FeeValPerSecond);
            PassSpeedTime_RuneList();
            RaisePassSpeedTimeEvent();
            CheckToSchOps();
            CheckRunAI();
        }

#region CardMgr

        public List<CardBaseEntity> OrgCardList
        {
            get { return mOrgCardList; }
        }

        public List<CardBaseEntity> CurCardList
        {
            get { return mCurCardList; }
        }

        public List<CardBaseEntity> GetHandCardList()
        {
            // Take returns fewer than 4 cards when the queue is shorter.
            return mCurCardList.Take(mMaxHandCardCnt).ToList();
        }

        public bool IsHandCard(CardBaseEntity card)
        {
            int index = mCurCardList.IndexOf(card);
            if (index < 0)
            {
                return false;
            }
            // For example, index 3 is in hand and index 4 is not.
            return index < mMaxHandCardCnt;
        }

        public TCard GetCard<TCard>(int cardAutoId) where TCard: CardBaseEntity
        {
            // Searches the whole pool, not just current cards. The as cast gives null both when no
            // card matches and when the card is not a TCard.
            return mOrgCardList.FirstOrDefault(x => x.AutoId == cardAutoId) as TCard;
        }

        public void RemoveCard(CardBaseEntity card)
        {
            if (mCurCardList.Contains(card))
            {
                mCurCardList.Remove(card);
            }
        }
        

#endregion CardMgr

        public List<KRuneEntity> RuneList
        {
            get { return mRuneList; }
        }

        public KRuneEntity GetRuneByCabaId(int cabaId)
        {
            return mRuneList.FirstOrDefault(x => x.CabaId == cabaId);
        }

        void PassSpeedTime_RuneList()
        {
            foreach (var rune in mRuneList)
            {
                rune.PassSpeedTime(this);
            }
        }
#region ChaMgr
        public List<ChaEntity> GetChaList(bool incNotBorn = false)
        {
            if (incNotBorn)
            {
                // Empty slots are skipped; incNotBorn also returns characters that are placed but
                // not yet born.
                return mChaDict.Values.Where(x => x != null).ToList();
            }
            return mChaDict.Values.Where(x => x != null && x.IsBorn == true).ToList();
        }

        public ChaEntity GetCha(EChaPos pos, bool incNotBorn = false)
        {
            // The indexer throws KeyNotFoundException for a position that is not a key, such as
            // NoPos.
            ChaEntity cha = mChaDict[pos];
            if (cha!=null)
            {
                if (incNotBorn||cha.IsBorn)
                {
                    return cha;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches by id whether or not the character is born.
        /// </summary>
        public ChaEntity GetCha(int chaId)
        {
            foreach (var pair in mChaDict)
            {
                if (pair.Value != null && pair.Value.Id == chaId)
                {
                    return pair.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Considers only born characters and returns the first match in dictionary order.
        /// </summary>
        public ChaEntity GetCha(Func<ChaEntity, bool> filter)
        {
            List<ChaEntity> chaList = GetChaList();
            foreach (var cha in chaList)
            {
                if (filter(cha))
                {
                    return cha;
                }
            }
            return null;
        }

        public ChaEntity GetCha_MinHp(bool incKing = false)
        {
            ChaEntity chaMinHp = null;
            foreach (var pair in mChaDict)
            {
                if (pair.Value == null || pair.Value.IsBorn == false)
                {
                    continue;
                }
                if (incKing == false && pair.Value.IsKing())
                {
                    continue;
                }
                if (chaMinHp == null)
                {
                    chaMinHp = pair.Value;
                }
                else
                {
                    // The strict comparison keeps the first character met when two have equal Hp.
                    if (pair.Value.Hp < chaMinHp.Hp)
                    {
                        chaMinHp = pair.Value;
                    }
                }
            }
            return chaMinHp;
        }

        public ChaEntity GetCha_MaxHp(bool incKing = false)
        {
            ChaEntity chaMaxHp = null;
            foreach (var pair in mChaDict)
            {
                if (pair.Value == null || pair.Value.IsBorn == false)
                {
                    continue;
                }
                if (incKing==false && pair.Value.IsKing())
                {
                    continue;
                }
                if (chaMaxHp == null)
                {
                    chaMaxHp = pair.Value;
                }
                else
                {
                    if (pair.Value.Hp > chaMaxHp.Hp)
                    {
                        chaMaxHp = pair.Value;
                    }
                }
            }
            return chaMaxHp;
        }

        public List<ChaEntity> GetChaList(Func<ChaEntity, bool> filter)
        {
            List<ChaEntity> retList = new List<ChaEntity>();
            foreach (var pair in mChaDict)
            {
                if (pair.Value == null || pair.Value.IsBorn == false)
                {
                    continue;
                }
                // A null filter returns every born character.
                if (filter==null||filter(pair.Value))
                {
                    retList.Add(pair.Value);
                }
            }
            return retList;
        }

        public ChaEntity GetRdChaWithChaoFengSkill()
        {
            var chaList = GetChaList(x => x.GetChaCabala<ChaCabala_ChaoFeng>()!=null);
            if (chaList.Count > 0)
            {
                if (chaList.Count==1)
                {
                    return chaList[0];
                }
                // Next's upper bound is exclusive, so the index is always in range.
                return chaList[this.Game.Rd.Next(0,chaList.Count)];
            }
            return null;
        }

        /// <summary>
        /// Applies the same hand-position check as IsHandCard, after a fee check: a card costing 3
        /// is refused while FeeVal is 2.7.
        /// </summary>
        public bool CanUse(CardBaseEntity card)
        {
            if (card.Info.Fee > this.FeeVal)
            {
                return false;
            }
            int index = this.CurCardList.IndexOf(card);
            if (index < 0)
            {
                return false;
            }
            //check is hand card
            return index < this.mMaxHandCardCnt;
        }

        /// <summary>
        /// Moves srcCha to tarPos and swaps out any occupant, returning the displaced character or
        /// null. For example, moving the F_L character onto an occupied F_C leaves the mover at F_C
        /// and the former F_C character at F_L.
        /// </summary>
        public ChaEntity SetChaAtPos(EChaPos tarPos, ChaEntity srcCha)
        {
            ChaEntity targetCha = null;
            if (tarPos == EChaPos.NoPos)
            {
                return targetCha;
            }
            if (srcCha == null)
            {
                // A null srcCha only empties the slot; the ChaPos of the character that was there
                // is left unchanged.
                this.mChaDict[tarPos] = null;
                return targetCha;
            }
            EChaPos srcPos = srcCha.ChaPos;
            // incNotBorn is true, so an unborn occupant is swapped out too.
            targetCha = this.GetCha(tarPos, true);
            //update pos
            srcCha.ChaPos = tarPos;
            this.mChaDict[tarPos] = srcCha;

            this.mChaDict[srcPos] = null;
            if (targetCha != null)
            {
                targetCha.ChaPos = srcPos;
                // If the mover came from NoPos, the displaced character is given NoPos and leaves
                // the board instead of taking the vacated slot.
                if (srcPos != EChaPos.NoPos)
                {
                    this.mChaDict[srcPos] = targetCha;
                }
            }
            return targetCha;
        }

        public void RemoveCha(ChaEntity cha)
        {
            // Clears the slot only if it still holds this exact object; the character's own ChaPos
            // is left unchanged.
            var chaAtPos = GetCha(cha.ChaPos, true);
            if (chaAtPos == cha)
            {
                SetChaAtPos(chaAtPos.ChaPos, null);
            }
        }

        public int GetChaCnt(ERace race)
        {
            // Counts only born characters.
            return GetChaList(x => x.MonsterCard.Info.Race == race).Count;
        }
        
#endregion ChaMgr



        public float FeeVal
        {
            get { return mFeeVal; }
        }

        public void AddFeeVal(float offset)
        {
            float preFeeVal = mFeeVal;

            float feeVal = mFeeVal + offset;
            // Capped at 10 with no lower bound: 9.8 plus 0.3 gives 10, and a negative offset can
            // push the fee below zero.
            mFeeVal = Math.Min(10f, feeVal);

            OnFeeChanged(preFeeVal);
        }

        public bool IsRobot
        {
            get
            {
                return mIsRobot;
            }
        }

        public void GetFatterRate_Att(Ctx_Att ctx)
        {
            ChaEntity atter = ctx.Atter;
            if (ctx.Atter == null)
            {
                return;
            }
            // The buff id depends on the attacker's race and is looked up on the king, so the
            // bonus applies only while the king carries that buff.
            int fbChaCabaId = ChaBuf_FatterBase.GetFatterBufId(atter.MonsterCard.Info.Race);
            ChaBuf_FatterBase chaCabala_FatterBase = this.KingCha.GetChaCabalaById(fbChaCabaId) as ChaBuf_FatterBase;
            if (chaCabala_FatterBase != null)
            {
                chaCabala_FatterBase.Run_Att(ctx);
            }
        }

        public void GetFatterRate_Hurt(Ctx_Att ctx)
        {

        }

        public void AttEff_WangZhe(Ctx_Att ctx)
        {
            ChaEntity atter = ctx.Atter;
            if (ctx.Atter == null)
            {
                return;
            }
            int wzChaCabaId = ChaBuf_WangZheBase.GetWangZheBufId(atter.MonsterCard.Info.Race);
            // Same race-to-id lookup on the king as above, but this call also passes the
            // "ValPer_Att" name.
            ChaBuf_WangZheBase chaCabala_WangZheBase = this.KingCha.GetChaCabalaById_MaxVal(wzChaCabaId, "ValPer_Att") as ChaBuf_WangZheBase;
            if (chaCabala_WangZheBase != null)
            {
                chaCabala_WangZheBase.Run(ctx);
            }
        }

        public event Action<SummonerEntity> PassSpeedTimeEvent;
        void RaisePassSpeedTimeEvent()
        {
            if (PassSpeedTimeEvent != null) { PassSpeedTimeEvent(this); }
        }

        /// <summary>
        /// speedTime is an absolute Game.GSpeedTime value, compared for an exact match in
        /// CheckToSchOps.
        /// </summary>
        public void SchOperation(Operation.OpBase op, int speedTime)
        {
            op.SchSpeedTime = speedTime;
            mSchOpList.Add(op);
        }

        void CheckToSchOps()
        {
            if (mSchOpList.Count>0)
            {
                int curSpeedTime = this.Game.GSpeedTime;
                // Loops over a copy because entries are removed from mSchOpList during the loop.
                List<OpBase> opList = new List<OpBase>(mSchOpList);
                foreach (var op in opList)
                {
                    int schSpeedTime = op.SchSpeedTime;
                    // At GSpeedTime 10, an operation scheduled for 9 is dropped without being run,
                    // one for 10 goes to CacheOp, and one for 11 stays queued.
                    if (schSpeedTime < curSpeedTime)
                    {
                        mSchOpList.Remove(op);
                    }
                    else
                    {
                        if (schSpeedTime == curSpeedTime)
                        {
                            mSchOpList.Remove(op);
                            this.Game.CacheOp(op);
                        }
                    }
                }
            }
        }
                
        public int HaveTransferedCnt
        {
            get { return mHaveTransferedCnt; }
            // Raises the change event on every assignment, even if the value is unchanged.
            set { 
                mHaveTransferedCnt = value;
                RaiseHaveTransferedCntChangedEvent();
            }
        }

        public bool IsSelfSummoner
        {
            get
            {
                // A reference comparison against the game's own summoner.
                return this.Game.SelfSummoner == this;
            }
        }

        public void AddCha(G_Fight_ChaData chaData)
        {
            // An occupied position makes the call a no-op; the existing character is not replaced.
            EChaPos pos = (EChaPos)chaData.ChaPos;
            var cha = GetCha(pos, true);
            if (cha != null)
            {
                return;
            }
            cha = new ChaEntity(this, chaData);
            SetChaAtPos(pos, cha);
            // Removes the current card whose AutoId equals the character's ChaId, if there is one.
            RemoveHandCard(chaData.ChaId);
            RaiseChaBornEvent(cha);
        }

        public void RemoveHandCard(CardBaseEntity card)
        {
            if (mCurCardList.Contains(card))
            {
                mCurCardList.Remove(card);
            }
        }

        public void RemoveHandCard(int autoId)
        {
            CardBaseEntity card = mCurCardList.FirstOrDefault(x=>x.AutoId==autoId);
            if (card != null)
            {
                mCurCardList.Remove(card);                 
            }
        }

        #region envet
        
        void OnFeeChanged(float preFee)
        {            
        }

        public event Action<ChaEntity> ChaBornEvent;
        void RaiseChaBornEvent(ChaEntity cha)
        {
            if (ChaBornEvent != null)
            {
                // The handler runs later on the main thread, not inside this call.
                Loom.DispatchToMainThread(new ThreadDispatchDelegate(() => { ChaBornEvent(cha); }), false, true);
            }
        }

        public event Action<ChaEntity> ChaDieEvent;
        public void RaiseChaDieEvent(ChaEntity cha)
        {
            // The character's own die event fires at once, before the summoner-level listeners are
            // dispatched.
            cha.RaiseDieEvent();
            if (ChaDieEvent != null) { Loom.DispatchToMainThread(new ThreadDispatchDelegate(() => { ChaDieEvent(cha); }), false, true); } 
        }

        public event Action ChaTransferEvent;
        public void RaiseChaTransferEvent()
        {
            // Unlike the born and die events, this one runs synchronously on the calling thread.
            if (ChaTransferEvent != null) { ChaTransferEvent(); }            
        }

        public event Action<int> HaveTransferedCntChangedEvent;
        public void RaiseHaveTransferedCntChangedEvent()
        {
            if (HaveTransferedCntChangedEvent != null) { HaveTransferedCntChangedEvent(this.HaveTransferedCnt); }
        }

        #endregion envet

        public bool CanTransfer()
        {
            // Allows at most 3 transfers: a count of 2 still permits one more, and 3 refuses.
            return this.HaveTransferedCnt < 3;
        }

        void CheckRunAI()
        {
        }
                        
        
    }
}
