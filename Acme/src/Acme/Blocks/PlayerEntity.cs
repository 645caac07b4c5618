/*
 * Represents one player as the client sees it: identity, levels, cup count, status flags and card
 * case data. ParseFromPb fills it from a Player_PlayerData message. RefreshSelf reloads the cup
 * count and main case from the item and card case services, and SetCup updates the cups while
 * detecting an arena level-up. Only the PlayerLv setter and SetCup raise change events; the direct
 * field loads in ParseFromPb and RefreshSelf raise none.
 */
namespace Acme.Blocks
{
    using Acme.Protoes;
    using Acme.Svc;
    using Acme.Configs.CardMagic.Mgr;
    using Acme.Configs.CardMagic;
    using Acme.Server.Common;
    using System;

    public class PlayerEntity : ISweep
    {
        private string mPlayerId = string.Empty;
        private int mHeadId = 0;
        private string mNickName = string.Empty;
        private int mPlayerLv = 1;

        /// <summary>
        /// 至尊等级
        /// </summary>
        private int mKingLevel = 1;
        /// <summary>
        /// Cup count; GetArenaLvInfo maps it to an arena level through ArenaLvCfgCollection.
        /// </summary>
        private int mCup = 2;

        private bool mIsLocked = false;
        /// <summary>
        /// SetCup sets this to true when the cups reach a higher arena level and never sets it back
        /// to false; only the setter clears it.
        /// </summary>
        private bool mIsArenaUpgraded = false;
        private PlayerStatus mPlayerStatus = PlayerStatus.OutLobby;
        private G_CaseData mCaseData;

        public PlayerEntity() { }

        public void Sweep()
        {
            this.mPlayerId = string.Empty;
            this.mHeadId = 0;
            this.mNickName = string.Empty;
            this.mPlayerLv = 1;
            this.mCup = 2;
            this.mIsLocked = false;
            this.mPlayerStatus = PlayerStatus.OutLobby;
        }

        public string PlayerId { get { return this.mPlayerId; } }

        public int HeadId
        {
            get { return this.mHeadId; }
            set { this.mHeadId = value; }
        }
        public string NickName
        {
            get { return this.mNickName; }
            // A null value becomes an empty string here, but ParseFromPb writes the field directly
            // and skips this check.
            set { this.mNickName = null == value ? string.Empty : value; }
        }

        public int PlayerLv
        {
            get { return this.mPlayerLv; }
            set
            {
                this.mPlayerLv = value;
                // Raised on every assignment, even when the value is unchanged.
                this.RaisePlayerLvChangedEvent();
            }
        }

        public int KingLevel
        {
            get { return this.mKingLevel; }
            set { this.mKingLevel = value; }
        }
        public int Cup { get { return this.mCup; } }

        public bool IsLocked
        {
            get { return this.mIsLocked; }
            set { this.mIsLocked = value; }
        }
        public PlayerStatus PlayerStatus
        {
            get { return this.mPlayerStatus; }
            set { this.mPlayerStatus = value; }
        }

        public bool IsArenaUpgraded
        {
            get { return this.mIsArenaUpgraded; }
            set { this.mIsArenaUpgraded = value; }
        }

        public G_CaseData CaseData { get { return this.mCaseData; } }

        public PlayerLvInfo GetPlayerLvInfo()
        {
            // Looks up the config row keyed by the current level.
            return Singleton<PlayerLvCfgCollection>.Instance.GetCfgRow(PlayerLv);
        }

        public ArenaLvInfo GetArenaLvInfo()
        {
            var info = Singleton<ArenaLvCfgCollection>.Instance.GetArenaLvInfoByCupCnt(this.mCup);
            return info;
    }

        public event Action CupChangedEvent;
        private void RaiseCupChangedEvent()
        {
            if (null != this.CupChangedEvent) { this.CupChangedEvent(); }
        }
        public event Action PlayerLvChangedEvent;
        private void RaisePlayerLvChangedEvent()
        {
            if (null != this.PlayerLvChangedEvent) { this.PlayerLvChangedEvent(); }
        }


        public void SetCup(int cnt)
        {
            // The arena level is read before and after the change so the two levels can be
            // compared. CupChangedEvent fires on every call, even when cnt equals the current
            // count, and the upgrade flag is set only after listeners have run.
            var oldLvInfo = this.GetArenaLvInfo();
            this.mCup = cnt;
            var newLvInfo = this.GetArenaLvInfo();

            this.RaiseCupChangedEvent();
            if (newLvInfo.Level > oldLvInfo.Level)
            { this.mIsArenaUpgraded = true; }
        }

        public void RefreshSelf()
        {
            // Reads live service data instead of a message, so it suits the local player. It
            // raises no CupChangedEvent and leaves IsArenaUpgraded as it was.
            this.mCaseData = Singleton<CardCaseSvc>.Instance.MainCase.GetCaseData();
            var cup = Singleton<ItemSvc>.Instance.ItemPool.GetItem(CertainItemEid.Cup);
            this.mCup = cup.Cnt;
        }

        public void ParseFromPb(Player_PlayerData protoData)
        {
            // Overwrites every field from the message but raises no events.
            this.mPlayerId = protoData.PlayerId;
            this.mHeadId = protoData.HeadId;
            this.mNickName = protoData.NickName;
            this.mPlayerLv = protoData.PlayerLv;
            this.mKingLevel = protoData.KingLevel;
            this.mCup = protoData.Cup;
            this.mIsLocked = protoData.IsLocked;
            this.mPlayerStatus = protoData.PlayerStatus;
            this.mCaseData = protoData.CaseData;
        }
    }
}
