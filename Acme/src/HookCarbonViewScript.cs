/*
 * Shows one carbon entry with its localized name, a lock or unlock icon, and a marker when it is
 * the selected one. The lock state compares the entry's Id with the CarbonId in the hook config
 * row for the player's highest hook. Clicking an unlocked entry closes the page and returns the
 * carbon id.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

public partial class HookCarbonViewScript : TalreRia.CtlCompBaseScript
{
    #region Context
    #region UI Node
    [SerializeField] private Image mImg_Lock;
    [SerializeField] private Image mImg_UnLock;
    [SerializeField] private Image mImg_CurCarbon;
    [SerializeField] private Text mLbl_Name;
    #endregion
    #region Data
    private HookCarbonInfo mCarbonInfo;
    private bool mIsSelected;
    #endregion
    #endregion

    public void SetData(HookCarbonInfo carbonInfo, bool isSelected) {
        mCarbonInfo = carbonInfo;
        mIsSelected = isSelected;

        Refresh();
    }

    private void Refresh() {
        var hookInfo = HookCfgCollection.Instance.GetCfgRow(HookSvc.Instance.Hook.MyMaxHookId);
        var maxCarbonId = hookInfo.CarbonId;

        mLbl_Name.text = mCarbonInfo.GetNameByLangCode(AppEnv.Instance.LangCode);
        // An entry is unlocked when its Id is at or below the reached CarbonId. With a max of 3,
        // entries 1 to 3 show the unlock icon and entry 4 shows the lock icon; exactly one of the
        // two icons is ever active.
        mImg_Lock.gameObject.SetActive(maxCarbonId < mCarbonInfo.Id);
        mImg_UnLock.gameObject.SetActive(maxCarbonId >= mCarbonInfo.Id);
        mImg_CurCarbon.gameObject.SetActive(mIsSelected);
    }

    #region UI Control

    public void OnSelectBtnClicked() {
        // The click relies on the lock icon's state as set by the last Refresh. When it is locked,
        // the handler shows a toast and stays on the page; otherwise BackPage receives the carbon
        // id as its result.
        if (mImg_Lock.gameObject.activeSelf) {
            AppEnv.Instance.ShowToast("还没有解决此副本,不可以进行切换");
            return;
        }

        PageMgr.Instance.BackPage(mCarbonInfo.Id);
    }

    #endregion
}
