/*
 * Client-side service for activity features: daily check-in, food extraction, daily quests, CD
 * keys and achievement prizes. Init registers a response handler for each server-to-client
 * command. Each Req method sends a request over the shared socket, and the matching Resp handler
 * either updates cached state or reports a failed ErrCode through SysEventSvc and raises the
 * feature's event. Claimed achievement ids and the daily quest entity are cached from responses
 * and cleared by Sweep. GetStatus combines the cached claimed list with config targets and
 * item-pool counts, so its Received answer depends on ReqGetPrizedAchList having been answered.
 */
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using System;
using System.Collections.Generic;

namespace Acme.Svc
{
    public class ActivitySvc : SvcBase<ActivitySvc>
    {
        public ActivitySvc()
        {
        }

        /// <summary>
        /// Only server-to-client (SC) ids are registered here; the client-to-server (CS) ids appear
        /// only in the Req methods when sending.
        /// </summary>
        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_Activity_Checkin>(CMD_Activity.CMD_SC_Activity_Checkin, RespCheckin));

            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_Activity_ExtractFood>(CMD_Activity.CMD_SC_Activity_ExtractFood, RespExtractFood));

            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_Activity_GetDailyQuest>(CMD_Activity.CMD_SC_Activity_GetDailyQuest, RespGetDailyQuest));

            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_Activity_FinishDailyQuest>(CMD_Activity.CMD_SC_Activity_FinishDailyQuest,
                    RespFinishDailyQuest));

            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_Activity_MatualRefreshDailyQuest>(CMD_Activity.CMD_SC_Activity_MatualRefreshDailyQuest,
                    RespMatualRefreshDailyQuest));

            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_Activity_UseCDKey>(CMD_Activity.CMD_SC_Activity_UseCDKey,
                    RespUseCDKey));

            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_Activity_GetPrizedAchList>(CMD_Activity.CMD_SC_Activity_GetPrizedAchList,
                    RespGetPrizedAchList));

            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_Activity_PrizeAch>(CMD_Activity.CMD_SC_Activity_PrizeAch,
                    RespPrizeAch));
        }

        /// <summary>
        /// Resets per-session state. After this, GetStatus reports no achievement as Received until
        /// a new prized list arrives.
        /// </summary>
        public override void Sweep()
        {
            base.Sweep();

            mDailyQuest.Sweep();
            mPrizedAchList.Clear();
        }

        // 每日任务
        private DailyQuestEntity mDailyQuest = new DailyQuestEntity();
        /// <summary>
        /// Returns the instance that RespGetDailyQuest parses into in place, so a held reference
        /// sees later server updates.
        /// </summary>
        public DailyQuestEntity DailyQuest
        {
            get { return mDailyQuest; }
        }

        // 成就
        public List<AchInfo> GetInfosByCat(string cat)
        {
            // Category matching is exact string equality on Cat.
            List<AchInfo> list = GetAchInfos(x => x.Cat == cat);
            return list;
        }

        /// <summary>
        /// Walks every row of the achievement config map and keeps the rows the filter accepts. The
        /// order follows the map's Values enumeration, and when nothing matches the result is an
        /// empty list rather than null.
        /// </summary>
        public List<AchInfo> GetAchInfos(Func<AchInfo, bool> filter)
        {
            List<AchInfo> list = new List<AchInfo>();

            var cfgMap = Singleton<AchCfgCollection>.Instance.GetCfgMap();
            foreach (AchInfo item in cfgMap.Values)
            {
                if (filter(item))
                {
                    list.Add(item);
                }
            }

            return list;
        }

        /// <summary>
        /// Received takes precedence: an id in the claimed list is Received even if its item count
        /// still meets the target. Otherwise the count decides. For example, with ToNum 5, holding
        /// 7 gives ReceiveAble and holding 4 gives ReceiveDisable.
        /// </summary>
        public AchStatus GetStatus(int achId)
        {
            if (mPrizedAchList.Contains(achId))
            {
                return AchStatus.Received;
            }

            int curCnt;
            int needCnt;
            bool checkOk = CheckCondi(achId, out curCnt, out needCnt);
            if (checkOk)
            {
                return AchStatus.ReceiveAble;
            }
            else
            {
                return AchStatus.ReceiveDisable;
            }
        }

        /// <summary>
        /// Progress is the player's count of the achievement's RefItemId item, and the condition
        /// holds once that count reaches ToNum, so equality already passes. achId must be a
        /// configured achievement, because the looked-up row is dereferenced directly. Both counts
        /// are returned through the out parameters for display.
        /// </summary>
        public bool CheckCondi(int achId, out int curCnt, out int needCnt)
        {
            AchInfo achInfo = Singleton<AchCfgCollection>.Instance.GetCfgRow(achId);
            curCnt = Singleton<ItemSvc>.Instance.ItemPool.GetItemCntByTid(achInfo.RefItemId);
            needCnt = achInfo.ToNum;
            return curCnt >= needCnt;
        }

        public event Action<SC_Activity_PrizeAch> PrizeAchEvent;
        /// <summary>
        /// The request carries no achievement id. The id of the achievement that was granted comes
        /// back in the response's AchId.
        /// </summary>
        public void ReqPrizeAch()
        {
            CS_Activity_PrizeAch cs = new CS_Activity_PrizeAch();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Activity.CMD_CS_Activity_PrizeAch, cs);
        }

        private void RespPrizeAch(SocketSvc socketSvc, string cmdId, SC_Activity_PrizeAch protoData)
        {
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
            else
            {
                // Appending locally lets GetStatus report Received without refetching the whole
                // list.
                mPrizedAchList.Add(protoData.AchId);
            }

            // The event fires on failure as well, with the same protoData, so listeners must check
            // ErrCode themselves.
            if (PrizeAchEvent != null)
            {
                PrizeAchEvent(protoData);
            }
        }

        /// <summary>
        /// Ids of achievements already claimed. Contains on this list is a linear scan.
        /// </summary>
        private List<int> mPrizedAchList = new List<int>();
        public void ReqGetPrizedAchList()
        {
            CS_Activity_GetPrizedAchList cs = new CS_Activity_GetPrizedAchList();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Activity.CMD_CS_Activity_GetPrizedAchList, cs);
        }

        private void RespGetPrizedAchList(SocketSvc socketSvc, string cmdId, SC_Activity_GetPrizedAchList protoData)
        {
            // The server's list replaces the cached one rather than merging with it. No event is
            // raised, so nothing here signals that the list has arrived.
            mPrizedAchList.Clear();
            mPrizedAchList.AddRange(protoData.AchIdList);
        }

        public void ReqGetDailyQuest()
        {
            CS_Activity_GetDailyQuest cs = new CS_Activity_GetDailyQuest();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Activity.CMD_CS_Activity_GetDailyQuest, cs);
        }

        private void RespGetDailyQuest(SocketSvc socketSvc, string cmdId, SC_Activity_GetDailyQuest protoData)
        {
            // No error check or event here; the entity is updated in place and readers pick up the
            // new data on their next access.
            this.mDailyQuest.ParseFromPb(protoData);
        }

        public event Action<SC_Activity_FinishDailyQuest> FinishDailyQuestEvent;
        public void ReqFinishDailyQuest()
        {
            CS_Activity_FinishDailyQuest cs = new CS_Activity_FinishDailyQuest();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Activity.CMD_CS_Activity_FinishDailyQuest, cs);
        }

        private void RespFinishDailyQuest(SocketSvc socketSvc, string cmdId, SC_Activity_FinishDailyQuest protoData)
        {
            // The error is reported, but execution continues, so FinishDailyQuestEvent is still
            // raised with the failing response.
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }

            if (FinishDailyQuestEvent != null)
            {
                FinishDailyQuestEvent(protoData);
            }
        }

        public event Action<SC_Activity_MatualRefreshDailyQuest> MatualRefreshDailyQuestEvent;

        public void ReqMatualRefreshDailyQuest()
        {
            CS_Activity_MatualRefreshDailyQuest cs = new CS_Activity_MatualRefreshDailyQuest();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Activity.CMD_CS_Activity_MatualRefreshDailyQuest, cs);
        }

        private void RespMatualRefreshDailyQuest(SocketSvc socketSvc, string cmdId,
            SC_Activity_MatualRefreshDailyQuest protoData)
        {
            // As with the other responses, a failed ErrCode is reported and the event is raised
            // anyway.
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }

            if (MatualRefreshDailyQuestEvent != null)
            {
                MatualRefreshDailyQuestEvent(protoData);
            }
        }

        public event Action<SC_Activity_ExtractFood> ExtractFoodEvent;
        public void ReqExtractFood()
        {
            CS_Activity_ExtractFood cs = new CS_Activity_ExtractFood();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Activity.CMD_CS_Activity_ExtractFood, cs);
        }

        private void RespExtractFood(SocketSvc socketSvc, string cmdId, SC_Activity_ExtractFood protoData)
        {
            // Error reporting and event raising are independent; subscribers see both successful
            // and failed extractions.
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }

            if (ExtractFoodEvent != null)
            {
                ExtractFoodEvent(protoData);
            }
        }

        /// <summary>
        /// Compares calendar days (year plus day of year) of the current server time and the last
        /// check-in, with both values treated as DateTime tick counts. A stored 0 means no check-in
        /// and yields false. Times two minutes apart across midnight, such as 23:59 and 00:01, have
        /// different DayOfYear values and give false.
        /// </summary>
        public bool IsCheckinToday()
        {
            long ts = Singleton<MiscSvc>.Instance.GetLastCheckinTimestamp();
            bool result = false;
            DateTime now = new DateTime(Singleton<TimeSvc>.Instance.GetCurServerTime());
            if (ts != 0)
            {
                DateTime dt = new DateTime(ts);
                if (now.Year == dt.Year && now.DayOfYear == dt.DayOfYear)
                {
                    result = true;
                }
            }

            return result;
        }

        public event Action<SC_Activity_Checkin> CheckinEvent;
        public void ReqCheckin()
        {
            CS_Activity_Checkin cs = new CS_Activity_Checkin();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Activity.CMD_CS_Activity_Checkin, cs);
        }

        private void RespCheckin(SocketSvc socketSvc, string cmdId, SC_Activity_Checkin protoData)
        {
            // A failed check-in is reported, and CheckinEvent still fires so the UI can react
            // either way.
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }

            if (CheckinEvent != null)
            {
                CheckinEvent(protoData);
            }
        }

        public event Action<SC_Activity_UseCDKey> UseCDKeyEvent;
        /// <summary>
        /// The key is sent exactly as given; no trimming or format check happens here.
        /// </summary>
        public void ReqUseCDKey(string cdkey)
        {
            CS_Activity_UseCDKey cs = new CS_Activity_UseCDKey();
            cs.CDKey = cdkey;
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Activity.CMD_CS_Activity_UseCDKey, cs);
        }

        private void RespUseCDKey(SocketSvc session, string cmdId, SC_Activity_UseCDKey protoData)
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);

            if (UseCDKeyEvent != null)
            {
                UseCDKeyEvent(protoData);
            }
        }
    }
}
