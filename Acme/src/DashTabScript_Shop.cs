/*
 * Builds the shop tab by creating one goods view per entry in StoreSvc's common goods list and
 * placing each under GoodsContainer. It also links the nested scroll view to the dashboard page
 * and scrolls back to the top when the tab is left.
 */
using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DashTabScript_Shop : DashTabBaseScript {
    /// <summary>
    /// 整个tab的滚动区域
    /// </summary>
    [SerializeField] OutScrollViewScript mOutScrollView;

    [SerializeField] RectTransform GoodsContainer;

    #region init&destroy

    protected override void Awake() {
        base.Awake();
    }

    public override void SetData(DashPageScript dashPage, string tabname, object obj) {
        base.SetData(dashPage, tabname, obj);

        //为子tab集合标记滚动的scroll框，以便滚动此页面
        mOutScrollView.SetOutScrollRect(dashPage.PageScrollRect);

        // Fill goods container content
        List<GoodsEntity> goodsList = Singleton<StoreSvc>.Instance.GetCommonGoodsList();

        // One view is created per goods entry, in list order; an empty list adds nothing, and each
        // SetData call adds a new set of children.
        foreach (GoodsEntity lootGoods in goodsList) {
            GoodsElemViewScript goodsElemView = CreateGoodsElemView(lootGoods);

            // Passing false keeps the view's local layout values instead of its world position, so
            // it lays out correctly inside the container.
            goodsElemView.RectTrans.SetParent(GoodsContainer, false);
        }
    }

    protected GoodsElemViewScript CreateGoodsElemView(GoodsEntity goods) {
        // Each call creates a new GoodsElemViewScript through AppEnv and fills it with the given
        // goods entry.
        var elemView = AppEnv.Instance.CreateRefComp<GoodsElemViewScript>();
        elemView.SetData(goods);
        return elemView;
    }

    #endregion

    #region dash outter method

    public override void ExitDashTab() {
        base.ExitDashTab();

        var scroll = mOutScrollView.GetComponent<ScrollRect>();
        scroll.verticalNormalizedPosition = 1;
    }

    #endregion
}
