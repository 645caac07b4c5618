/*
 * A social dashboard tab with an email view and a friend view. Picking a tab brings the matching
 * view to the front among its siblings. SetData links both views to the dashboard page's scroll
 * rect, and picking Friend also requests the friends' status.
 */
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

internal class DashTabScript_Social : DashTabBaseScript
{
    [SerializeField]
    private OutScrollViewScript mOutScrollView_Email;

    [SerializeField]
    private OutScrollViewScript mOutScrollView_Friend;

    [SerializeField]
    private TabGroupScript mTabGroup;

    protected override void Awake()
    {
        base.Awake();

        // The handler is hooked up in Awake, so it is ready before any tab is picked.
        mTabGroup.TabButtonSelectedEvent += OnTabGroup_TabButtonSelected;
    }

    public override void SetData(DashPageScript dashPage, string tabname, object obj)
    {
        base.SetData(dashPage, tabname, obj);

        mOutScrollView_Email.SetOutScrollRect(dashPage.PageScrollRect);
        mOutScrollView_Friend.SetOutScrollRect(dashPage.PageScrollRect);
    }

    private void OnTabGroup_TabButtonSelected(TabButtonScript tab)
    {
        switch (tab.Tag)
        {
            case "Email":
                {
                    // As the last sibling, this view is drawn above the friend view.
                    mOutScrollView_Email.SetAsLastSibling();
                }
                break;

            case "Friend":
                {
                    mOutScrollView_Friend.SetAsLastSibling();

                    // 请求好友列表数据
                    Singleton<FriendSvc>.Instance.ReqGetFriendsStatus(false);
                }
                break;

            // Tags other than Email and Friend leave both views as they are.
            default:
                break;
        }
    }
}
