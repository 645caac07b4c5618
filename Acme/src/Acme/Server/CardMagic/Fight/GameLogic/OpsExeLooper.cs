/*
 * Drains fight operations on each Update from three lock-protected lists. Each pass runs every
 * priority op, then puts the whole cache in front of the current batch. Only when the batch is
 * still empty does it pull a single waiting op. One batch op runs per pass, so ops cached while
 * running go ahead of the rest of the batch and of any later waiting op. The loop ends when
 * nothing is left or Stop has been called.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class OpsExeLooper
    {
        /// <summary>
        /// Once set, it is never reset; Update returns at once and a running loop exits on its next
        /// pass.
        /// </summary>
        bool mIsStoped = false;
        int mRemainPassSpeedTimeCnt = 0;

        /// <summary>
        /// External input, taken one op at a time and only when the batch and cache are empty.
        /// </summary>
        List<OpBase> mWaitingOpList = new List<OpBase>();
        /// <summary>
        /// Ops produced while running; the whole list is moved into the batch on every pass.
        /// </summary>
        List<OpBase> mCacheOpList = new List<OpBase>();
        /// <summary>
        /// Filled only through the private InsertToPriOpList and run ahead of everything on each
        /// pass.
        /// </summary>
        List<OpBase> mPriOpList = new List<OpBase>();

        /// <summary>
        /// There is one lock per list, so other threads can add to one list while the loop drains
        /// another.
        /// </summary>
        object mLock_WaitingOpList = new object();
        object mLock_CacheOpList = new object();
        object mLock_PriOpList = new object();

        public OpsExeLooper()
        {

        }

        public void Start()
        {
            return;
        }

        public void Stop()
        {
            mIsStoped = true;
        }

        public void Update()
        {
            if (mIsStoped)
            {
                return;
            }

            Loop();
           
        }

        public void AddToWaitingOp(OpBase op)
        {
            List<OpBase> ops = new List<OpBase>();
            ops.Add(op);
            AddToWaitingOpList(ops);
        }

        public void AddToWaitingOpList(List<OpBase> ops)
        {
            lock (mLock_WaitingOpList)
            {
                mWaitingOpList.AddRange(ops);
            }
        }

        public void AddToCacheOp(OpBase op)
        {
            List<OpBase> ops = new List<OpBase>();
            ops.Add(op);
            AddToCacheOpList(ops);
        }

        public void AddToCacheOpList(List<OpBase> ops)
        {
            // Only this adder ignores null; AddRange(null) in the other adders throws.
            if (ops == null)
            {
                return;
            }

            lock (mLock_CacheOpList)
            {
                mCacheOpList.AddRange(ops);
            }
        }

        public void InsertToCacheOp(OpBase op)
        {
            List<OpBase> ops = new List<OpBase>();
            ops.Add(op);
            InsertToCacheOpList(ops);
        }

        public void InsertToCacheOpList(List<OpBase> ops)
        {
            lock (mLock_CacheOpList)
            {
                // Places these ops ahead of everything already cached, keeping their given order.
                mCacheOpList.InsertRange(0, ops);
            }
        }

        private void InsertToPriOpList(OpBase op)
        {
            lock (mLock_PriOpList)
            {
                mPriOpList.Add(op);
            }
        }

        private List<OpBase> FillFromCache(List<OpBase> opList)
        {
            lock (mLock_CacheOpList)
            {
                // The cache goes to the front of the batch. For example, a batch [C,D] with cache
                // [X] becomes [X,C,D], so newly cached ops preempt the rest of the batch.
                opList.InsertRange(0, mCacheOpList);
                mCacheOpList.Clear();
            }

            return opList;
        }

        private List<OpBase> FillFromWating(List<OpBase> opList)
        {
            lock (mLock_WaitingOpList)
            {
                if (mWaitingOpList.Count > 0)
                {
                    // Taking just one waiting op lets all of its cached follow-ups finish before
                    // the next waiting op starts.
                    opList.Add(mWaitingOpList.First());
                    mWaitingOpList.RemoveAt(0);
                }
            }

            return opList;
        }

        private List<OpBase> FillPriOpList(List<OpBase> opList)
        {
            lock (mLock_PriOpList)
            {
                opList.AddRange(mPriOpList);
                mPriOpList.Clear();
            }

            return opList;
        }

        private void Loop()
        {
            List<OpBase> curOpList = new List<OpBase>();
            List<OpBase> priOpList = new List<OpBase>();
            
            while (true)
            {
                // Checked on every pass, so a Stop made by a running op takes effect at once; ops
                // left in the local batch are discarded.
                if (mIsStoped)
                {
                    break;
                }

                FillPriOpList(priOpList);
                foreach (OpBase op in priOpList)
                {
                    RunOp(op);
                }

                priOpList.Clear();

                FillFromCache(curOpList);
                if (curOpList.Count == 0)
                {
                    FillFromWating(curOpList);
                }

                // Nothing is pending anywhere, so this Update's work is done.
                if (curOpList.Count <= 0)
                {
                    break;
                }

                OpBase cop = curOpList.First();
                curOpList.RemoveAt(0);
                RunOp(cop);
            }
        }

        private void RunOp(OpBase op)
        {
            // Skipped ops are consumed without running.
            if (!op.IsSkipRun)
            {
                op.Run();
            }
        }

    }
}
