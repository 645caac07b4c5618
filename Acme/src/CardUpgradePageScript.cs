/*
 * Shows a card next to a copy at the next level, with the stat changes, the abilities that level
 * opens, and the fragments and coins the upgrade costs. The upgrade button sends a request through
 * CardSvc. EnterPage subscribes to its UpgradeCardEvent and ExitPage unsubscribes, so a reply only
 * reaches this page while it is open. On the reply the page backs out and opens
 * CardUpgradeEffPageScript with the same card entity. RefreshUI builds every part and can be
 * rerun, since it clears both card containers first.
 */
using UnityEngine;
using System.Collections.Generic;
using TalreRia;
using UnityEngine.UI;

using Acme.Server.Common;
using Acme.Blocks;
using Acme.Svc;

using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Configs;

public class CardUpgradePageScript : PageBaseScript
{
    [SerializeField]
    private RectTransform mCardContainer;

    [SerializeField]
    private RectTransform mCardContainer_2;

    [SerializeField]
    private Text mLbl_Title;       

    [SerializeField]
    private Text mLbl_Hp_2;

    [SerializeField]
    private Text mLbl_Speed_2;

    [SerializeField]
    private Text mLbl_Att_Sword_2;
    [SerializeField]
    private Text mLbl_Att_Bow_2;
    [SerializeField]
    private Text mLbl_Att_Magic_2;

    [SerializeField]
    private Text mLbl_PhyDef_2;
    [SerializeField]
    private Text mLbl_MagicDef_2;

    [SerializeField]
    private GameObject mCardInfoNode;

    [SerializeField]
    private GameObject mCardInfoNode_2;

    [SerializeField]
    private RectTransform mCabalaContent_2;//后面展示等级能力

    [SerializeField]
    private Text mLbl_FragCnt;
    [SerializeField]
    private Image mImg_CommonFrag;

    [SerializeField]
    private Text mLbl_CoinCnt;
       
    public class Para
    {
        public CardItemEntity CardItem;
    }

    private Para mPara;
    private CardItemEntity CardItem
    {
        get { return mPara.CardItem; }
    }

    private CardItemInfo CardItemInfo
    {
        get { return CardItem.GetItemInfo<CardItemInfo>(); }
    }
    
    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        
        mPara = arg as Para;

        Singleton<CardSvc>.Instance.UpgradeCardEvent += OnCardSvc_UpgradeCard;
        
        RefreshUI();
    }
    
    public override void ExitPage()
    {
        Singleton<CardSvc>.Instance.UpgradeCardEvent -= OnCardSvc_UpgradeCard;

        base.ExitPage();
    }

    void RefreshUI()
    {
        mLbl_Title.text = CardItemInfo.GetNameByLangId(AppEnv.Instance.LangCode);

        mCardContainer.DestroyChildren();
        CardViewScript cardView = mCardContainer.AddCtl<CardViewScript>();
        cardView.SetData(CardItem);


        mCardContainer_2.DestroyChildren();
        CardViewScript cardView2 = mCardContainer_2.AddCtl<CardViewScript>();
        cardView2.SetData(CardItem);
        // The second view is the preview, drawn at Level + 1.
        cardView2.SetLevel(CardItem.Level + 1);   
        
        RefreshBaseInfo();
        RefreshCabalaList();

        RefreshUpgradeBtn();
    }

    void RefreshBaseInfo()
    {
        // Consumable cards have no stat rows, so both info nodes are hidden and only the ability
        // list and cost remain.
        if (CardItemInfo.ItemType == ItemType.ComsumeCard)
        {
            mCardInfoNode.SetActive(false);
            mCardInfoNode_2.SetActive(false);
                
            return;
        }

        if (CardItemInfo.ItemType == ItemType.MonsterCard)
        {
            MonsterCardLvInfo curLvInfo = Singleton<Acme.Configs.CardMagic.Mgr.MonsterCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, CardItem.Level);
            MonsterCardLvInfo nextLvInfo = Singleton<Acme.Configs.CardMagic.Mgr.MonsterCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, CardItem.Level + 1);

            // Arguments go in as (next, current): the parameter named curLv holds the next level
            // and preLv the current one, so deltas read as gains from upgrading. showEx is true in
            // every call here.
            ShowBaseInfo_Hp(nextLvInfo, curLvInfo, this.mLbl_Hp_2, true);
            ShowRefInfo_Speed(nextLvInfo, curLvInfo, this.mLbl_Speed_2, true);

            ShowRefInfo_AttCabala(nextLvInfo, curLvInfo, CertainCabalaId.Sword, this.mLbl_Att_Sword_2, true);
            ShowRefInfo_AttCabala(nextLvInfo, curLvInfo, CertainCabalaId.Bow, this.mLbl_Att_Bow_2, true);
            ShowRefInfo_AttCabala(nextLvInfo, curLvInfo, CertainCabalaId.Magic, this.mLbl_Att_Magic_2, true);

            ShowRefInfo_AttCabala(nextLvInfo, curLvInfo, CertainCabalaId.PhyDef, this.mLbl_PhyDef_2, true);
            ShowRefInfo_AttCabala(nextLvInfo, curLvInfo, CertainCabalaId.MagicDef, this.mLbl_MagicDef_2, true);
        }        
    }

    /// <summary>
    /// Hides the row's parent when HP stays the same; for example, next 150 against current 120
    /// shows "150  &lt;color=#0F0&gt;+30.0&lt;/color&gt;".
    /// </summary>
    void ShowBaseInfo_Hp(MonsterCardLvInfo curLv, MonsterCardLvInfo preLv, Text text, bool showEx)
    {
        if (curLv.MaxHp == preLv.MaxHp)
        {
            text.transform.parent.gameObject.SetActive(false);
            return;
        }

        string strText = curLv.MaxHp.ToString();
        if (showEx)
        {
            strText += GetFormatStr(curLv.MaxHp, preLv.MaxHp);
        }

        text.text = strText;
    }

    void ShowRefInfo_Speed(MonsterCardLvInfo curLv, MonsterCardLvInfo preLv, Text text, bool showEx)
    {
        float curVal = curLv.GetBaseCabalaRefInfo(CertainCabalaId.Speed).GetPara("Val").GetTotalVal();
        float preVal = preLv.GetBaseCabalaRefInfo(CertainCabalaId.Speed).GetPara("Val").GetTotalVal();

        if (curVal == preVal)
        {
            text.transform.parent.gameObject.SetActive(false);
            return;
        }

        // Uses one decimal and a sec suffix, so 2 becomes "2.0sec".
        string strText = string.Format("{0:0.0}sec", curVal);
        if (showEx)
        {
            strText += GetFormatStr(curVal, preVal);
        }
        text.text = strText;
    }

    /// <summary>
    /// Hides the row when the stat is missing at the next level or keeps the same value as now;
    /// otherwise it shows the next value plus the delta.
    /// </summary>
    void ShowRefInfo_AttCabala(MonsterCardLvInfo curLv, MonsterCardLvInfo preLv, int cabalaId, Text text, bool showEx)
    {
        string strText = "";

        CabalaRefData curRef = curLv.GetBaseCabalaRefInfo(cabalaId);
        if (curRef == null)
        {
            text.rectTransform.parent.gameObject.SetActive(false);
            return;
        }

        float curVal = curRef.GetPara("Val").GetTotalVal();
        strText = curVal.ToString();

        CabalaRefData preRef = preLv.GetBaseCabalaRefInfo(cabalaId);
        // A stat first added at the next level counts as zero at the current one.
        float preVal = preRef == null ? 0f : preRef.GetPara("Val").GetTotalVal();

        // The delta is appended before the equality check, but an equal pair returns early, so
        // that string is never shown.
        if (showEx)
        {
            strText += GetFormatStr(curVal, preVal);
        }

        if (curVal == preVal)
        {
            text.transform.parent.gameObject.SetActive(false);
            return;
        }

        text.text = strText;
    }

    /// <summary>
    /// Gives an empty string on equal values, else the signed difference to one decimal; 8 against
    /// 10 gives "  &lt;color=#0F0&gt;-2.0&lt;/color&gt;".
    /// </summary>
    string GetFormatStr(float curVal, float preVal)
    {
        if (curVal == preVal)
        {
            return string.Empty;
        }

        if (curVal > preVal)
        {
            return string.Format("  <color=#0F0>+{0:0.0}</color>", (curVal - preVal));
        }
        else
        {
            return string.Format("  <color=#0F0>-{0:0.0}</color>", (preVal - curVal));
        }
    }
    
    /// <summary>
    /// Only the abilities open at the next level are collected, each built from its level-1
    /// parameters and passed to AddCabala for the second column.
    /// </summary>
    void RefreshCabalaList()
    {
        CardLvBaseInfo curLv, nextLv;
        if (CardItem.ItemType == ItemType.MonsterCard)
        {
            curLv = Singleton<Acme.Configs.CardMagic.Mgr.MonsterCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, CardItem.Level);
            nextLv = Singleton<Acme.Configs.CardMagic.Mgr.MonsterCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, CardItem.Level + 1);
        }
        else 
        {
            curLv = Singleton<Acme.Configs.CardMagic.Mgr.ComsumeCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, CardItem.Level);
            nextLv = Singleton<Acme.Configs.CardMagic.Mgr.ComsumeCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, CardItem.Level + 1);
        }

        List< CabalaRefData > newCabalaData = new List<CabalaRefData>();
        foreach (int cabalaId in nextLv.OpenCabaIds)
        {
            CabalaInfo cabalaInfo = Singleton<Acme.Configs.CardMagic.Mgr.CabalaCfgCollection>.Instance.GetCfgRow(cabalaId);
            
            CabalaLvInfo lvInfo = Singleton<Acme.Configs.CardMagic.Mgr.CabalaLvCfgCollection>.Instance.GetCabaLvInfo(cabalaId, 1);
            CabalaRefDataEx refInfo = new CabalaRefDataEx();
            refInfo.Init(lvInfo.ParaObj);

            newCabalaData.Add(refInfo);
        }

        AddCabala(newCabalaData, mCabalaContent_2);        
    }

    /// <summary>
    /// Adds a title view and a description view per ability under the container, in list order.
    /// Speed is skipped because it already has its own stat row.
    /// </summary>
    void AddCabala(List<CabalaRefData> cabalaList, Transform container)
    {
        foreach (CabalaRefData cabala in cabalaList)
        {
            if (cabala.CabalaId == CertainCabalaId.Speed)//速度不显示
            {
                continue;
            }

            CabalaInfo cabalaInfo = Singleton<Acme.Configs.CardMagic.Mgr.CabalaCfgCollection>.Instance.GetCfgRow(cabala.CabalaId);

            CabalaTitleViewScript title = container.AddCtl<CabalaTitleViewScript>();
            title.SetData(new CabalaTitleViewScript.Para(cabala));

            CabalaDescViewScript cabalaViewScript = container.AddCtl<CabalaDescViewScript>();
            cabalaViewScript.SetData(cabalaInfo.GetDescByLangId(AppEnv.Instance.LangCode, cabala));
        }
    }
    
    /// <summary>
    /// Cost labels are filled only for monster cards, from the UpgradeNeeds of the card's own level
    /// info. A need whose tid is a card fragment goes to the fragment label and the coin tid goes
    /// to the coin label. Any other need is not shown, and if several fragment needs exist the last
    /// one wins.
    /// </summary>
    void RefreshUpgradeBtn()
    {
        MonsterCardItemEntity monsterCard = CardItem as MonsterCardItemEntity;
        if (monsterCard != null)
        {
            MonsterCardLvInfo lvInfo = monsterCard.GetLvInfo();

            //这里设置需要的卡牌碎片数量和需要的金币数量
            List<TidCnt> needList = lvInfo.UpgradeNeeds;
            foreach (TidCnt needTc in needList)
            {
                if (ItemInfo.GetItemTypeFromTid(needTc.Tid) == ItemType.CardFrag)
                {
                    SetNeetCnt(needTc, mLbl_FragCnt);
                }

                if (needTc.Tid == CertainItemTid.Coin)
                {
                    SetNeetCnt(needTc, mLbl_CoinCnt);
                }
            }
        }
    }

    /// <summary>
    /// Writes owned/needed with both numbers formatted by HelpSvc; 30 owned of 50 needed shows
    /// "30/50" in red, while having enough leaves the color unchanged.
    /// </summary>
    void SetNeetCnt(TidCnt needTc, Text text)
    {
        int curCnt = Singleton<ItemSvc>.Instance.ItemPool.GetItemCntByTid(needTc.Tid);
        text.text = string.Format("{0}/{1}", Singleton<HelpSvc>.Instance.FormatNormalNum(curCnt), Singleton<HelpSvc>.Instance.FormatNormalNum(needTc.Cnt));

        if (needTc.Cnt > curCnt)
        {
            text.color = Color.red;
        }
    }    
    
    void OnCardSvc_UpgradeCard(SC_Card_UpgradeCard pbdata)
    {
        // The effect page compares the entity's Level with Level - 1, so it relies on the entity
        // already holding the new level when this event fires.
        OnBackPage();//回退

        PageContainer.ShowPage<CardUpgradeEffPageScript>(new CardUpgradeEffPageScript.Para()
        {
            CardItem = mPara.CardItem
        });//动画
    }

    public void OnUpgradeBtnClicked()
    {
        // Only sends the request; the page changes when the reply raises UpgradeCardEvent.
        Singleton<CardSvc>.Instance.ReqUpgradeCard(CardItem.Eid);
    }

    public CardUpgradePageScript()
        : base()
    {
       
    }
}
