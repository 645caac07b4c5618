/*
 * Switches between the check-in and win-streak award tabs. When a tab button is selected, the
 * matching panel moves to the end of its parent's child list, and Unity UI draws that last child
 * on top. The handler is tied to the object's lifetime through Awake and OnDestroy, not to page
 * enter and exit.
 */
using UnityEngine;
using TalreRia;

/// <summary>
/// 运营页脚本
/// </summary>
public class OperatingPageScript : PageBaseScript
{
    #region Unity面板上绑定的UI对象
    /// <summary>
    /// 签到子界面
    /// </summary>
    [SerializeField]
    private RectTransform mTab_Checin = null;

    /// <summary>
    /// 连胜里程碑子界面
    /// </summary>
    [SerializeField]
    private RectTransform mTab_WinCntAwards = null;

    /// <summary>
    /// 页签组，用来切换子页
    /// </summary>
    [SerializeField]
    private TabGroupScript mTabGroup = null;
    #endregion

    #region Unity回调

    protected override void Awake()
    {
        base.Awake();
        mTabGroup.TabButtonSelectedEvent += OnTabGroup_TabButtonSelected;
    }

    protected override void OnDestroy()
    {
        mTabGroup.TabButtonSelectedEvent -= OnTabGroup_TabButtonSelected;
        base.OnDestroy();
    }
    #endregion

    private void OnTabGroup_TabButtonSelected(TabButtonScript tab)
    {
        ShowSubTabByName(tab.Tag);
    }

    private void ShowSubTabByName(string subTabName)
    {
        // Tags are matched exactly. An unknown tag leaves the current front panel unchanged.
        switch (subTabName)
        {
            case "Checkin":
                mTab_Checin.SetAsLastSibling();
                break;
            case "WinCntAwards":
                mTab_WinCntAwards.SetAsLastSibling();
                break;
            default:
                break;
        }
    }
}
