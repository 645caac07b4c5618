/*
 * Drives one tavern quest card. SetData stores the quest and RefreshUI draws it: lock state, name,
 * stars, a single award item view, and the state-dependent buttons and timer from
 * RefreshUI_RemainDuration. That method can be called again on its own to update the countdown.
 * Clicks go to TavernSvc (lock, unlock, pick up award) or open the detail page. A finished quest
 * is removed from the list through an Animator "delete" trigger or by destroying the card.
 * CostDiamondForFinish turns the remaining time into a diamond price used by the label and by the
 * finish click.
 */
using System;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;


public class TavernQuestViewScript : CtlCompBaseScript {
  [SerializeField]
  private Button mBtn_Lock;

  [SerializeField]
  private Button mBtn_Unlock;

  [SerializeField]
  private Button mBtn_AccFinish;

  [SerializeField]
  private Button mBtn_Finish;

  [SerializeField]
  private Button mBtn_Detail;

  [SerializeField]
  private Text mLbl_Name;

  [SerializeField]
  private Text mLbl_RemainDuration;

  [SerializeField]
  private RectTransform mAwardContainer;

  [SerializeField]
  private Text mLbl_NeedDiamondCnt;

  [SerializeField]
  private GameObject[] mArr_StarList ;

  /// <summary>
  /// The quest this card shows. Every refresh and click reads from it, so SetData must be called
  /// before any of them.
  /// </summary>
  private TavernQuestElem mQuestElem;
  public TavernQuestElem QuestElem {
    get{ return mQuestElem; }
  }


  public void SetData(TavernQuestElem questElem) {
    mQuestElem = questElem;
    RefreshUI();
  }

  public void RefreshUI() {
    TavernQuestInfo questInfo = this.mQuestElem.Info;

    // The lock button is the one visible while the quest is locked, and the unlock button is
    // visible otherwise.
    mBtn_Lock.gameObject.SetActive(this.mQuestElem.IsLocked);
    mBtn_Unlock.gameObject.SetActive(!this.mQuestElem.IsLocked);

    this.mLbl_Name.text = questInfo.Name;

    RefreshUI_RemainDuration();

    // Lights the first StarCnt star objects: with 5 slots and StarCnt 3, stars 0 to 2 are on and 3
    // to 4 are off.
    for(int i=0;i<mArr_StarList.Length;i++) {
      this.mArr_StarList[i].SetActive(i < questInfo.StarCnt);
    }

    // The container is emptied first, so repeated refreshes replace the award view instead of
    // stacking copies.
    Singleton<HelpSvc>.Instance.DestroyChildren(this.mAwardContainer);
    ItemEntity item = ItemFactory.CreateItem<ItemEntity>(questInfo.Award.Tid);
    item.Cnt = questInfo.Award.Cnt;
    ItemViewScript itemView = AppEnv.Instance.CreateRefComp<ItemViewScript>();
    itemView.SetData(item);
    itemView.RectTrans.sizeDelta = new Vector2(128,128);
    itemView.RectTrans.SetParent(this.mAwardContainer,false);
  }


  public void RefreshUI_RemainDuration() {
    // Picks the visible buttons from quest state: finished shows only Finish; ToTime 0 or less
    // means not started and shows Detail with the full configured duration; otherwise the
    // remaining time decides between AccFinish with a countdown and Finish.
    if (this.mQuestElem.IsFinished) {
      mBtn_Detail.gameObject.SetActive(false);
      mBtn_AccFinish.gameObject.SetActive(false);
      mBtn_Finish.gameObject.SetActive(true);
      return;
    }

    if (mQuestElem.ToTime <= 0) {
      this.mBtn_Detail.gameObject.SetActive(true);
      this.mBtn_AccFinish.gameObject.SetActive(false);
      this.mBtn_Finish.gameObject.SetActive(false);
      mLbl_RemainDuration.text = Singleton<HelpSvc>.Instance.GetTimeDownStr(TimeSpan.FromMinutes(this.mQuestElem.Info.Duration_Minutes));
    }else{
      // ToTime and the server time are compared as ticks, and the TimeSpan constructors below read
      // this difference as ticks.
      long remainSpanTicks = mQuestElem.ToTime - Singleton<TimeSvc>.Instance.GetCurServerTime();
      mBtn_Finish.gameObject.SetActive(false);
      if (remainSpanTicks > 0) {
        this.mBtn_Detail.gameObject.SetActive(false);
        this.mBtn_AccFinish.gameObject.SetActive(true);
        this.mBtn_Finish.gameObject.SetActive(false);

        TimeSpan remainSpan = new TimeSpan(remainSpanTicks);
        mLbl_RemainDuration.text = string.Format("<color=#0f0>{0}</color>",Singleton<HelpSvc>.Instance.GetTimeDownStr(remainSpan));

        int cost = CostDiamondForFinish();
        // A quest within the free window shows the fixed label in place of a diamond count of 0.
        if (cost == 0) {
          mLbl_NeedDiamondCnt.text = "免费";
        }else{
          mLbl_NeedDiamondCnt.text = cost.ToString();
        }
      }else{
        this.mBtn_Detail.gameObject.SetActive(false);
        this.mBtn_AccFinish.gameObject.SetActive(false);
        this.mBtn_Finish.gameObject.SetActive(true);

        TimeSpan remaining = new TimeSpan(remainSpanTicks);
        mLbl_RemainDuration.text = "<color=#0f0>完成</color>";
      }
    }
  }
  /// <summary>
  /// This button shows while the quest is locked, so clicking it requests an unlock; the unlock
  /// button below requests a lock.
  /// </summary>
  public void OnLockBtnClicked() {
    Singleton<TavernSvc>.Instance.ReqUnlockQuest(this.mQuestElem.Id);
  }
  public void OnUnlockBtnClicked() {
    Singleton<TavernSvc>.Instance.ReqLockQuest(this.mQuestElem.Id);
  }

  public void OnClicked() {
    // Only a quest that has not been started (ToTime exactly 0) opens the detail page; running
    // quests ignore the click.
    if (this.mQuestElem.ToTime != 0) return;
    PageMgr.Instance.ShowPage<TavernQuestDetailPageScript>(this.mQuestElem.Id);
  }

  public void OnFinishBtnClicked() {
    // A finished quest is only removed from the list. An unfinished one requests its award: at
    // once when the acceleration costs nothing, or after the player confirms the diamond cost.
    if (this.mQuestElem.IsFinished) {
      RemoveFormList();
    } else {
      int cost = CostDiamondForFinish();
      if (cost > 0) {
        PageMgr.Instance.ShowPage<ConfirmPageScript>(new ConfirmPageScript.Para{
          Content = string.Format("确定要花费{0}个钻石来加速完成任务吗?", cost),
          ConferCb = () => {
            Singleton<TavernSvc>.Instance.ReqPickupAward(this.mQuestElem.Id);
          }
        });
      }else{
        Singleton<TavernSvc>.Instance.ReqPickupAward(this.mQuestElem.Id);
      }
    }
  }

  public void RemoveFormList() {
    // With an Animator, removal is left to the "delete" trigger; without one, the card is
    // destroyed at once.
    Animator userAni = this.GetComponent<Animator>();
    if(null != userAni ) {
      userAni.SetTrigger("delete");
    } else {
      DestroySelf();
    }
  }


  /// <summary>
  /// Rounds remaining minutes down, allows the first 20 for free, and charges one diamond per full
  /// 15 minutes beyond that, with at least 1. For example, 50 minutes gives (50-20)/15 = 2, 30
  /// minutes gives 0, raised to 1, and 20.9 minutes truncates to 20, which is free.
  /// </summary>
  public int CostDiamondForFinish() {
    //免费时间
    int freeTime = 20; //min
    int cost = 0;
    long toTime = this.mQuestElem.ToTime;
    long curTime = Singleton<TimeSvc>.Instance.GetCurServerTime();
    // A quest whose end time has been reached costs nothing.
    if (curTime >= toTime) return 0;
    TimeSpan remainSpan = (new DateTime(toTime) - new DateTime(curTime)) ;
    int remainMinutes = (int)remainSpan.TotalMinutes;
    if (remainMinutes > freeTime) {
      cost = Math.Max(1,(remainMinutes - freeTime) / 15);
    }
    return cost;
  }
}
