/*
 * Shows a list of card items, each wrapped in a card slot view. Tapping a slot closes this page
 * and opens the card detail page for that card. The set of function buttons offered there depends
 * on the name of the current card case. The cards to show arrive in Para.CardItemList on entry and
 * are rebuilt from scratch in RefreshUI.
 */
using Acme.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 多卡界面显示
/// </summary>
public class MoreCardsDispPageScript : PageBaseScript
{
    #region Unity面板上绑定的UI对象
    [SerializeField]
    private RectTransform mContainer = null; 
    #endregion

    private System.Action mConferCb = null;
    private System.Action mCancelCb = null;
    private Para mPara = null;

    #region Unity回调

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        mPara = arg as Para;
        RefreshUI();
    }
    #endregion
    #region 事件处理

    public void OnOKBtnClicked()
    {
    }

    #endregion

    #region 私有方法

    private void RefreshUI()
    {
        // Old slots are destroyed before new ones are built, so re-entering does not duplicate
        // cards.
        Singleton<HelpSvc>.Instance.DestroyChildren(mContainer);
        foreach(var card in mPara.CardItemList)
        {
            var cardSlotView = CreateItemViewAndSlot(card);
            cardSlotView.RectTrans.SetParent(mContainer, false);
        }
    }

    private CardSlotViewScript CreateItemViewAndSlot(CardItemEntity cardItem)
    {
        var cardView = AppEnv.Instance.CreateRefComp<CardViewScript>();
        cardView.SetData(cardItem);
        cardView.SetCardFragProgressVisible(true);
        cardView.SetSecondNameVisible(true);
        var cardSlotView = AppEnv.Instance.CreateRefComp<CardSlotViewScript>();
        // Every slot is given index 0. The click handler finds its card through the slot's view,
        // not through an index.
        cardSlotView.SetData(0, cardView, CardSlotClicked);
        return cardSlotView;
    }

    private void CardSlotClicked(ItemSlotViewScript slot)
    {
        var cardView = slot.GetElemView<CardViewScript>();
        // The card entity is read back from the view that was set in CreateItemViewAndSlot.
        var cardItem = cardView.GetElem<CardItemEntity>();
        var paraCardDetailPage = new CardDetailPageScript.Para
        {
            CardItem = cardItem,
            IsShowFuncBtns = true
        };
        // The case name decides the button set. The shown name passes the card view's level and
        // adds the Btn_Upgrade and Btn_Comp entries with -1. Any other name adds Btn_LvList and
        // Btn_Decomp with 1.
        if (Singleton<CardCaseSvc>.Instance.CurCase.CaseName == "KK")
        {
            paraCardDetailPage.Level = cardView.GetLevel();
            paraCardDetailPage.FuncBtnDispDict.Add("Btn_Upgrade", -1);
            paraCardDetailPage.FuncBtnDispDict.Add("Btn_Comp", -1);
        }
        else
        {
            paraCardDetailPage.FuncBtnDispDict.Add("Btn_LvList", 1);
            paraCardDetailPage.FuncBtnDispDict.Add("Btn_Decomp", 1);
        }
        // The page closes before the detail page opens, so going back from the details returns
        // past this list.
        OnBackPage();
        PageMgr.Instance.ShowPage<CardDetailPageScript>(paraCardDetailPage);
    }

    #endregion

    #region Types

    public class Para
    {
        /// <summary>
        /// The list is created here and exposed only through a getter, so callers fill it in place
        /// rather than replace it.
        /// </summary>
        private List<CardItemEntity> mCardItemList = new List<CardItemEntity>();

        public List<CardItemEntity> CardItemList
        {
            get
            {
                return mCardItemList;
            }
        }
    }
    #endregion
}
