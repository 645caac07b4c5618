/*
 * Detail and purchase page for one store item. EnterPage takes a Para holding the goods, fills in
 * the name, description and icon for the current language, and shows the total price computed with
 * the package's money unit. It also subscribes to the store's buy event, which ExitPage removes.
 * The buy button sends a purchase request unless the item is priced in real money, and a
 * successful buy reply shows a toast and returns to the previous page.
 */
using TalreRia;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine.UI;
using Acme.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common.Err;


public class GoodsDetailPageScript : PageBaseScript
{
    [UnityEngine.SerializeField]
    private UnityEngine.UI.Image mImg_Goods;
    [UnityEngine.SerializeField]
    private Text mLbl_Name;
    [UnityEngine.SerializeField]
    private Text mLbl_Desc;
    [UnityEngine.SerializeField]
    private Text mLbl_Price;
    [UnityEngine.SerializeField]
    private CurrencyViewScirpt mCurrencyView;

    /// <summary>
    /// Goods taken from the Para on entry; the buy button and the price label both read it.
    /// </summary>
    private GoodsEntity mGoodsEntity;

    public GoodsDetailPageScript()
    {

    }
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        // Subscribed before the base setup runs, so the handler is in place until ExitPage removes
        // it.
        Singleton<StoreSvc>.Instance.BuyEvent += OnSotreSvc_Buy;

        base.EnterPage(parent, arg);

        // arg must be a Para with Goods set; any other argument leaves para null, and the next
        // line would throw.
        var para = arg as Para;
        mGoodsEntity = para.Goods;
        var goodsInfo = mGoodsEntity.Info;
        mLbl_Name.text = goodsInfo.GetNameByLangCode(AppEnv.Instance.LangCode);
        mLbl_Desc.text = goodsInfo.GetDescByLangCode(AppEnv.Instance.LangCode);
        mImg_Goods.sprite = Singleton<ResourcesSvc>.Instance.GetImg_ItemIcon(goodsInfo.Icon);

        var u8MoneyUnit = Singleton<SysSvc>.Instance.PkgInfo.U8MoneyUnit;
        var price_yuan = mGoodsEntity.GetTotalPrice_Yuan(u8MoneyUnit);
        mLbl_Price.text = price_yuan.ToString();

        mCurrencyView.SetData(goodsInfo.CurrencyType);
    }
    public override void ExitPage()
    {
        Singleton<StoreSvc>.Instance.BuyEvent -= OnSotreSvc_Buy;

        base.ExitPage();
    }

    public void OnBuyBtnClicked()
    {
        var gInfo = mGoodsEntity.Info;
        // Real-money goods get a toast saying recharge is not open, and no request is sent.
        if (ECurrencyType.Money == gInfo.CurrencyType)
        {
            AppEnv.Instance.ShowToast("充值未开放，暂不可以充值。");
            return;
        }

        Singleton<StoreSvc>.Instance.ReqBuy(mGoodsEntity.Info);
    }
    
    private void OnSotreSvc_Buy(SC_Store_Buy pb)
    {
        // A failed reply is ignored here, so the page stays open.
        if (ErrInfo.CheckIsSucc(pb.ErrCode))
        {
            AppEnv.Instance.ShowToastByLangKey("Pub_BuySuccess");
            PageContainer.BackPage();
        }
    }
    
    /// <summary>
    /// Argument type that EnterPage expects.
    /// </summary>
    public class Para
    {
        public GoodsEntity Goods;
    }
}
