/*
 * Tracks one rune in a fight: its item config, its level config for the protobuf tid and level, an
 * active speed time, a CD time and a target character id. On each PassSpeedTime call where the
 * game's speed time equals the active time, the summoner's king character caches the rune level's
 * cabala with the stored target in a Ctx_KingCabala. SetActiveAndToCDTime replaces all three
 * values and raises ToCDTimeChangedEvent. The constructor calls it with target 0.
 */
using System;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;

namespace Acme.Server.CardMagic.Fight.Blocks
{
    public class KRuneEntity
    {
        protected RuneItemInfo mInfo;
        protected RuneLvInfo mLvInfo;
        protected int mToTarId = 0;
        public KRuneEntity(G_Fight_RuneData elem)
        {
            mInfo = Singleton<ItemCfgCollection>.Instance.GetItemInfo<RuneItemInfo>(elem.Tid);
            mLvInfo = Singleton<RuneLvCfgCollection>.Instance.GetLvInfo(elem.Tid, elem.Lv);
            SetActiveAndToCDTime(elem.ActiveTime, elem.ToCDTime, 0);
        }
        public int CabaId
        {
            get
            {
                return mLvInfo.CabalaRef.CabalaId;
            }
        }
        public RuneItemInfo Info
        {
            get
            {
                return mInfo;
            }
        }
        public RuneLvInfo LvInfo
        {
            get
            {
                return mLvInfo;
            }
        }
        public void PassSpeedTime(SummonerEntity summoner)
        {
            var game = summoner.Game;
            var speedTime = game.GSpeedTime;
            // This is an equality test, so the cabala is cached only on a call where the speed
            // time is exactly the active time. A tick that skips past it fires nothing.
            if (speedTime == mActiveTime)
            {
                var king = summoner.KingCha;
                king.CacheCabalaById(mLvInfo.CabalaRef.CabalaId, new Ctx_KingCabala {ToTarId = mToTarId });
            }
        }
        private int mToCDTime = 0;
        public int ToCDTime
        {
            get
            {
                return mToCDTime;
            }
        }
        private int mActiveTime = 0;
        public int ActiveTime
        {
            get
            {
                return mActiveTime;
            }
        }
        public void SetActiveAndToCDTime(int activeTime, int toCDTime, int tarChaId)
        {
            mActiveTime = activeTime;
            mToCDTime = toCDTime;
            mToTarId = tarChaId;
            RaiseToCDTimeChangedEvent();
        }
        public event Action<KRuneEntity> ToCDTimeChangedEvent;
        /// <summary>
        /// Checks for subscribers first, so raising with none attached does nothing. That is always
        /// the case during construction.
        /// </summary>
        private void RaiseToCDTimeChangedEvent()
        {
            if(ToCDTimeChangedEvent != null)
            {
                ToCDTimeChangedEvent(this);
            }
        }
    }
}
