/*
 * Shows newly opened game functions one notice at a time. On entry it turns the function-open
 * service's pending ids into config rows, skipping ids that have no row, and queues them in this
 * page. Each close click shows the next queued notice, and the page goes back once the queue is
 * empty.
 */
using System.Collections.Generic;
using TalreRia;
using UnityEngine.UI;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;


public class FuncOpenPageScript : PageBaseScript
{
    [UnityEngine.SerializeField]
    private Text mTitle;
    [UnityEngine.SerializeField]
    private Text mContent;

    /// <summary>
    /// Queue of notices not yet shown; RefreshUI takes from its front.
    /// </summary>
    private List<FuncOpenInfo> mFuncOpenInfoList = new List<FuncOpenInfo>();

    public FuncOpenPageScript()
    {
    }
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        foreach (var funcOpenId in Singleton<FuncOpenSvc>.Instance.FuncOpenIdList)
        {
            var funcOpenInfo = Singleton<FuncOpenCfgCollection>.Instance.GetCfgRow(funcOpenId);
            if (funcOpenInfo != null)
            {
                mFuncOpenInfoList.Add(funcOpenInfo);
            }
        }

        // Clearing consumes the pending ids, so they now live only in this page's queue and are
        // not queued again on a later visit.
        Singleton<FuncOpenSvc>.Instance.FuncOpenIdList.Clear();

        RefreshUI();
    }
    public void OnCloseBtnClicked()
    {
        // Close shows the next notice while any remain; only a click with an empty queue leaves
        // the page.
        if(mFuncOpenInfoList.Count > 0)
        {
            RefreshUI();
        }
        else
        {
            OnBackPage();
        }
    }

    private void RefreshUI()
    {
        if(mFuncOpenInfoList.Count == 0)
        {
            return;
        }

        // Taking from the front keeps the service's order. For example, with three notices, entry
        // shows the first and the third close click leaves.
        var funcOpenInfo = mFuncOpenInfoList[0];
        mFuncOpenInfoList.RemoveAt(0);

        mContent.text = funcOpenInfo.Content;
    }
}
