/*
 * Shows one tavern quest, chosen by the integer id passed to EnterPage, with its duration, award
 * and card requirements, and sends the request to run it. Each positive requirement (level,
 * quality, race, skill) yields both a condition view and a card selector slot, created in the same
 * order. The slot list is what the execute button reads. While open, the page listens for the
 * execute-quest reply and goes back once that reply reports success.
 */
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Acme.Svc;
using TalreRia;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TavernQuestDetailPageScript : PageBaseScript
{
    [SerializeField]
    private Text mLbl_RemainTime;
    [SerializeField]
    private RectTransform mCardSelectorViewContainer;
    [SerializeField]
    private RectTransform mCondiContainer;
    [SerializeField]
    private RectTransform mAwardContainer;

    /// <summary>
    /// Looked up once in EnterPage, and every RefreshUI step reads its Info.
    /// </summary>
    private TavernQuestElem mQuestElem;
    /// <summary>
    /// Holds one entry per requirement slot and is rebuilt by RefreshUI_CardSelectorView. Its order
    /// sets the order of the card ids sent to the server.
    /// </summary>
    private List<CardSelectorSlotViewScript> mCardSelectorSlotViewList = new List<CardSelectorSlotViewScript>();

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        // Subscribed before the refresh and removed in ExitPage, so replies are handled only while
        // the page is open.
        TavernSvc.Instance.ExecuteQuestEvent += OnTavernSvc_ExecuteQuest;

        // arg must be a boxed int; anything else throws on the unboxing cast.
        int questId = (int)arg;
        mQuestElem = TavernSvc.Instance.Tavern.GetElem(questId);

        RefreshUI();
    }

    public override void ExitPage()
    {
        TavernSvc.Instance.ExecuteQuestEvent -= OnTavernSvc_ExecuteQuest;
        base.ExitPage();
    }

    /// ///////////////////////////////////////////
    /// EventHandler
    public void OnExecuteQuestBtnClicked()
    {
        // Every slot needs a card: the first empty slot aborts with a toast and nothing is sent. A
        // quest with no requirements has no slots and sends an empty list.
        List<long> cardItemEidList = new List<long>();
        foreach(CardSelectorSlotViewScript slotView in mCardSelectorSlotViewList)
        {
            if(slotView.CardItem == null)
            {
                AppEnv.Instance.ShowToast("请选择宠物卡片");
                return;
            }
            cardItemEidList.Add(slotView.CardItem.Eid);
        }
        TavernSvc.Instance.ReqExecuteQuest(mQuestElem.Id, cardItemEidList);
    }

    public void OnOneClickBtnClicked()
    { 
    }
    /// ///////////////////////////////////////////

    private void RefreshUI()
    {
        TavernQuestInfo questInfo = mQuestElem.Info;
        // Shows the quest's full duration; for example, 90 minutes becomes a TimeSpan of 1:30:00
        // before HelpSvc formats it.
        mLbl_RemainTime.text = HelpSvc.Instance.GetTimeDownStr(TimeSpan.FromMinutes(questInfo.Duration_Minutes));
        RefreshUI_Award();
        RefreshUI_CardCondi();
        RefreshUI_CardSelectorView();
    }

    private void RefreshUI_Award()
    {
        // Old children are destroyed first, so repeated refreshes do not pile up views. The award
        // count comes from config and overrides the Cnt of the created item.
        HelpSvc.Instance.DestroyChildren(mAwardContainer);
        TavernQuestInfo questInfo = mQuestElem.Info;
        ItemEntity itemEntity = ItemFactory.CreateItem<ItemEntity>(questInfo.Award.Tid);
        itemEntity.Cnt = questInfo.Award.Cnt;
        ItemViewScript view = AppEnv.Instance.CreateRefComp<ItemViewScript>();
        view.SetData(itemEntity);
        view.RectTrans.SetParent(mAwardContainer, false);
    }

    private void RefreshUI_CardCondi()
    {
        HelpSvc.Instance.DestroyChildren(mCondiContainer);
        TavernQuestInfo questInfo = mQuestElem.Info;

        // A value of zero or below means the requirement is absent, so it gets no view.
        if (questInfo.Condi_Level > 0)
        {
            CardCondiViewScript condiView = CreateCardCondiView();
            condiView.SetDataByLevel(questInfo.Condi_Level);
        }

        if (questInfo.Condi_Quality > 0)
        {
            CardCondiViewScript condiView = CreateCardCondiView();
            condiView.SetDataByQuality(questInfo.Condi_Quality);
        }

        if (questInfo.Condi_Race > 0)
        {
            CardCondiViewScript condiView = CreateCardCondiView();
            condiView.SetDataByRace(questInfo.Condi_Race);
        }

        if (questInfo.Condi_Skill > 0)
        {
            CardCondiViewScript condiView = CreateCardCondiView();
            condiView.SetDataBySkill(questInfo.Condi_Skill);
        }
    }

    private CardCondiViewScript CreateCardCondiView()
    {
        CardCondiViewScript condiView = AppEnv.Instance.CreateRefComp<CardCondiViewScript>();
        condiView.RectTrans.SetParent(mCondiContainer, false);
        return condiView;
    }

    private void RefreshUI_CardSelectorView()
    {
        // The list is cleared together with the views, so it never holds destroyed slots.
        HelpSvc.Instance.DestroyChildren(mCardSelectorViewContainer);
        mCardSelectorSlotViewList.Clear();

        TavernQuestInfo questInfo = mQuestElem.Info;

        if (questInfo.Condi_Level > 0)
        {
            CardSelectorSlotViewScript slotView = CreateCardSelectorSlotView();
            slotView.SetFilterByLevel(mQuestElem.Info.Condi_Level, OnSelectCardFilter);
            mCardSelectorSlotViewList.Add(slotView);
        }

        if (questInfo.Condi_Quality > 0)
        {
            CardSelectorSlotViewScript slotView = CreateCardSelectorSlotView();
            slotView.SetFilterByQuality(questInfo.Condi_Quality, OnSelectCardFilter);
            mCardSelectorSlotViewList.Add(slotView);
        }

        if (questInfo.Condi_Race > 0)
        {
            CardSelectorSlotViewScript slotView = CreateCardSelectorSlotView();
            slotView.SetFilterByRace(questInfo.Condi_Race, OnSelectCardFilter);
            mCardSelectorSlotViewList.Add(slotView);
        }

        if (questInfo.Condi_Skill > 0)
        {
            CardSelectorSlotViewScript slotView = CreateCardSelectorSlotView();
            slotView.SetFilterBySkill(questInfo.Condi_Skill, OnSelectCardFilter);
            mCardSelectorSlotViewList.Add(slotView);
        }
    }

    private CardSelectorSlotViewScript CreateCardSelectorSlotView()
    { 
        CardSelectorSlotViewScript slotView = AppEnv.Instance.CreateRefComp<CardSelectorSlotViewScript>();
        slotView.RectTrans.SetParent(mCardSelectorViewContainer, false);
        return slotView;
    }

    /// <summary>
    /// Cards already working on a tavern quest are excluded from every slot; all other cards pass.
    /// </summary>
    private bool OnSelectCardFilter(CardItemEntity cardItem)
    {
        bool isWorking = TavernSvc.Instance.Tavern.CheckCardIsWorking(cardItem.Eid);
        if (isWorking)
        {
            return false;
        }
        return true;
    }

    private void OnTavernSvc_ExecuteQuest(SC_Tavern_ExecuteQuest pbdata)
    {
        // Only a successful reply leaves the page; on failure it stays open with the current
        // selections.
        if (ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            OnBackPage();
        }
    }
}
