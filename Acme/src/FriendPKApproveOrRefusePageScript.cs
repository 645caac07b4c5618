/*
 * Shows an incoming PK invitation from the friend passed as arg and answers it: each button sends
 * approve or refuse for that friend's PlayerId and closes the page without waiting for the server.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Blocks;
using Acme.Svc;
using TalreRia;

public class FriendPKApproveOrRefusePageScript : PageBaseScript
{
    [SerializeField]
    Text mLbl_Content;
    FriendEntity mFriend;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        mFriend = arg as FriendEntity;
        mLbl_Content.text = string.Format(AppEnv.Instance.GetLangContent("Pub_PKRequestStr"), mFriend.Player.NickName);
    }

    public void OnApproveBtnClicked()
    {
        Singleton<FriendSvc>.Instance.ReqApproveInvition(mFriend.PlayerId);
        OnBackPage();
    }

    public void OnRefuseBtnClicked()
    {
        Singleton<FriendSvc>.Instance.ReqRefuseInvition(mFriend.PlayerId);
        OnBackPage();
    }
}
