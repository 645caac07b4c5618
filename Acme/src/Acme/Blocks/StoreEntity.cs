/*
 * Models shop goods on the client. GoodsEntity pairs a config GoodsInfo with a stock count and a
 * discount percentage, and RdGoodsEntity also takes its discount from server data. Both UpdateData
 * methods throw if the message's goods id differs from the config entry. Prices come from the
 * config, and RdGoodsEntity scales them by the discount.
 */
namespace Acme.Blocks
{    
    using Acme.Configs.CardMagic;
    using Acme.Configs.CardMagic.Mgr;
    using Acme.Protoes;
    using Acme.Server.Common;
    using System;

    public class GoodsEntity
    {
        protected int mInventoryCnt = 0;
        /// <summary>
        /// A percentage where 100 means full price; only RdGoodsEntity changes it.
        /// </summary>
        protected int mDiscount = 100;
        protected GoodsInfo mInfo;

        /// <summary>
        /// The config entry is looked up by the message's id before UpdateData runs, so the id
        /// check compares the message against the entry just found.
        /// </summary>
        public GoodsEntity(Store_GoodsData goodsData) :
            this(Singleton<CommonStoreCfgCollection>.Instance.GetGoodsInfo(goodsData.GoodsId))
        {
            this.UpdateData(goodsData);
        }

        public GoodsEntity(GoodsInfo info)
        {
            this.mInfo = info;
        }

        public void UpdateData(Store_GoodsData goodsData)
        {
            if (goodsData.GoodsId != this.mInfo.GoodsId)
            {
                throw new Exception("GoodsId Not Same");
            }
            this.mInventoryCnt = goodsData.InventoryCnt;
        }

        public int InventoryCnt { get { return this.mInventoryCnt; } }
        public int Discount { get { return this.mDiscount; } }
        public GoodsInfo Info { get { return this.mInfo; } }


        public virtual int GetTotalPrice(string moneyUnit)
        {
            return this.mInfo.GetPrice(moneyUnit);
        }

        public virtual int GetTotalPrice_Yuan(string moneyUnit)
        {
            var rst = this.GetTotalPrice(moneyUnit);
            if (this.Info.CurrencyType == ECurrencyType.Money)
            {
                // Integer division truncates, so 650 becomes 6.
                rst = rst / 100;
            }
            return rst;
        }
    }

    public class RdGoodsEntity : GoodsEntity
    {
        public RdGoodsEntity(RdGoodsInfo goodsInfo, Store_RdGoodsData goodsData)
            : base(goodsInfo)
        {
            this.UpdateData(goodsData);
        }

        /// <summary>
        /// This overloads the base UpdateData rather than overriding it, and it also copies
        /// Discount.
        /// </summary>
        public void UpdateData(Store_RdGoodsData goodsData)
        {
            if (goodsData.GoodsId != this.mInfo.GoodsId)
            {
                throw new Exception("GoodsId Not Same");
            }
            this.mDiscount = goodsData.Discount;
            this.mInventoryCnt = goodsData.InventoryCnt;
        }

        public RdGoodsInfo RdInfo { get { return this.mInfo as RdGoodsInfo; } }

        public override int GetTotalPrice(string moneyUnit)
        {
            // Multiplying before dividing keeps the integer percentage exact: a price of 650 at 90
            // gives 585. GetTotalPrice_Yuan calls this override, so for Money goods it then
            // returns 5.
            return this.mInfo.GetPrice(moneyUnit) * this.mDiscount / 100;
        }
    }
}
