/*
 * Shows a card slot's skill at its current and next level, with the fragment and coin costs, and
 * sends the upgrade request. EnterPage subscribes to CardSvc's upgrade event and reads the skill's
 * maximum level from config; ExitPage removes that subscription. Each click checks the item pool
 * locally before asking the server. The server's reply either closes the page when the new level
 * reaches the maximum or redraws it. Every refresh and click re-reads the slot from the card's
 * slot pool by SlotId, so no slot state is cached on the page.
 */
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 符文卡技能升级界面
/// </summary>
public class SkillUpgradePageScript : TalreRia.PageBaseScript
{
    public class Para
    {
        public CardItemEntity CardItem;
        public int SlotId;
    }

    [SerializeField]
    private Image mImg_Icon_CurSkill;
    [SerializeField]
    private Image mImg_Icon_NextSkill;
    [SerializeField]
    private Image mImg_Icon_FragSkill;

    [SerializeField]
    private Text mLbl_Title_CurSkill;

    [SerializeField]
    private Text mLbl_Title_NextSkill;

    [SerializeField]
    private Text mLbl_Desc_CurSkill;

    [SerializeField]
    private Text mLbl_Desc_NextSkill;

    [SerializeField]
    private Text mLbl_Frag;

    [SerializeField]
    private Text mLbl_Coin;

    private Para mPara;
    /// <summary>
    /// Maximum level of the slot's skill, read once on entry. It is compared with ToLv in the
    /// upgrade reply to decide whether to close the page.
    /// </summary>
    private int mMaxCabaLevel = 1;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        // This must be matched by the removal in ExitPage; otherwise the handler would keep
        // running against a page that has left.
        Singleton<CardSvc>.Instance.UpgradeCabalaEvent += OnCardSvc_UpgradeCabala;
        mPara = arg as Para;
        var slotEntity = mPara.CardItem.SlotPool.GetSlot(mPara.SlotId);
        var cfgInfo = Singleton<CabalaCfgCollection>.Instance.GetCfgRow(slotEntity.CabaId);
        mMaxCabaLevel = cfgInfo.MaxLevel;
        
        RefreshUI();
    }
    public override void ExitPage()
    {
        Singleton<CardSvc>.Instance.UpgradeCabalaEvent -= OnCardSvc_UpgradeCabala;
        base.ExitPage();
    }

    private void RefreshUI()
    {
        var slotEntity = mPara.CardItem.SlotPool.GetSlot(mPara.SlotId);
        var curCabaLvInfo = slotEntity.GetLvInfo();
        // Asks for level Lv + 1. A null result means there is no next level, and then the
        // next-level texts and the cost labels are left as they were.
        var nextCabaLvInfo = Singleton<CabalaLvCfgCollection>.Instance.GetCabaLvInfo(curCabaLvInfo.CabaId, curCabaLvInfo.Lv + 1);
        var cabaInfo = Singleton<CabalaCfgCollection>.Instance.GetCfgRow(curCabaLvInfo.CabaId);

        //current
        mImg_Icon_CurSkill.sprite = Singleton<ResourcesSvc>.Instance.GetImg_CabalaIcon(cabaInfo.Icon);
        //next
        mImg_Icon_NextSkill.sprite = mImg_Icon_CurSkill.sprite;
        mImg_Icon_FragSkill.sprite = mImg_Icon_CurSkill.sprite;

        mLbl_Title_CurSkill.text = string.Format("{0} <color=#00ff00>(Lv.{1})</color>", cabaInfo.Name, curCabaLvInfo.Lv);

        var curRefData = new CabalaRefData();
        curRefData.Init(curCabaLvInfo.ParaObj);
        mLbl_Desc_CurSkill.text = cabaInfo.GetDescByLangId(AppEnv.Instance.LangCode, curRefData);

        if (nextCabaLvInfo != null)
        {
            mLbl_Title_NextSkill.text = string.Format("{0} <color=#00ff00>(Lv.{1})</color>", cabaInfo.Name, nextCabaLvInfo.Lv);

            var nextRefData = new CabalaRefData();
            nextRefData.Init(nextCabaLvInfo.ParaObj);
            mLbl_Desc_NextSkill.text = cabaInfo.GetDescByLangId(AppEnv.Instance.LangCode, nextRefData);

            var fragCnt = Acme.Server.Common.Singleton<ItemSvc>.Instance.ItemPool.GetItemCnt(cabaInfo.FragId);
            // The costs come from the current level's row, because they are the price of moving
            // from this level to the next.
            var needFragCnt = curCabaLvInfo.UpgradeNeed_Frag;
            mLbl_Frag.text = string.Format("{0}/{1}", fragCnt, needFragCnt);
            // The count turns red when the player has too few. For example, 3 owned against 5
            // needed shows 3/5 in red.
            if (needFragCnt > fragCnt)
            {
                mLbl_Frag.color = Acme.Server.Common.Singleton<ResourcesSvc>.Instance.HexToColor("FF0000FF");
            }

            var coinCnt = Acme.Server.Common.Singleton<ItemSvc>.Instance.ItemPool.GetItemCnt(CertainItemEid.Coin);
            var needCoinCnt = curCabaLvInfo.UpgradeNeed_Coin;
            mLbl_Coin.text = string.Format("{0}/{1}", coinCnt, needCoinCnt);
            if (needCoinCnt > coinCnt)
            {
                mLbl_Coin.color = Acme.Server.Common.Singleton<ResourcesSvc>.Instance.HexToColor("FF0000FF");
            }
        }
    }

    public void OnUpgradeBtnClicked()
    {
        var slotEntity = mPara.CardItem.SlotPool.GetSlot(mPara.SlotId);
        var curCabaLvInfo = slotEntity.GetLvInfo();
        // Checks the whole UpgradeNeedList locally. If it fails, a not-enough-items error is
        // raised and no request is sent.
        if (!Singleton<ItemSvc>.Instance.ItemPool.CheckNeedList(curCabaLvInfo.UpgradeNeedList))
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(Acme.Server.CardMagic.GameErr.GameErrCode.Item_ItemIsNotEnough);
            return;
        }

        Acme.Server.Common.Singleton<CardSvc>.Instance.ReqUpgradeCabala(mPara.CardItem.Eid, mPara.SlotId);
    }

    private void OnCardSvc_UpgradeCabala(SC_Card_UpgradeCabala pbdata)
    {
        // The reply's code is passed to RaiseErrEvent before the success check, so this runs on
        // success as well.
        Singleton<SysEventSvc>.Instance.RaiseErrEvent(pbdata.ErrCode);
        if (Acme.Server.Common.Err.ErrInfo.CheckIsSucc(pbdata.ErrCode))
        {
            // With a maximum level of 5, a reply with ToLv 5 closes the page, while ToLv 4 redraws
            // it for the next step.
            if (pbdata.ToLv >= mMaxCabaLevel)
            {
                OnBackPage();
            }
            else
            {
                RefreshUI();
            }
        }
    }
}
