/*
 * Waiting page shown while the player's PK invitation to a friend is pending. It closes in three
 * ways: cancel sends ReqCancleInvite, a refusal event shows a refusal toast, and FightSvc's
 * BeginInitEvent shows an approval toast. Both subscriptions are added in EnterPage and removed in
 * ExitPage.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Blocks;
using Acme.Svc;
using TalreRia;
using Acme.Protoes;

public class FriendPKInvitingPageScript : PageBaseScript
{
    [SerializeField]
    Text mLbl_Content;
    FriendEntity mFriend;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        Singleton<FriendSvc>.Instance.InvitionIsRefusedEvent += OnFriend_InvitionIsRefused;
        Singleton<FightSvc>.Instance.BeginInitEvent += OnFightSvc_BeginInit;

        mFriend = arg as FriendEntity;
        mLbl_Content.text = string.Format(AppEnv.Instance.GetLangContent("Pub_InvitingStr"), mFriend.Player.NickName);
    }

    public override void ExitPage()
    {
        Singleton<FriendSvc>.Instance.InvitionIsRefusedEvent -= OnFriend_InvitionIsRefused;
        Singleton<FightSvc>.Instance.BeginInitEvent -= OnFightSvc_BeginInit;

        base.ExitPage();
    }

    public void OnCancelBtnClicked()
    {
        Singleton<FriendSvc>.Instance.ReqCancleInvite();
        OnBackPage();
    }

    void OnFriend_InvitionIsRefused(SC_Friend_InvitionIsRefused pbdata)
    {
        AppEnv.Instance.ShowToastByLangKey("Pub_RefuseInvite");
        OnBackPage();
    }

    /// <summary>
    /// Fight initialisation is taken as the friend's approval, because no separate approval event
    /// is handled here.
    /// </summary>
    void OnFightSvc_BeginInit()
    {
        AppEnv.Instance.ShowToastByLangKey("Pub_ApproveInvite");
        OnBackPage();
    }
}
