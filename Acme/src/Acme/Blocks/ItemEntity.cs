/*
 * Base class for inventory items. Each item wraps its ItemInfo config record and has an entity id
 * (Eid), a count and a "new" flag. Tid, ItemType, CanUse and CanOverlay all read through to the
 * config, so they never change for an item. Subclasses override SetExtendData to read more fields
 * from the same JSON string.
 */
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;

namespace Acme.Blocks
{
    /// <summary>
    /// 物品实体基类
    /// </summary>
    public class ItemEntity 
    {
        protected long mEid;
        protected ItemInfo mItemInfo;
        /// <summary>
        /// Set from the "IsNew" key by SetExtendData or through IsNew.
        /// </summary>
        protected bool mIsNewItem;
        /// <summary>
        /// Starts at 1, so an item whose count is never set counts as a single unit.
        /// </summary>
        protected int mCnt = 1;

        #region 构造方法
        public ItemEntity(ItemInfo info)
        {
            mItemInfo = info;
            // Starts with the base entity id for this template. ItemFactory.CreateItem(long) later
            // replaces it with the exact eid it was given.
            this.Eid =  ItemInfo.GetBaseEid(mItemInfo.Tid);
        }

        #endregion

        #region 属性
        public int Tid
        {
            get
            {
                return mItemInfo.Tid;
            }
        }

        public ItemType ItemType
        {
            get
            {
                return mItemInfo.ItemType;
            }
        }

        public long Eid
        {
            get
            {
                return mEid;
            }
            set
            {
                mEid = value;
            }
        }

        public int Cnt
        {
            get
            {
                return mCnt;
            }
            set
            {
                mCnt = value;
            }
        }

        /// <summary>
        /// 是否可以使用
        /// </summary>
        public bool CanUse
        {
            get
            {
                ItemInfo ii = this.GetItemInfo();
                return ii.CanUse;
            }
        }

        /// <summary>
        /// 是否可覆盖
        /// </summary>
        public bool CanOverlay
        {
            get
            {
                ItemInfo ii = this.GetItemInfo();
                return ii.CanOverlay;
            }
        }

        public bool IsNew
        {
            get { return mIsNewItem; }
            set { mIsNewItem = value; }
        }
        #endregion

        #region 公共方法
        public ItemInfo GetItemInfo()
        {
            return mItemInfo;
         }

        /// <summary>
        /// Uses an "as" cast, so it returns null when the config is not of the requested type
        /// instead of throwing.
        /// </summary>
        public TItemInfo GetItemInfo<TItemInfo>() where TItemInfo : ItemInfo
        {
            return this.GetItemInfo() as TItemInfo;
        }

        /// <summary>
        /// Expects a JSON object string. Subclasses call this first and then read their own keys
        /// from the same string.
        /// </summary>
        public virtual void SetExtendData(string extendData)
        {
            JObject o = Newtonsoft.Json.JsonConvert.DeserializeObject<JObject>(extendData);
            this.mIsNewItem = o.GetValue<bool>("IsNew");
        }

        
        #endregion
    }
}
