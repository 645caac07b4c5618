/*
 * Shows a card that can be composed, given its template id, along with the fragment count it
 * needs; the compose button sends the request by the card's Tid and closes the page.
 */
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;
using System;
using UnityEngine;
using UnityEngine.UI;

public class CompCardPageScript : PageBaseScript
{
    #region Para
    #endregion Para

    #region Struct

    #endregion Struct

    #region Data
    [SerializeField]
    private RectTransform mCardContainer;

    [SerializeField]
    private Text mNeed_Frag_Cnt;

    private MonsterCardItemEntity mCardItem;
    #endregion Data

    #region Func
    public override void EnterPage(UnityEngine.Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        // arg must be a boxed int; any other type makes the cast throw.
        int cardTid = (int)arg;

        mCardItem = ItemFactory.CreateItem<MonsterCardItemEntity>(cardTid);

        RefreshUI();
    }

    public override void ExitPage()
    {
        base.ExitPage();
    }

    private void RefreshUI()
    {
        // Each call adds a new card view under mCardContainer.
        CardViewScript cardView = AppEnv.Instance.CreateRefComp<CardViewScript>();
        cardView.RectTrans.SetParent(mCardContainer, false);
        cardView.SetData(mCardItem);

        MonsterCardItemInfo itemInfo = mCardItem.GetItemInfo<MonsterCardItemInfo>();

        foreach (TidCnt tidCnt in itemInfo.CompNeeds)
        {
            // Coin entries are skipped; every other entry writes the same label, so when there are
            // several fragment needs the label shows the last one.
            if (tidCnt.Tid != CertainItemTid.Coin)
            {
                int fragCnt = ItemSvc.Instance.ItemPool.GetItemCnt(tidCnt.Tid);
                // Owning fewer than needed turns the text red: owning 3 of 10 shows "3 / 10" in
                // red, while owning 10 or more shows it plain.
                if (tidCnt.Cnt > fragCnt)
                {
                    mNeed_Frag_Cnt.text = string.Format("<color=#F00>{0} / {1}</color>", fragCnt, tidCnt.Cnt);
                }
                else
                {
                    mNeed_Frag_Cnt.text = string.Format("{0} / {1}", fragCnt, tidCnt.Cnt);
                }
            }
        }
    }
    #endregion Func

    #region Event

    #endregion Event

    #region UI
    public void OnCompeBtnClicked()
    {
        CardSvc.Instance.ReqCompCard(mCardItem.Tid);

        OnBackPage();
    }
    #endregion UI
}
