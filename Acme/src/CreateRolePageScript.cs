/*
 * Collects a head id and a nickname for a new player, fills in a random name on Start, and sends a
 * create-player request, reporting only failures through the system error event.
 */
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 创建角色界面
/// </summary>
public class CreateRolePageScript : PageBaseScript
{
    #region Para
    #endregion Para

    #region Struct
    #endregion Struct

    #region Data
    [SerializeField]
    Toggle mTogBtn_Hd_1;

    [SerializeField]
    Toggle mTogBtn_Hd_2;

    [SerializeField]
    InputField mInput_NickName;

    /// <summary>
    /// Starts at 2 and changes only when head toggle 1 or 2 turns on.
    /// </summary>
    private int mHeadId = 2; // default
    
    #endregion Data

    #region Func
    protected override void Start()
    {
        base.Start();

        this.OnRandomBtnClicked();
    }
    #endregion Func

    #region UI编辑器事件
    #region Toggle
    public void OnTogBtnValueChanged(int togId)
    {
        Toggle curTogBtn = null;

        switch (togId)
        {
            case 1: curTogBtn = mTogBtn_Hd_1; break;
            case 2: curTogBtn = mTogBtn_Hd_2; break;
            default: break;
        }

        // Ids other than 1 and 2 are ignored, and so are toggles turning off, so mHeadId keeps the
        // last toggle that was switched on.
        if (curTogBtn == null || !curTogBtn.isOn)
        {
            return;
        }
        // 要么是1要么是2
        mHeadId = togId;
    }

    #endregion

    public void OnRandomBtnClicked()
    {
        string rdNickName = NickNameCfgCollection.Instance.RdNickName();
        mInput_NickName.text = rdNickName;
    }

    public void OnStartBtnClicked()
    {
        var nickname = mInput_NickName.text;

        // Names made only of whitespace are refused with a toast, but the name sent is the
        // untrimmed text.
        if (string.IsNullOrEmpty(nickname.Trim()))
        {
            AppEnv.Instance.ShowToastByLangKey("Pub_InputNickName");
            return;
        }

        PlayerSvc.Instance.ReqCreatePlayer(mHeadId, nickname, (rst) =>
        {
            // On success the callback does nothing here.
            if (!Acme.Server.Common.Err.ErrInfo.CheckIsSucc(rst.ErrCode))
            {
                SysEventSvc.Instance.RaiseErrEvent(rst.ErrCode);
            }

        });
    }
    #endregion UI事件
}
