/*
 * Holds the fight state of one card: its auto id, an item entity built from config at a given
 * level, a list of cabala data and a scheduled sacrifice. CreateCardEntity looks up the card
 * config by tid and picks the monster or consume subclass by the config's runtime type.
 * SetSacrificeTime stores a future speed time and target, then subscribes to the summoner's
 * PassSpeedTimeEvent. On each pass, the handler waits for that time, queues a SacrificeCardOp on
 * it and unsubscribes.
 */
using Acme.Blocks;
using Acme.Server.Common;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Server.CardMagic.Fight.GameLogic;
using System.Collections.Generic;

namespace Acme.Server.CardMagic.Fight.Blocks
{
    public abstract class CardBaseEntity
    {
        /// <summary>
        /// Speed time at which the sacrifice fires. It stays 0 until SetSacrificeTime accepts a
        /// later time.
        /// </summary>
        protected int mSacrificeTime = 0;
        protected int mSacrificeTarChaId = 0;
        protected int mAutoId = 0;
        protected CardItemEntity mCardItem;
        protected List<G_CabaData> mCabaDataList = new List<G_CabaData>();
        public CardBaseEntity(int autoId, CardItemInfo info, int level)
        {
            mAutoId = autoId;
            mCardItem = ItemFactory.CreateItem<CardItemEntity>(info);
            mCardItem.Level = level;
        }
        public int SacrificeTime
        {
            get
            {
                return mSacrificeTime;
            }
        }
        public void SetSacrificeTime(SummonerEntity summoner, int tarChaId, int speedTime)
        {
            // Only a time strictly after the current speed time is accepted. With GSpeedTime 10, a
            // value of 10 is ignored and 11 schedules. An ignored call leaves any earlier schedule
            // as it was.
            if (speedTime > summoner.Game.GSpeedTime)
            {
                mSacrificeTime = speedTime;
                mSacrificeTarChaId = tarChaId;
                RegisterPassSpeedTime_Sacrifice(summoner);
            }
        }
        private void RegisterPassSpeedTime_Sacrifice(SummonerEntity summoner)
        {
            summoner.PassSpeedTimeEvent += OnSummoner_PassSpeedTime_Sacrifice;
        }
        private void UnregisterPassSpeedTime_Sacrifice(SummonerEntity summoner)
        {
            summoner.PassSpeedTimeEvent -= OnSummoner_PassSpeedTime_Sacrifice;
        }
        private void OnSummoner_PassSpeedTime_Sacrifice(SummonerEntity summoner)
        {
            var speedTime = summoner.Game.GSpeedTime;
            // Before the target time the handler stays subscribed. On the exact time the op is
            // queued. If that time was passed over, nothing is queued, but the handler still
            // unsubscribes.
            if (speedTime < mSacrificeTime)
            {
                return;
            }
            else if (speedTime == mSacrificeTime)
            {
                summoner.Game.CacheOp(new SacrificeCardOp(summoner, this, mSacrificeTarChaId));
            }
            UnregisterPassSpeedTime_Sacrifice(summoner);
        }
        public int GetHp4SacrificeCha()
        {
            return 150;
        }
        public int GetHp4SacrificeCard()
        {
            return 200;
        }
        public static CardBaseEntity CreateCardEntity(int autoId, int tid, int level)
        {
            CardBaseEntity card = null;
            var info = Singleton<ItemCfgCollection>.Instance.GetItemInfo<CardItemInfo>(tid);
            // The match is by the runtime type's simple name, so a subclass of either info type
            // matches neither branch and null is returned.
            var typeName = info.GetType().Name;
            if (typeName == typeof(MonsterCardItemInfo).Name)
            {
                card = new MonsterCardEntity(autoId, info as MonsterCardItemInfo, level);
            }
            else if (typeName == typeof(ComsumeCardItemInfo).Name)
            {
                card = new ComsumeCardEntity(autoId, info as ComsumeCardItemInfo, level);
            }
            return card;
        }
        public static CardBaseEntity CreateCardEntity(G_Fight_CardData carddata)
        {
            var entity = CreateCardEntity(carddata.AutoId, carddata.Tid, carddata.Lv);
            // Appends the protobuf cabala entries to the new entity's list, which starts empty.
            entity.CabaDataList.AddRange(carddata.CabaDataList);
            return entity;
        }
        public int AutoId
        {
            get
            {
                return mAutoId;
            }
        }
        public CardItemEntity CardItem
        {
            get
            {
                return mCardItem;
            }
        }
        public CardItemInfo Info
        {
            get
            {
                return mCardItem.GetItemInfo<CardItemInfo>();
            }
        }
        public int Lv
        {
            get
            {
                return CardItem.Level;
            }
        }
        public List<G_CabaData> CabaDataList
        {
            get
            {
                return mCabaDataList;
            }
        }
    }
}
