/*
 * Shows the mail dot while any mail is unread; it refreshes on Start and on each
 * RedPointEvent_Mail. OnDestroy drops the subscription so the singleton no longer calls a
 * destroyed component.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Blocks;
using Acme.Server.Common;
using Acme.Svc;

public class RedPoint_Mail : RedPointBase
{
    [SerializeField]
    private Image mRedPoint_Mail;
    

    protected override void Start()
    {
        base.Start();

        Singleton<RedPointSvc>.Instance.RedPointEvent_Mail += RefreshUI;
        RefreshUI();
    }

    protected override void OnDestroy()
    {
        Singleton<RedPointSvc>.Instance.RedPointEvent_Mail -= RefreshUI;
        base.OnDestroy();
    }

    protected override void RefreshUI()
    {
        base.RefreshUI();

        bool isShowMailRedPoint = false;

        // Filters the pool by unread status, and only the size of the result matters.
        var _list = Singleton<MailSvc>.Instance.MailPool.GetMailList(x => x.MailStatus == Acme.Protoes.Mail_MailStatus.Status_UnRead);

        if(_list.Count > 0)
        {
            isShowMailRedPoint = true;
        }
        else
        {
        }
        mRedPoint_Mail.gameObject.SetActive(isShowMailRedPoint);
    }

}
