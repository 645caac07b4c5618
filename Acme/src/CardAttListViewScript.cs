/*
 * Lists the icons of a card's main-area cabalas. For a monster card it takes the base cabala refs
 * of the card's current level info, keeps those whose display type is MainArea, and creates one
 * CardAttCabaViewScript per cabala in ascending Id order. When no cabala qualifies, the whole view
 * hides itself.
 */
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using TalreRia;
using Acme.Svc;
using Acme.Server.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class CardAttListViewScript : CtlCompBaseScript
{
    [SerializeField]
    private RectTransform mContainer;

    private CardItemEntity mCardItem;

    public void SetData(CardItemEntity cardItem)
    {
        mCardItem = cardItem;
        RefreshUI();
    }

    public void RefreshUI()
    {
        // Clears the old icons first, so repeated refreshes rebuild the list instead of adding to
        // it.
        Singleton<HelpSvc>.Instance.DestroyChildren(mContainer);

        List<CabalaInfo> cabaInfoList = new List<CabalaInfo>();
        // Only monster cards add entries, so any other item type leaves the list empty and the
        // view is hidden.
        if (mCardItem.ItemType == ItemType.MonsterCard)
        {
            var monsterCard = mCardItem as MonsterCardItemEntity;
            var monsterCardLvInfo = monsterCard.GetLvInfo();
            var tarContainer = monsterCardLvInfo.BaseCabalaRefDict.Values.ToList();
            foreach (var cabaRef in tarContainer)
            {
                if(cabaRef.GetInfo().DispType== ECabalaDispType.MainArea)
                {
                    cabaInfoList.Add(Singleton<CabalaCfgCollection>.Instance.GetCfgRow(cabaRef.CabalaId));
                }
            }
        }
        // The active state is set on every refresh, so an emptied list hides the view and a filled
        // one shows it again.
        this.gameObject.SetActive(cabaInfoList.Count > 0);
        if (cabaInfoList.Count > 0)
        {
            cabaInfoList.Sort((CabalaInfo x, CabalaInfo y) =>
            {
                // Subtracting the ids sorts ascending; for ids 3 and 7 the result is -4, so 3
                // comes first.
                return x.Id - y.Id;
            });
            foreach (var cabaInfo in cabaInfoList)
            {
                var cabaView = AppEnv.Instance.CreateRefComp<CardAttCabaViewScript>();
                cabaView.SetData(cabaInfo);
                // worldPositionStays false keeps the icon's local layout under the container.
                cabaView.RectTrans.SetParent(mContainer,false);
            }
        }
    }
}
