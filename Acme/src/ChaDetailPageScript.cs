/*
 * Shows a character's detail by driving an embedded card detail page with the character's monster
 * card, and offers a sacrifice button that sends a request and leaves the page.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using System;
using UnityEngine;
using UnityEngine.UI;

public class ChaDetailPageScript : PageBaseScript
{
    #region Para
    public class Para
    {
        public ChaEntity Cha;
    }
    #endregion Para

    #region Struct

    #endregion Struct

    #region Data
    [SerializeField]
    private PrefabPin mPin_CardDetailPage;
    [SerializeField]
    private Button mBtn_Sacrifice;
    private ChaEntity mCha;
    #endregion Data

    #region Func
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        Para para = arg as Para;
        mCha = para.Cha;

        var cardDetailPage = mPin_CardDetailPage.GetMyGo<CardDetailPageScript>();
        // The embedded page shares this page's container, and its function buttons are turned off.
        cardDetailPage.PageContainer = this.PageContainer;
        var newPara = new CardDetailPageScript.Para()
        {
            CardItem = mCha.MonsterCard.CardItem,
            IsShowFuncBtns = false
        };
       
        newPara.FuncBtnDispDict.Add("CardFragProgress", -1);
        cardDetailPage.SetPara(newPara);

        // The sacrifice button is hidden for the B_C position or once SacrificeTime is above zero;
        // nothing here shows it again.
        if (mCha.ChaPos == EChaPos.B_C || (mCha.SacrificeTime > 0))
        {
            mBtn_Sacrifice.gameObject.SetActive(false);
        }

    }

    public void OnSacrificeBtnClicked()
    {
        FightSvc.Instance.ReqSacrificeCha(mCha.Id);

        // Leaves right after sending, without waiting for a reply.
        this.OnBackPage();
    }
    #endregion Func
}
