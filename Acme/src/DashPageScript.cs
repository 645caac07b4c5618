/*
 * Hosts five dash tabs in a paged scroller and keeps the footer tab group, the main bar and each
 * tab's enter and exit calls in step with the current page. A tab's position in mDashTabNameList
 * is also its index in mDashTabList, its scroller page and its footer button tag, so all four must
 * stay in the same order. Start waits briefly, attaches each tab to its container and runs
 * CheckToOpenPage. That method tries player upgrade, card-slot guidance and the app-market prompt
 * in turn and stops at the first that acts; BackFromPage reruns it except after confirm,
 * app-market or guide pages.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using Acme.Server.Common.Err;
using Acme.Server.Common;
using Acme.Configs;
using Acme.Blocks;
using Acme.Svc;
using Acme.Configs.CardMagic;
using TalreRia;

#endregion

public class DashPageScript : PageBaseScript
{
    [SerializeField]
    PageScrollScript mPageScroller;
    [SerializeField]
    TabGroupScript mMainFootView;
    [SerializeField]
    RectTransform mTabContainer;

    [SerializeField]
    MainBarView mMainBarView = null;

    List<DashTabBaseScript> mDashTabList;

    List<string> mDashTabNameList;

    /// <summary>
    /// Pages where the main bar is shown: 0 (Shop), 2 (PK) and 3 (Bag); pages 1 and 4 hide it.
    /// </summary>
    List<int> mMainBarVisibleDashTabIdxList;

    public ScrollRect PageScrollRect
    {
        get
        {
            return mPageScroller.GetComponent<ScrollRect>();
        }
    }

    public DashPageScript()
    {
        mDashTabList = new List<DashTabBaseScript>();

        mDashTabNameList = new List<string>
        {
            "DashTab_Shop",
            "DashTab_Card_Skill",
            "DashTab_PK",
            "DashTab_Bag",
            "DashTab_Activity"
        };

        mMainBarVisibleDashTabIdxList = new List<int>
        {
            0,
            2,
            3,
        };
    }

    protected override void Awake()
    {
        // Creation order fixes each tab's index, so a new or moved tab needs the same change in
        // the name list, the main-bar list and the scene's containers and footer tags.
        base.Awake();

        var shopTab = AppEnv.Instance.CreateRefComp<DashTabScript_Shop>();
        mDashTabList.Add(shopTab);

        var cardTab = AppEnv.Instance.CreateRefComp<DashTabScript_Card_Rune>();
        mDashTabList.Add(cardTab);

        var pkTab = AppEnv.Instance.CreateRefComp<DashTabScript_PK>();
        mDashTabList.Add(pkTab);

        var bagTab = AppEnv.Instance.CreateRefComp<DashTabScript_Bag>();
        mDashTabList.Add(bagTab);

        var actTab = AppEnv.Instance.CreateRefComp<DashTabScript_Activity>();
        mDashTabList.Add(actTab);
    }

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        mMainFootView.TabButtonSelectedEvent += OnTabGroup_TabButtonSelected;

        mPageScroller.CurPageIdxChangedEvent += OnPageScroller_CurPageIdxChanged;

        AppEnv.Instance.AudioMgr.PlayMusic("cmt_loop", true);
    }

    public override void ExitPage()
    {
        mMainFootView.TabButtonSelectedEvent -= OnTabGroup_TabButtonSelected;

        mPageScroller.CurPageIdxChangedEvent -= OnPageScroller_CurPageIdxChanged;

        Time.timeScale = 1f;

        base.ExitPage();
    }

    protected override void Start()
    {
        base.Start();

        // The flag is cleared before the request, so the announcement fetch runs only on the first
        // Start that finds it set.
        if (Singleton<AnnouncementSvc>.Instance.IsAutoShowAnnouncement)
        {
            Singleton<AnnouncementSvc>.Instance.IsAutoShowAnnouncement = false;
            StartCoroutine(Singleton<AnnouncementSvc>.Instance.ReqGetAnnouncement(Singleton<ServerListSvc>.Instance.CurServer.SerId));
        }
        StartCoroutine(InitSubDash());
    }

    /// <summary>
    /// Binds tab i to this page and to name i, then moves its RectTransform into
    /// DashPageContainer_(i+1); for example, i = 2 puts the PK tab under DashPageContainer_3.
    /// SetParent with false keeps local layout values instead of world position, and
    /// CheckToOpenPage("Start") runs only after every tab is placed.
    /// </summary>
    IEnumerator InitSubDash()
    {
        //issue：刚进游戏的时候，在exitPage生命周期中，场景交替混乱
        //暂时性延迟0.1秒，执行start
        yield return new WaitForSeconds(0.1f);
        for (int i = 0; i < mDashTabList.Count; i++)
        {
            mDashTabList[i].SetData(this, mDashTabNameList[i]);
            Transform trf = mTabContainer.FindChild("DashPageContainer_" + (i + 1));
            mDashTabList[i].RectTrans.SetParent(trf, false);
        }

        //执行需要打开的页面
        CheckToOpenPage("Start");
    }

    public override void BackFromPage(string pageId, object arg = null)
    {
        base.BackFromPage(pageId, arg);

        AppEnv.Instance.AudioMgr.PlayMusic("cmt_loop", true);

        foreach (var elem in mDashTabList)
        {
            elem.BackFromPage(pageId, arg);
        }
        //从确认/应用市场/引导页面回退不需要打开其他页面
        if (pageId != ((typeof(ConfirmPageScript)).Name)
            && pageId != ((typeof(GoToAppMarketPageScript)).Name)
            && !pageId.StartsWith("Guide_"))
        {
            //执行需要打开的页面
            CheckToOpenPage("BackFromPage");
        }

    }

    #region 公共方法

    public void SetMainBarVisible(bool isVisi)
    {
        mMainBarView.SetVisible(isVisi);
    }

    public class DashTabPara
    {
        public string DashTabName = string.Empty;

        public string Action = string.Empty;

        public object ActionPara;
    }

    /// <summary>
    /// Unknown names return with no change. For example, "DashTab_Bag" gives index 3, scrolls there
    /// and, if Action is set, runs it on tab 3 with ActionPara.
    /// </summary>
    public void NavToDashTab(DashTabPara para)
    {
        int idx = mDashTabNameList.IndexOf(para.DashTabName);
        if (idx < 0)
            return;

        mPageScroller.SetCurPageIdx(idx, false);

        if (!string.IsNullOrEmpty(para.Action))
        {
            var tab = mDashTabList[idx];
            tab.RunAction(para.Action, para.ActionPara);
        }
    }

    #endregion

    #region 页面事件

    void OnTabGroup_TabButtonSelected(TabButtonScript tabBtn)
    {
        // Tags are page indexes as text, and int.Parse throws FormatException on any other tag.
        int idx = int.Parse(tabBtn.Tag);
        GoToSubPage(idx);
    }

    void GoToSubPage(int idx)
    {
        mPageScroller.SetCurPageIdx(idx, false);
    }

    /// <summary>
    /// Worked case prev 1, cur 3: the footer selects tag "3", the main bar shows because 3 is in
    /// the visible list, tab 1 gets ExitDashTab and tab 3 gets EnterDashTab. Both indexes go
    /// straight into mDashTabList, so they must lie within 0 to 4.
    /// </summary>
    void OnPageScroller_CurPageIdxChanged(int prePageIdx, int curPageIdx, int maxPageIdx)
    {
        AppEnv.Instance.AudioMgr.PlaySFX("PageFlip");

        mMainFootView.SelectTabByTag(curPageIdx.ToString(), false);

        SetMainBarVisible(mMainBarVisibleDashTabIdxList.Contains(curPageIdx));

        var preTab = mDashTabList[prePageIdx];
        preTab.ExitDashTab();

        var curTab = mDashTabList[curPageIdx];
        curTab.EnterDashTab();
    }

    #endregion

    #region 操作检查
    /// <summary>
    /// callMethodName is "Start" or "BackFromPage" and only changes how the card-slot guide opens
    /// its tab; an upgrade found first blocks the other two checks on that call.
    /// </summary>
    void CheckToOpenPage(string callMethodName)
    {
        if (SceneBaseScript.GetCurScene<MSceneScript>().CheckPlayerUpgrade())
        {
            return;
        } 
        else if (CheckGuideCardSlot(callMethodName))
        {
            return;
        }
        else if (CheckToShowAppMarketPage(callMethodName))
        {
            return;
        }
    }

    /// <summary>
    /// One-shot prompt: when the stored flag is "0" and player level is 3 or more, it stores and
    /// saves "1", then shows a confirm page whose callback navigates to the Activity tab. It
    /// returns true only in that case.
    /// </summary>
    private bool CheckToShowOpenKKPage()
    {
        bool isRun = false;

        var isViewElem = Singleton<RemoteStorageSvc>.Instance.RemoteStorage.GetRemoteElem(RemoteStorageEntity.KEY_开放挑战赛);
        var lvInf = Singleton<PlayerSvc>.Instance.Player;
        if (isViewElem.Val == "0" && lvInf.PlayerLv >= 3)
        {
            isViewElem.Val = "1";
            Singleton<RemoteStorageSvc>.Instance.ReqSaveElem(isViewElem);

            var para = new ConfirmPageScript.Para
            {
                ConferCb = delegate
                {
                    this.NavToDashTab(new DashTabPara
                    {
                        DashTabName = "DashTab_Activity",
                    });
                },
                Content = AppEnv.Instance.GetLangContent("Pub_OpenKKTip"),
            };
            PageMgr.Instance.ShowPage<ConfirmPageScript>(para);
            isRun = true;
        }
        return isRun;
    }

    //检查卡槽开启
    bool CheckGuideCardSlot(string callMethodName)
    {
        bool isRun = false;

        // Whenever the maximum slot count has grown, the stored count is raised to it even if no
        // guide follows, so each newly opened slot triggers this check once. Slots count as filled
        // when their dictionary value is above zero. Example: stored 3, max 4, 3 filled and 5
        // non-KingCard cards owned gives the guide; with only 3 owned, the count is still saved
        // but the method returns false. int.Parse throws if the stored value is not numeric.
        var cntElem = Singleton<RemoteStorageSvc>.Instance.RemoteStorage.GetRemoteElem(RemoteStorageEntity.KEY_卡槽已开个数);
        int hasOpenedSlotCnt = int.Parse(cntElem.Val);
        int curMaxSlotCnt = Singleton<CardCaseSvc>.Instance.GetCurMaxSlotCnt_Card();
        if (curMaxSlotCnt > hasOpenedSlotCnt)
        {
            cntElem.Val = curMaxSlotCnt.ToString();
            Singleton<RemoteStorageSvc>.Instance.ReqSaveElem(cntElem);

            var cardCase = Singleton<CardCaseSvc>.Instance.CasePool.CardCase_Main;
            var curCardCnt = cardCase.CardDict.Values.Count(x => x > 0);

            var geList = Singleton<ItemSvc>.Instance.ItemPool.GetItemList<MonsterCardItemEntity>(ItemType.MonsterCard, x => x.GetItemInfo().Tid != CertainItemTid.KingCard);
            int totalCnt = geList.Sum(x => x.Cnt);

            if (curCardCnt < curMaxSlotCnt && totalCnt > curCardCnt)
            {
                var tabPara = new DashTabPara
                {
                    DashTabName = "DashTab_Card_Skill"
                };
                // On "Start" the scroller's default index is set and the action runs directly on
                // the tab; otherwise NavToDashTab scrolls there and runs the same action.
                if (callMethodName == "Start")
                {
                    int tabIdx = mDashTabNameList.IndexOf(tabPara.DashTabName);
                    var tab = mDashTabList[tabIdx];

                    this.mPageScroller.SetDefaultIdx(tabIdx);
                    tab.RunAction("Guide_FillCardSlot");
                }
                else
                {
                    tabPara.Action = "Guide_FillCardSlot";
                    NavToDashTab(tabPara);
                }
                isRun = true;
            }
        }
        return isRun;
    }


    /// <summary>
    /// One-shot prompt for level 10 and above: the flag is saved as "1" before the page opens, and
    /// a stored "1" skips it on every later call.
    /// </summary>
    bool CheckToShowAppMarketPage(string callMethodName)
    {
        var chargeElem = Singleton<RemoteStorageSvc>.Instance.RemoteStorage.GetRemoteElem(RemoteStorageEntity.KEY_弹出应用市场评分页面);

        if (chargeElem.Val == "1")
        {
            return false;
        }

        if (Singleton<PlayerSvc>.Instance.Player.PlayerLv < 10)
        {
            return false;
        }

        chargeElem.Val = "1";
        Singleton<RemoteStorageSvc>.Instance.ReqSaveElem(chargeElem);

        PageMgr.Instance.ShowPage<GoToAppMarketPageScript>();
        return true;
    }

    #endregion

}
