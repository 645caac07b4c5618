/*
 * Base for a tab inside a DashPageScript: it sizes itself to the screen in Awake, snaps to the
 * parent origin in Start, and keeps the owning page and tab name passed to SetData. EnterDashTab,
 * ExitDashTab and RunAction are empty hooks for subclasses, and BackFromPage re-enters the tab by
 * default.
 */
using UnityEngine;
using UnityEngine.UI;

using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;

public class DashTabBaseScript : CtlCompBaseScript
{
    DashPageScript mDashPage;
    string mTabName = string.Empty;

    protected override void Awake()
    {
        base.Awake();
        this.RectTrans.sizeDelta = AppEnv.Instance.GetMyScreenSize();

    }

    protected override void Start()
    {
        base.Start();
        // Reset in Start, after the Awake sizing, so the tab sits at zero anchored position.
        this.RectTrans.anchoredPosition = Vector2.zero;
    }

    public DashPageScript DashPage
    {
        get { return mDashPage; }
    }

    public string TabName
    {
        get { return mTabName; }
    }

    public virtual void SetData(DashPageScript dashPage,string tabname, object obj = null)
    {
        this.mDashPage = dashPage;
        this.mTabName = tabname;
    }

    public virtual void BackFromPage(string pageId, object arg = null)
    {
        EnterDashTab();
    }

    /// <summary>
    /// 进入当前Tab
    /// </summary>
    public virtual void EnterDashTab()
    {

    }
    /// <summary>
    /// 退出当前Tab
    /// </summary>
    public virtual void ExitDashTab()
    {

    }

    public virtual void RunAction(string actionName, object arg = null)
    {

    }
}
