/*
 * Tavern quest board. EnterPage subscribes ten TavernSvc events, requests the quest list, draws
 * the current tavern state and starts a once-per-second countdown; ExitPage removes the same ten
 * handlers. Server replies arrive through the handlers. They either redraw a single quest view,
 * found by id in mQuestViewList, or rebuild the whole page. The quest views mirror
 * tavern.QuestElemList without finished quests. mQuestViewList has to match the container's
 * children for lookup by id to work.
 */
using Acme.Blocks;
using Acme.Configs;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TavernPageScript : TalreRia.PageBaseScript
{
    [SerializeField]
    private Text mLbl_WorkCntAndMaxWorkCnt;
    [SerializeField]
    private Text mLbl_NextFreeRefreshTime;

    [SerializeField]
    private RectTransform mQuestViewContainer;

    [SerializeField]
    private Text mAddTaskBtnText;

    [SerializeField]
    private Text mLbl_RefreshDiamondCnt;


    /// <summary>
    /// Views currently in the container, kept so that handlers can find a quest's view by id. The
    /// list is cleared and refilled on every full rebuild.
    /// </summary>
    private List<TavernQuestViewScript> mQuestViewList = new List<TavernQuestViewScript>();

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        Singleton<TavernSvc>.Instance.GetTavernDataEvent += OnTavernSvc_GetTavernData;
        Singleton<TavernSvc>.Instance.GetQuestListEvent += OnTavernSvc_GetQuestList;
        Singleton<TavernSvc>.Instance.GetQuestEvent += OnTavernSvc_GetQuest;
        Singleton<TavernSvc>.Instance.RefreshEvent += OnTavernSvc_Refresh;
        Singleton<TavernSvc>.Instance.LockQuestEvent += OnTavernSvc_LockQuest;
        Singleton<TavernSvc>.Instance.UnlockQuestEvent += OnTavernSvc_UnlockQuest;
        Singleton<TavernSvc>.Instance.CreateNewQuestEvent += OnTavernSvc_CreateNewQuest;
        Singleton<TavernSvc>.Instance.ExecuteQuestEvent += OnTavernSvc_ExecuteQuest;
        Singleton<TavernSvc>.Instance.CancelExecuteQuestEvent += OnTavernSvc_CancelExecuteQuest;
        Singleton<TavernSvc>.Instance.PickupAwardEvent += OnTavernSvc_PickupAward;

        // The request goes out before the first draw, so the initial RefreshUI shows whatever
        // TavernSvc already holds until the list reply triggers a rebuild.
        Singleton<TavernSvc>.Instance.ReqGetQuestList();

        this.RefreshUI();

        // Unity looks up UpdatePerSec by this string name after 1 second and then every second, so
        // renaming that method stops the timer without any compile error.
        InvokeRepeating("UpdatePerSec", 1, 1);
    }

    public override void ExitPage()
    {
        Singleton<TavernSvc>.Instance.GetTavernDataEvent -= OnTavernSvc_GetTavernData;
        Singleton<TavernSvc>.Instance.GetQuestListEvent -= OnTavernSvc_GetQuestList;
        Singleton<TavernSvc>.Instance.GetQuestEvent -= OnTavernSvc_GetQuest;
        Singleton<TavernSvc>.Instance.RefreshEvent -= OnTavernSvc_Refresh;
        Singleton<TavernSvc>.Instance.LockQuestEvent -= OnTavernSvc_LockQuest;
        Singleton<TavernSvc>.Instance.UnlockQuestEvent -= OnTavernSvc_UnlockQuest;
        Singleton<TavernSvc>.Instance.CreateNewQuestEvent -= OnTavernSvc_CreateNewQuest;
        Singleton<TavernSvc>.Instance.ExecuteQuestEvent -= OnTavernSvc_ExecuteQuest;
        Singleton<TavernSvc>.Instance.CancelExecuteQuestEvent -= OnTavernSvc_CancelExecuteQuest;
        Singleton<TavernSvc>.Instance.PickupAwardEvent -= OnTavernSvc_PickupAward;

        base.ExitPage();
    }

    public void OnRefreshBtnClicked()
    {
        Singleton<TavernSvc>.Instance.ReqRefresh();
    }

    public void OnCreateNewQuestBtnClicked()
    {
        //增加一个任务(类似得到了一个“酒馆券”)
        if (Singleton<ItemSvc>.Instance.ItemPool.GetItemCnt(CertainItemEid.TavernTicket) > 0)
        {
            // The confirmation is shown only when the player owns at least one ticket, and the
            // request is sent from its confirm callback. With no ticket, a toast is shown instead.
            PageMgr.Instance.ShowPage<ConfirmPageScript>(new ConfirmPageScript.Para()
            {
                Content = "确定要花费一张酒馆券来增加一个任务吗?",
                ConferCb = () =>
                {
                    Singleton<TavernSvc>.Instance.ReqCreateNewQuest();
                }
            });
        }
        else
        {
            AppEnv.Instance.ShowToast("您还没有酒馆券");
        }
    }

    /// <summary>
    /// Only views whose quest has a positive ToTime redraw their remaining time.
    /// </summary>
    public void OnTimeDown()
    {
        foreach (var item in mQuestViewList)
        {
            if (item.QuestElem.ToTime > 0)
            {
                item.RefreshUI_RemainDuration();
            }
        }
    }

    private void RefreshUI()
    {
        var tavern = Singleton<TavernSvc>.Instance.Tavern;

        //已执行数
        mLbl_WorkCntAndMaxWorkCnt.text = string.Format("今日执行数:{0}/{1}", tavern.TodayWorkedCnt, tavern.TodayMaxWorkCnt);

        // Draws the countdown immediately instead of waiting for the first timer tick.
        UpdatePerSec();

        mAddTaskBtnText.text = string.Format("+任务({0})", Singleton<ItemSvc>.Instance.ItemPool.GetItemCnt(CertainItemEid.TavernTicket));

        mLbl_RefreshDiamondCnt.text = tavern.GetRefreshCost().ToString();

        //创建任务元素
        this.Refresh_QuestElemList();
    }

    private void Refresh_QuestElemList()
    {
        // The list is cleared along with the container's children, so GetElemView never returns a
        // destroyed view.
        mQuestViewList.Clear();

        Singleton<HelpSvc>.Instance.DestroyChildren(mQuestViewContainer);

        TavernEntity tavern = Singleton<TavernSvc>.Instance.Tavern;
        foreach (var elem in tavern.QuestElemList)
        {
            // Finished quests get no view, so the lookup below returns null for them.
            if (elem.IsFinished)
                continue;

            TavernQuestViewScript elemView = AppEnv.Instance.CreateRefComp<TavernQuestViewScript>();
            elemView.SetData(elem);

            elemView.RectTrans.SetParent(mQuestViewContainer, false);

            mQuestViewList.Add(elemView);
        }
    }

    private TavernQuestViewScript GetElemView(int id)
    {
        foreach (var item in mQuestViewList)
        {
            if (item.QuestElem.Id == id)
            {
                return item;
            }
        }
        // Returns null when no view has this id; every caller checks for it.
        return null;
    }

    private void OnTavernSvc_GetTavernData()
    {
        this.RefreshUI();
    }

    private void OnTavernSvc_GetQuestList()
    {
        Refresh_QuestElemList();
    }

    private void OnTavernSvc_GetQuest(TavernQuestElem pbdata)
    {
        var elemView = GetElemView(pbdata.Id);
        if (null != elemView)
        {
            // A finished quest's view is taken out of both the list and the container; the full
            // redraw below then runs anyway.
            if (pbdata.IsFinished)
            {
                //把这个view移除
                RemoveQuestView(elemView);
            }
            else
            {
                elemView.RefreshUI();
            }
        }

        this.RefreshUI();
    }

    private void RemoveQuestView(TavernQuestViewScript elemView)
    {
        mQuestViewList.Remove(elemView);
        elemView.RemoveFormList();
    }

    private void OnTavernSvc_Refresh(SC_Tavern_Refresh pbdata)
    {
        // Only failures are reported here; a successful refresh reply does nothing in this
        // handler.
        if (!Acme.Server.Common.Err.ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(pbdata.ErrCode);
        }
    }

    private void OnTavernSvc_LockQuest(SC_Tavern_LockQuest pbdata)
    {
        if (Acme.Server.Common.Err.ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            TavernQuestViewScript tavernQuestView = GetElemView(pbdata.Id);
            if (null != tavernQuestView)
            {
                tavernQuestView.RefreshUI();
            }
        }
        this.RefreshUI();
    }

    private void OnTavernSvc_UnlockQuest(SC_Tavern_UnlockQuest pbdata)
    {
        if (Acme.Server.Common.Err.ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            TavernQuestViewScript tavernQuestView = GetElemView(pbdata.Id);
            if (null != tavernQuestView)
            {
                tavernQuestView.RefreshUI();
            }
        }
        this.RefreshUI();
    }

    private void OnTavernSvc_CreateNewQuest(TavernQuestElem pbdata)
    {
        //增加一个
        var targetView = GetElemView(pbdata.Id);
        // A view is created only when none exists for this id and the tavern holds the element.
        if (null == targetView)
        {
            TavernQuestElem targetElem = Singleton<TavernSvc>.Instance.Tavern.GetElem(pbdata.Id);
            if (null != targetElem)
            {
                //增加
                var newElemView = AppEnv.Instance.CreateRefComp<TavernQuestViewScript>();
                newElemView.SetData(targetElem);
                newElemView.RectTrans.SetParent(mQuestViewContainer, false);
            }
        }

        // This rebuilds the whole list, which also adds the new quest's view to mQuestViewList;
        // the view created above is not added there.
        this.RefreshUI();
    }
    private void OnTavernSvc_ExecuteQuest(SC_Tavern_ExecuteQuest pbdata)
    {
    }

    private void OnTavernSvc_CancelExecuteQuest(SC_Tavern_CancelExecuteQuest pbdata)
    {
    }

    private void OnTavernSvc_PickupAward(SC_Tavern_PickupAward pbdata)
    {
        if (Acme.Server.Common.Err.ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            List<TC> awardList = new List<TC>();
            // The single award is wrapped in a list because ShowGainItems takes a list.
            awardList.Add(pbdata.Award);
            Singleton<HelpSvc>.Instance.ShowGainItems(awardList);
        }
    }

    private void UpdatePerSec()
    {
        var tavern = Singleton<TavernSvc>.Instance.Tavern;

        //下次刷新时间
        var targetTimeTxt = "00:00";
        // A result of zero or less means the time has passed, and the label keeps 00:00.
        var countSeconds = tavern.NextFreeRefreshTime - Singleton<TimeSvc>.Instance.GetCurServerTime(); 
        if (countSeconds > 0)
        {
            // new TimeSpan(long) reads its argument as 100-nanosecond ticks, so the difference is
            // formatted as a tick count; for example, 10,000,000 gives one second.
            targetTimeTxt = Singleton<HelpSvc>.Instance.GetTimeDownStr(new TimeSpan(countSeconds));
        }
        mLbl_NextFreeRefreshTime.text = string.Format("下次免费刷新时间:{0}", targetTimeTxt);
    }
}
