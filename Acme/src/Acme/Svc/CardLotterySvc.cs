/*
 * Sends card pack draw requests and hands each reply to the callback passed with the request.
 * Every draw kind (low, high or heart, single or ten) has its own callback field, request command
 * and reply handler registered in Init, so a pending draw of one kind does not disturb another.
 * Each handler takes and clears its field before invoking it, so a stored callback runs at most
 * once. The data request instead writes the next free draw times onto the lottery entity.
 */
#region

using Acme.Blocks;
using Acme.Client.Net;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;

#endregion

namespace Acme.Svc
{
    /// <summary>
    ///     卡包
    /// </summary>
    public class CardLotterySvc : SvcBase<CardLotterySvc>
    {
        /// <summary>
        /// One pending callback per draw kind. A new request of the same kind overwrites it, and it
        /// is null when nothing is waiting.
        /// </summary>
        System.Action<SC_CardLottery_Lottery_Low> mCb_Lottery_Low;
        System.Action<SC_CardLottery_Lottery_Low_10> mCb_Lottery_Low_10;
        System.Action<SC_CardLottery_Lottery_High> mCb_Lottery_High;
        System.Action<SC_CardLottery_Lottery_High_10> mCb_Lottery_High_10;
        System.Action<SC_CardLottery_Lottery_Heart> mCb_Lottery_Heart;
        System.Action<SC_CardLottery_Lottery_Heart_10> mCb_Lottery_Heart_10;

        /// <summary>
        /// Readonly and exposed through CardLottery, so callers always see the same entity, whose
        /// fields RespGetData updates in place.
        /// </summary>
        private readonly CardLotteryEntity mCardLottery = new CardLotteryEntity();

        #region Svc自己的方法

        /// <summary>
        /// Pairs each SC reply id with its handler. The GetData handler fills the entity, while the
        /// draw handlers only forward to callbacks.
        /// </summary>
        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardLottery_GetData>(CMD_CardLottery.CMD_SC_CardLottery_GetData, RespGetData));
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardLottery_Lottery_Low>(CMD_CardLottery.CMD_SC_CardLottery_Lottery_Low,
                    RespLottery_Low));
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardLottery_Lottery_Low_10>(CMD_CardLottery.CMD_SC_CardLottery_Lottery_Low_10,
                    RespLottery_Low_10));
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardLottery_Lottery_High>(CMD_CardLottery.CMD_SC_CardLottery_Lottery_High,
                    RespLottery_High));
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardLottery_Lottery_High_10>(CMD_CardLottery.CMD_SC_CardLottery_Lottery_High_10,
                    RespLottery_High_10));
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardLottery_Lottery_Heart>(CMD_CardLottery.CMD_SC_CardLottery_Lottery_Heart,
                    RespLottery_Heart));
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_CardLottery_Lottery_Heart_10>(CMD_CardLottery.CMD_SC_CardLottery_Lottery_Heart_10,
                    RespLottery_Heart_10));
        }

        public override void Sweep()
        {
            // Only the base cleanup runs; the lottery entity and any pending callbacks are kept.
            base.Sweep();
        }

        #endregion

        #region data

        public CardLotteryEntity CardLottery
        {
            get { return mCardLottery; }
        }

        #endregion

        #region ReqGetData

        public void ReqGetData()
        {
            // The request has no fields; the reply carries both next free times.
            var pbData = new CS_CardLottery_GetData();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardLottery.CMD_CS_CardLottery_GetData, pbData);
        }

        private void RespGetData(SocketSvc session, string cmdId, SC_CardLottery_GetData pbdata)
        {
            // Each time arrives as a long that the DateTime(long) constructor reads as ticks,
            // giving an unspecified-kind DateTime. A value of 0 yields DateTime.MinValue, and an
            // out-of-range value throws.
            mCardLottery.NextFreeTime_Lottery_Low = new System.DateTime(pbdata.NextFreeTime_Lottery_Low);
            mCardLottery.NextFreeTime_Lottery_High = new System.DateTime(pbdata.NextFreeTime_Lottery_High);
        }

        #endregion

        #region ReqLottery_Low

        /// <summary>
        /// Stores cb before sending so RespLottery_Low can find it. Calling again before the reply
        /// replaces the earlier callback, which then never runs.
        /// </summary>
        public void ReqLottery_Low(System.Action<SC_CardLottery_Lottery_Low> cb)
        {
            mCb_Lottery_Low = cb;
            var pbData = new CS_CardLottery_Lottery_Low();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardLottery.CMD_CS_CardLottery_Lottery_Low, pbData);
        }

        /// <summary>
        /// Without a stored callback the reply is ignored. No error code is checked, so the
        /// callback receives failures too.
        /// </summary>
        private void RespLottery_Low(SocketSvc session, string cmdId, SC_CardLottery_Lottery_Low pbdata)
        {
            if (mCb_Lottery_Low != null)
            {
                // Copying and clearing before invoking lets the callback start another low draw
                // without its new callback being wiped.
                System.Action<SC_CardLottery_Lottery_Low> cb = mCb_Lottery_Low;
                mCb_Lottery_Low = null;
                cb(pbdata);
            }
        }

        #endregion

        #region ReqLottery_Low_10

        /// <summary>
        /// Ten-draw variant with its own field, so a single low draw and a ten low draw can both be
        /// pending.
        /// </summary>
        public void ReqLottery_Low_10(System.Action<SC_CardLottery_Lottery_Low_10> cb)
        {
            mCb_Lottery_Low_10 = cb;
            var pbData = new CS_CardLottery_Lottery_Low_10();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardLottery.CMD_CS_CardLottery_Lottery_Low_10, pbData);
        }

        private void RespLottery_Low_10(SocketSvc session, string cmdId, SC_CardLottery_Lottery_Low_10 pbdata)
        {
            if (mCb_Lottery_Low_10 != null)
            {
                System.Action<SC_CardLottery_Lottery_Low_10> cb = mCb_Lottery_Low_10;
                mCb_Lottery_Low_10 = null;
                cb(pbdata);
            }
        }

        #endregion

        #region ReqLottery_High

        /// <summary>
        /// Same store-then-send pattern for the single high draw, using mCb_Lottery_High.
        /// </summary>
        public void ReqLottery_High(System.Action<SC_CardLottery_Lottery_High> cb)
        {
            mCb_Lottery_High = cb;
            var pbData = new CS_CardLottery_Lottery_High();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardLottery.CMD_CS_CardLottery_Lottery_High, pbData);
        }

        private void RespLottery_High(SocketSvc session, string cmdId, SC_CardLottery_Lottery_High pbdata)
        {
            if (mCb_Lottery_High != null)
            {
                System.Action<SC_CardLottery_Lottery_High> cb = mCb_Lottery_High;
                mCb_Lottery_High = null;
                cb(pbdata);
            }
        }

        #endregion

        #region ReqLottery_High_10

        /// <summary>
        /// Ten high draws, tracked separately from the single high draw.
        /// </summary>
        public void ReqLottery_High_10(System.Action<SC_CardLottery_Lottery_High_10> cb)
        {
            mCb_Lottery_High_10 = cb;
            var pbData = new CS_CardLottery_Lottery_High_10();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardLottery.CMD_CS_CardLottery_Lottery_High_10, pbData);
        }

        private void RespLottery_High_10(SocketSvc session, string cmdId, SC_CardLottery_Lottery_High_10 pbdata)
        {
            if (mCb_Lottery_High_10 != null)
            {
                System.Action<SC_CardLottery_Lottery_High_10> cb = mCb_Lottery_High_10;
                mCb_Lottery_High_10 = null;
                cb(pbdata);
            }
        }

        #endregion

        #region ReqLottery_Heart

        /// <summary>
        /// Heart draw, paired with RespLottery_Heart through mCb_Lottery_Heart.
        /// </summary>
        public void ReqLottery_Heart(System.Action<SC_CardLottery_Lottery_Heart> cb)
        {
            mCb_Lottery_Heart = cb;
            var pbData = new CS_CardLottery_Lottery_Heart();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardLottery.CMD_CS_CardLottery_Lottery_Heart, pbData);
        }

        private void RespLottery_Heart(SocketSvc session, string cmdId, SC_CardLottery_Lottery_Heart pbdata)
        {
            if (mCb_Lottery_Heart != null)
            {
                System.Action<SC_CardLottery_Lottery_Heart> cb = mCb_Lottery_Heart;
                mCb_Lottery_Heart = null;
                cb(pbdata);
            }
        }

        #endregion

        #region ReqLottery_Heart_10

        public void ReqLottery_Heart_10(System.Action<SC_CardLottery_Lottery_Heart_10> cb)
        {
            mCb_Lottery_Heart_10 = cb;
            var pbData = new CS_CardLottery_Lottery_Heart_10();

            NetSvc.SocketSvcInstance.SendProtoData(CMD_CardLottery.CMD_CS_CardLottery_Lottery_Heart_10, pbData);
        }

        /// <summary>
        /// Follows the same take, clear and invoke order as the other draw handlers.
        /// </summary>
        private void RespLottery_Heart_10(SocketSvc session, string cmdId, SC_CardLottery_Lottery_Heart_10 pbdata)
        {
            if (mCb_Lottery_Heart_10!=null)
            {
                System.Action<SC_CardLottery_Lottery_Heart_10> cb = mCb_Lottery_Heart_10;
                mCb_Lottery_Heart_10 = null;
                cb(pbdata);
            }
        }

        #endregion
    }
}
