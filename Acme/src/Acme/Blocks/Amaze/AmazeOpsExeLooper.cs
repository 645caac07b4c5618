/*
 * Runs queued maze ops one at a time and waits after each for its OpDuration, counted down by the
 * frame time passed to Update. Two queues feed it. The cache list, filled by AmazeMap.CacheOp,
 * always goes first; the waiting list gives up one op at a time, and only when the cache is empty.
 * Each list is touched only under its own lock object.
 */
using System.Collections.Generic;
using System.Linq;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;
using Acme.Server.Common;


namespace Acme.Blocks.Amaze
{
    /// <summary>
    /// 迷宫操作执行循环处理
    /// </summary>
    public class AmazeOpsExeLooper
    {
        List<AmazeOp> mWaitingOpList = new List<AmazeOp>();
        List<AmazeOp> mCacheOpList = new List<AmazeOp>();
        object mLock_WaitingOpList = new object();
        object mLock_CacheOpList = new object();
        bool mIsStoped = false;

        /// <summary>
        /// Time left before the next op may start; it can go negative.
        /// </summary>
        float mOpDuration = 0;

        public AmazeOpsExeLooper()
        {

        }

        /// <summary>
        /// Each loop pass subtracts deltaTime again. Starting from 0 with deltaTime 0.1 and an op
        /// of duration 0.5, the op runs and the next pass leaves 0.4 to wait. Ops of duration 0 run
        /// back to back in one Update. When time remains, ops already taken from the cache go back
        /// to the cache's front, keeping their order.
        /// </summary>
        public void Update(float deltaTime)
        {
            if (mIsStoped) return;

            List<AmazeOp> opList = new List<AmazeOp>();
            while (true)
            {
                mOpDuration -= deltaTime;
                if (mOpDuration > 0)
                {
                    if (opList.Count > 0)
                        InsertToCacheOpList(opList);
                    return;
                }

                // Ops cached while the previous op ran are placed ahead of the ones still held
                // locally.
                FillFromCache(opList);
                if (opList.Count == 0)
                    FillFromWating(opList);

                if (opList.Count > 0)
                {
                    var opItem = opList.First();
                    mOpDuration = opItem.OpDuration;
                    opList.RemoveAt(0);
                    opItem.Run();
                }
                else
                    break;
            }
        }

        public void AddToWaitingOp(AmazeOp op)
        {
            var opList = new List<AmazeOp>();
            opList.Add(op);
            AddToWaitingOpList(opList);
        }

        public void AddToWaitingOpList(List<AmazeOp> ops)
        {
            lock (mLock_WaitingOpList)
            {
                mWaitingOpList.AddRange(ops);
            }
        }

        public void AddToCacheOp(AmazeOp op)
        {
            var opList = new List<AmazeOp>();
            opList.Add(op);
            AddToCacheOpList(opList);
        }

        public void AddToCacheOpList(List<AmazeOp> ops)
        {
            if (ops == null) return;

            lock (mLock_CacheOpList)
            {
                mCacheOpList.AddRange(ops);
            }
        }

        public void InsertToCacheOp(AmazeOp op)
        {
            var opList = new List<AmazeOp>();
            opList.Add(op);
            InsertToCacheOpList(opList);
        }

        public void InsertToCacheOpList(List<AmazeOp> ops)
        {
            lock (mLock_CacheOpList)
            {
                mCacheOpList.InsertRange(0, ops);
            }
        }


        /// <summary>
        /// Once set, Update does nothing; no method here clears it.
        /// </summary>
        public void Stop()
        {
            mIsStoped = true;
        }

        #region 私有方法
        private List<AmazeOp> FillFromCache(List<AmazeOp> opList)
        {
            lock (mLock_CacheOpList)
            {
                opList.InsertRange(0, mCacheOpList);
                mCacheOpList.Clear();
            }

            return opList;
        }

        private List<AmazeOp> FillFromWating(List<AmazeOp> opList)
        {

            lock (mLock_WaitingOpList)
            {
                if (mWaitingOpList.Count > 0)
                {
                    opList.Add(mWaitingOpList.First());
                    mWaitingOpList.RemoveAt(0);
                }
            }

            return opList;
        }
        #endregion
    }
}
