/*
 * Shows the mail count as current over maximum, e.g. 12/50. The label refreshes when new mail
 * arrives or mails are removed. The maximum comes from the Mail_MaxMail global config, and the
 * current count from the mail pool.
 */
using System.Collections.Generic;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Svc;
using Acme.Server.Common;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;

public class SubTab4EmailScript : CtlCompBaseScript
{
    [SerializeField]
    private Text mLbl_MailCnt;

    protected override void Start()
    {
        base.Start();

        // Handlers are added in Start and removed in OnDestroy before the base cleanup.
        Singleton<MailSvc>.Instance.RcvNewMailEvent += OnMailSvc_RcvNewMail;
        Singleton<MailSvc>.Instance.MailPool.RemoveMailsEvent += OnMailPool_RemoveMails;

        RefreshUI();
    }

    protected override void OnDestroy()
    {
        Singleton<MailSvc>.Instance.RcvNewMailEvent -= OnMailSvc_RcvNewMail;
        Singleton<MailSvc>.Instance.MailPool.RemoveMailsEvent -= OnMailPool_RemoveMails;

        base.OnDestroy();
    }

    public void OnNewMailBtnClicked()
    {
    }

    private void RefreshUI()
    {
        int maxMailCnt = Singleton<GlobalCfgCollection>.Instance.GetInfoByKey("Mail_MaxMail").GetVal<int>();
        int curMailCnt = Singleton<MailSvc>.Instance.MailPool.GetMailCnt();
        mLbl_MailCnt.text = string.Format("{0}/{1}", curMailCnt, maxMailCnt);
    }

    #region Evt

    /// <summary>
    /// Both handlers ignore their payload and recount everything.
    /// </summary>
    private void OnMailPool_RemoveMails(List<string> obj)
    {
        RefreshUI();
    }

    private void OnMailSvc_RcvNewMail(SC_Mail_RcvNewMails obj)
    {
        RefreshUI();
    }
    #endregion
}
