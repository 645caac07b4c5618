/*
 * Reads a nickname from the input, trims it, sends the change request through PlayerSvc and closes
 * the page straight away. The result comes back later through PlayerSvc events.
 */
using System;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common;

/// <summary>
/// 修改昵称的页面
/// </summary>
public class ModiNickNamePageScript:PageBaseScript
{
    #region Unity面板上绑定的UI对象
    [SerializeField]
    private InputField mInput_NickName = null;
    #endregion

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
    }

    public void OnOKBtnClicked()
    {
        var nickName = mInput_NickName.text.Trim();
        Singleton<PlayerSvc>.Instance.ReqModiNickName(nickName);
        OnBackPage();
    }
}
