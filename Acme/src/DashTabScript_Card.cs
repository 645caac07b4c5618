/*
 * Shows two card collections, owned and not owned, each with a sort button. It also resets the
 * tab's scroll position when the tab is left.
 */
using UnityEngine;
using UnityEngine.UI;

public class DashTabScript_Card : DashTabBaseScript
{
    /// <summary>
    /// 整个tab的滚动区域
    /// </summary>
    [SerializeField]
    OutScrollViewScript mOutScrollView;
    [SerializeField]
    Text mLbl_SortBy;
    [SerializeField]
    MyCollViewScript mMyCollView;
    [SerializeField]
    Text mLbl_SortBy_NoOwn;
    [SerializeField]
    NoOwnCollViewScript mNoOwnCollView;
    #region init&destroy

    protected override void Start()
    {
        base.Start();

        // Each label shows the sort key that the next click will switch to, not the key currently
        // applied.
        mLbl_SortBy.text = mMyCollView.GetNextSortKeyStr();

        mLbl_SortBy_NoOwn.text = mNoOwnCollView.GetNextSortKeyStr();
    }
    public override void SetData(DashPageScript dashPage, string tabname, object obj)
    {
        base.SetData(dashPage, tabname, obj);

        //为子tab集合标记滚动的scroll框，以便滚动此页面
        mOutScrollView.SetOutScrollRect(dashPage.PageScrollRect);
    }
    #endregion

    #region dash outter method

    public override void EnterDashTab()
    {
        base.EnterDashTab();


    }

    public override void ExitDashTab()
    {
        base.ExitDashTab();
        // In Unity's normalized scroll position, 1 is the top, so leaving the tab scrolls it back
        // to the start.
        mOutScrollView.SelfScrollRect.verticalNormalizedPosition = 1;
    }
    #endregion

    #region myCards

    public void OnSorbyBtnClicked()
    {
        // The collection re-sorts first; the label is read afterwards so that it shows the key
        // after this one.
        mMyCollView.SortByNext();
        mLbl_SortBy.text = mMyCollView.GetNextSortKeyStr();
    }
    #endregion

    #region noownCards

    public void OnSortbyBtnClicked_NoOwn()
    {
        mNoOwnCollView.SortByNext();
        mLbl_SortBy_NoOwn.text = mNoOwnCollView.GetNextSortKeyStr();
    }
    #endregion
}
