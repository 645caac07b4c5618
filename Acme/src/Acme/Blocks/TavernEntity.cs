/*
 * Keeps the tavern state: the day's worked and maximum work counts, the next free refresh time,
 * and a list of quests, each with its config row, lock and finish flags, end time and the eids of
 * the cards working on it. Init copies the counts and refresh time from the tavern data message,
 * while each quest entry is filled by TavernQuestElem.Deserialize. The query methods scan the
 * quest list to find a quest, to tell whether cards are busy, to price a refresh, and to turn a
 * time span into a diamond count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using UnityEngine;

namespace Acme.Blocks
{
    public class TavernEntity
    {
        /// <summary>
        /// Init leaves this list unchanged; GetElem, CheckCardIsWorking, CheckIsInWorking and
        /// GetRefreshCost all scan it.
        /// </summary>
        private List<TavernQuestElem> mQuestElemList = new List<TavernQuestElem>();
        public List<TavernQuestElem> QuestElemList { get { return mQuestElemList; } }
        private long mNextFreeRefreshTime;
        public long NextFreeRefreshTime { get { return mNextFreeRefreshTime; } }

        private int mTodayWorkedCnt;
        public int TodayWorkedCnt { get { return mTodayWorkedCnt; } }
        private int mTodayMaxWorkCnt;
        public int TodayMaxWorkCnt { get { return mTodayMaxWorkCnt; } }

        public void Init(Protoes.SC_Tavern_GetTavernData pbdata)
        {
            mNextFreeRefreshTime = pbdata.NextFreeRefreshTime;
            mTodayWorkedCnt = pbdata.TodayWorkedCnt;
            mTodayMaxWorkCnt = pbdata.TodayMaxWorkCnt;
        }

        public TavernQuestElem GetElem(int id)
        {
            // Linear scan that returns null when no quest has the id, and the first match if ids
            // repeat.
            var task = (from x in QuestElemList where x.Id == id select x).FirstOrDefault();
            return task;
        }

        /// <summary>
        /// Stops at the first quest whose worker list holds eid; an empty quest list gives false.
        /// </summary>
        public bool CheckCardIsWorking(long eid)
        {
            bool ret = false;
            for (int i = 0; i < mQuestElemList.Count; i++)
            {
                if(mQuestElemList[i].WorkCardEidList.Contains(eid))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        // 检查这几个卡牌是否在打工中
        public bool CheckIsInWorking(List<long> workerEidList)
        {
            bool isWorking = false;
            foreach (var elem in mQuestElemList)
            {
                // FirstOrDefault yields 0 when none of the given eids works in this quest, so the
                // > 0 test also treats an eid of 0 or below as not working.
                var eid = (from x in workerEidList where elem.WorkCardEidList.Contains(x) select x).FirstOrDefault();
                if (eid > 0)
                {
                    isWorking = true;
                    break;
                }
            }
            return isWorking;
        }

        /// <summary>
        /// Whole hours, truncated: 59 minutes or a negative span gives 0, and 2 h 59 min gives 2.
        /// </summary>
        public int GetNeedDiamondCnt(TimeSpan ts)
        {
            if (ts.TotalHours < 1)
            {
                return 0;
            }
            return (int) ts.TotalHours;
        }

        /// <summary>
        /// Charges 5 for each quest that is neither finished nor locked; 3 such quests cost 15, and
        /// none costs 0.
        /// </summary>
        public int GetRefreshCost()
        {
            int cnt = 0;
            for (int i = 0; i < QuestElemList.Count; i++)
            {
                if (QuestElemList[i].IsFinished == false && QuestElemList[i].IsLocked == false)
                {
                    cnt++;
                }
            }
            return cnt * 5;
        }
    }

    public class TavernQuestElem
    {
        private int mId;
        public int Id { get { return mId; } }
        private TavernQuestInfo mInfo;
        public TavernQuestInfo Info { get { return mInfo; } }
        private bool mIsLocked;
        public bool IsLocked { get { return mIsLocked; } set { mIsLocked = value; } }
        private long mToTime;
        public long ToTime { get { return mToTime; } set { mToTime = value; } }
        private bool mIsFinished;
        public bool IsFinished { get { return mIsFinished; } set { mIsFinished = value; } }
        private List<long> mWorkCardEidList = new List<long>();
        public List<long> WorkCardEidList { get { return mWorkCardEidList; } }

        public virtual void Deserialize(Protoes.Tarvern_Quest pbdata)
        {
            mId = pbdata.Id;
            // Info comes from TavernQuestCfgCollection by QuestId, so that config must be loaded
            // before deserializing.
            mInfo = Singleton<TavernQuestCfgCollection>.Instance.GetCfgRow(pbdata.QuestId);
            mIsLocked = pbdata.IsLocked;
            mToTime = pbdata.ToTime;
            mIsFinished = pbdata.IsFinished;
            // Cleared before AddRange so deserializing again replaces the worker list instead of
            // appending to it.
            mWorkCardEidList.Clear();
            mWorkCardEidList.AddRange(pbdata.WorkCardEidList);
        }
    }
}
