/*
 * Shows a dashboard tab for an upcoming match, with the sign-up count, the registration button
 * text, a live countdown to the next match, and a choice between a sign button and an enter-room
 * button. All data is read from the JJSvc singleton rather than stored here. Start subscribes to
 * three JJSvc events and starts a one-second repeating schedule that refreshes the countdown.
 * OnDestroy undoes both. When the countdown reaches zero the tab asks for fresh data, and the
 * GetJJData event then redraws everything through RefreshUI_JJ.
 */
using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.ScheduleTask;
using Acme.Svc;
using Frankfort.Threading;
using System;
using UnityEngine;
using UnityEngine.UI;

public class DashTabScript_ActivityClone : DashTabBaseScript
{
    [SerializeField]
    Text mLbl_MatchTime;
    [SerializeField]
    Text mLbl_SignCnt;
    [SerializeField]
    Text mLbl_SignBtnText;
    [SerializeField]
    Button mBtn_Sign;
    [SerializeField]
    Button mBtn_EnterJJRoom;

    /// <summary>
    /// Created in Start, so it stays null if the object is destroyed before Start runs; OnDestroy
    /// checks for that case.
    /// </summary>
    ScheduleTask mTimeDownSchTask;
    #region init&destroy

    public override void SetData(DashPageScript dashPage, string tabname, object obj)
    {
        base.SetData(dashPage, tabname, obj);

        JJEntity data = Singleton<JJSvc>.Instance.JJData;
        // A NextMatchTime of 0 is treated as "no match scheduled", so the labels keep their prefab
        // state until the data event arrives.
        if (data.NextMatchTime > 0)
        {
            RefreshUI_JJ();
        }
    }

    protected override void Start()
    {
        base.Start();

        Singleton<JJSvc>.Instance.SignJJEvent += OnJJSvc_SignJJ;
        Singleton<JJSvc>.Instance.GetJJDataEvent += OnJJSvc_GetJJData;

        Singleton<JJSvc>.Instance.GetJJRoomDataEvent += OnJJSvc_GetJJRoomData;

        // Fires every second for the tab's lifetime, including while the tab is not shown.
        mTimeDownSchTask = Singleton<TimeSvc>.Instance.CreateSchedule(new ExecutionCycSchedule(TimeSpan.FromSeconds(1)), state =>
        {
            // The label update is sent to Unity's main thread, whatever thread the schedule
            // callback runs on, because UI components must be touched there.
            Loom.DispatchToMainThread(() =>
            {
                RefreshUI_MatchTime();
            });
        });
        mTimeDownSchTask.Start();
    }

    protected override void OnDestroy()
    {
        Singleton<JJSvc>.Instance.SignJJEvent -= OnJJSvc_SignJJ;
        Singleton<JJSvc>.Instance.GetJJDataEvent -= OnJJSvc_GetJJData;

        Singleton<JJSvc>.Instance.GetJJRoomDataEvent -= OnJJSvc_GetJJRoomData;

        if (mTimeDownSchTask != null)
        {
            mTimeDownSchTask.Stop();
            mTimeDownSchTask.Close();
        }

        base.OnDestroy();
    }

    #endregion

    #region dash outter method

    public override void EnterDashTab()
    {
        base.EnterDashTab();
    }

    #endregion
    #region btns
    public void OnSignBtnClicked()
    {
        JJEntity data = Singleton<JJSvc>.Instance.JJData;
        // Without a scheduled match the click does nothing, not even a toast.
        if (data.NextMatchTime == 0)
        {
            return;
        }

        //已经报名过了
        if (data.IsSign) { AppEnv.Instance.ShowToastByLangKey("Pub_JJ_HaveRegistered"); return; }

        // Success or failure comes back through SignJJEvent, which is handled in OnJJSvc_SignJJ.
        Singleton<JJSvc>.Instance.ReqSignJJ();
    }
    public void OnEnterJJRoom()
    {
        PageMgr.Instance.ShowPage<JJRoomPageScript>();
    }
    #endregion
    #region ProtoReturn

    private void RefreshUI_JJ()
    {
        JJEntity data = Singleton<JJSvc>.Instance.JJData;

        mLbl_SignCnt.text = data.SignCnt.ToString();
        mLbl_SignBtnText.text = AppEnv.Instance.GetLangContent(data.IsSign ? "Pub_JJ_HaveRegistered" : "Pub_JJ_Register");

        RefreshUI_MatchTime();

        Refresh_JJRoom();
    }

    private void Refresh_JJRoom()
    {
        JJRoomEntity data = Singleton<JJSvc>.Instance.JJRoom;
        // Being in a room is decided only by MyJJRoomId being non-empty; in that state the enter
        // button replaces the sign button and the countdown.
        bool isInRoom = !string.IsNullOrEmpty(data.MyJJRoomId);
        mBtn_EnterJJRoom.gameObject.SetActive(isInRoom);
        mBtn_Sign.gameObject.SetActive(!isInRoom);
        // The sign count label is hidden unconditionally, even though RefreshUI_JJ fills in its
        // text just before.
        mLbl_SignCnt.gameObject.SetActive(false);
        mLbl_MatchTime.gameObject.SetActive(!isInRoom);
    }
    private void RefreshUI_MatchTime()
    {
        JJEntity data = Singleton<JJSvc>.Instance.JJData;
        string timedown = Singleton<HelpSvc>.Instance.GetTimeDownStrByServerTime(data.NextMatchTime);
        mLbl_MatchTime.text = timedown;
        // While the string stays at "00:00:00", this sends a new data request on every one-second
        // tick until NextMatchTime changes.
        if (timedown == "00:00:00")
        {
            Singleton<JJSvc>.Instance.ReqGetJJData();
        }
    }
    private void OnJJSvc_SignJJ(SC_JJ_SignJJ pbData)
    {
        // On a failed ErrCode the error is passed to SysEventSvc and no success toast is shown.
        if (!Acme.Server.Common.Err.ErrInfo.CheckIsSucc(pbData.ErrCode))
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(pbData.ErrCode);
            return;
        }
        AppEnv.Instance.ShowToastByLangKey("Pub_JJSignSucc");
    }

    private void OnJJSvc_GetJJData(SC_JJ_GetJJData pbData)
    {
        RefreshUI_JJ();
    }

    public void OnJJSvc_GetJJRoomData()
    {
        Refresh_JJRoom();
    }
    #endregion
}
