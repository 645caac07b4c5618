/*
 * Shows the player's ranking summary and the rank list, and opens the opponent picker and the
 * attack and defense case editors. EnterPage subscribes to GetMyDataEvent, asks for the rank list,
 * draws the summary and then requests the daily award pickup. The summary redraws on that event,
 * on a successful award reply and on return from a battle page. The subscription is removed in
 * ExitPage.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Acme.Configs;
using Acme.Configs.CardMagic;
using Acme.Server.Common.Err;
using Acme.Server.Common;
using Acme.Blocks;
using Acme.Svc;
using Acme.Protoes;
using TalreRia;

public class EVERankPageScript : PageBaseScript
{
    [SerializeField]
    RectTransform mRankElemContainer;

    [SerializeField]
    Text mLbl_NickName;

    [SerializeField]
    Text mLbl_Power;

    [SerializeField]
    Text mLbl_Ranking;

    [SerializeField]
    Text mLbl_Score;

    [SerializeField]
    Text mLbl_EVERankTicket;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        Singleton<EVERankSvc>.Instance.GetMyDataEvent += OnEVERankSvc_GetMyDataEvent;

        // OnCb_ReqGetRankList appends one view per returned element to mRankElemContainer.
        Singleton<EVERankSvc>.Instance.ReqGetRankList(OnCb_ReqGetRankList);

        RefreshUI();

        // Sent after the first RefreshUI, and OnCb_PickupDailyAwards redraws only when ErrCode
        // reports success.
        Singleton<EVERankSvc>.Instance.ReqPickupDailyAwards(OnCb_PickupDailyAwards);
    }

    public override void ExitPage()
    {
        Singleton<EVERankSvc>.Instance.GetMyDataEvent -= OnEVERankSvc_GetMyDataEvent;

        base.ExitPage();
    }

    public override void BackFromPage(string pageId, object arg = null)
    {
        base.BackFromPage(pageId, arg);

        // Returns from any other page leave the labels as they were.
        if (pageId == typeof(BattlePageScript).Name)
        {
            RefreshUI();
        }
    }

    #region 页面事件
    public void OnPKBtnClicked()
    {
        PageMgr.Instance.ShowPage(typeof(EVERankSelectOppPageScript).Name);
    }

    public void OnEditAttCaseBtnClicked()
    {
        var para = new CasePreEditorPageScript.Para(Singleton<CardCaseSvc>.Instance.CasePool.CardCase_EVERank_Att);
        PageMgr.Instance.ShowPage<CasePreEditorPageScript>(para);
    }

    public void OnEditDefCaseBtnClicked()
    {
        var para = new CasePreEditorPageScript.Para(Singleton<CardCaseSvc>.Instance.CasePool.CardCase_EVERank_Def);
        PageMgr.Instance.ShowPage<CasePreEditorPageScript>(para);
    }
    #endregion

    /// <summary>
    /// Rebuilds every label from current service state: power reads "--" when there is no attack
    /// case, and a ranking of 0 reads "--" while 12 reads "12". Score and ticket counts come from
    /// the item pool.
    /// </summary>
    void RefreshUI()
    {
        mLbl_NickName.text = Singleton<PlayerSvc>.Instance.Player.NickName;

        var attCase = Singleton<CardCaseSvc>.Instance.CasePool.CardCase_EVERank_Att;
        if (attCase == null)
        {
            mLbl_Power.text = "卡强: --";
        }
        else
        {
            mLbl_Power.text = "卡强: " + attCase.GetTeamPower();
        }

        int ranking = Singleton<EVERankSvc>.Instance.EVERank.Ranking;
        mLbl_Ranking.text = "排名: " + (ranking == 0 ? "--" : ranking.ToString());
        // The score is read as an item whose id is the EVE_Score achievement tid cast to long.
        var score = Singleton<ItemSvc>.Instance.ItemPool.GetItem((long)CertainAchItemTid.EVE_Score);
        mLbl_Score.text = "积分: " + score.Cnt;
        var ticketCnt = Singleton<ItemSvc>.Instance.ItemPool.GetItemCnt(CertainItemEid.EVERankTicket);
        mLbl_EVERankTicket.text = "挑战票: " + ticketCnt;
    }

    void OnCb_ReqGetRankList(List<G_RankElem> elemList)
    {
        foreach (var elem in elemList)
        {
            var elemView = AppEnv.Instance.CreateRefComp<EVERankElemViewScript>();
            elemView.SetData(elem);
            elemView.RectTrans.SetParent(mRankElemContainer, false);
        }
    }

    void OnCb_PickupDailyAwards(SC_EVERank_PickupDailyAwards pb)
    {
        if (ErrInfo.CheckIsSucc(pb.ErrCode))
        {
            RefreshUI();
        }
    }

    #region 订阅的事件
    void OnEVERankSvc_GetMyDataEvent()
    {
        RefreshUI();
    }
    #endregion
}
