/*
 * Context menu for one friend row: EnterPage places mRoot at the row's position, takes the
 * FriendEntity from the row view and shows the nickname. The detail, mail and PK buttons close the
 * menu and then act. Removal first shows a confirm page and only removes the friend on both sides
 * when BackFromPage receives a true result from it.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;
using Acme.Blocks;
using Acme.Svc;
using TalreRia;

public class FriendElemContentMenuPageScript : PageBaseScript
{
    public class Para
    {
        public FriendElemViewScript FriendElemView;
    }

    [SerializeField]
    RectTransform mRoot;

    [SerializeField]
    Text mTitle;

    FriendEntity mFriend;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        var para = arg as Para;
        // arg must be a Para, because any other value makes para null and this line throws
        // NullReferenceException.
        mRoot.position = para.FriendElemView.RectTrans.position;

        mFriend = para.FriendElemView.GetElem<FriendEntity>();

        mTitle.text = mFriend.Player.NickName;
    }

    public override void BackFromPage(string pageId, object arg = null)
    {
        base.BackFromPage(pageId, arg);

        // A null or false result from the confirm page leaves the friend in place; true removes
        // the friend and closes the menu.
        if (pageId == typeof(ConfirmPageScript).Name && arg != null && (bool)arg)
        {
            Singleton<FriendSvc>.Instance.ReqRemoveFriendByDoubleSide(mFriend.PlayerId);
            OnBackPage();
        }
    }

    public void OnDetailBtnClicked()
    {
        OnBackPage();

        var para = new PlayerDetailPageScript.Para
        {
            Player = mFriend.Player
        };
        PageMgr.Instance.ShowPage<PlayerDetailPageScript>(para);
    }

    public void OnWriteMailBtnClicked()
    {
        OnBackPage();

        var para = new MailWritePageScript.Para
        {
            PlayerId = mFriend.Player.PlayerId,
            PlayerNickName = mFriend.Player.NickName
        };
        PageMgr.Instance.ShowPage<MailWritePageScript>(para);
    }

    public void OnReqPKBtnClicked()
    {
        OnBackPage();
        Singleton<FriendSvc>.Instance.ReqInviteFriendPK(mFriend.Player.PlayerId);
    }

    public void OnRemoveBtnClicked()
    {
        var para = new ConfirmPageScript.Para
        {
            Content = string.Format(AppEnv.Instance.GetLangContent("Pub_CfmDeleteFriend"), mFriend.Player.NickName)
        };
        PageMgr.Instance.ShowPage<ConfirmPageScript>(para);
    }
}
