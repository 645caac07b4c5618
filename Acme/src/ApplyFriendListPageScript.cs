/*
 * Lists pending friend applications and keeps the list in step with the friend service's approve
 * and refuse replies. On EnterPage it builds one element view per applying friend from FriendPool,
 * puts each one under mContent and records it in mApplyingElemViewList. It also subscribes to both
 * reply events, and ExitPage unsubscribes them. A successful reply removes the matching element,
 * and once the last element goes the page closes itself. RefreshUI only toggles the empty-list
 * label from the list count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using TalreRia;
using Acme.Svc;
using Acme.Protoes;
using UnityEngine;
using UnityEngine.UI;
using Acme.Configs.CardMagic.Mgr;
using Acme.Blocks;

using Text = UnityEngine.UI.Text;


public class ApplyFriendListPageScript : PageBaseScript {

  [SerializeField]
  RectTransform mContent;

  [SerializeField]
  Text mLbl_NoData;

  /// <summary>
  /// Holds one entry for each child view under mContent, so its Count always equals the number of
  /// applications shown.
  /// </summary>
  List<FriendOfApplyElemViewScript> mApplyingElemViewList = new List<FriendOfApplyElemViewScript>();

  public override void EnterPage(Transform parent, object arg) {
    base.EnterPage(parent, arg);

    Singleton<FriendSvc>.Instance.ApplyApproveApplyCbEvent += OnApplyApproveApplyCb;
    Singleton<FriendSvc>.Instance.RefuseApplyCbEvent += OnRefuseApplyCb;

    List<FriendEntity> applyingList = Singleton<FriendSvc>.Instance.FriendPool.GetApplyingList();
    foreach(FriendEntity f in applyingList) {
      FriendOfApplyElemViewScript elemView = AppEnv.Instance.CreateRefComp<FriendOfApplyElemViewScript>();
      elemView.SetData(f);
      AddApplyElemView(elemView);
    }

    RefreshUI();

  }

  public override void ExitPage() {
    Singleton<FriendSvc>.Instance.ApplyApproveApplyCbEvent -= OnApplyApproveApplyCb;
    Singleton<FriendSvc>.Instance.RefuseApplyCbEvent -= OnRefuseApplyCb;

    base.ExitPage();
  }

  /// <summary>
  /// A friend ID with no matching view is ignored. So is a failed reply, which leaves the list and
  /// the page unchanged.
  /// </summary>
  void OnRefuseApplyCb(SC_Friend_RefuseApply pb) {
    if(ErrInfo.CheckIsSucc(pb.ErrCode)) {
      FriendOfApplyElemViewScript existsApplyElemView = GetApplyElemView(pb.FriendId);
      if (existsApplyElemView != null) {
        RemoveApplyElemView(existsApplyElemView);
        RefreshUI();

        // When the last application has been handled there is nothing left to act on, so the page
        // returns to the previous one.
        if(this.mApplyingElemViewList.Count == 0) {
          OnBackPage();
        }
      }
    }
  }

  /// <summary>
  /// Works the same way as the refuse handler: on success it drops the approved friend's row and
  /// leaves the page when the list is empty.
  /// </summary>
  void OnApplyApproveApplyCb(SC_Friend_ApproveApply pb) {
    if(ErrInfo.CheckIsSucc(pb.ErrCode)) {
     FriendOfApplyElemViewScript existsApplyElemView = GetApplyElemView(pb.FriendId);
      if (existsApplyElemView != null) {
        RemoveApplyElemView(existsApplyElemView);
        RefreshUI();

        if(this.mApplyingElemViewList.Count == 0) {
          OnBackPage();
        }
      }
    }
  }

  void RefreshUI() {
    mLbl_NoData.gameObject.SetActive(this.mApplyingElemViewList.Count == 0);
  }

  void RemoveApplyElemView(FriendOfApplyElemViewScript view){
    // The view is removed from the list before its GameObject is destroyed, so GetApplyElemView
    // never returns a destroyed view.
    this.mApplyingElemViewList.Remove(view);
    UnityEngine.Object.Destroy(view.gameObject);
  }

  void AddApplyElemView(FriendOfApplyElemViewScript elemView){
    // Passing false keeps the element's local layout values rather than its world position when it
    // is reparented under the scroll content.
    elemView.RectTrans.SetParent(mContent,false);
    this.mApplyingElemViewList.Add(elemView);
  }

  FriendOfApplyElemViewScript GetApplyElemView(string friendId) {
    // Matches by the friend's PlayerId. It returns null when nothing matches, and the first view
    // when two share an ID.
    return mApplyingElemViewList.FirstOrDefault(x => (x.Friend.PlayerId == friendId));
  }
}
