/*
 * Shows the editing page for one card case, with a Card tab and a Skill tab whose content objects
 * the tab group switches. Building a Para makes its case the service's current case, and
 * destroying the page sets the main case back as current, so the service's current case follows
 * this page's lifetime. The clear and fast-fill buttons open a confirm page and send their
 * requests only from its confirm callback.
 */
using Acme.Blocks;
using Acme.Svc;
using TalreRia;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 卡组编辑页面
/// </summary>
public class CasePreEditorPageScript : PageBaseScript
{
    #region Para
    public class Para
    {
        CardCaseEntity mCardCase;
        /// <summary>
        /// Constructing this has a side effect: CardCaseSvc's current case becomes cardCase at
        /// once, before any page has been entered.
        /// </summary>
        public Para( CardCaseEntity cardCase )
        {
            this.mCardCase = cardCase;
            CardCaseSvc.Instance.SetCurCase(cardCase);
        }
        public CardCaseEntity CardCase { get { return mCardCase; } }
        /// <summary>
        /// When true, EnterPage shows the four not-owner nodes; when false, it hides them.
        /// </summary>
        public bool ShowNotOwnerNode;
    }
    #endregion Para

    #region Struct

    #endregion Struct

    #region Data
    private Para mPara;
    #endregion Data

    #region Func
    protected override void Awake()
    {
        // Subscribed in Awake and removed in OnDestroy, so the handler is attached exactly as long
        // as the component exists.
        mTabGroup.TabButtonSelectedEvent += OnTabGroup_TabButtonSelected;
    }

    protected override void OnDestroy()
    {
        mTabGroup.TabButtonSelectedEvent -= OnTabGroup_TabButtonSelected;
        // Restores the main case as current, undoing what Para's constructor set.
        CardCaseSvc.Instance.SetCurCase(CardCaseSvc.Instance.MainCase);
        base.OnDestroy();
    }

    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        // arg must be a Para; any other value leaves mPara null, and the next line throws.
        mPara = arg as Para;

        mCard_NotOwner_Title.SetActive(mPara.ShowNotOwnerNode);
        mCard_NotOwner_Content.SetActive(mPara.ShowNotOwnerNode);

        mRune_NotOwner_Title.SetActive(mPara.ShowNotOwnerNode);
        mRune_NotOwner_Content.SetActive(mPara.ShowNotOwnerNode);
    }

    #region UI
    public void OnClearBtnClicked()
    {
        PageMgr.Instance.ShowPage<ConfirmPageScript>(new ConfirmPageScript.Para()
        {
            Content = AppEnv.Instance.GetLangContent("Pub_ConfirmToClear"),
            ConferCb = () =>
            {
                CardCaseSvc.Instance.ReqClearCase(mPara.CardCase.CaseName);
            }
        });
    }

    public void OnFastFillBtnClicked()
    {
        PageMgr.Instance.ShowPage<ConfirmPageScript>(new ConfirmPageScript.Para()
        {
            Content = AppEnv.Instance.GetLangContent("Pub_ConfirmToFastFill"),
            ConferCb = () =>
            {
                // Passes this page's case name first and the main case's name second.
                CardCaseSvc.Instance.ReqCopyCase(mPara.CardCase.CaseName, CardCaseSvc.Instance.MainCase.CaseName);
            }
        });
    }
    #endregion UI
    #endregion Func

    #region Event
    private void OnTabGroup_TabButtonSelected(TabButtonScript tabBtn)
    {
        // Only the tags "Card" and "Skill" switch content; any other tag leaves both content
        // objects as they were.
        switch (tabBtn.Tag)
        {
            case "Card":
                mTabContent_Card.SetActive(true);
                mTabContent_Rune.SetActive(false);
                break;
            case "Skill":
                mTabContent_Card.SetActive(false);
                mTabContent_Rune.SetActive(true);
                break;
        }
    }
    #endregion Event

    #region UI
    [SerializeField]
    private TabGroupScript mTabGroup;
    [SerializeField]
    private GameObject mTabContent_Card;          //角色 Tab 对应的内容
    [SerializeField]
    private GameObject mTabContent_Rune;        //技能 Tab 对应的内容

    [SerializeField]
    private GameObject mCard_NotOwner_Title;          //角色,当编辑状态为不属于自己时显示文字区
    [SerializeField]
    private GameObject mCard_NotOwner_Content;          //角色,当编辑状态为不属于自己时显示内容区
    [SerializeField]
    private GameObject mRune_NotOwner_Title;          //技能,当编辑状态为不属于自己时显示文字区
    [SerializeField]
    private GameObject mRune_NotOwner_Content;          //技能,当编辑状态为不属于自己时显示内容区

    #endregion UI
}
