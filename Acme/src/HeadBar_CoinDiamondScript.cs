/*
 * Keeps two header labels showing the player's Coin and Currency item counts, formatted by
 * HelpSvc. Start paints them once and subscribes to ItemSvc's resource-change event. Every change
 * repaints both labels whatever ids the event lists, and OnDestroy removes the subscription.
 */
using Acme.Svc;
using Acme.Configs.CardMagic;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class HeadBar_CoinDiamondScript : TalreRia.CtlCompBaseScript
{
    #region Context
    #region UI Node
    [SerializeField] private Text mLbl_Coin;
    [SerializeField] private Text mLbl_Diamond;
    #endregion
    #endregion

    protected override void Start() {
        base.Start();

        ItemSvc.Instance.ResValueChangedEvent += OnItemSvc_ResValueChanged;

        RefreshUI();
    }

    protected override void OnDestroy() {
        ItemSvc.Instance.ResValueChangedEvent -= OnItemSvc_ResValueChanged;

        base.OnDestroy();
    }

    private void RefreshUI() {
        mLbl_Coin.text = HelpSvc.Instance.FormatNormalNum(ItemSvc.Instance.ItemPool.GetItemCnt(CertainItemEid.Coin));
        mLbl_Diamond.text = HelpSvc.Instance.FormatNormalNum(ItemSvc.Instance.ItemPool.GetItemCnt(CertainItemEid.Currency));
    }

    private void OnItemSvc_ResValueChanged(List<long> eidList) {
        RefreshUI();
    }
}
