/*
 * Shows one pending friend application as a head image and a nickname, and forwards approve or
 * refuse button presses to FriendSvc with the applicant's player id. SetData must run before
 * RefreshUI or either button handler, since all of them read the stored entity's Player.
 */
using Acme.Blocks;
using Acme.Svc;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public partial class FriendOfApplyElemViewScript : TalreRia.CtlCompBaseScript
{
    #region Context
    #region UI Node
    [SerializeField] private Image mImg_Head;
    [SerializeField] private Text mLbl_NickName;
    #endregion
    #endregion

    #region Model
    private FriendEntity mFriend;

    public FriendEntity Friend {
        get {
            return mFriend;
        }
    }

    public void SetData(FriendEntity friendEntity) {
        mFriend = friendEntity;

        RefreshUI();
    }

    private void RefreshUI() { 
        var player = mFriend.Player;

        mImg_Head.sprite = ResourcesSvc.Instance.GetImg_PlayerHead(player.HeadId);
        mLbl_NickName.text = player.NickName;
    }
    #endregion

    #region Control

    public void OnApproveBtnClicked() {
        FriendSvc.Instance.ReqApproveApply(mFriend.Player.PlayerId);
    }

    public void OnRefuseBtnClicked() {
        FriendSvc.Instance.ReqRefuseApply(mFriend.Player.PlayerId);
    }
    #endregion
}
