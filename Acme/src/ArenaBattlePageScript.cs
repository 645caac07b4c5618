/*
 * Drives the arena challenge screen. On entry it reads the player's arena level info and fills the
 * arena view, whose click opens the arena list at the current level, and the cup progress bar. It
 * then shows the upgrade page if the player's upgrade flag is set, and checks the flag again
 * whenever the page is returned to. Start creates a one-second repeating schedule that refreshes
 * the season countdown on the main thread, and OnDestroy stops and closes it. The battle button
 * runs a chain of card case checks, and each check may show a page and return before the matching
 * page opens.
 */
using Acme.Blocks;
using Acme.Configs;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.ScheduleTask;
using Acme.Server.CardMagic;
using Acme.Svc;
using TalreRia;
using Frankfort.Threading;
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 竞技挑战界面脚本
/// </summary>
public class ArenaBattlePageScript : PageBaseScript
{

    #region Fields
    [SerializeField]
    private ArenaViewScript mArenaViewScript = null;
    [SerializeField]
    private Text mLbl_SeasonCoundown = null;
    [SerializeField]
    private ArenaProgressViewScript mArenaProgressView = null;

    /// <summary>
    /// Created in Start and stopped and closed in OnDestroy; it drives the once-per-second
    /// countdown refresh.
    /// </summary>
    private ScheduleTask mSchTsk = null;
    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="ArenaBattlePageScript"/> class.
    /// </summary>
    public ArenaBattlePageScript()
        : base()
    { }

    /// <summary>
    /// Enters the page.
    /// </summary>
    /// <param name="parent">The parent.</param>
    /// <param name="arg">The argument.</param>
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        var pe = Singleton<PlayerSvc>.Instance.Player;
        ArenaLvInfo arenaInfo = pe.GetArenaLvInfo();
        // The click callback ignores its own info argument and uses the level captured here at
        // entry time.
        mArenaViewScript.SetData(arenaInfo, (info) =>
        {
            var para = new ArenaListPageScript.Para()
            {
                TargetLv = arenaInfo.Level
            };

            PageMgr.Instance.ShowPage<ArenaListPageScript>(para);
        });

        TidCnt tidCnt = null;

        // The bar runs from the player's current cups up to the maximum cup count of the current
        // arena level.
        mArenaProgressView.SetData(pe.Cup, arenaInfo.CupCnt_Max, tidCnt);

        // Consumes the upgrade flag, so a pending promotion is shown as soon as the page opens.
        CheckToShowArenaUpgradePage(string.Empty);
    }

    /// <summary>
    /// Backs from page.
    /// </summary>
    /// <param name="pageId">The page id.</param>
    /// <param name="arg">The argument.</param>
    public override void BackFromPage(string pageId, object arg = null)
    {
        base.BackFromPage(pageId, arg);

        // Checking again here shows a promotion that was flagged while another page covered this
        // one.
        if (CheckToShowArenaUpgradePage(string.Empty))
        { }
    }

    /// <summary>
    /// Start is called on the frame when a script is enabled just before
    /// any of the Update methods is called the first time.
    /// </summary>
    protected override void Start()
    {
        var exeCfg = new ExecutionCycSchedule(TimeSpan.FromSeconds(1));
        mSchTsk = Singleton<TimeSvc>.Instance.CreateSchedule(exeCfg, (state) =>
            {
                // The schedule callback is passed to the main thread because Unity UI objects may
                // only be changed there.
                Loom.DispatchToMainThread(() =>
                {
                    RefreshUI_SeasonCoundown();
                });
            },
            "SeasonCoundown");
        mSchTsk.Start();
    }

    /// <summary>
    /// This function is called when the MonoBehaviour will be destroyed.
    /// </summary>
    protected override void OnDestroy()
    {
        // Stop halts the periodic callback before Close, so no countdown refresh is queued for a
        // destroyed label.
        base.OnDestroy();
        //Close Schedule as soon as possible
        mSchTsk.Stop();
        mSchTsk.Close();

    }

    /// <summary>
    /// Called when [battle BTN clicked].
    /// </summary>
    public void OnBattleBtnClicked()
    {
        //检测卡组里卡牌数量对不对
        if (!Singleton<CardCaseSvc>.Instance.MainCase.HaveCardInCase())
        {
            // With an empty main case, the player gets an error and a request to ancestors to
            // switch to the card tab, and no match starts.
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(Acme.Server.CardMagic.GameErr.GameErrCode.CardCase_NoCardInCase);
            SendMessageUpwards("NavToDashTab", new DashPageScript.DashTabPara
            {
                DashTabName = "DashTab_Card"
            });
            return;
        }

        //少于6张卡牌，不许PK
        int existCardCnt = Singleton<CardCaseSvc>.Instance.MainCase.CardDict.Sum(x => (x.Value > 0) ? 1 : 0);
        // This counts distinct card entries with a positive count, not copies. For example, {A:3,
        // B:0, C:1} gives 2, so the single-button confirm is shown.
        if (existCardCnt < 6)
        {
            PageMgr.Instance.ShowPage<ConfirmPageScript>(new ConfirmPageScript.Para()
            {
                Content = "至少上阵六个宠物才可以进行战斗",
                IsDispNoBtn = false
            });
            return;
        }

        #region 如果有空位的话，给出友情提示

        // Every path that reaches matching, through a confirm callback or directly, uses this same
        // parameter object.
        var para = new MatchingPageScript.Para()
        {
            Pattern = Lobby_LobbyPattern.Arena,
            ExtData = string.Empty
        };

        //检测宠物是否有空位，没有的话就跳过
        int cardCaseSize = Singleton<CardCaseSvc>.Instance.GetCurMaxSlotCnt_Card();
        // The case count reads CardCase_Main from the pool, and the bag total sums Cnt over
        // monster card items whose Tid is not KingCard.
        int curMainCaseCardCnt = Singleton<CardCaseSvc>.Instance.CasePool.CardCase_Main.CardDict.Values.Count(x => x > 0);
        var curBagMonsterCardCnt = Singleton<ItemSvc>.Instance.ItemPool
            .GetItemList<MonsterCardItemEntity>(ItemType.MonsterCard, x=> x.Tid != CertainItemTid.KingCard)
            .Sum(x => x.Cnt);

        // The prompt needs free slots and more cards in the bag than in the case. For example,
        // with 8 slots, 6 filled and 7 in the bag, both conditions hold.
        if (curMainCaseCardCnt < cardCaseSize && curBagMonsterCardCnt > curMainCaseCardCnt)
        {
            var itemMap = Singleton<ItemSvc>.Instance.ItemPool.GetItemMap(ItemType.MonsterCard);
            int allonCardCnt = itemMap.Values.Sum(x => x.Cnt);
            // The comparison target is the total monster card count, capped at the slot count.
            // Unlike the earlier bag sum, this total also includes KingCard items. With 7 owned
            // and 8 slots, the target is 7, and 6 < 7 prompts.
            int allCardCnt = Math.Min(allonCardCnt, cardCaseSize);
            if (curMainCaseCardCnt < allCardCnt)
            {
                // OK opens matching with para; Cancel does nothing and leaves the player on this
                // page.
                PageMgr.Instance.ShowPage <ConfirmPageScript>(new ConfirmPageScript.Para()
                {
                    Content = "你的卡组中有空位，是否继续战斗？",
                    ConferCb = () =>
                        PageMgr.Instance.ShowPage<MatchingPageScript>(para)
                    ,
                    CancelCb = () =>
                    { }
                });
                // Returning here means the rune check is skipped whenever the card prompt is
                // shown.
                return;
            }
        }

        //检测召唤师技能
        int cardCaseSize_rune = Singleton<CardCaseSvc>.Instance.GetCurMaxSlotCnt_Rune();
        int curMainCaseRuneCnt = Singleton<CardCaseSvc>.Instance.CasePool.CardCase_Main.RuneDict.Values.Count(x => x > 0);

        // Runes get a single check: owned runes capped at rune slots. For example, with 3 slots, 1
        // filled and 5 owned, min(5,3)=3, and 1 < 3 prompts.
        if(curMainCaseRuneCnt < cardCaseSize_rune )
        {
            var itemMap = Singleton<ItemSvc>.Instance.ItemPool.GetItemMap(ItemType.Rune);
            int allonRuneCnt = itemMap.Values.Sum(x => x.Cnt);
            int allCardCnt = Math.Min(allonRuneCnt, cardCaseSize_rune);
            if (curMainCaseRuneCnt < allCardCnt)
            {
                PageMgr.Instance.ShowPage<ConfirmPageScript>(new ConfirmPageScript.Para()
                {
                    Content = "你的召唤师技能中有空位，是否继续战斗？",
                    ConferCb = () =>
                        PageMgr.Instance.ShowPage<MatchingPageScript>(para)
                    ,
                    CancelCb = () =>
                    { }
                });
                return;
            }
        }

        #endregion
        // Reached only when no check above showed a page.
        PageMgr.Instance.ShowPage<MatchingPageScript>(para);
    }

    /// <summary>
    /// Called when [cup rank BTN clicked].
    /// </summary>
    public void OnCupRankBtnClicked()
    {
        PageMgr.Instance.ShowPage<ArenaRankPageScript>();
    }

    /// <summary>
    /// Refreshes the UI.
    /// </summary>
    void RefreshUI()
    {
        RefreshUI_SeasonCoundown();
    }

    /// <summary>
    /// 竞技赛季倒计时 UI 
    /// </summary>
    void RefreshUI_SeasonCoundown()
    {
        if (null != mLbl_SeasonCoundown)
        {
            // The remaining time runs from server time to the season end and is inserted into the
            // localized Pub_SeasonCountdown template.
            string dispTxt = Singleton<HelpSvc>.Instance.GetTimeDownStrByServerTime(Singleton<ArenaSvc>.Instance.Arena.EndSeasonTime);
            var defTxt = AppEnv.Instance.GetLangContent("Pub_SeasonCountdown");
            mLbl_SeasonCoundown.text = string.Format(defTxt, dispTxt);
        }
    }

    void Cb_ReqGetRankList_Top3(SC_Rank_GetRankList_Top3 pbdata)
    {
        
    }

    /// <summary>
    /// 检测 升级提醒 界面是否可见
    /// </summary>
    private bool CheckToShowArenaUpgradePage(string callMethodName)
    {
        // The flag is cleared before the page is shown, so each promotion is displayed once.
        // Returns true only when the page was opened.
        if (Singleton<PlayerSvc>.Instance.Player.IsArenaUpgraded)
        {
            Singleton<PlayerSvc>.Instance.Player.IsArenaUpgraded = false;
            PageMgr.Instance.ShowPage<ArenaUpgradePageScript>();
            return true;
        }
        return false;

    }
}
