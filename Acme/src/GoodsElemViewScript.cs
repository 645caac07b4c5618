/*
 * Shows one store goods entry (icon, localized name and description, total price, currency type
 * and remaining inventory) and opens a detail page when it is clicked. SetData stores the entity
 * and paints it. Once started, the view also listens to two StoreSvc update events and repaints
 * itself only when an update's GoodsId equals its own, so it stays current without SetData being
 * called again.
 */
using Acme.Blocks;
using Acme.Svc;
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class GoodsElemViewScript : TalreRia.CtlCompBaseScript
{
    #region Context
    #region UI Node
    [SerializeField] private Image mImg_Icon;
    [SerializeField] private Text mLbl_Name;
    [SerializeField] private Text mLbl_Desc;
    [SerializeField] private Text mLbl_Price;
    [SerializeField] private CurrencyViewScirpt mCurrencyView;
    [SerializeField] private Text Lbl_InventoryCnt;
    #endregion
    #endregion

    #region Model
    private GoodsEntity mGoodsEntity;
    #endregion

    #region Control

    protected override void Start() {
        base.Start();

        StoreSvc.Instance.UpdKKGoodsElemEvent += Instance_UpdKKGoodsElemEvent;
        StoreSvc.Instance.UpdCommonGoodsElemEvent += Instance_UpdCommonGoodsElemEvent;
    }

    protected override void OnDestroy() {
        StoreSvc.Instance.UpdKKGoodsElemEvent -= Instance_UpdKKGoodsElemEvent;
        StoreSvc.Instance.UpdCommonGoodsElemEvent -= Instance_UpdCommonGoodsElemEvent;

        base.OnDestroy();
    }

    public void SetData(GoodsEntity goodsEntity) {
        mGoodsEntity = goodsEntity;

        RefreshUI();
    }

    /// <summary>
    /// SetData accepts RdGoodsEntity directly, so it is a GoodsEntity and gets no extra handling
    /// here.
    /// </summary>
    public void SetDataByRd(RdGoodsEntity rdGoodsEntity) {
        SetData(rdGoodsEntity);
    }

    public void RefreshUI() {
        var info = mGoodsEntity.Info;
        mImg_Icon.sprite = ResourcesSvc.Instance.GetImg_ItemIcon(info.Icon);
        mLbl_Name.text = info.GetNameByLangCode(AppEnv.Instance.LangCode);
        mLbl_Desc.text = info.GetDescByLangCode(AppEnv.Instance.LangCode);

        // The package's money unit is passed into GetTotalPrice_Yuan, which does the price
        // conversion; this view only prints the result.
        var u8MoneyUnit = SysSvc.Instance.PkgInfo.U8MoneyUnit;
        mLbl_Price.text = mGoodsEntity.GetTotalPrice_Yuan(u8MoneyUnit).ToString();

        mCurrencyView.SetData(info.CurrencyType);

        // The inventory label is made visible on every refresh and reads "<Pub_Remain
        // text>:<count>". For example, if the lookup returns "Left" and InventoryCnt is 3, the
        // label reads "Left:3".
        Lbl_InventoryCnt.gameObject.SetActive(true);
        Lbl_InventoryCnt.text = String.Format("{0}:{1}", AppEnv.Instance.GetLangContent("Pub_Remain"), mGoodsEntity.InventoryCnt);
    }

    public void OnGoodsClicked() {
        var para = new GoodsDetailPageScript.Para {
            Goods = mGoodsEntity
        };

        PageMgr.Instance.ShowPage<GoodsDetailPageScript>(para);
    }

    /// <summary>
    /// Both update handlers use the same filter: an update for another GoodsId is ignored, so each
    /// view repaints only for its own goods.
    /// </summary>
    private void Instance_UpdKKGoodsElemEvent(Acme.Protoes.SC_Store_UpdKKGoodsElem obj) {
        if (mGoodsEntity.Info.GoodsId == obj.GoodsElem.GoodsId) {
            RefreshUI();
        }
    }

    private void Instance_UpdCommonGoodsElemEvent(Acme.Protoes.SC_Store_UpdCommonGoodsElem obj) {
        if (mGoodsEntity.Info.GoodsId == obj.GoodsElem.GoodsId) {
            RefreshUI();
        }
    }

    #endregion
}
