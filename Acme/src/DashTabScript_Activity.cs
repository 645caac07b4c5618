/*
 * Activity tab that shows when the KK activity opens or closes and the player level needed to
 * reach it. A one-second schedule created in Start drives a local countdown and is stopped and
 * closed in OnDestroy. Entering the tab re-reads the remaining seconds from KKSvc and the level
 * gate from GlobalCfgCollection.
 */
using System;

using UnityEngine.UI;

using TalreRia;
using Acme.Svc;
using Acme.Server.Common;
using Acme.Server.Common.ScheduleTask;
using Acme.Configs.CardMagic.Mgr;
public class DashTabScript_Activity : DashTabBaseScript
{    
    [UnityEngine.SerializeField]
    private Text mLbl_KK_OpenCloseTime;
    [UnityEngine.SerializeField]
    private Text mLbl_KK_LvOpen;

    ScheduleTask mTimeDownSchTask;
    /// <summary>
    /// The sign picks the label: positive counts down under Pub_Open, negative counts up toward
    /// zero under Pub_Close, and zero triggers a re-read.
    /// </summary>
    int remainSeconds;

    public override void SetData(DashPageScript dashPage, string tabname, object obj) 
    {
        base.SetData(dashPage, tabname, obj);
    }

    protected override void Start()
    {
        base.Start();

        mTimeDownSchTask = TimeSvc.Instance.CreateSchedule(new ExecutionCycSchedule(TimeSpan.FromSeconds(1)),
           (object state) =>
           {
               // Each tick is passed to Loom.DispatchToMainThread instead of touching the labels
               // from the schedule callback.
               Loom.DispatchToMainThread(delegate
               {
                   OnTimeDown();
               }, false, true);
           }, string.Empty);
        mTimeDownSchTask.Start(null);
    }

    protected override void OnDestroy()
    {
        if (mTimeDownSchTask != null)
        {
            mTimeDownSchTask.Stop();
            mTimeDownSchTask.Close();
        }
        base.OnDestroy();
    }

    public override void EnterDashTab()
    {
        base.EnterDashTab();
        RefreshUI();
    }

    public void OnEnterKKActivityPage()
    {
        PageMgr.Instance.ShowPage<KKActivityPageScript>(null, null, false);
    }

    void RefreshUI()
    {
        var entity = KKSvc.Instance.MyKK;
        remainSeconds = entity.GetRemainSeconds();

        int kkOpenLv = GlobalCfgCollection.Instance.GetInfoByKey("KKOpenLv").GetVal<int>();
        mLbl_KK_LvOpen.text = string.Format(AppEnv.Instance.GetLangContent("Pub_LevelNOpen"), kkOpenLv);
        // The level notice shows only while the player's level is below KKOpenLv.
        mLbl_KK_LvOpen.gameObject.SetActive( PlayerSvc.Instance.Player.PlayerLv < kkOpenLv);
        RefreshUI_OpenTime();
    }

    void RefreshUI_OpenTime()
    {
        // At zero the value is re-read from KKSvc, and the label keeps its text until the next
        // tick.
        if (remainSeconds == 0)
        {
            var entity = KKSvc.Instance.MyKK;
            remainSeconds = entity.GetRemainSeconds();
            return;
        }
        if (remainSeconds > 0)
        {
            // Example: with 3 seconds left the label shows 2, then 1, then 0, and the next tick
            // re-reads.
            remainSeconds--;
            string timeStr = HelpSvc.Instance.GetTimeDownStr(TimeSpan.FromSeconds(remainSeconds));
            mLbl_KK_OpenCloseTime.text = string.Format("{0}: <color=#0ff>{1}</color>", AppEnv.Instance.GetLangContent("Pub_Open"), timeStr);
        }
        else if (mLbl_KK_OpenCloseTime != null)
        {
            // Negative values move toward zero and show their size: -5 becomes -4 and shows 4
            // seconds.
            remainSeconds++;
            string timeStr = HelpSvc.Instance.GetTimeDownStr(TimeSpan.FromSeconds(-remainSeconds));
            mLbl_KK_OpenCloseTime.text = timeStr;
            mLbl_KK_OpenCloseTime.text = string.Format("{0}: <color=#0ff>{1}</color>", AppEnv.Instance.GetLangContent("Pub_Close"), timeStr);
        }
    }

    void OnTimeDown()
    {
        RefreshUI_OpenTime(); 
    }
}
