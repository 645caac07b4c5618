/*
 * Mirrors the player's inventory in an ItemPool and keeps it in step with server replies. A full
 * load arrives in segments through RespGetAllItems, which empties the pool on the first segment
 * and adds the items from each segment. Later changes come through RespUpdateItems and
 * RespGetItem, and both pass each entry to UpdateItem, which creates, updates or removes one pool
 * entry. RespUpdateItems then sorts the changed ids by item type and tag and raises one change
 * event per group that is not empty; some of these also refresh red-point indicators. Selling
 * reports back through a one-shot callback instead of an event.
 */
using System;
using System.Collections.Generic;
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using System.Linq;
using Acme.Configs.CardMagic;
using Acme.Server.Common.Extend;

namespace Acme.Svc
{
    public class ItemSvc : SvcBase<ItemSvc>
    {
        /// <summary>
        /// Callback of the sell request in flight; only one is kept, so a second ReqSellItem sent
        /// before the reply replaces the first, and the earlier callback is never called.
        /// </summary>
        Action<SC_Item_SellItem> mCb_SellItem;
        ItemPool mItemPool = new ItemPool();

        public ItemSvc()
        {

        }

        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Item_GetAllItems>(CMD_Item.CMD_SC_Item_GetAllItems, this.RespGetAllItems));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Item_GetItemsByType>(CMD_Item.CMD_SC_Item_GetItemsByType, this.RespGetItemsByType));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Item_UpdateItems>(CMD_Item.CMD_SC_Item_UpdateItems, this.RespUpdateItems));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Item_GetItem>(CMD_Item.CMD_SC_Item_GetItem, this.RespGetItem));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Item_SellItem>(CMD_Item.CMD_SC_Item_SellItem, this.RespSellItem));
        }

        /// <summary>
        /// Base state is swept first, then the pool, so after a sweep the service holds no items
        /// until the next full load.
        /// </summary>
        public override void Sweep()
        {
            base.Sweep();

            mItemPool.Sweep();
        }

        public ItemPool ItemPool
        {
            get
            {
                return mItemPool;
            }
        }

        /// <summary>
        /// Returns monster cards whose Tid is below the value parsed from the literal; the bound is
        /// exclusive, so a card whose Tid equals it is left out.
        /// </summary>
        public List<MonsterCardItemEntity> GetMyKingCardList()
        {
            var maxTid = StringExtend.ParseToInt32("0x02000100");

            return this.ItemPool.GetItemList<MonsterCardItemEntity>(ItemType.MonsterCard, x =>
            {
                return x.Tid < maxTid;
            });
        }

        //获取背包物品
        public void ReqGetAllItems()
        {
            var csData = new CS_Item_GetAllItems();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Item.CMD_CS_Item_GetAllItems, csData);
        }
        private void RespGetAllItems(SocketSvc socketSvc, string cmdId, SC_Item_GetAllItems protoData)
        {
            // On an error reply the pool is left untouched, and the error is reported through
            // SysEventSvc instead of through an item event.
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                return;
            }

            // Clearing only when CurSeg is 1 lets a multi-segment load build up the pool. For
            // three segments, segment 1 clears and adds, and segments 2 and 3 only add.
            if (protoData.CurSeg == 1)
            {
                mItemPool.Sweep();
            }

            foreach (var ii in protoData.ItemCntDataList)
            {
                // Unlike UpdateItem, this path builds a new entity for every entry, without
                // looking up the pool and without removing zero counts.
                var item = ItemFactory.CreateItem<ItemEntity>(ii.Eid);
                item.Cnt = ii.Cnt;
                item.SetExtendData(ii.JStr);

                mItemPool.AddItem(item);
            }
        }


        public void ReqGetItemsByType()
        {
            var csData = new CS_Item_GetItemsByType();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Item.CMD_CS_Item_GetItemsByType, csData);
        }
        void RespGetItemsByType(SocketSvc socketSvc, string cmdId, SC_Item_GetItemsByType protoData)
        {
            throw new Exception("Depressed of RespGetItemsByType");
        }


        //更新物品
        void RespUpdateItems(SocketSvc socketSvc, string cmdId, SC_Item_UpdateItems protoData)
        {
            // Each changed id goes into at most one type list, chosen by ItemType, and also into
            // the bag list when its info carries the [BAG] tag, so one id can trigger two events.
            var resItemList = new List<long>();
            var bagItemList = new List<long>();
            var cardItemList = new List<long>();
            var kingItemList = new List<long>();
            var cardFragItemList = new List<long>();
            var runeItemList = new List<long>();
            var boxItemList = new List<long>();

            foreach (var ii in protoData.ItemCntDataList)
            {
                // UpdateItem returns the entity even when it has just been removed from the pool,
                // so a used-up item is still sorted into a list and reported.
                var item = this.UpdateItem(ii);

                var itemInfo = item.GetItemInfo();
                if (item.ItemType == ItemType.Res)
                {
                    resItemList.Add(item.Eid);
                }
                else if (item.ItemType == ItemType.MonsterCard || item.ItemType == ItemType.ComsumeCard)
                {
                    var cardInfo = itemInfo as CardItemInfo;
                    // King-category cards go to their own list and event, not to the general card
                    // one.
                    if (cardInfo.Cat == E_CardItemCat.Cat_King)
                    {
                        kingItemList.Add(item.Eid);
                    }
                    else
                    {
                        cardItemList.Add(item.Eid);
                    }
                }
                else if (item.ItemType == ItemType.CardFrag)
                {
                    cardFragItemList.Add(item.Eid);
                }
                else if (item.ItemType == ItemType.Rune)
                {
                    runeItemList.Add(item.Eid);
                }
                else if (item.ItemType == ItemType.Box)
                {
                    boxItemList.Add(item.Eid);
                }

                if (itemInfo.Tags.Contains("[BAG]"))
                {
                    bagItemList.Add(item.Eid);
                }
            }

            //处理通知方法
            if (resItemList.Count > 0)
            {
                // The cup count is read back from the pool after all updates have been applied, so
                // the player gets the final value even if the reply lists the cup more than once.
                if (resItemList.Contains(CertainItemEid.Cup))
                {
                    var cup = this.ItemPool.GetItem(CertainItemEid.Cup);
                    Singleton<PlayerSvc>.Instance.Player.SetCup(cup.Cnt);
                }

                this.RaiseResValueChangedEvent(resItemList);
            }
            // Events fire in a fixed order: resources, bag, cards, kings, fragments, runes, boxes;
            // each group fires only when it is not empty.
            if (bagItemList.Count > 0)
            {
                this.RaiseBagValueChangedEvent(bagItemList);
            }

            if (cardItemList.Count > 0)
            {
                this.RaiseCardValueChangedEvent(cardItemList);
            }
            if (kingItemList.Count > 0)
            {
                this.RaiseKingValueChangedEvent(kingItemList);
            }
            if (cardFragItemList.Count > 0)
            {
                this.RaiseCardFragValueChangedEvent(cardFragItemList);
            }
            if (runeItemList.Count > 0)
            {
                this.RaiseRuneValueChangedEvent(runeItemList);
            }
            if (boxItemList.Count > 0)
            {
                this.RaiseBoxValueChangedEvent(boxItemList);
            }
        }



        //GetItem


        public void ReqGetItem()
        {
            var csData = new CS_Item_GetItem();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Item.CMD_CS_Item_GetItem, csData);
        }

        void RespGetItem(SocketSvc socketSvc, string cmdId, SC_Item_GetItem protoData)
        {
            if (!ErrInfo.CheckIsSucc(protoData.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                return;
            }

            // Takes the same create, update or delete path as a bulk update, but raises no change
            // event and no red-point refresh for this single item.
            this.UpdateItem(protoData.ItemData);
        }

        //读取物品
        public event Action<long> ItemBeReadedEvent;
        /// <summary>
        /// A request is sent only for items still flagged new. The flag is cleared locally and the
        /// event is raised right after sending, without waiting for a reply, so repeated calls on
        /// the same item send at most one request.
        /// </summary>
        public void ReqReadItem(ItemEntity item)
        {
            if (item.IsNew)
            {
                item.IsNew = false;

                var csData = new CS_Item_ReadItem();
                csData.Eid = item.Eid;

                NetSvc.SocketSvcInstance.SendProtoData(CMD_Item.CMD_CS_Item_ReadItem, csData);

                if (ItemBeReadedEvent != null)
                    ItemBeReadedEvent(item.Eid);
            }
        }


        //出售物品
        public void ReqSellItem(long itemEid, int cnt, Action<SC_Item_SellItem> cb)
        {
            mCb_SellItem = cb;

            var csData = new CS_Item_SellItem()
            {
                EidCnt = new EC()
                {
                    Eid = itemEid,
                    Cnt = cnt
                }
            };

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Item.CMD_CS_Item_SellItem, csData);
        }
        /// <summary>
        /// The slot is cleared before the callback runs, so a callback that starts another sale can
        /// register its own callback without having it wiped afterwards.
        /// </summary>
        void RespSellItem(SocketSvc socketSvc, string cmdId, SC_Item_SellItem protoData)
        {
            var cb = mCb_SellItem;
            mCb_SellItem = null;

            if (cb != null)
                cb(protoData);
        }



        /// <summary>
        /// Example: an Eid not yet in the pool that arrives with Cnt 0 on an item that cannot
        /// overlay is created, added and then deleted at once; with Cnt 5 it is created and set to
        /// 5. For items that can overlay, a zero count is stored and the entry is kept.
        /// </summary>
        ItemEntity UpdateItem(ECJ ecj)
        {
            var item = mItemPool.GetItem(ecj.Eid);
            if (item == null)
            {
                //新建
                item = ItemFactory.CreateItem<ItemEntity>(ecj.Eid);
                mItemPool.AddItem(item);
            }

            //消耗品剩余数为0，则删除
            if (ecj.Cnt == 0 && !item.CanOverlay)
            {
                mItemPool.DeleteItem(item.Eid);
            }
            else
            {
                item.Cnt = ecj.Cnt;
                item.SetExtendData(ecj.JStr);
            }

            return item;
        }





        public event Action<List<long>> ResValueChangedEvent;
        void RaiseResValueChangedEvent(List<long> eidList)
        {
            if (ResValueChangedEvent != null)
                this.ResValueChangedEvent(eidList);
        }

        public event Action<List<long>> BagValueChangedEvent;
        /// <summary>
        /// Besides the event, every bag change refreshes the bag red point, even when nobody
        /// subscribes.
        /// </summary>
        void RaiseBagValueChangedEvent(List<long> eidList)
        {
            if (BagValueChangedEvent != null)
                this.BagValueChangedEvent(eidList);

            Singleton<RedPointSvc>.Instance.RefreshRedPoint_Bag();
        }

        public event Action<List<long>> CardValueChangedEvent;
        /// <summary>
        /// Card changes and rune changes both refresh the same card/rune red point after their own
        /// event.
        /// </summary>
        void RaiseCardValueChangedEvent(List<long> eidList)
        {
            if (CardValueChangedEvent != null)
                this.CardValueChangedEvent(eidList);

            Singleton<RedPointSvc>.Instance.RefreshRedPoint_CardRune();
        }

        public event Action<List<long>> KingValueChangedEvent;
        void RaiseKingValueChangedEvent(List<long> eidList)
        {
            if (KingValueChangedEvent != null)
                this.KingValueChangedEvent(eidList);
        }

        public event Action<List<long>> CardFragValueChangedEvent;
        void RaiseCardFragValueChangedEvent(List<long> eidList)
        {
            if (CardFragValueChangedEvent != null)
                this.CardFragValueChangedEvent(eidList);
        }

        public event Action<List<long>> RuneValueChangedEvent;
        void RaiseRuneValueChangedEvent(List<long> eidList)
        {
            if (RuneValueChangedEvent != null)
                this.RuneValueChangedEvent(eidList);

            Singleton<RedPointSvc>.Instance.RefreshRedPoint_CardRune();
        }

        public event Action<List<long>> BoxValueChangedEvent;
        void RaiseBoxValueChangedEvent(List<long> eidList)
        {
            if (BoxValueChangedEvent != null)
                this.BoxValueChangedEvent(eidList);
        }
    }
}
