/*
 * Runs the battle screen. It keeps a static handle to the latest instance and exposes the
 * serialized field, rune, hand, effect and arrow views to other code. Each Update tick shows both
 * remaining clocks and advances the game's speed time. Start subscribes to the FightSvc result
 * events and the LobbySvc broadcast, and OnDestroy removes the same handlers. A result event
 * starts a coroutine that backs out pages until this one is current and then opens the matching
 * settle page. When that page returns here, BackFromPage decides whether the battle page closes
 * too.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using TalreRia;
using Acme.Blocks;
using Acme.Server;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Client.Core;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Svc;

/// <summary>
/// 战斗界面
/// </summary>
public class BattlePageScript : PageBaseScript
{
    /// <summary>
    /// Awake assigns this field, so it refers to the battle page that woke most recently. Instance
    /// returns it.
    /// </summary>
    protected static BattlePageScript _Instance = null;

    [SerializeField]
    protected RectTransform mGlobalEffectLayer = null;

    [SerializeField]
    protected BattleFieldViewScript mGlobalBattleField = null;

    [SerializeField]
    protected BattleField4OppViewScript mBattleField4Opp = null;

    [SerializeField]
    protected BattleField4SelfViewScript mBattleField4Self = null;

    [SerializeField]
    protected KRuneArea4SelfViewScript mKRuneArea4Self = null;

    [SerializeField]
    protected GameObject mTopTimeOutNode = null;

    /// <summary>
    /// 对方倒数时间
    /// </summary>
    [SerializeField]
    protected Text mLbl_GSpeedTime_Left = null;

    /// <summary>
    /// 自己倒数时间
    /// </summary>
    [SerializeField]
    protected Text mLbl_GSpeedTime_Left2 = null;

    /// <summary>
    /// 自己的表情
    /// </summary>
    [SerializeField]
    protected RectTransform mSelfFaceNode = null;

    /// <summary>
    /// 自己的表情显示
    /// </summary>
    [SerializeField]
    protected Image mImg_SelfFace = null;

    /// <summary>
    /// 对方的表情
    /// </summary>
    [SerializeField]
    protected RectTransform mOppFaceNode = null;

    /// <summary>
    /// 对方的表情显示
    /// </summary>
    [SerializeField]
    protected Image mImg_OppFace = null;

    [SerializeField]
    protected HandCardCollViewScript mHandCardCollView = null;

    [SerializeField]
    protected GameObject mRecPatternNode = null;

    [SerializeField]
    protected Text mLbl_PlaySpeed = null;

    /// <summary>
    /// This is the interval between clock refreshes and OnPassSpeedTime calls, about ten per second
    /// of Time.time. Time.time is scaled by Time.timeScale, so at 3x replay speed the ticks come
    /// three times as often in real time.
    /// </summary>
    private float mGamePassSpeedTimeRate = 0.1f; //通过剩余时间的频率,以秒为单位

    /// <summary>
    /// Zero means no tick has been scheduled yet. On its first frame with a game, Update seeds this
    /// with the current time.
    /// </summary>
    private float mNextPassSpeedTime = 0;

    /// <summary>
    /// These hold the token of the latest face shown on each side, taken from DateTime.Now.Ticks. A
    /// face coroutine hides its node only if the token is still its own, so a newer face keeps its
    /// full display time.
    /// </summary>
    private long tmpSelfFaceId = 0;
    private long tmpOppFaceId = 0;
   
    /// <summary>
    /// 动态指针视图
    /// </summary>
    protected DynArrowScript mDynArrowView = null;

    /// <summary>
    /// 全局战斗界面
    /// </summary>
    public BattleFieldViewScript GlobalBattleField
    {
        get { return mGlobalBattleField; }
    }

    /// <summary>
    /// 对方战斗界面
    /// </summary>
    public BattleField4OppViewScript BattleField4Opp
    {
        get { return mBattleField4Opp; }
    }

    /// <summary>
    /// 自己战斗界面
    /// </summary>
    public BattleField4SelfViewScript BattleField4Self
    {
        get { return mBattleField4Self; }
    }

    public KRuneArea4SelfViewScript KRuneArea4Self
    {
        get { return mKRuneArea4Self; }
    }

    /// <summary>
    /// 手牌集合视图
    /// </summary>
    public HandCardCollViewScript HandCardCollView
    {
        get { return mHandCardCollView; }
    }

    /// <summary>
    /// 全局特效层
    /// </summary>
    public RectTransform GlobalEffectLayer
    {
        get { return mGlobalEffectLayer; }
    }

    /// <summary>
    /// 动态指针视图
    /// </summary>
    public DynArrowScript DynArrowView
    {
        get { return mDynArrowView; }
    }

    /// <summary>
    /// This is the replay speed multiplier that OnPlaySpeedBtnClicked cycles through 1, 2 and 3.
    /// </summary>
    private int speed = 1;

    public static BattlePageScript Instance
    {
        get { return _Instance; }
    }
     
    protected override void Awake()
    {
        _Instance = this;

        base.Awake();

        mSelfFaceNode.gameObject.SetActive(false);
        mOppFaceNode.gameObject.SetActive(false);

        //动态箭头生成并隐藏在屏幕外
        this.mDynArrowView = this.CreateRefComp<DynArrowScript>();
        // Passing false to SetParent keeps the arrow's local layout values instead of preserving
        // its world position.
        mDynArrowView.RectTrans.SetParent(this.RectTrans, false);
        mDynArrowView.MoveOutScreen();

        // The own-side clock label is visible only in replay. In a live game only the
        // opponent-side clock shows.
        mLbl_GSpeedTime_Left2.gameObject.SetActive(FightSvc.Instance.Game.IsRec);
    }

    protected override void Start()
    {
        base.Start();

        FightSvc.Instance.FightGG4ArenaEvent += OnFightSvc_FightGG4Arena;
        FightSvc.Instance.FightGG4FriendPKEvent += OnFightSvc_FightGG4FriendPK;
        FightSvc.Instance.FightGG4KKEvent += OnFightSvc_FightGG4KK;
        FightSvc.Instance.FightGG4EvEEvent += OnFightSvc_FightGG4EvE;
        FightSvc.Instance.FightGG4HookEvent += OnFightSvc_FightGG4Hook;
        LobbySvc.Instance.BroadcastEvent += OnFightSvc_Broadcast;

        // A game whose IsCfmStarted is false gets the first-battle guide page on top of this one.
        bool isStartGuide = !FightSvc.Instance.Game.IsCfmStarted;

        //倒数时间，如果是回放是没有倒数计时的
        this.mTopTimeOutNode.SetActive(!FightSvc.Instance.Game.IsRec);

        if (isStartGuide)
        {
            var desk = LobbySvc.Instance.Desk;
            PageMgr.Instance.ShowPage<Guide_FirstBattlePageScript>();
        }

        mRecPatternNode.gameObject.SetActive(FightSvc.Instance.Game.IsRec);

        AppEnv.Instance.AudioMgr.PlayMusic("fight_loop", true);
    }

    protected override void OnDestroy()
    {
        FightSvc.Instance.FightGG4ArenaEvent -= OnFightSvc_FightGG4Arena;
        FightSvc.Instance.FightGG4FriendPKEvent -= OnFightSvc_FightGG4FriendPK;
        FightSvc.Instance.FightGG4KKEvent -= OnFightSvc_FightGG4KK;
        FightSvc.Instance.FightGG4EvEEvent -= OnFightSvc_FightGG4EvE;
        FightSvc.Instance.FightGG4HookEvent -= OnFightSvc_FightGG4Hook;
        LobbySvc.Instance.BroadcastEvent -= OnFightSvc_Broadcast;

        base.OnDestroy();
    }

    protected override void Update()
    {
        base.Update();

        // Without a game nothing is refreshed and no speed time passes.
        Game game = FightSvc.Instance.Game;
        if (game != null)
        {
            float curTime = Time.time;
            if (mNextPassSpeedTime == 0)
            {
                mNextPassSpeedTime = curTime;
            }

            if (curTime >= mNextPassSpeedTime)
            {
                // The interval is added to the schedule instead of resetting it to curTime, and at
                // most one tick runs per frame. A long frame therefore leaves the schedule behind,
                // and later frames each run one tick until it catches up. For example, frames at
                // 1.00 and 1.35 produce ticks at 1.10, 1.20 and 1.30 over three frames.
                mNextPassSpeedTime += mGamePassSpeedTimeRate;

                // The opponent-side label shows Max_GSpeedTime minus GSpeedTime, converted to
                // seconds. Only minutes and seconds are printed, so 75 s shows "01:15" and 3700 s
                // shows "01:40" because TimeSpan.Minutes drops the hour.
                float seconds = ChaCabala_Speed.GetSecondsFromSpeedTime(game.Max_GSpeedTime - game.GSpeedTime);
                TimeSpan ts = TimeSpan.FromSeconds(seconds);
                this.mLbl_GSpeedTime_Left.text = string.Format("{0:00}:{1:00}", ts.Minutes, ts.Seconds);

                // Both labels are written before OnPassSpeedTime, so they show the value from
                // before this tick.
                seconds = ChaCabala_Speed.GetSecondsFromSpeedTime(game.GSpeedTime);
                ts = TimeSpan.FromSeconds(seconds);
                this.mLbl_GSpeedTime_Left2.text = string.Format("{0:00}:{1:00}", ts.Minutes, ts.Seconds);

                //让对战逝去时间
                game.OnPassSpeedTime();
            }
        }
    }

    public override void BackFromPage(string pageId, object arg = null)
    {
        base.BackFromPage(pageId, arg);

        // Coming back from any result page, the upgrade check gets first turn. This page only
        // closes when there is no MSceneScript or it reports no upgrade, which is so once the
        // upgrade page is closed.
        if (pageId.StartsWith("BattleSettle4") || pageId == typeof(PlayerUpgradePageScript).Name)
        {
            //检测是否有练度并弹出
            var curScene = SceneBaseScript.GetCurScene<MSceneScript>();
            if (null == curScene || !curScene.CheckPlayerUpgrade() )
            {
                OnBackPage();
            }
        }
        else
        {
            // A return from any other page leaves the battle open unless the game is stopped in
            // RecControl.
            if( FightSvc.Instance.Game.StopState == (int)G_Fight_Game_StopState.RecControl )
            {
                //是因为拖动进度条导致的界面返回
                OnBackPage();
            }
        }
    }

    public override void ExitPage()
    {
        // The replay speed is not kept past the battle, as DashPageScript.ExitPage does for its own.
        Time.timeScale = 1f;
        base.ExitPage();
    }

    /// <summary>
    /// The default branch sends 3, and any other value, back to 1. Time.timeScale is global, so it
    /// also speeds up the Update ticks and every WaitForSeconds in the coroutines below.
    /// </summary>
    public void OnPlaySpeedBtnClicked()
    {
        //1倍速, 2倍速, 3倍速
        switch (this.speed)
        {
            case 1:
                {
                    this.speed = 2;
                }
                break;
            case 2:
                {
                    this.speed = 3;
                }
                break;
            default:
                {
                    this.speed = 1;
                }
                break;
        }

        Time.timeScale = this.speed;

        //"{0}倍"
        this.mLbl_PlaySpeed.text = string.Format("{0}倍", this.speed);
    }

    //战斗设置
    public void OnSettingsBtnClicked()
    {
        PageMgr.Instance.ShowPage<BattleSettingsPageScript>();
    }

    public void OnSkipBtnClicked()
    {
        Game game = FightSvc.Instance.Game;
        // Skip acts only in replay while the game is not stopped. In a live game, or one that is
        // already stopped, the click does nothing.
        if (game.IsRec && game.StopState == (int)G_Fight_Game_StopState.None)
        {
            //播放的时候跳过
            game.Stop();
        }
    }

    /// <summary>
    /// Any summoner that is not the self summoner, including null, maps to the opponent field.
    /// </summary>
    public BattleFieldBaseScript GetBattleField(SummonerEntity summoner)
    {
        if (summoner == FightSvc.Instance.Game.SelfSummoner)
        {
            return this.mBattleField4Self;
        }
        else
        {
            return this.mBattleField4Opp;
        }
    }


    #region 战斗结果回调监听

    //群英战结果返回
    private void OnFightSvc_FightGG4Arena(SC_Lobby_FightGG_Arena pbdata)
    {
        // Every result handler follows this pattern: a coroutine first runs BackToBattlePageAsync
        // and only then shows the settle page with the received data.
        StartCoroutine(ShowSettlePage_Arena(pbdata));
    }

    private IEnumerator ShowSettlePage_Arena(SC_Lobby_FightGG_Arena pbdata)
    {
        yield return BackToBattlePageAsync();

        PageMgr.Instance.ShowPage<BattleSettle4ArenaPageScript>(pbdata);
    }


    //好友切磋结果返回
    private void OnFightSvc_FightGG4FriendPK(SC_Lobby_FightGG_FriendPK pbdata)
    {
        StartCoroutine(ShowSettlePage_FriendPK(pbdata));
    }

    private IEnumerator ShowSettlePage_FriendPK(SC_Lobby_FightGG_FriendPK pbdata)
    {
        yield return BackToBattlePageAsync();

        PageMgr.Instance.ShowPage<BattleSettle4FriendPKPageScript>(pbdata);
    }


    //ARP结果返回
    private void OnFightSvc_FightGG4KK(SC_Lobby_FightGG_KK pbdata)
    {
        StartCoroutine(ShowSettlePage_KK(pbdata));
    }

    private IEnumerator ShowSettlePage_KK(SC_Lobby_FightGG_KK pbdata)
    {
        yield return BackToBattlePageAsync();

        PageMgr.Instance.ShowPage<BattleSettle4KKPageScript>(pbdata);
    }

    //挂机返回
    private void OnFightSvc_FightGG4Hook(SC_Lobby_FightGG_Hook pbdata)
    {
        StartCoroutine(ShowSettlePage_Hook(pbdata));
    }

    private IEnumerator ShowSettlePage_Hook(SC_Lobby_FightGG_Hook pbdata)
    {
        yield return BackToBattlePageAsync();

        PageMgr.Instance.ShowPage<BattleSettle4HookPageScript>(pbdata);
    }

    //对战战回报
    private void OnFightSvc_FightGG4EvE(G_Fight_BattleRec frec)
    {
        StartCoroutine(ShowSettlePage_EvE(frec));
    }

    private IEnumerator ShowSettlePage_EvE(G_Fight_BattleRec frec)
    {
        yield return BackToBattlePageAsync();

        PageMgr.Instance.ShowPage<BattleSettle4EvEPageScript>(frec);
    }

    /// <summary>
    /// The coroutine waits 1 s, then, if the battle page is in the stack, calls BackPage every 0.2
    /// s until IsPageOf reports the battle page, then waits 0.5 s. For example, with two pages open
    /// above the battle page the wait is 1 + 0.2×2 + 0.5 = 1.9 s at 1x speed. These are scaled
    /// seconds, so at 3x speed it is about a third of that.
    /// </summary>
    private IEnumerator BackToBattlePageAsync()
    {
        yield return new WaitForSeconds(1.0f);

        string needPageId = typeof(BattlePageScript).Name;
        if( PageMgr.Instance.IsContainPage(needPageId))
        {
            while(!PageMgr.Instance.IsPageOf(needPageId) )
            {
                PageMgr.Instance.BackPage(null);
                yield return new WaitForSeconds(0.2f);
            }
        }
        yield return new WaitForSeconds(0.5f);
    }
    #endregion

    /// <summary>
    /// 打开对战聊天界面
    /// </summary>
    public void OnChatBtnClicked()
    {
        PageMgr.Instance.ShowPage<FacePageScript>();
    }

    /// <summary>
    /// 自己或对方发出了广播
    /// </summary>
    /// <param name="broadcastMsg"></param>
    private void OnFightSvc_Broadcast(SC_Lobby_BroadcastMsg broadcastMsg)
    {
        // A broadcast from the player's own seat goes to the self face node. A broadcast from any
        // other seat goes to the opponent node.
        if (broadcastMsg.SeaterId == FightSvc.Instance.Game.SelfSummoner.SeatId)
        {
            //自己
            StartCoroutine(ShowSelfFaceAsync(broadcastMsg.Msg));
        }
        else
        {
            //对方
            StartCoroutine(ShowOppFaceAsync(broadcastMsg.Msg));
        }
    }

    /// <summary>
    /// 显示自己的字符表情
    /// </summary>
    private IEnumerator ShowSelfFaceAsync(string faceId)
    {
        // For example, face A is shown at 0 s and face B at 1 s. A's coroutine wakes at 1.5 s,
        // sees B's token and leaves the node visible, and B's coroutine hides it at 2.5 s.
        tmpSelfFaceId = DateTime.Now.Ticks;

        mSelfFaceNode.gameObject.SetActive(true);
        mImg_SelfFace.sprite = ResourcesSvc.Instance.GetImg_Face(faceId);

        long localFaceId = tmpSelfFaceId;
        yield return new WaitForSeconds(1.5f);
        if(localFaceId == tmpSelfFaceId)
        {
            mSelfFaceNode.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 显示对方的字符表情
    /// </summary>
    private IEnumerator ShowOppFaceAsync(string faceId)
    {
        tmpOppFaceId = DateTime.Now.Ticks;

        mOppFaceNode.gameObject.SetActive(true);
        mImg_OppFace.sprite = ResourcesSvc.Instance.GetImg_Face(faceId);

        // The token is copied before the wait so it can be compared with the field after the 1.5 s
        // delay.
        long localFaceId = tmpOppFaceId;
        yield return new WaitForSeconds(1.5f);
        if( localFaceId == tmpOppFaceId)
        {
            mOppFaceNode.gameObject.SetActive(false);
        }
    }

   
}
