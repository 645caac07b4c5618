/*
 * Client side of the in-game store. It requests goods lists and purchases over the socket and
 * keeps two local catalogs: common goods and KK goods. Init registers the response handlers. List
 * responses rebuild a catalog, element updates patch one entry in place, and each response is
 * passed on through a matching event. The getters return new lists, so adding to or removing from
 * a returned list leaves the catalog untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Server.Common.Err;
using Acme.Client;
using Acme.Server.Common;

namespace Acme.Svc
{
    public class StoreSvc : SvcBase<StoreSvc>
    {
        List<GoodsEntity> mCommonGoodsList = new List<GoodsEntity>();
        /// <summary>
        /// A null filter keeps every item.
        /// </summary>
        public List<GoodsEntity> GetCommonGoodsList(Func<GoodsEntity, bool> filter = null)
        {
            List<GoodsEntity> retList = new List<GoodsEntity>();
            foreach (GoodsEntity item in mCommonGoodsList)
            {
                if(null == filter || filter(item))
                {
                    retList.Add(item);
                }
            }
            return retList;
        }
        public GoodsEntity GetCommonGoods(int goodsId)
        {
            // Returns null when no goods has this id. If ids repeat, the first match wins.
            return mCommonGoodsList.FirstOrDefault((GoodsEntity x) => { return x.Info.GoodsId == goodsId; });
        }

        List<RdGoodsEntity> mKKGoodsList = new List<RdGoodsEntity>();
        public List<RdGoodsEntity> GetKKGoodsList(Func<RdGoodsEntity, bool> filter = null)
        {
            List<RdGoodsEntity> retList = new List<RdGoodsEntity>();
            foreach (RdGoodsEntity item in mKKGoodsList)
            {
                if (null == filter || filter(item))
                {
                    retList.Add(item);
                }
            }
            return retList;
        }

        /// <summary>
        /// Only money type 1 counts as RMB; any other value returns false.
        /// </summary>
        public static bool IsRMB(int moneyType)
        {
            return moneyType == 1;
        }

        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Store_GetCommonGoodsList>(CMD_Store.CMD_SC_Store_GetCommonGoodsList, RespGetCommonGoodsList));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Store_GetKKGoodsList>(CMD_Store.CMD_SC_Store_GetKKGoodsList, RespGetKKGoodsList));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Store_Buy>(CMD_Store.CMD_SC_Store_Buy, RespBuy));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Store_GetOrderId>(CMD_Store.CMD_SC_Store_GetOrderId, RespGetOrderId));
            
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Store_UpdCommonGoodsElem>(CMD_Store.CMD_SC_Store_UpdCommonGoodsElem, RespUpdCommonGoodsElem));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Store_UpdKKGoodsElem>(CMD_Store.CMD_SC_Store_UpdKKGoodsElem, RespUpdKKGoodsElem));
        }

        public override void Sweep()
        {
            base.Sweep();

            mCommonGoodsList.Clear();
        }

        public event Action<SC_Store_GetCommonGoodsList> GetCommonGoodsListEvent;
        void RaiseGetCommonGoodsListEvent(SC_Store_GetCommonGoodsList pb)
        {
            if (null != GetCommonGoodsListEvent) GetCommonGoodsListEvent(pb);
        }
        public void ReqGetCommonGoodsList()
        {
            CS_Store_GetCommonGoodsList pb = new CS_Store_GetCommonGoodsList();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Store.CMD_CS_Store_GetCommonGoodsList, pb);
        }
        void RespGetCommonGoodsList(SocketSvc session, string cmdId, SC_Store_GetCommonGoodsList pb)
        {
            // On error the old catalog is left as it is, but the event below still fires, so
            // listeners can check pb.ErrCode.
            if (ErrInfo.CheckIsSucc(pb.ErrCode))
            {
                mCommonGoodsList.Clear();
                foreach (Store_GoodsData item in pb.GoodsList)
                {

                    mCommonGoodsList.Add(new GoodsEntity(item));
                }
            }
            else
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(pb.ErrCode);
            }
            RaiseGetCommonGoodsListEvent(pb);
        }

        public event Action<SC_Store_UpdCommonGoodsElem> UpdCommonGoodsElemEvent;
        void RaiseUpdCommonGoodsElemEvent(SC_Store_UpdCommonGoodsElem pb)
        {
            if (null != UpdCommonGoodsElemEvent) UpdCommonGoodsElemEvent(pb);
        }
        void RespUpdCommonGoodsElem(SocketSvc session, string cmdId, SC_Store_UpdCommonGoodsElem pb)
        {
            // Goods missing from the catalog are not added. The update event is raised either way,
            // so listeners cannot assume the catalog changed.
            GoodsEntity goods = mCommonGoodsList.FirstOrDefault((GoodsEntity x) => { return x.Info.GoodsId == pb.GoodsElem.GoodsId; });
            if (null != goods)
            {
                goods.UpdateData(pb.GoodsElem);
            }

            RaiseUpdCommonGoodsElemEvent(pb);
        }

        public event Action<SC_Store_UpdKKGoodsElem> UpdKKGoodsElemEvent;
        void RaiseUpdKKGoodsElemEvent(SC_Store_UpdKKGoodsElem pb)
        {
            if (null != UpdKKGoodsElemEvent) UpdKKGoodsElemEvent(pb);
        }
        void RespUpdKKGoodsElem(SocketSvc session, string cmdId, SC_Store_UpdKKGoodsElem pb)
        {
            
            // Same rule as the common update: unknown ids are ignored but still announced.
            RdGoodsEntity goods = mKKGoodsList.FirstOrDefault((RdGoodsEntity x) => { return x.Info.GoodsId == pb.GoodsElem.GoodsId; });
            if (null != goods)
            {
                goods.UpdateData(pb.GoodsElem);
            }

            RaiseUpdKKGoodsElemEvent(pb);
        }

        public event Action<SC_Store_GetKKGoodsList> GetKKGoodsListEvent;
        void RaiseGetKKGoodsListEvent(SC_Store_GetKKGoodsList pb)
        {
            if(null != GetKKGoodsListEvent) GetKKGoodsListEvent(pb);
        }
        public void ReqGetKKGoodsList()
        {
            CS_Store_GetKKGoodsList pb = new CS_Store_GetKKGoodsList();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Store.CMD_CS_Store_GetKKGoodsList, pb);
        }
        void RespGetKKGoodsList(SocketSvc session, string cmdId, SC_Store_GetKKGoodsList pb)
        {
            if (ErrInfo.CheckIsSucc(pb.ErrCode))
            {
                mKKGoodsList.Clear();
                foreach (Store_RdGoodsData item in pb.GoodsList)
                {
                    // Each server row is paired with its static config row, looked up by GoodsId
                    // in KKStoreCfgCollection.
                    RdGoodsInfo info = Singleton<KKStoreCfgCollection>.Instance.GetCfgRow(item.GoodsId);
                    mKKGoodsList.Add(new RdGoodsEntity(info, item));
                }
                // Unlike the common list, this event fires only on success. Errors reach listeners
                // only through SysEventSvc.
                RaiseGetKKGoodsListEvent(pb);
            }
            else
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(pb.ErrCode);
            }
        }

        public event Action<SC_Store_Buy> BuyEvent;
        void RaiseBuyEvent(SC_Store_Buy pb)
        {
            if (null != BuyEvent)
            {
                BuyEvent(pb);
            }
        }
        public void ReqBuy(GoodsInfo goodsInfo)
        {
            // Always buys a quantity of one. The store type is taken from the goods' config row.
            CS_Store_Buy pb = new CS_Store_Buy { GoodsId = goodsInfo.GoodsId, Cnt = 1, StoreType = (int)goodsInfo.StoretType };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Store.CMD_CS_Store_Buy, pb);
        }
        void RespBuy(SocketSvc session, string cmdId, SC_Store_Buy pb)
        {
            if (!ErrInfo.CheckIsSucc(pb.ErrCode))
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(pb.ErrCode);
            }
            else
            {
                // The price passed to U8SDKInterface comes from the common store config, not from
                // the server reply. If no row matches pb.GoodsId, nothing is reported.
                GoodsInfo info = Singleton<CommonStoreCfgCollection>.Instance.GetCfgRow(pb.GoodsId);
                if(null != info)
                {
                    int price = info.GetPrice();
                    U8SDKInterface.Instance.Ana_Buy(pb.GoodsId.ToString(), 1, price);
                }
            }

            // Raised on both success and failure, after any error event.
            RaiseBuyEvent(pb);
        }

        public event Action<SC_Store_GetOrderId> GetOrderIdEvent;
        void RaiseOrderIdEvent(SC_Store_GetOrderId pb)
        {
            if (null != GetOrderIdEvent)
            {
                GetOrderIdEvent(pb);
            }
        }
        /// <summary>
        /// Sends the goods id and money unit; the reply is routed to RespGetOrderId.
        /// </summary>
        public void ReqGetOrderId(int goodsId, string moneyUnit)
        {
            CS_Store_GetOrderId pb = new CS_Store_GetOrderId { GoodsId = goodsId, MoneyUnit = moneyUnit };

            NetSvc.SocketSvcInstance.SendProtoData(CMD_Store.CMD_CS_Store_GetOrderId, pb);
        }
        void RespGetOrderId(SocketSvc socketSvc, string cmdId, SC_Store_GetOrderId protoData)
        {
            
        }

    }
}
