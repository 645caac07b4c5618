/*
 * Runs queued game operations from two lists, each with its own lock so operations can be added
 * from elsewhere. The cache list has priority: before each run, all cached operations move to the
 * front of the pending batch. Only when nothing is pending is one operation taken from the waiting
 * list. Update loops until both lists are empty, and Stop only takes effect at the next Update.
 */
using System.Collections.Generic;
using System.Linq;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;

/// <summary>
/// Operation执行者
/// </summary>
internal class OpsExeLooper
{
    private bool mIsStoped;
    private List<OpBase> mWaitingOpList = new List<OpBase>();
    private List<OpBase> mCacheOpList = new List<OpBase>();

    private object mLock_WaitingOpList = new object();
    private object mLock_CacheOpList = new object();

    public OpsExeLooper()
    {
    }

    public void Update()
    {
        if (mIsStoped) { return; }

        List<OpBase> opList = new List<OpBase>();

        while (true)
        {
            // Cached ops are pulled in before each run, so ops cached by a running op go first;
            // e.g. running A from [A,B] after it caches C gives the order C, B.
            FillFromCache(opList);

            if (opList.Count == 0)
            {
                FillFromWating(opList);
            }

            if (opList.Count == 0) { break; }
            OpBase op = opList.First();
            opList.RemoveAt(0);

            RunOp(op);
        }
    }

    public void AddToWaitingOpList(params OpBase[] ops)
    {
        lock (mLock_WaitingOpList)
        {
            mWaitingOpList.AddRange(ops);
        }
    }

    public void AddToCacheOpList(params OpBase[] ops)
    {
        if (ops == null) { return; }
        lock (mLock_CacheOpList)
        {
            mCacheOpList.AddRange(ops);
        }
    }

    /// <summary>
    /// Inserting at index 0 places these ahead of ops already cached.
    /// </summary>
    public void InsertToCacheOpList(params OpBase[] ops)
    {
        lock (mLock_CacheOpList)
        {
            mCacheOpList.InsertRange(0, ops);
        }
    }

    public void Stop()
    {
        mIsStoped = true;
    }

    private List<OpBase> FillFromCache(List<OpBase> opList)
    {
        lock (mLock_CacheOpList)
        {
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
                // Only one waiting op is taken per pass, so the cached ops it produces run before
                // the next waiting op.
                opList.Add(mWaitingOpList.First());
                mWaitingOpList.RemoveAt(0);
            }
        }
        return opList;
    }

    private void RunOp(OpBase op)
    {
        // Ops marked IsSkipRun are dequeued and dropped without running.
        if (!op.IsSkipRun)
        {
            op.Run();
        }
    }
}
