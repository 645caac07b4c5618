/*
 * Plays the reveal shown after a card has been upgraded: the card first appears at its previous
 * level and shakes, then switches to its current level while the stat and ability panels fade in.
 * EnterPage starts the RefreshUI coroutine, which runs these steps in a fixed order over about 1.5
 * seconds and sets mCanExit only at the end, so OnBackPage ignores back requests until then. Stats
 * compare the card's current level with the level just below it, so CardItem.Level is taken as the
 * level already reached.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using TalreRia;
using UnityEngine.UI;

using Acme.Server.Common;
using Acme.Blocks;
using Acme.Svc;

using Acme.Configs.CardMagic;

public class CardUpgradeEffPageScript : PageBaseScript
{
    [SerializeField]
    private RectTransform mCardContainer;

    [SerializeField]
    private RectTransform mImg_Light;

    [SerializeField]
    private Text mLbl_Name;         

    [SerializeField]
    private Text mLbl_Hp;

    [SerializeField]
    private Text mLbl_Speed;

    [SerializeField]
    private Text mLbl_Att_Sword;
    [SerializeField]
    private Text mLbl_Att_Bow;
    [SerializeField]
    private Text mLbl_Att_Magic;
    [SerializeField]
    private Text mLbl_Att_Rd;

    [SerializeField]
    private Text mLbl_Def_Phy;
    [SerializeField]
    private Text mLbl_Def_Magic;
    
    [SerializeField]
    private RectTransform mContent;//整个内容区域

    [SerializeField]
    private CanvasGroup mContentGroup;

    [SerializeField]
    private GameObject mCardInfoNode;

    [SerializeField]
    private RectTransform mCabalaContent;
    
    /// <summary>
    /// Guards OnBackPage; EnterPage resets it, and setting it true is the coroutine's last step.
    /// </summary>
    private bool mCanExit = false;
       
    public class Para
    {
        public CardItemEntity CardItem;
    }

    private Para mPara;
    /// <summary>
    /// Both properties read through mPara, so they are only valid after EnterPage has stored the
    /// argument.
    /// </summary>
    private CardItemEntity CardItem
    {
        get { return mPara.CardItem;  }
    }

    private CardItemInfo CardItemInfo
    {
        get { return CardItem.GetItemInfo< CardItemInfo >(); }
    }

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        
        mPara = arg as Para;
                
        mCanExit = false;

        StartCoroutine(RefreshUI());        
    }


    public override void ExitPage()
    {
        base.ExitPage();
    }

    public override void OnBackPage()
    {
        if (mCanExit == false) //还没有走完 流程，但是点击了返回
        {
            return;
        }

        base.OnBackPage();
    }    
    
    IEnumerator RefreshUI()
    {
        //第一步，卡牌摇晃
        mImg_Light.gameObject.SetActive(false);
        // Content starts fully transparent and is faded in at the end through the same method.
        ChangeAlpa(0);
        
        mLbl_Name.text = CardItemInfo.GetNameByLangId(AppEnv.Instance.LangCode);

        CardViewScript cardView = AppEnv.Instance.CreateRefComp<CardViewScript>();
        cardView.SetData(CardItem);
        // SetData binds the card, then SetLevel shows one level lower so the shake plays on the
        // old level.
        cardView.SetLevel(CardItem.Level - 1);

        cardView.RectTrans.SetParent(mCardContainer, false);

        iTween.ShakeRotation(mCardContainer.gameObject, iTween.Hash("amount", new Vector3(0, 0, 5f), "time", 1f));

        yield return new WaitForSeconds(1f);

        // Binding the card again after the shake shows it at its real level.
        cardView.SetData(CardItem);
        RefreshBaseInfo();
        RefreshCabalaList();

        // Waiting one frame lets the newly added ability views exist before the layout is rebuilt,
        // so the content has its final size before the card moves.
        yield return null;

        LayoutRebuilder.ForceRebuildLayoutImmediate(mContent);

        iTween4RectTransInterface.RectTrans_MoveTo(mCardContainer, Vector2.zero, 0.5f, iTween.EaseType.linear);

        yield return new WaitForSeconds(0.5f);

        // iTween calls ChangeAlpa by name on each update, taking alpha from 0 to 1 over 2 seconds;
        // renaming the method stops the fade.
        iTween.ValueTo(this.gameObject, iTween.Hash("from", 0f, "to", 1f, "time", 2f, "onupdate", "ChangeAlpa"));

        mImg_Light.gameObject.SetActive(true);
        mCanExit = true;
    }

    void ChangeAlpa(float a)
    {
        mContentGroup.alpha = a;
    }


    void RefreshBaseInfo()
    {
        // Consumable cards have no stat table, so their whole info node is hidden; monster cards
        // fill the HP, speed and six ability rows, each comparing this level with the one below.
        if (CardItemInfo.ItemType == ItemType.MonsterCard)
        {
            MonsterCardLvInfo curLvInfo = Singleton<Acme.Configs.CardMagic.Mgr.MonsterCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, CardItem.Level);
            MonsterCardLvInfo preLvInfo = Singleton<Acme.Configs.CardMagic.Mgr.MonsterCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, CardItem.Level - 1);

            ShowBaseInfo_Hp(curLvInfo, preLvInfo);

            ShowRefInfo_Speed(curLvInfo, preLvInfo);

            ShowRefInfo_AttCabala(curLvInfo, preLvInfo, CertainCabalaId.Sword, this.mLbl_Att_Sword);
            ShowRefInfo_AttCabala(curLvInfo, preLvInfo, CertainCabalaId.Bow, this.mLbl_Att_Bow);
            ShowRefInfo_AttCabala(curLvInfo, preLvInfo, CertainCabalaId.Magic, this.mLbl_Att_Magic);
            ShowRefInfo_AttCabala(curLvInfo, preLvInfo, CertainCabalaId.Rd, this.mLbl_Att_Rd);

            ShowRefInfo_AttCabala(curLvInfo, preLvInfo, CertainCabalaId.PhyDef, this.mLbl_Def_Phy);
            ShowRefInfo_AttCabala(curLvInfo, preLvInfo, CertainCabalaId.MagicDef, this.mLbl_Def_Magic);
        }

        if (CardItemInfo.ItemType == ItemType.ComsumeCard)
        {
            mCardInfoNode.SetActive(false);         
        }

    }

    /// <summary>
    /// Hides the row's parent when HP did not change; otherwise 120 against 100 shows "120
    /// &lt;color=#0F0&gt;+20.0&lt;/color&gt;".
    /// </summary>
    void ShowBaseInfo_Hp(MonsterCardLvInfo curLv, MonsterCardLvInfo preLv)
    {
        if (curLv.MaxHp == preLv.MaxHp)
        {
            mLbl_Hp.rectTransform.parent.gameObject.SetActive(false);
            return;
        }

        mLbl_Hp.text = curLv.MaxHp.ToString() + GetFormatStr(curLv.MaxHp, preLv.MaxHp);
    }  

    void ShowRefInfo_Speed(MonsterCardLvInfo curLv, MonsterCardLvInfo preLv)
    {
        float curVal = curLv.GetBaseCabalaRefInfo(CertainCabalaId.Speed).GetPara("Val").GetTotalVal();
        float preVal = preLv.GetBaseCabalaRefInfo(CertainCabalaId.Speed).GetPara("Val").GetTotalVal();

        if (curVal == preVal)
        {
            mLbl_Speed.rectTransform.parent.gameObject.SetActive(false);
            return;
        }

        // For 1.5 against 2 this gives "1.5sec" followed by a -0.5 delta.
        mLbl_Speed.text = string.Format("{0:0.0}sec", curVal) + GetFormatStr(curVal, preVal);        
    }

    /// <summary>
    /// Hides the row if the stat is absent at this level or unchanged. If it is absent only at the
    /// lower level, the value is shown alone with no delta.
    /// </summary>
    void ShowRefInfo_AttCabala(MonsterCardLvInfo curLv, MonsterCardLvInfo preLv, int cabalaId, Text text)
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
        if (preRef != null)
        {
            float preVal = preRef.GetPara("Val").GetTotalVal();
            if (curVal == preVal)
            {
                text.rectTransform.parent.gameObject.SetActive(false);
                return;
            }

            strText += GetFormatStr(curVal, preVal);
        }
                
        text.text = strText;
        // Shown explicitly here, since every other path through this method leaves the row hidden.
        text.rectTransform.parent.gameObject.SetActive(true);
    }

    /// <summary>
    /// Returns the difference with a sign and one decimal. Equal values would take the minus
    /// branch, but every caller hides the row before that can happen.
    /// </summary>
    string GetFormatStr(float curVal, float preVal)
    {
        if (curVal > preVal)
        {
            return string.Format("  <color=#0F0>+{0:0.0}</color>", curVal - preVal);
        }else
        {
            return string.Format("  <color=#0F0>-{0:0.0}</color>", preVal - curVal);
        }
    }

    /// <summary>
    /// Lists every ability open at the card's current level, using each ability's level-1
    /// parameters for its title and description text; the container is hidden when none are open.
    /// </summary>
    void RefreshCabalaList()
    {
        CardLvBaseInfo curLv;
        if (CardItem.ItemType == ItemType.MonsterCard)
        {
            curLv = Singleton<Acme.Configs.CardMagic.Mgr.MonsterCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, CardItem.Level);
        }
        else
        {
            curLv = Singleton<Acme.Configs.CardMagic.Mgr.ComsumeCardLvCfgCollection>.Instance.GetLvInfo(CardItem.Tid, CardItem.Level);
        }

        mCabalaContent.gameObject.SetActive(curLv.OpenCabaIds.Count > 0);//加载开了的能力

        foreach (int cabalaId in curLv.OpenCabaIds)
        {
            CabalaInfo cabalaInfo = Singleton<Acme.Configs.CardMagic.Mgr.CabalaCfgCollection>.Instance.GetCfgRow(cabalaId);

            CabalaLvInfo lvInfo = Singleton<Acme.Configs.CardMagic.Mgr.CabalaLvCfgCollection>.Instance.GetCabaLvInfo(cabalaId, 1);
            CabalaRefDataEx refInfo = new CabalaRefDataEx();
            refInfo.Init(lvInfo.ParaObj);

            CabalaTitleViewScript title = AppEnv.Instance.CreateRefComp< CabalaTitleViewScript >();
            title.SetData(new CabalaTitleViewScript.Para(refInfo));
            title.RectTrans.SetParent(mCabalaContent, false);

            CabalaDescViewScript cabalaViewScript = AppEnv.Instance.CreateRefComp<CabalaDescViewScript>();
            cabalaViewScript.SetData(cabalaInfo.GetDescByLangId(AppEnv.Instance.LangCode, refInfo));            
            cabalaViewScript.RectTrans.SetParent(mCabalaContent, false);
        }
    } 
    
    public CardUpgradeEffPageScript()
        : base()
    {
       
    }
}
