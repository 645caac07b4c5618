/*
 * Shows one monster card with its decomposition yield, then asks the card service to decompose it.
 * EnterPage expects arg to be a boxed long item id and looks the card up in the item pool.
 * RefreshUI builds a card view and fills the coin and fragment labels from the card level's
 * DecompGains.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common.Err;
using Acme.Server.Common;
using Acme.Blocks;
using Acme.Svc;
using Acme.Configs.CardMagic;
using TalreRia;

public class DeCompCardPageScript : PageBaseScript
{
    [SerializeField]
    RectTransform mCardContainer;

    [SerializeField]
    Text mNeed_Frag_Cnt;

    [SerializeField]
    Text mNeed_Coin_Cnt;

    MonsterCardItemEntity mCardItem;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        long eid = (long)arg;
        mCardItem = Singleton<ItemSvc>.Instance.ItemPool.GetItem<MonsterCardItemEntity>(eid);

        RefreshUI();
    }

    public override void ExitPage()
    {
        base.ExitPage();
    }

    void RefreshUI()
    {
        var card = AppEnv.Instance.CreateRefComp<CardViewScript>();
        card.RectTrans.SetParent(mCardContainer, false);
        card.SetData(mCardItem);

        var lvInfo = mCardItem.GetLvInfo();
        // Coin entries go to the coin label and every other entry to the fragment label, so with
        // several non-coin entries the last one wins.
        foreach (var elem in lvInfo.DecompGains)
        {
            if (elem.Tid == CertainItemTid.Coin)
            {
                mNeed_Coin_Cnt.text = elem.Cnt.ToString();
            }
            else
            {
                mNeed_Frag_Cnt.text = elem.Cnt.ToString();
            }
        }
    }

    public void OnDeCompeBtnClicked()
    {
        // The request is sent and the page closes at once, without waiting for a reply.
        Singleton<CardSvc>.Instance.ReqDecompCard(mCardItem.Eid);
        OnBackPage();
    }
}
