/*
 * Shows one card's details: a title with the displayed level, a card view, the name, base stats
 * from the level config, the cabala list and a set of action buttons. A caller passes a Para to
 * EnterPage, which subscribes to card-case and card service events and then calls SetPara. SetPara
 * copies the Para's button overrides into mFuncBtnDispDict before RefreshUI reads them, so that
 * order matters. Button handlers open other pages or send case requests, and the service events
 * that follow either close this page or redraw it. Para.Level picks which level's stats are drawn
 * and falls back to the card's own level.
 */
using UnityEngine.UI;
using UnityEngine;
using Newtonsoft.Json;
using TalreRia;
using Acme.Blocks;
using Acme.Protoes;
using Acme.Configs;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using System.Collections.Generic;
using Acme.Svc;

/// <summary>
/// 卡牌详情页面脚本
/// </summary>
public class CardDetailPageScript : PageBaseScript
{
    [SerializeField]
    Button mBtn_Close;
    [SerializeField]
    Text mLbl_Title;

    [SerializeField]
    RectTransform mCardContainer;
    [SerializeField]
    Text mLbl_Name;

    [SerializeField]
    GameObject mCardInfoNode;

    [SerializeField]
    Text mLbl_Race;
    [SerializeField]
    Text mLbl_Hp;
    [SerializeField]
    Text mLbl_Speed;
    [SerializeField]
    Text mLbl_Att_Sword;
    [SerializeField]
    Text mLbl_Att_Bow;
    [SerializeField]
    Text mLbl_Att_Magic;
    [SerializeField]
    Text mLbl_Att_Rd;
    [SerializeField]
    Text mLbl_PhyDef;
    [SerializeField]
    Text mLbl_MagicDef;

    [SerializeField]
    Button mBtn_Upgrade;
    [SerializeField]
    Button mBtn_UpCase;
    [SerializeField]
    Button mBtn_DnCase;
    [SerializeField]
    Button mBtn_Comp;
    [SerializeField]
    Button mBtn_LvList;
    [SerializeField]
    Button mBtn_Decomp;
    /// <summary>
    /// 操作遮罩
    /// </summary>
    [SerializeField]
    GameObject mActionMask;

    /// <summary>
    /// 方术列表
    /// </summary>
    [SerializeField]
    RectTransform mScrollContent;
    [SerializeField]
    Text mLbl_NoSki;

    [SerializeField]
    Text mLbl_FragCnt;

    /// <summary>
    /// 页面参数
    /// </summary>
    Para mPara;

    bool mCanUpGrade;

    /// <summary>
    /// Current card case, captured once in Awake; EnterPage and OnDestroy add and remove handlers
    /// on this same instance, so Awake must have run before EnterPage.
    /// </summary>
    CardCaseEntity mCardCase;

    /// <summary>
    /// Title and description objects spawned by RefreshCabalaList; they are destroyed and the list
    /// cleared at the start of each refresh, so repeated refreshes do not stack rows.
    /// </summary>
    List<GameObject> mCabalas = new List<GameObject>();

    /// <summary>
    /// Holds a successful upgrade reply until the user returns from CardUpgradeEffPageScript, where
    /// its Awards are shown and the field is cleared.
    /// </summary>
    SC_Card_UpgradeCard tmpPbData_UpgradeCard;

    /// <summary>
    /// 功能按钮显示情况
    /// </summary>
    Dictionary<string, int> mFuncBtnDispDict = new Dictionary<string, int> {
        {"Btn_Upgrade",0 },
        {"Btn_UpCase",0 },
        {"Btn_DnCase",0 },
        {"Btn_Comp",0 },
        {"Btn_LvList",-1 },
        {"Btn_Decomp",-1 },
        {"CardFragProgress",1 },
        {"Btn_UpgradeSkill",-1 }
    };

    /// <summary>
    /// Reads through mPara, so it only works after SetPara has stored a non-null Para.
    /// </summary>
    CardItemEntity CardItem
    {
        get
        {
            return mPara.CardItem;
        }
    }
    /// <summary>
    /// Looks up the card's config info on every access rather than caching it.
    /// </summary>
    CardItemInfo CardItemInfo
    {
        get
        {
            return CardItem.GetItemInfo<CardItemInfo>();
        }
    }

    /// <summary>
    /// Values follow a rule read by RefreshUI: above 0 forces a button visible, 0 lets RefreshUI
    /// decide from the card's state, and below 0 keeps it hidden. CardFragProgress shows for any
    /// value of 0 or more, and Btn_UpgradeSkill only for exactly 1. Unknown names are ignored, so a
    /// Para can only override the eight keys in the defaults.
    /// </summary>
    void SetFuncBtnDisp(string funcBtnName, int isDispVal)
    {
        if (mFuncBtnDispDict.ContainsKey(funcBtnName))
        {
            mFuncBtnDispDict[funcBtnName] = isDispVal;
        }
    }

    /// <summary>
    /// An unknown name returns 0, which RefreshUI treats as "decide from state", not as hidden.
    /// </summary>
    int GetFuncBtnDisp(string funcBtnName)
    {
        if (mFuncBtnDispDict.ContainsKey(funcBtnName))
        {
            return mFuncBtnDispDict[funcBtnName];
        }
        return 0;
    }

    /// <summary>
    /// Overrides are written over this instance's current values and never reset, so a value set by
    /// an earlier Para stays in effect for later calls unless overridden again.
    /// </summary>
    public void SetPara(Para para)
    {
        mPara = para;

        foreach (var item in mPara.FuncBtnDispDict)
        {
            SetFuncBtnDisp(item.Key, item.Value);
        }

        RefreshUI();
    }

    protected override void Awake()
    {
        base.Awake();
        mCardCase = Singleton<CardCaseSvc>.Instance.CurCase;
    }

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        mCardCase.UpCase4CardEvent += OnCardCase_Upcase;
        mCardCase.DnCase4CardEvent += OnCardCase_DnCase;

        Singleton<CardSvc>.Instance.CompCardEvent += OnCardSvc_CompCard;
        Singleton<CardSvc>.Instance.DecompCardEvent += OnCardSvc_DecompCard;
        Singleton<CardSvc>.Instance.UpgradeCardEvent += OnCardSvc_UpgradeCard;

        // arg must be a CardDetailPageScript.Para; any other type becomes null through the as
        // cast, and RefreshUI then has no Para to read.
        SetPara(arg as Para);

    }
    public override void ExitPage()
    {
        base.ExitPage();
    }
    /// <summary>
    /// Handlers are removed here and not in ExitPage, so the page keeps reacting to case and card
    /// events until it is destroyed.
    /// </summary>
    protected override void OnDestroy()
    {
        mCardCase.UpCase4CardEvent -= OnCardCase_Upcase;
        mCardCase.DnCase4CardEvent -= OnCardCase_DnCase;

        Singleton<CardSvc>.Instance.CompCardEvent -= OnCardSvc_CompCard;
        Singleton<CardSvc>.Instance.DecompCardEvent -= OnCardSvc_DecompCard;
        Singleton<CardSvc>.Instance.UpgradeCardEvent -= OnCardSvc_UpgradeCard;
        base.OnDestroy();
    }
    /// <summary>
    /// Dispatches on the name of the page being returned from, compared against the type names of
    /// the two pages that need follow-up.
    /// </summary>
    public override void BackFromPage(string pageId, object arg = null)
    {
        base.BackFromPage(pageId, arg);

        // After the upgrade effect page, shows the awards saved by OnCardSvc_UpgradeCard, then
        // clears them so a later return does not show them again.
        if (pageId == (typeof(CardUpgradeEffPageScript)).Name)
        {
            //如果是升级且成功后的回页,展示通知给予的道具
            if (tmpPbData_UpgradeCard != null)
            {
                Singleton<HelpSvc>.Instance.ShowGainItems(tmpPbData_UpgradeCard.Awards);
            }
            tmpPbData_UpgradeCard = null;
        }
        else if (pageId == typeof(SkillUpgradePageScript).Name)
        {
            // After skill upgrades, the whole page is redrawn, which rebuilds the cabala list.
            RefreshUI();
        }
    }


    #region UI交互
    public void OnUpgradeBtnClicked()
    {
        // The upgrade page receives the item entity; the result comes back through
        // OnCardSvc_UpgradeCard.
        PageContainer.ShowPage<CardUpgradePageScript>(new CardUpgradePageScript.Para { CardItem=CardItem});
    }
    public void OnUpCaseBtnClicked()
    {
        MonsterCardItemInfo itemInfo = this.CardItem.GetItemInfo<MonsterCardItemInfo>();
        // A position above 0 is sent straight to the server, and the page closes when
        // OnCardCase_Upcase fires. Otherwise this page is closed and the case editor opens with
        // the card, so the user can pick a slot.
        int pos = Singleton<CardCaseSvc>.Instance.CurCase.GetCardEmptyPos();
        if (pos > 0)
        {
            Singleton<CardCaseSvc>.Instance.ReqUpCardCase(CardItem.Eid, pos);
            return;
        }

        PageContainer.BackPage();
        PageContainer.ShowPage<CardCaseEditorPageScript>(new CardCaseEditorPageScript.Para { CardItem = CardItem });
    }
    public void OnDnCaseBtnClicked()
    {
        // The slot is found by the card's Eid; the reply raises OnCardCase_DnCase, which closes
        // the page.
        int pos = Singleton<CardCaseSvc>.Instance.CurCase.GetPosByCardEid(CardItem.Eid);
        Singleton<CardCaseSvc>.Instance.ReqDnCardCase(pos);
    }
    public void OnLvListBtnClicked()
    {
        // Opens the level preview at the card's own Level, not at mPara.Level.
        PageContainer.ShowPage<CardLvListPageScript>(new CardLvListPageScript.Para { CardTid = CardItemInfo.Tid ,CurLv=CardItem.Level});
    }
    public void OnCompBtnClicked()
    {
        // The comp page receives the card's Tid, while the decomp page below receives the instance
        // Eid.
        PageMgr.Instance.ShowPage<CompCardPageScript>(CardItem.Tid);
    }
    public void OnDecompBtnClicked()
    {
        PageMgr.Instance.ShowPage<DeCompCardPageScript>(CardItem.Eid);
    }
    public void OnPicClicked()
    {
        // The picture page receives the config info, not the item entity.
        PageMgr.Instance.ShowPage<CardPicPageScript>(CardItemInfo);
    }
    #endregion


    #region UI方法

    /// <summary>
    /// Rebuilds the whole page from mPara and the display table; it can run repeatedly because the
    /// card container and cabala rows are cleared before being refilled.
    /// </summary>
    void RefreshUI()
    {
        // The close button and the action mask are exclusive: embedded copies with ShowCloseBtn
        // false show the mask instead.
        mBtn_Close.gameObject.SetActive(mPara.ShowCloseBtn);
        mActionMask.SetActive(!mPara.ShowCloseBtn);            

        // For example, a card drawn at level 3 with MaxLv 10 gets the title "Name(Lv.3/10)".
        mLbl_Title.text=string.Format("{0}(Lv.{1}/{2})", CardItemInfo.GetNameByLangId(AppEnv.Instance.LangCode), mPara.Level,CardItemInfo.MaxLv);
        //卡牌
        mCardContainer.DestroyChildren();
        // A new card view is made on each refresh and shows mPara.Level rather than the item's own
        // level.
        CardViewScript cardView=AppEnv.Instance.CreateRefComp<CardViewScript>();
        cardView.SetData(CardItem);
        cardView.SetLevel(mPara.Level);
        // The default value of 1 shows the fragment progress; only a negative override hides it.
        cardView.SetCardFragProgressVisible(GetFuncBtnDisp("CardFragProgress") >=0 );
        // Passing false keeps the view's local layout values instead of preserving its world
        // position.
        cardView.RectTrans.SetParent(mCardContainer,false);

        //名称
        mLbl_Name.text = CardItemInfo.GetNameByLangId(AppEnv.Instance.LangCode);
        // Name color comes from the card's quality through ResourcesSvc.
        mLbl_Name.color = Singleton<ResourcesSvc>.Instance.GetColorByQuality(CardItemInfo.Quality);


        RefreshBaseInfo();

        RefreshCabalaList();

        // All six buttons are hidden first, so they stay hidden when IsShowFuncBtns is false or a
        // value is negative.
        mBtn_Upgrade.gameObject.SetActive(false);
        mBtn_UpCase.gameObject.SetActive(false);
        mBtn_DnCase.gameObject.SetActive(false);
        mBtn_Comp.gameObject.SetActive(false);
        mBtn_Decomp.gameObject.SetActive(false);
        mBtn_LvList.gameObject.SetActive(false);

        if (mPara.IsShowFuncBtns)
        {

            // An Eid of 0 is treated as not an owned item instance; every default rule below
            // splits on this flag.
            bool isItemCard = CardItem.Eid != 0;
            // True when the current case already holds this Eid; it decides whether up-case or
            // dn-case is offered.
            bool isUping = Singleton<CardCaseSvc>.Instance.CurCase.ContainCard(CardItem.Eid);
            

            int upgradeDisp = GetFuncBtnDisp("Btn_Upgrade");
            if (upgradeDisp > 0)
            {
                mBtn_Upgrade.gameObject.SetActive(true);
            }
            else if (upgradeDisp == 0)
            {
                // Default: only owned cards below MaxLv offer an upgrade, e.g. Level 10 with MaxLv
                // 10 hides the button.
                mBtn_Upgrade.gameObject.SetActive(isItemCard && CardItem.Level < CardItemInfo.MaxLv);
            }
            int compDisp = GetFuncBtnDisp("Btn_Comp");
            if (compDisp > 0)
            {
                mBtn_Comp.gameObject.SetActive(true);
            }
            else if (compDisp == 0)
            {
                bool isCompDisp = true;
                // Default: for an owned card, 2 items of the same Tid in the pool still show comp
                // and 3 or more hide it. Cards with Eid 0 always show it.
                if (isItemCard && Singleton<ItemSvc>.Instance.ItemPool.GetItemCntByTid(CardItem.Tid) >= 3)
                {
                    isCompDisp = false;
                }
                mBtn_Comp.gameObject.SetActive(isCompDisp);
            }
            int decompDap = GetFuncBtnDisp("Btn_Decomp");
            if (decompDap > 0)
            {
                mBtn_Decomp.gameObject.SetActive(true);
            }
            else if(decompDap == 0)
            {
                // Default: decomp shows only for cards with Eid 0.
                mBtn_Decomp.gameObject.SetActive(!isItemCard);
            }
            int lvListDap = GetFuncBtnDisp("Btn_LvList");
            if (lvListDap > 0)
            {
                mBtn_LvList.gameObject.SetActive(true);
            }
            else if (lvListDap == 0)
            {
                // Default: the level list, likewise, shows only for cards with Eid 0.
                mBtn_LvList.gameObject.SetActive(!isItemCard);
            }

            int upCaseDisp = GetFuncBtnDisp("Btn_UpCase");
            if (upCaseDisp > 0)
            {
                mBtn_UpCase.gameObject.SetActive(true);
            }
            else if (upCaseDisp == 0)
            {
                // Default: up-case for owned cards not yet in the case, dn-case for owned cards
                // already in it, so by default at most one of the two shows.
                mBtn_UpCase.gameObject.SetActive(isItemCard && !isUping);
            }
            int dnCaseDisp = GetFuncBtnDisp("Btn_DnCase");
            if (dnCaseDisp > 0)
            {
                mBtn_DnCase.gameObject.SetActive(true);
            }
            else if (dnCaseDisp == 0)
            {
                mBtn_DnCase.gameObject.SetActive(isItemCard && isUping);
            }

        }

    }

    /// <summary>
    /// Stats come from the monster-card level config for mPara.Level; consumable cards hide the
    /// whole info node instead.
    /// </summary>
    void RefreshBaseInfo()
    {

        if (CardItemInfo.ItemType == ItemType.MonsterCard)
        {
            MonsterCardLvInfo curLvInfo = Singleton<MonsterCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, mPara.Level);
            // With nextLvInfo null, each call below prints only the current-level value and skips
            // the next-level suffix.
            MonsterCardLvInfo nextLvInfo = null;

            ShowBaseInfo_Race(curLvInfo, nextLvInfo);
            ShowBaseInfo_Hp(curLvInfo,nextLvInfo);
            ShowRefInfo_Speed(curLvInfo, nextLvInfo);

            ShowRefInfo_AttCabala(curLvInfo, nextLvInfo, CertainCabalaId.Sword, mLbl_Att_Sword);
            ShowRefInfo_AttCabala(curLvInfo, nextLvInfo, CertainCabalaId.Bow, mLbl_Att_Bow);
            ShowRefInfo_AttCabala(curLvInfo, nextLvInfo, CertainCabalaId.Magic, mLbl_Att_Magic);
            ShowRefInfo_AttCabala(curLvInfo, nextLvInfo, CertainCabalaId.Rd, mLbl_Att_Rd);
            ShowRefInfo_AttCabala(curLvInfo, nextLvInfo, CertainCabalaId.PhyDef, mLbl_PhyDef);
            ShowRefInfo_AttCabala(curLvInfo, nextLvInfo, CertainCabalaId.MagicDef, mLbl_MagicDef);

        }

        if (CardItemInfo.ItemType == ItemType.ComsumeCard)
        {
            mCardInfoNode.SetActive(false);
        }
    }

    void ShowBaseInfo_Race( MonsterCardLvInfo curLv, MonsterCardLvInfo nextLv)
    {
        // The race is found through the card's item config, and the race value is cast to int as
        // the row key.
        MonsterCardItemInfo itemInfo = Singleton<ItemCfgCollection>.Instance.GetItemInfo<MonsterCardItemInfo>(curLv.CardItemTid);
        RaceInfo raceInfo = Singleton<RaceCfgCollection>.Instance.GetCfgRow((int)itemInfo.Race);
        mLbl_Race.text = raceInfo.GetName(AppEnv.Instance.LangCode);
    }
    void ShowBaseInfo_Hp(MonsterCardLvInfo curLv, MonsterCardLvInfo nextLv)
    {
        // HP is printed as the raw current-level MaxHp.
        string textStr = curLv.MaxHp.ToString();
        if (nextLv != null)
        {
            textStr += GetNextLvFormatStr(curLv.MaxHp, nextLv.MaxHp);
        }
        mLbl_Hp.text = textStr;
    }
    void ShowRefInfo_Speed(MonsterCardLvInfo curLv, MonsterCardLvInfo nextLv)
    {
        string textStr;
        float curVal= curLv.GetBaseCabalaRefInfo(CertainCabalaId.Speed).GetPara("Val").GetTotalVal();
        // A speed above 100 shows "--". Otherwise it shows one decimal plus the localized seconds
        // text, e.g. 2.5 prints "2.5" followed by that text.
        if (curVal > 100)
        {
            textStr = "--";
        }
        else
        {
            textStr = string.Format("{0:0.0}{1}", curVal, AppEnv.Instance.GetLangContent("Pub_Seconds"));
        }

        if (nextLv != null)
        {
            // The next-level speed uses the same "Val" parameter as the current one.
            float nextVal = nextLv.GetBaseCabalaRefInfo(CertainCabalaId.Speed).GetPara("Val").GetTotalVal();
            textStr += GetNextLvFormatStr(curVal, nextVal);
        }
        mLbl_Speed.text = textStr;
    }
    void ShowRefInfo_AttCabala(MonsterCardLvInfo curLv, MonsterCardLvInfo nextLv, int cabalaId, Text text)
    {
        string textStr;
        CabalaRefData curRef = curLv.GetBaseCabalaRefInfo(cabalaId);
        // A missing entry hides the label's parent row; a present one shows it again, since an
        // earlier refresh may have hidden it.
        if (curRef == null)
        {
            text.rectTransform.parent.gameObject.SetActive(false);
            return;
        }
        float curVal = curRef.GetPara("Val").GetTotalVal();
        textStr = curVal.ToString();

        if (nextLv != null)
        {
            float nextVal = nextLv.GetBaseCabalaRefInfo(cabalaId).GetPara("Val").GetTotalVal();
            textStr += GetNextLvFormatStr(curVal, nextVal);
        }
        text.text = textStr;
        text.rectTransform.parent.gameObject.SetActive(true);
    }
    /// <summary>
    /// Current 100 and next 120 give " （+20）", and current 120 and next 100 give " （-20）", both in
    /// the same green. Equal values give an empty string.
    /// </summary>
    string GetNextLvFormatStr(float curVal , float nextVal)
    {
        if (nextVal == curVal)
        {
            return string.Empty;
        }
        else if (nextVal >= curVal)
        {
            return string.Format(" <color=#0F0>（+{0}）</color>", nextVal - curVal);
        }
        return string.Format(" <color=#0F0>（-{0}）</color>",  curVal-nextVal);
    }

    /// <summary>
    /// The rows come from CardItem.GetCabalaRefExList, not from the level chosen in mPara.
    /// </summary>
    void RefreshCabalaList()
    {
        
        CardLvBaseInfo curLvInfo;
        int curLv = mPara.Level;
       

        if (CardItem.ItemType == ItemType.MonsterCard)
        {
            curLvInfo = Singleton<MonsterCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, mPara.Level);
        }
        else
        {
            curLvInfo = Singleton<ComsumeCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, mPara.Level);
        }
        List<CabalaRefDataEx> cabalaRefExList = CardItem.GetCabalaRefExList();

        

        foreach (GameObject item in mCabalas)
        {
            GameObject.Destroy(item);
        }
        mCabalas.Clear();

        // Per-row upgrade buttons appear only when Btn_UpgradeSkill is exactly 1; the default -1
        // hides them.
        bool isShowUpgradeBtn = (GetFuncBtnDisp("Btn_UpgradeSkill") == 1);
        foreach (CabalaRefDataEx item in cabalaRefExList)
        {

            CabalaInfo cabalaInfo = Singleton<CabalaCfgCollection>.Instance.GetCfgRow(item.CabalaId);
            // Entries whose DispType is DetailOnly add no rows here.
            if (cabalaInfo.DispType == ECabalaDispType.DetailOnly)
            {
                continue;
            }

            // Each shown entry adds a title row and then a description row, and both are tracked
            // in mCabalas for the next cleanup.
            CabalaTitleViewScript titleScript = mScrollContent.AddCtl<CabalaTitleViewScript>();
            titleScript.SetData(new CabalaTitleViewScript.Para(item)
            {
                CardItem = this.mPara.CardItem,
                UpgradeBtnVisi = isShowUpgradeBtn,
                SlotId=item.SlotId
            });
            mCabalas.Add(titleScript.gameObject);

            CabalaDescViewScript descScript = mScrollContent.AddCtl<CabalaDescViewScript>();
            descScript.SetData(cabalaInfo.GetDescByLangId(AppEnv.Instance.LangCode, item));
            mCabalas.Add(descScript.gameObject);



        }

        // The count is taken over the full list, so if every entry is DetailOnly no rows appear
        // and the label still stays hidden.
        mLbl_NoSki.gameObject.SetActive(CardItem.GetCabalaRefExList().Count == 0);
    }

    #endregion

    #region UI case事件回调
    /// <summary>
    /// The reply is not inspected; receiving the event closes the page.
    /// </summary>
    void OnCardCase_Upcase(CardCaseEntity cardCase, SC_CardCase_UpCase pbdata)
    {
        OnBackPage();
    }
    void OnCardCase_DnCase(CardCaseEntity cardCase, SC_CardCase_DnCase pbdata)
    {
        OnBackPage();
    }

    /// <summary>
    /// Only a successful reply is kept for the awards shown on return, but the page redraws either
    /// way.
    /// </summary>
    void OnCardSvc_UpgradeCard(SC_Card_UpgradeCard pbdata)
    {
        if (ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            tmpPbData_UpgradeCard = pbdata;
        }

        RefreshUI();
    }
    /// <summary>
    /// Any reply shows the craft success toast and closes the page.
    /// </summary>
    void OnCardSvc_CompCard(SC_Card_CompCard pbdata)
    {
        AppEnv.Instance.ShowToastByLangKey("Pub_CraftSuccess");
        OnBackPage();        
    }
    /// <summary>
    /// A failed reply leaves the page open and shows no toast.
    /// </summary>
    void OnCardSvc_DecompCard(SC_Card_DecompCard pbdata)
    {
        if (ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            AppEnv.Instance.ShowToastByLangKey("Pub_ResolveCardSuccess");
            OnBackPage();
        }

    }


    #endregion


    /// <summary>
    /// Arguments for this page; CardItem must be set, since Level and most of the page read from
    /// it.
    /// </summary>
    public class Para
    {
        public CardItemEntity CardItem;

        /// <summary>
        /// 展示的等级
        /// </summary>
        int mLevel;

        /// <summary>
        /// IsShowFuncBtns false keeps all six action buttons hidden whatever the table says;
        /// ShowCloseBtn false swaps the close button for the action mask.
        /// </summary>
        public bool IsShowFuncBtns = true;
        public bool ShowCloseBtn = true;

        /// <summary>
        /// 功能按钮显示情况
        /// </summary>
        Dictionary<string, int> mFuncBtnDispDict = new Dictionary<string, int> { };

        /// <summary>
        /// Callers fill the returned dictionary to override defaults, and SetPara copies its
        /// entries into the page.
        /// </summary>
        public Dictionary<string, int> FuncBtnDispDict
        {
            get
            {
                return mFuncBtnDispDict;
            }
        }

        //如果是0就是读默认值
        public int Level
        {
            get
            {
                // A stored 0 falls back to CardItem.Level, e.g. an unset Level on an item at level
                // 4 draws level 4. Any other value, negatives included, is used as given.
                if (this.mLevel == 0)
                    return CardItem.Level;
                return mLevel;
            }
            set
            {
                this.mLevel = value;
            }
        }
    }

}
