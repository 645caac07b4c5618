/*
 * Represents one hook gate in a list: its name, a marker when it is the current gate, and a lock
 * icon while HookSvc reports it locked. Clicking an unlocked gate opens its description page with
 * the HookInfo. A locked gate opens a confirm page with a fixed message and no "no" button.
 */
using Acme.Configs;
using Acme.Configs.CardMagic;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

public partial class HookGateViewScript : TalreRia.CtlCompBaseScript
{
    #region Context
    #region UI Node
    [SerializeField] private GameObject mCurGateNode;
    [SerializeField] private Text mGateName;
    [SerializeField] private Image mImg_Lock;
    #endregion
    #region Logic Data
    private HookInfo mHookInfo;
    #endregion
    #endregion

    public void SetData(HookInfo hookInfo) {
        mHookInfo = hookInfo;

        Refresh();
    }

    /// <summary>
    /// Reads HookSvc live, so calling Refresh again shows a changed current or unlocked gate
    /// without SetData.
    /// </summary>
    public void Refresh() { 
        mGateName.text = mHookInfo.Name;
        mCurGateNode.SetActive(HookSvc.Instance.Hook.CurHookId == mHookInfo.Id);
        mImg_Lock.gameObject.SetActive(!HookSvc.Instance.Hook.IsUnlocked(mHookInfo.Id));
    }

    #region UI Control

    public void OnClicked() {
        // Unlock state is checked again at click time instead of being read from the lock icon, so
        // a stale icon cannot send the player to the wrong page.
        var isUnlocked = HookSvc.Instance.Hook.IsUnlocked(mHookInfo.Id);

        if(isUnlocked) {
            PageMgr.Instance.ShowPage<HookGateDescPageScript>(mHookInfo);
        } else {
            string message = "挑战胜利前一关卡才可以解决";
            PageMgr.Instance.ShowPage<ConfirmPageScript>(new ConfirmPageScript.Para{ 
                Content = message,
                IsDispNoBtn = false
            });
        }
    }
    #endregion
}
