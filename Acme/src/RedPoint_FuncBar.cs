/*
 * Drives the function bar's mail and friend dots from one RefreshUI, run on Start and on each
 * RedPointEvent_FuncBar; OnDestroy removes the subscription.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Blocks;
using Acme.Server.Common;
using Acme.Svc;

public class RedPoint_FuncBar : RedPointBase
{
    [SerializeField]
    private Image mRedPoint_Mail;
    [SerializeField]
    private Image mRedPoint_Friend;

    protected override void Start()
    {
        base.Start();

        Singleton<RedPointSvc>.Instance.RedPointEvent_FuncBar += RefreshUI;
        RefreshUI();
    }

    protected override void OnDestroy()
    {
        Singleton<RedPointSvc>.Instance.RedPointEvent_FuncBar -= RefreshUI;
        base.OnDestroy();
    }

    protected override void RefreshUI()
    {
        base.RefreshUI();

        bool isShowMailRedPoint = false;
        bool isShowFriendRedPoint = false;

        // Counts only mails whose status is unread; mails with any other status never light a dot.
        var _list = Singleton<MailSvc>.Instance.MailPool.GetMailList(x => x.MailStatus == Acme.Protoes.Mail_MailStatus.Status_UnRead);

        // At most one dot shows and unread mail wins, so 2 unread mails plus 1 friend request show
        // only the mail dot.
        if(_list.Count > 0)
        {
            isShowMailRedPoint = true;
        }
        else if(Singleton<FriendSvc>.Instance.FriendPool.GetApplyingList().Count > 0)
        {
            isShowFriendRedPoint = true;
        }
        else
        {
        }
        mRedPoint_Mail.gameObject.SetActive(isShowMailRedPoint);
        mRedPoint_Friend.gameObject.SetActive(isShowFriendRedPoint);
    }

}
