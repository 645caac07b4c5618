/*
 * Shows the counts of two resources, monster fragments and consume fragments, with formatted
 * numbers. The counts are read from ItemSvc's ItemPool when the view starts and again whenever
 * ItemSvc raises ResValueChangedEvent. Each label's button opens an instruction page with that
 * item's icon and its description in the current language. The buttons look items up in config by
 * CertainItemTid, while the counts come from the pool by CertainItemEid.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Blocks;
using Acme.Server.Common;
using System.Collections.Generic;
using TalreRia;
using Acme.Svc;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;

public class FragResViewScript : CtlCompBaseScript
{
    [SerializeField]
    Text mLbl_MonsterFragCnt;
    [SerializeField]
    Text mLbl_ComsumeFragCnt;
    #region init&destroy

    protected override void Start()
    {
        base.Start();

        // Subscribing before the first RefreshUI means later resource changes keep both labels
        // current.
        Singleton<ItemSvc>.Instance.ResValueChangedEvent += OnItemSvc_ResValueChanged;
        RefreshUI();
    }

    protected override void OnDestroy()
    {
        Singleton<ItemSvc>.Instance.ResValueChangedEvent -= OnItemSvc_ResValueChanged;
        base.OnDestroy();
    }
    #endregion

    #region widge event

    public void OnMonsterFragBtnClicked()
    {
        // Uses the item's config entry (tid), not the player's owned item, so the page opens even
        // when the count is zero.
        var gameItem = Singleton<ItemCfgCollection>.Instance.GetItemInfo(CertainItemTid.MonsterFrag);
        PageMgr.Instance.ShowPage<InstructionPageScript>(new InstructionPageScript.Para() { Sp_Icon = Singleton<ResourcesSvc>.Instance.GetImg_ItemIcon(gameItem.Icon), Desc = gameItem.GetDescByLangId(AppEnv.Instance.LangCode) });
    }

    public void OnComsumeFragBtnClicked()
    {
        var gameItem = Singleton<ItemCfgCollection>.Instance.GetItemInfo(CertainItemTid.ComsumeFrag);
        PageMgr.Instance.ShowPage<InstructionPageScript>(new InstructionPageScript.Para() { Sp_Icon = Singleton<ResourcesSvc>.Instance.GetImg_ItemIcon(gameItem.Icon), Desc = gameItem.GetDescByLangId(AppEnv.Instance.LangCode) });
    }
    #endregion

    private void RefreshUI()
    {
        var it = Singleton<ItemSvc>.Instance.ItemPool;

        // Both counts are read from the shared ItemPool by their fixed eids.
        var itemInfo_Monster = it.GetItem(CertainItemEid.MonsterFrag);
        var itemInfo_Coumse = it.GetItem(CertainItemEid.ComsumeFrag);

        mLbl_MonsterFragCnt.text = Singleton<HelpSvc>.Instance.FormatNormalNum(itemInfo_Monster.Cnt);
        mLbl_ComsumeFragCnt.text = Singleton<HelpSvc>.Instance.FormatNormalNum(itemInfo_Coumse.Cnt);
    }

    private void OnItemSvc_ResValueChanged(List<long> obj)
    {
        // The list of changed ids is ignored; any resource change redraws both counts.
        RefreshUI();
    }
}
