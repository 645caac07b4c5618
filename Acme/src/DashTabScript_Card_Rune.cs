/*
 * Dashboard tab that holds two scroll views, one for cards and one for runes, switched by a tab
 * group. Both views stay active all the time: a sub-tab is "shown" by moving its view to the last
 * sibling so it is drawn on top. Awake captures the current card case, and EnterDashTab restores
 * it each time the tab is entered. Red-point badges for both sub-tabs are refreshed at Start and
 * whenever RedPointSvc raises its CardRune event. RunAction lets other code switch sub-tabs and
 * optionally open a guide page.
 */
using Acme.Blocks;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using UnityEngine;
using UnityEngine.UI;

public class DashTabScript_Card_Rune : DashTabBaseScript
{
    [SerializeField]
    OutScrollViewScript mOutScrollView_Card;
    [SerializeField]
    OutScrollViewScript mOutScrollView_Rune;

    [SerializeField]
    TabGroupScript mTabGroup;

    [SerializeField]
    Image mRedPoint_Card;
    [SerializeField]
    Image mRedPoint_Rune;
    #region val

    /// <summary>
    /// 记录当前卡牌编队，在生成子tab时需要还原回来
    /// </summary>
    CardCaseEntity mCardCase;
    #endregion
    #region init&destroy

    protected override void Awake()
    {
        base.Awake();

        // Captured once in Awake, so every later EnterDashTab restores this same case, not one
        // chosen later.
        mCardCase = Singleton<CardCaseSvc>.Instance.CurCase;

        mTabGroup.TabButtonSelectedEvent += OnTabGroup_TabButtonSelected; //监听子tab的tab按钮触发

        Singleton<RedPointSvc>.Instance.RedPointEvent_CardRune += OnRedPointSvc_CardRune;

        // Both views must stay active, because ShowSubTabByName only changes draw order and never
        // toggles visibility.
        mOutScrollView_Card.gameObject.SetActive(true);
        mOutScrollView_Rune.gameObject.SetActive(true);
    }

    protected override void Start()
    {
        base.Start();

        // Sets the badges once at start; the subscription made in Awake only covers later changes.
        OnRedPointSvc_CardRune();
    }

    protected override void OnDestroy()
    {
        mTabGroup.TabButtonSelectedEvent -= OnTabGroup_TabButtonSelected;

        Singleton<RedPointSvc>.Instance.RedPointEvent_CardRune -= OnRedPointSvc_CardRune;
        base.OnDestroy();
    }

    /// <summary>
    /// 卡牌中心要使用当前游戏中选择的卡牌编队
    /// 所以在dash的数据初始化时将编队传递给了该tab
    /// </summary>
    /// <param name="dashPage"></param>
    /// <param name="tabname"></param>
    /// <param name="obj"></param>
    public override void SetData(DashPageScript dashPage, string tabname, object obj)
    {
        base.SetData(dashPage, tabname, obj);

        //为子tab集合标记滚动的scroll框，以便滚动此页面
        mOutScrollView_Card.SetOutScrollRect(dashPage.PageScrollRect);
        mOutScrollView_Rune.SetOutScrollRect(dashPage.PageScrollRect);
    }

    #endregion

    #region widge event

    /// <summary>
    /// tab切换
    /// </summary>
    /// <param name="tab"></param>
    private void OnTabGroup_TabButtonSelected(TabButtonScript tab)
    {
        ShowSubTabByName(tab.Tag);
    }

    /// <summary>
    /// 显示子tab
    /// </summary>
    /// <param name="subTabName"></param>
    private void ShowSubTabByName(string subTabName)
    {
        // The tag "Skill" selects the rune view; any other unknown tag leaves the current order
        // unchanged.
        switch (subTabName)
        {
            case "Card":
                // The last sibling is drawn over earlier siblings, which covers the other view.
                mOutScrollView_Card.SetAsLastSibling();
                break;
            case "Skill":
                mOutScrollView_Rune.SetAsLastSibling();
                break;
            default:
                break;
        }
    }

    #endregion

    #region dash outter method

    public override void EnterDashTab()
    {
        base.EnterDashTab();

        //这样在生成子tab时，才能使用到跟当前卡牌编队一抹一样的展示数据
        Singleton<CardCaseSvc>.Instance.SetCurCase(mCardCase); //因为在myCard中，用户操作有修改CurCase，但没有存取，此处必须还原
    }

    public override void ExitDashTab()
    {
        base.ExitDashTab();
        // Both views are reset to the top (1), so whichever sub-tab is visible on return starts at
        // the beginning.
        mOutScrollView_Card.SelfScrollRect.verticalNormalizedPosition = 1;
        mOutScrollView_Rune.SelfScrollRect.verticalNormalizedPosition = 1;
    }

    public override void RunAction(string actionName, object arg)
    {
        // The Guide_ actions switch the sub-tab and then open a guide page over it; the plain Fill
        // actions only switch. Unrecognised names do nothing.
        switch (actionName)
        {
            case "Guide_FillCardSlot":
                mTabGroup.SelectTabByTag("Card", true);
                PageMgr.Instance.ShowPage<Guide_CardSlotPageScript>();
                break;
            case "Guide_FillRuneSlot":
                mTabGroup.SelectTabByTag("Skill", true);
                PageMgr.Instance.ShowPage<Guide_RuneSlotPageScript>();
                break;
            case "FillCardSlot":
                mTabGroup.SelectTabByTag("Card", true);
                break;
            case "FillRuneSlot":
                mTabGroup.SelectTabByTag("Skill", true);
                break;
        }
    }
    #endregion
    #region redpoint

    private void OnRedPointSvc_CardRune()
    {
        // Each badge is shown or hidden separately from its own RedPointSvc check.
        mRedPoint_Card.gameObject.SetActive(Singleton<RedPointSvc>.Instance.Check_CardTab());
        mRedPoint_Rune.gameObject.SetActive(Singleton<RedPointSvc>.Instance.Check_RuneTab());
    }
    #endregion
}
