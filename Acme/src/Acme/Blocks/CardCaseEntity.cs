/*
 * Holds one named card case: twelve card slots and three rune slots, each mapping a position to an
 * item entity id, where 0 means empty. Init fills the case from server case data, and the Up/Dn
 * methods apply slot changes from server replies. Each of these raises its own event and then
 * CaseStrengthChangedEvent. Which slots are usable depends on the player's level info, which is
 * read through PlayerSvc on every call. GetCaseData and GetCardsInCase turn ids into item entities
 * from the ItemSvc pool, to build protocol data and compute team power.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Configs.CardMagic.Constant;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Protoes;


namespace Acme.Blocks
{
    // 就是一个配置，以及这个配置的增删改查，外加事件
    public class CardCaseEntity
    {
        /// <summary>
        /// Fixed slot positions shared by every case, in ascending order. ModeCard and ModeRune
        /// refuse any position outside these lists.
        /// </summary>
        public static List<int> CardPosList = new List<int>() { 1 , 2 , 3 , 4 , 5 , 6 , 7 , 8 , 9 , 10 , 11 , 12};
        public static List<int> RunePosList = new List<int>() { 1 , 2 , 3};

        /// <summary>
        /// Starts as the main case name, and Reset sets it back to that.
        /// </summary>
        private string mCaseName = CaseNameConstant.Main;
        /// <summary>
        /// Maps position to card entity id. After Reset every listed position is present with 0, so
        /// indexing a listed position never throws.
        /// </summary>
        private Dictionary<int, long> mCardDict = new Dictionary<int , long>();
        private Dictionary<int , long> mRuneDict = new Dictionary<int , long>();

        public CardCaseEntity()
        {
            Reset();
        }

        public CardCaseEntity(CardCase_CaseData caseData)
        {
            Init(caseData);
        }

        public string CaseName
        {
            get 
            {
                return mCaseName;
            }
        }

        public Dictionary<int, long> CardDict
        {
            get
            {
                return mCardDict;
            }
        }

        public Dictionary<int , long> RuneDict
        {
            get
            {
                return mRuneDict;
            }
        }

        public void Init(CardCase_CaseData caseData)
        {
            // Reset runs first, so slots missing from the data end up empty instead of keeping old
            // ids. Positions from the data are then stored as given.
            Reset();
            mCaseName = caseData.CaseName;
            foreach (CardCase_CaseCardData item in caseData.CaseCardDataList)
            {
                mCardDict[item.Position] = item.CardEid;
            }
            foreach (CardCase_CaseRuneData item in caseData.CaseRuneDataList)
            {
                mRuneDict[item.Position] = item.RuneEid;
            }

            // Raising the reload event also raises the strength event.
            RaiseReloadCaseDataEvent();
        }

        public void Reset()
        {
            mCaseName = CaseNameConstant.Main;
            mCardDict.Clear();
            mRuneDict.Clear();
            foreach (int item in CardPosList)
            {
                mCardDict[item] = 0;
            }
            foreach (int item in RunePosList)
            {
                mRuneDict[item] = 0;
            }
        }

        public bool ContainCard(long cardEid)
        {
            // Empty slots hold 0, so 0 is never reported as contained.
            if (cardEid == 0)
            {
                return false;
            }
            return mCardDict.ContainsValue(cardEid);
        }

        public bool ContainRune(long runeEid)
        {
            if (runeEid == 0)
            {
                return false;
            }
            return mRuneDict.ContainsValue(runeEid);
        }

        public long GetCardEid(int pos)
        {
            // An unknown position gives 0, the same as an empty slot.
            if (mCardDict.ContainsKey(pos))
            {
                return mCardDict[pos];
            }
            return 0;
        }

        public long GetRuneEid(int pos)
        {
            if (mRuneDict.ContainsKey(pos))
            {
                return mRuneDict[pos];
            }
            return 0;
        }

        public int GetPosByCardEid(long cardEid)
        {
            // Returns the first matching position in dictionary order, or 0 when there is none.
            // Positions start at 1, so 0 cannot be a slot. Passing 0 returns the position of an
            // empty slot if there is one.
            foreach (var kvp in mCardDict)
            {
                if (kvp.Value == cardEid)
                {
                    return kvp.Key;
                }
            }
            return 0;
        }

        public int GetPosByRuneEid(long runeEid)
        {
            foreach (var kvp in mRuneDict)
            {
                if (kvp.Value == runeEid)
                {
                    return kvp.Key;
                }
            }
            return 0;
        }

        public bool ModeCard(int pos, long cardEid)
        {
            // Only listed positions are accepted. The id itself is not checked, so passing 0
            // empties the slot.
            if (CardPosList.Contains(pos))
            {
                mCardDict[pos] = cardEid;
                return true;
            }
            return false;
        }

        public bool ModeRune(int pos, long runeEid)
        {
            if (RunePosList.Contains(pos))
            {
                mRuneDict[pos] = runeEid;
                return true;
            }
            return false;
        }

        public bool HaveCardInCase()
        {
            // Only slots unlocked by player level count, so a card in a locked slot is ignored.
            List<int> posList = GetValidCardPosList();
            foreach (int pos in posList)
            {
                if (mCardDict[pos] > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public G_CaseData GetCaseData()
        {
            G_CaseData caseData = new G_CaseData()
            {
                CaseName = CaseName,
            };

            ItemPool itemPool = Singleton<ItemSvc>.Instance.ItemPool;
            foreach (var kvp in mCardDict)
            {
                // Empty slots are skipped, so the result lists only filled positions.
                if (kvp.Value > 0)
                {
                    CardItemEntity card = itemPool.GetItem<CardItemEntity>(kvp.Value);
                    var pb_G_CardData = card.GetPb_G_CardData();
                    G_CaseCardData pb_G_CaseCardData = new G_CaseCardData()
                    {
                        Position = kvp.Key,
                        CardData = pb_G_CardData,
                    };
                    caseData.CaseCardDataList.Add(pb_G_CaseCardData);
                }
            }
            foreach (var kvp in mRuneDict)
            {
                if (kvp.Value > 0)
                {
                    RuneItemEntity rune = itemPool.GetItem<RuneItemEntity>(kvp.Value);
                    var pb_G_RuneData = rune.GetPb_G_RuneData();
                    caseData.CaseRuneDataList.Add(new G_CaseRuneData() { Position = kvp.Key, RuneData = pb_G_RuneData });
                }
            }
            return caseData;
        }

        public List<CardItemEntity> GetCardsInCase()
        {
            List<CardItemEntity> cardList = new List<CardItemEntity>();
            // This query is lazy and reads the live dictionary values while the loop below runs.
            // Cards come out in dictionary order.
            var validCardEidList = from x in mCardDict.Values
                                   where x > 0
                                   select x;

            ItemPool itemPool = Singleton<ItemSvc>.Instance.ItemPool;
            foreach (var eid in validCardEidList)
            {
                cardList.Add(itemPool.GetItem<CardItemEntity>(eid));
            }
            return cardList;
        }

        public List<int> GetValidCardPosList()
        {
            List<int> posList = new List<int>();
            PlayerLvInfo playerLvInfo = Singleton<PlayerSvc>.Instance.Player.GetPlayerLvInfo();
            foreach (int pos in CardPosList)
            {
                // Stops at the first position above the cap, which relies on CardPosList being
                // ascending. A cap of 8 gives positions 1 to 8, and a cap of 0 gives an empty
                // list.
                if (pos > playerLvInfo.MaxCaseCardSlotCnt)
                {
                    break;
                }
                posList.Add(pos);
            }
            return posList;
        }

        public List<int> GetValidRunePosList()
        {
            List<int> posList = new List<int>();
            PlayerLvInfo playerLvInfo = Singleton<PlayerSvc>.Instance.Player.GetPlayerLvInfo();
            foreach (int pos in RunePosList)
            {
                if (pos > playerLvInfo.MaxCaseRuneSlotCnt)
                {
                    break;
                }
                posList.Add(pos);
            }
            return posList;
        }

        public int GetCardEmptyPos()
        {
            List<int> posList = GetValidCardPosList();
            foreach (int pos in posList)
            {
                // Returns the lowest unlocked empty slot. If every unlocked slot is filled it
                // returns -1, not the 0 the lookup methods use for a miss.
                if (mCardDict[pos] == 0)
                {
                    return pos;
                }
            }
            return -1;
        }

        public int GetRuneEmptyPos()
        {
            List<int> posList = GetValidRunePosList();
            foreach (int pos in posList)
            {
                if (mRuneDict[pos] == 0)
                {
                    return pos;
                }
            }
            return -1;
        }

        /// <summary>
        /// 获取对阵力量
        /// </summary>
        /// <returns></returns>
        public int GetTeamPower()
        {
            // Builds the full protocol case data only to pass it to CardCaseSvc, so every call
            // resolves all filled slots through the item pool.
            return Singleton<CardCaseSvc>.Instance.CalcCaseStrength(GetCaseData());
        }

        public void UpCase4Card(SC_CardCase_UpCase protoData)
        {
            // The slot is updated before the event, so handlers already see the new id.
            CardDict[protoData.Pos] = protoData.UpCardEid;
            RaiseUpCase4CardEvent(protoData);
        }

        public void DnCase4Card(SC_CardCase_DnCase protoData)
        {
            // Clearing sets 0 instead of removing the key, so the position stays present.
            CardDict[protoData.Pos] = 0;
            RaiseDnCase4CardEvent(protoData);
        }

        public void UpCase4Rune(SC_CardCase_UpRune protoData)
        {
            RuneDict[protoData.Pos] = protoData.UpRuneEid;
            RaiseUpCase4RuneEvent(protoData);
        }

        public void DnCase4Rune(SC_CardCase_DnRune protoData)
        {
            RuneDict[protoData.Pos] = 0;
            RaiseDnCase4RuneEvent(protoData);
        }

        public event Action<CardCaseEntity, SC_CardCase_UpCase> UpCase4CardEvent;
        public void RaiseUpCase4CardEvent(SC_CardCase_UpCase pbdata)
        {
            if (UpCase4CardEvent != null)
            {
                UpCase4CardEvent(this , pbdata);
            }
            // Every slot change raises the specific event first and the strength event after it.
            RaiseCaseStrengthChangedEvent();
        }

        public event Action<CardCaseEntity, SC_CardCase_DnCase> DnCase4CardEvent;
        public void RaiseDnCase4CardEvent(SC_CardCase_DnCase pbdata)
        {
            if (DnCase4CardEvent != null)
            {
                DnCase4CardEvent(this , pbdata);
            }
            RaiseCaseStrengthChangedEvent();
        }

        public event Action<CardCaseEntity, SC_CardCase_UpRune> UpCase4RuneEvent;
        public void RaiseUpCase4RuneEvent(SC_CardCase_UpRune pbdata)
        {
            if (UpCase4RuneEvent != null)
            {
                UpCase4RuneEvent(this , pbdata);
            }
            RaiseCaseStrengthChangedEvent();
        }

        public event Action<CardCaseEntity, SC_CardCase_DnRune> DnCase4RuneEvent;
        public void RaiseDnCase4RuneEvent(SC_CardCase_DnRune pbdata)
        {
            if (DnCase4RuneEvent != null)
            {
                DnCase4RuneEvent(this , pbdata);
            }
            RaiseCaseStrengthChangedEvent();
        }

        public event Action CaseStrengthChangedEvent;
        public void RaiseCaseStrengthChangedEvent()
        {
            if (CaseStrengthChangedEvent != null)
            {
                CaseStrengthChangedEvent();
            }
        }

        public event Action<CardCaseEntity> ReloadCaseDataEvent;
        public void RaiseReloadCaseDataEvent()
        {
            if (ReloadCaseDataEvent != null)
            {
                ReloadCaseDataEvent(this);
            }
            RaiseCaseStrengthChangedEvent();
        }

        /// <summary>
        /// Raised without the strength event, unlike the slot and reload events.
        /// </summary>
        public event Action<CardCaseEntity> SetKingEvent;
        public void RaiseSetKingEvent()
        {
            if (SetKingEvent != null)
            {
                SetKingEvent(this);
            }
        }
    }
}
