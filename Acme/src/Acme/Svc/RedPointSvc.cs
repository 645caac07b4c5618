using System;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Server.Common;

namespace Acme.Svc
{
    /// <summary>
    /// Tells the red-point views when to look again. Mail and friend views count for themselves;
    /// the bag, card and rune tabs show a point while the inventory holds a new (unread) item of
    /// their kind.
    /// </summary>
    public class RedPointSvc : SvcBase<RedPointSvc>
    {
        public RedPointSvc()
        {
        }

        public override void Init()
        {
            Singleton<ItemSvc>.Instance.ItemBeReadedEvent += OnItemSvc_ItemBeReaded;
        }

        public event Action RedPointEvent_Bag;
        public event Action RedPointEvent_CardRune;
        public event Action RedPointEvent_Mail;
        public event Action RedPointEvent_Friend;
        public event Action RedPointEvent_FuncBar;
        public event Action RedPointEvent_MainFootBarView;

        public void RefreshRedPoint_Bag()
        {
            if (RedPointEvent_Bag != null)
                RedPointEvent_Bag();
            if (RedPointEvent_MainFootBarView != null)
                RedPointEvent_MainFootBarView();
        }

        public void RefreshRedPoint_CardRune()
        {
            if (RedPointEvent_CardRune != null)
                RedPointEvent_CardRune();
            if (RedPointEvent_MainFootBarView != null)
                RedPointEvent_MainFootBarView();
        }

        public void RefreshRedPoint_Mail()
        {
            if (RedPointEvent_Mail != null)
                RedPointEvent_Mail();
            if (RedPointEvent_FuncBar != null)
                RedPointEvent_FuncBar();
        }

        public void RefreshRedPoint_Friend()
        {
            if (RedPointEvent_Friend != null)
                RedPointEvent_Friend();
            if (RedPointEvent_FuncBar != null)
                RedPointEvent_FuncBar();
        }

        /// <summary>
        /// Bag items are those tagged [BAG], as ItemSvc sorts them.
        /// </summary>
        public bool Check_BagTab()
        {
            return HasNewItem(x => x.GetItemInfo().Tags.Contains("[BAG]"));
        }

        public bool Check_CardTab()
        {
            return HasNewItem(x => x.ItemType == ItemType.MonsterCard || x.ItemType == ItemType.ComsumeCard);
        }

        public bool Check_RuneTab()
        {
            return HasNewItem(x => x.ItemType == ItemType.Rune);
        }

        private bool HasNewItem(Func<ItemEntity, bool> filter)
        {
            return Singleton<ItemSvc>.Instance.ItemPool.GetFirstItem(x => x.IsNew && filter(x)) != null;
        }

        /// <summary>
        /// A read item is no longer new, so every tab that could have shown it looks again.
        /// </summary>
        private void OnItemSvc_ItemBeReaded(long eid)
        {
            RefreshRedPoint_Bag();
            RefreshRedPoint_CardRune();
        }
    }
}
