/*
 * Daily win-count reward track. Start subscribes to the prize event, takes the achievements of one
 * category, sorts them by target and places one reward marker per achievement along a 500-unit
 * bar. RefreshUI reads today's win count from the item pool and updates the progress bar, the
 * count label and each marker's award and status. After a successful prize reply the gained items
 * are shown and the view is refreshed. OnDestroy unsubscribes from the event.
 */
using System.Collections.Generic;
using System.Linq;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;
using System;


public class WinCntAwardsTabScript : CtlCompBaseScript {

  [SerializeField]
  private ProgressViewScript mProgressView;

  [SerializeField]
  private RectTransform mRewardsRoot;


  [SerializeField]
  Button mBtn_Recive;

  [SerializeField]
  Text mLb_WinCnt;

  List<AchInfo> mInfos;

  /// <summary>
  /// Parallel to mInfos: index i holds the marker for achievement i, and RefreshUI depends on that
  /// pairing.
  /// </summary>
  List<RewardsDialogScript> mRewards = new List<RewardsDialogScript>();

  /// <summary>
  /// Largest target after sorting; used as both the bar maximum and the scale for placing markers.
  /// </summary>
  int mMaxToNum;

  protected override void Start() {
    base.Start();
    Singleton<ActivitySvc>.Instance.PrizeAchEvent += Instance_PrizeAchEvent;

    this.mRewards.Clear();
    mRewardsRoot.DestroyChildren();
    this.mInfos = Singleton<ActivitySvc>.Instance.GetInfosByCat("每日成就");
    // Sorts ascending by ToNum, so the last entry holds the largest target.
    this.mInfos.Sort((AchInfo x, AchInfo y) => {
      return x.ToNum - y.ToNum;
    });
    this.mMaxToNum = mInfos[mInfos.Count - 1].ToNum;

    foreach(AchInfo ach in mInfos){
      var reward = mRewardsRoot.AddCtl<RewardsDialogScript>();
      Vector2 apos = reward.RectTrans.anchoredPosition;
      // Places each marker in proportion to its target: ToNum 3 with a maximum of 10 puts it at x
      // = 3/10 × 500 = 150.
      apos.x = (float)ach.ToNum / (float)mMaxToNum * 500;
      reward.RectTrans.anchoredPosition = apos;
      this.mRewards.Add(reward);
    }

    this.RefreshUI();
  }

  protected override void OnDestroy() {
    Singleton<ActivitySvc>.Instance.PrizeAchEvent -= Instance_PrizeAchEvent;
    base.OnDestroy();
  }

  public void OnRecieveBtnClicked(){
    Singleton<ActivitySvc>.Instance.ReqPrizeAch();
  }

  public void RefreshUI(){
    int winCnt = Singleton<ItemSvc>.Instance.ItemPool.GetItemCntByTid(CertainAchItemTid.每日胜场);
    mLb_WinCnt.text = string.Format(AppEnv.Instance.GetLangContent("Pub_WinCntAwardsFmt"), winCnt);
    mProgressView.SetData(winCnt,this.mMaxToNum,string.Empty);

    for (int i=0; i<mInfos.Count; i++) {
      var ach = mInfos[i];
      AchStatus status = Singleton<ActivitySvc>.Instance.GetStatus(ach.GetId());
      var reward = mRewards[i];
      // Each marker shows only the first award in its achievement's list.
      reward.SetData(ach.Awards.First(),status);
      reward.SetDesc(string.Format(AppEnv.Instance.GetLangContent("Pub_TimesFmt"), (int)ach.ToNum));
    }
  }


  void Instance_PrizeAchEvent(SC_Activity_PrizeAch obj) {
    if(ErrInfo.CheckIsSucc(obj.ErrCode)){
      // The track is only updated after a successful claim; an error reply leaves it unchanged.
      Singleton<HelpSvc>.Instance.ShowGainItems(obj.TCList);
      RefreshUI();
    }
  }

}
