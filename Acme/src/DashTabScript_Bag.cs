/*
 * Sets up the bag tab so that its nested scroll view also scrolls the dashboard page; the handler
 * for its inner tab group is subscribed in Awake but is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class DashTabScript_Bag : DashTabBaseScript
{
    [SerializeField]
    OutScrollViewScript mOutScrollView_1;
    [SerializeField]
    TabGroupScript mTabGroup;
    #region init&destroy

    protected override void Awake()
    {
        base.Awake();

        mTabGroup.TabButtonSelectedEvent += OnTabGroup_TabButtonSelected; //监听子tab的tab按钮触发
    }
    public override void SetData(DashPageScript dashPage, string tabname, object obj)
    {
        base.SetData(dashPage, tabname, obj);

        //为子tab集合标记滚动的scroll框，以便滚动此页面
        mOutScrollView_1.SetOutScrollRect(dashPage.PageScrollRect);
    }
    #endregion

    private void OnTabGroup_TabButtonSelected(TabButtonScript tab)
    {

    }
}
