/*
 * Shows the friend count against the player's level-based friend limit, e.g. 7/20. The count
 * refreshes whenever a friend is gained or removed on both sides, and buttons open the add-friend
 * page and the friend-request list page.
 */
using Acme.Configs.CardMagic;
using Acme.Blocks;
using Acme.Svc;
using Acme.Server.Common;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;

public class SubTab4FriendScript : CtlCompBaseScript
{
    [SerializeField]
    private Text mLbl_FriendCnt;

    protected override void Start()
    {
        base.Start();

        // Subscribed in Start and unsubscribed in OnDestroy before the base cleanup, so events
        // reach this tab only while it exists.
        Singleton<FriendSvc>.Instance.GetFriendEvent += OnFriendSvc_GetFriend;
        Singleton<FriendSvc>.Instance.RemoveFriendByDoubleSideEvent += OnFriendSvc_RemoveFriendByDoubleSide;

        RefreshUI();
    }

    protected override void OnDestroy()
    {
        Singleton<FriendSvc>.Instance.GetFriendEvent -= OnFriendSvc_GetFriend;
        Singleton<FriendSvc>.Instance.RemoveFriendByDoubleSideEvent -= OnFriendSvc_RemoveFriendByDoubleSide;

        base.OnDestroy();
    }

    public void OnAddFriendBtnClicked()
    {
        PageMgr.Instance.ShowPage<AddFriendPageScript>();
    }

    public void OnNotiBtnClicked()
    {
        PageMgr.Instance.ShowPage<ApplyFriendListPageScript>();
    }

    private void RefreshUI()
    {
        // The limit depends on the player's current level info, read again on every refresh.
        PlayerLvInfo lvInfo = Singleton<PlayerSvc>.Instance.Player.GetPlayerLvInfo();

        int friendCnt = Singleton<FriendSvc>.Instance.FriendPool.GetFriendList().Count;
        mLbl_FriendCnt.text = string.Format("{0}/{1}", friendCnt, lvInfo.MaxFriendCnt);
    }

    #region Evt
    /// <summary>
    /// Both handlers ignore their argument and rebuild the whole label.
    /// </summary>
    private void OnFriendSvc_GetFriend(FriendEntity friend)
    {
        RefreshUI();
    }

    private void OnFriendSvc_RemoveFriendByDoubleSide(string playerId)
    {
        RefreshUI();
    }

    #endregion
}
