/*
 * Client-side hook state: the current and highest hook ids, the last settle times, and counts of
 * produced and dropped items keyed by Tid. Init loads all of this from server hook data and clears
 * the locally estimated production. SettleHook_ProductItems estimates production since the last
 * product settle from the per-minute rates in the hook config. GetTotalProductItems combines that
 * estimate with the server counts in a new dictionary.
 */
using System;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Protoes;
using Acme.Configs.CardMagic.Constant;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common.Extend;


namespace Acme.Blocks
{
    public class HookEntity
    {
        int mCurHookId;
        /// <summary>
        /// Config row for mCurHookId, loaded on the first Info access. Init clears it so that a
        /// changed hook id is looked up again.
        /// </summary>
        HookInfo mInfo;
        int mMyMaxHookId;
        long mLastSettleTime_ProductItems;
        long mLastSettleTime_DropItems;
        TCDict mProductItems = new TCDict();
        TCDict mDropItems = new TCDict();
        /// <summary>
        /// Locally estimated production since the last product settle. SettleHook_ProductItems
        /// overwrites it per Tid, and it is kept apart from the server counts.
        /// </summary>
        TCDict mProductItems_Client = new TCDict();

        public HookEntity()
        {
        }

        public void Init(Hook_HookData hookData)
        {
            mInfo = null;
            mCurHookId = hookData.CurHookId;
            mMyMaxHookId = hookData.MyMaxHookId;
            mLastSettleTime_ProductItems = hookData.LastSettleTime_ProductItems;
            mProductItems.Clear();
            foreach (var item in hookData.ProductItems)
            {
                mProductItems.Add(item.Tid, item.Cnt);
            }
            mDropItems.Clear();
            foreach (var item in hookData.DropItems)
            {
                mDropItems.Add(item.Tid, item.Cnt);
            }
            mProductItems_Client.Clear();
        }

        public int CurHookId
        {
            get
            {
                return mCurHookId;
            }
        }

        public HookInfo Info
        {
            get
            {
                if (mInfo == null)
                {
                    mInfo = Singleton<HookCfgCollection>.Instance.GetCfgRow(mCurHookId);
                }
                return mInfo;
            }
        }

        public int MyMaxHookId
        {
            get
            {
                return mMyMaxHookId;
            }
        }

        public long LastSettleTime_ProductItems
        {
            get
            {
                return mLastSettleTime_ProductItems;
            }
            set
            {
                mLastSettleTime_ProductItems = value;
            }
        }

        public long LastSettleTime_DropItems
        {
            get
            {
                return mLastSettleTime_DropItems;
            }
            set
            {
                mLastSettleTime_DropItems = value;
            }
        }

        public TCDict ProductItems
        {
            get
            {
                return mProductItems;
            }
        }

        public TCDict DropItems
        {
            get
            {
                return mDropItems;
            }
        }

        public TCDict ProductItems_Client
        {
            get
            {
                return mProductItems_Client;
            }
        }

        public void SettleHook_ProductItems()
        {
            HookInfo hookInfo = this.Info;
            if (hookInfo != null)
            {
                long curServerTime = Singleton<TimeSvc>.Instance.GetCurServerTime();
                // Both times are in ticks. Going through TimeSpan gives the elapsed whole seconds,
                // truncated by the cast.
                long ticks = curServerTime - mLastSettleTime_ProductItems;
                TimeSpan sp = new TimeSpan(ticks);
                int seconds = (int)sp.TotalSeconds;
                // Under two seconds nothing is updated, and any earlier estimate stays in place.
                if (seconds >= 2)
                {
                    foreach (var item in hookInfo.ProductsPerMinute)
                    {
                        // The rate is per minute, so 30 per minute over 90 seconds gives 30 / 60 *
                        // 90 = 45, and the cast truncates. The entry is replaced, not added to,
                        // because each settle recomputes from the same last settle time.
                        int addCnt = (int)(item.Cnt / 60f * seconds);
                        mProductItems_Client[item.Tid] = addCnt;
                    }
                }
            }
        }

        public TCDict GetTotalProductItems()
        {
            TCDict totalProductItems = new TCDict();
            // Built into a new TCDict, so the returned object is neither of the stored
            // dictionaries.
            totalProductItems.AddECDict(ProductItems);
            totalProductItems.AddECDict(ProductItems_Client);
            return totalProductItems;
        }

        public bool IsUnlocked(int gateId)
        {
            // Ids up to and including the highest reached count as unlocked. With MyMaxHookId 5,
            // gate 5 is unlocked and gate 6 is not.
            return gateId <= MyMaxHookId;
        }
    }
}
