/*
 * Shows the player's friend count against the friend cap from their level info, and opens the
 * add-friend and friend-request pages from its buttons. EnterPage subscribes to the friend
 * service's add event and its two-sided removal event. It draws the count from cached data, then
 * requests fresh friend status. ExitPage removes the same two handlers, so the subscribe and
 * unsubscribe lists must stay matched.
 */
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using Acme.Blocks;

public class FriendPageScript : PageBaseScript {

    [UnityEngine.SerializeField]
    private Text mLbl_FriendCnt;


    public FriendPageScript()
    {
    }
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        Singleton<FriendSvc>.Instance.GetFriendEvent += OnFriendSvc_GetFriend;
        Singleton<FriendSvc>.Instance.RemoveFriendByDoubleSideEvent += OnFriendSvc_RemoveFriendByDoubleSide;

        // Drawn before the status request so the label shows cached data at once; any later add or
        // removal event redraws it.
        RefreshUI();
        Singleton<FriendSvc>.Instance.ReqGetFriendsStatus(false);
    }
    public override void ExitPage()
    {
        Singleton<FriendSvc>.Instance.GetFriendEvent -= OnFriendSvc_GetFriend;
        Singleton<FriendSvc>.Instance.RemoveFriendByDoubleSideEvent -= OnFriendSvc_RemoveFriendByDoubleSide;

        base.ExitPage();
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
        var lvCfg = Singleton<PlayerSvc>.Instance.Player.GetPlayerLvInfo();
        var friendCnt = Singleton<FriendSvc>.Instance.FriendPool.GetFriendList().Count;
        // For example, 12 friends with a cap of 50 gives "12/50".
        mLbl_FriendCnt.text = string.Format("{0}/{1}", friendCnt, lvCfg.MaxFriendCnt);
    }
    private void OnFriendSvc_GetFriend(FriendEntity friend)
    {
        RefreshUI();
    }
    private void OnFriendSvc_RemoveFriendByDoubleSide(string playerId)
    {
        RefreshUI();
    }
}
