/*
 * Fills a friend list with one view per approved friend and keeps it current from FriendSvc
 * events. Start subscribes to three events and then runs Init, which places each pooled friend
 * into a numbered slot, shows the empty-list label if needed and sorts. Get events add or repaint
 * one friend, two-sided removals drop that friend's slot, and status updates repaint every view.
 * OnDestroy undoes the subscriptions before the base class tears down.
 */
using Acme.Blocks;
using Acme.Svc;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public partial class FriendListViewScript : ElemCollBaseViewScript<FriendSlotViewScript, FriendElemViewScript>
{
    protected override void Start() {
        base.Start();

        FriendSvc.Instance.GetFriendEvent += OnFriendSvc_GetFriend;
        FriendSvc.Instance.RemoveFriendByDoubleSideEvent += OnFriendSvc_RemoveFriendByDoubleSide;
        FriendSvc.Instance.FriendPool.UpdFriendsStatusEvent += OnFriendPool_UpdFriendsStatus;

        Init();
    }

    protected override void OnDestroy() {
        // Unsubscribing here matters because the FriendSvc singleton outlives this view and would
        // otherwise keep calling handlers on a destroyed component.
        FriendSvc.Instance.GetFriendEvent -= OnFriendSvc_GetFriend;
        FriendSvc.Instance.RemoveFriendByDoubleSideEvent -= OnFriendSvc_RemoveFriendByDoubleSide;
        FriendSvc.Instance.FriendPool.UpdFriendsStatusEvent -= OnFriendPool_UpdFriendsStatus;

        base.OnDestroy();
    }

    public void Init() {
        var friendList = FriendSvc.Instance.FriendPool.GetFriendList();
        // Slot indices are 1-based, so friend k of the pooled list (0-based) goes into slot k+1; a
        // list of three fills slots 1, 2 and 3.
        for (int i = 1; i <= friendList.Count; i++) {
            var friendElemView = CreateFriendElemView(friendList[i - 1]);
            AddElemViewToSlot(friendElemView, i);
        }

        RefreshUI();

        Sort();
    }

    /// <summary>
    /// Empty slots are ignored; a filled slot opens the context menu page for the element view it
    /// holds.
    /// </summary>
    protected override void OnElemSlotClicked(FriendSlotViewScript slot) {
        var elemView = slot.GetElemView();
        if (null == elemView) {
            return;
        }

        PageMgr.Instance.ShowPage<FriendElemContentMenuPageScript>(new FriendElemContentMenuPageScript.Para { FriendElemView = elemView });
    }

    protected override FriendSlotViewScript CreateSlot() {
        var slot = AppEnv.Instance.CreateRefComp<FriendSlotViewScript>();
        slot.RectTrans.SetParent(RectTrans, false);

        // The new slot is numbered one past the current slot count, which matches the 1-based
        // indices Init passes to AddElemViewToSlot.
        slot.SetData(mSlotList.Count + 1, null, OnElemSlotClicked);

        return slot;
    }

    private void RefreshUI() {
        mLbl_NoData.gameObject.SetActive(mSlotList.Count == 0);
    }

    private FriendElemViewScript CreateFriendElemView(FriendEntity friend) {
        var friendElemView = AppEnv.Instance.CreateRefComp<FriendElemViewScript>();
        friendElemView.SetData(friend);

        return friendElemView;
    }

    /// <summary>
    /// Only entries in the approved group are added or refreshed here; events for any other group are
    /// ignored.
    /// </summary>
    private void OnFriendSvc_GetFriend(FriendEntity friend) {
        if (friend.Group != Acme.Protoes.Friend_FriendGroup.Approved) {
            return;
        }

        // Looks for a slot whose view already holds an entity equal (==) to the event's. With no
        // match the friend gets a new view in the next free slot and the list is re-sorted; with a
        // match only that view is repainted and the order is kept.
        var friendSlot = mSlotList.FirstOrDefault(x => {
            var friendElemView = x.GetElemView<FriendElemViewScript>();
            var meetFriendEntity = friendElemView.GetElem<FriendEntity>();
            return meetFriendEntity == friend;
        });

        if (null == friendSlot) {
            var friendElemView = CreateFriendElemView(friend);
            AddElemViewToSlot(friendElemView);
            Sort();
        } else {
            var friendElemView = friendSlot.GetElemView();
            friendElemView.RefreshUI();
        }

        RefreshUI();
    }

    private void OnFriendSvc_RemoveFriendByDoubleSide(string friendId) {
        // Matches by PlayerId rather than by entity. With no match nothing happens, and the
        // empty-list label is not touched.
        var friendSlot = mSlotList.FirstOrDefault(x => {
            var friendElemView = x.GetElemView<FriendElemViewScript>();
            var meetFriendEntity = friendElemView.GetElem<FriendEntity>();
            return meetFriendEntity.PlayerId == friendId;
        });

        if (null != friendSlot) {
            RemoveSlot(friendSlot);
            Sort();
            RefreshUI();
        }
    }

    private void OnFriendPool_UpdFriendsStatus() {
        foreach (var friendSlot in mSlotList) {
            var friendElemView = friendSlot.GetElemView<FriendElemViewScript>();
            friendElemView.RefreshUI();
        }
    }

    private void Sort() {
        Sort(Comparision_Default);
    }

    /// <summary>
    /// The key is the level plus 10000 when the status is not Offline, and the result is the
    /// difference of the keys. Example: online level 5 gives 10005 and offline level 30 gives 30,
    /// so the comparison returns 9975. Online therefore ranks apart from every offline friend while
    /// levels stay below 10000, and friends with the same status are ordered by level.
    /// </summary>
    private int Comparision_Default(FriendElemViewScript x, FriendElemViewScript y) {
        var xObj = x.GetElem<FriendEntity>();
        var yObj = y.GetElem<FriendEntity>();

        int lxValue = (xObj.Player.PlayerStatus == Acme.Protoes.PlayerStatus.Offline ? 0 : 10000) + xObj.Player.PlayerLv;
        int lyValue = (yObj.Player.PlayerStatus == Acme.Protoes.PlayerStatus.Offline ? 0 : 10000) + yObj.Player.PlayerLv;

        return lxValue - lyValue;
    }
}
