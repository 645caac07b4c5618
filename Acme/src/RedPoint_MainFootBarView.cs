/*
 * Updates the footer's bag and card-rune dots. RefreshUI is subscribed to three RedPointSvc
 * events, so a change in the bag, card-rune or footer state triggers the same full recheck.
 * OnDestroy removes all three subscriptions.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Blocks;
using Acme.Server.Common;
using Acme.Svc;

public class RedPoint_MainFootBarView : RedPointBase {
    [SerializeField]
    private Image mRedPoint_Bag;
    [SerializeField]
    private Image mRedPoint_CardRune;

    protected override void Start()
    {
        base.Start();

        Singleton<RedPointSvc>.Instance.RedPointEvent_MainFootBarView += RefreshUI;
        Singleton<RedPointSvc>.Instance.RedPointEvent_Bag += RefreshUI;
        Singleton<RedPointSvc>.Instance.RedPointEvent_CardRune += RefreshUI;

        RefreshUI();
    }

    protected override void OnDestroy()
    {
       Singleton<RedPointSvc>.Instance.RedPointEvent_MainFootBarView -= RefreshUI;
        Singleton<RedPointSvc>.Instance.RedPointEvent_Bag -= RefreshUI;
        Singleton<RedPointSvc>.Instance.RedPointEvent_CardRune -= RefreshUI;

        base.OnDestroy();
    }

    protected override void RefreshUI()
    {
        base.RefreshUI();
        bool _bag = Singleton<RedPointSvc>.Instance.Check_BagTab();
        mRedPoint_Bag.gameObject.SetActive(_bag);

        // One dot covers two tabs and lights when either check is true; the || skips Check_RuneTab
        // when the card check already passes.
        bool _card = Singleton<RedPointSvc>.Instance.Check_CardTab() || Singleton<RedPointSvc>.Instance.Check_RuneTab();
        mRedPoint_CardRune.gameObject.SetActive(_card);
    }
}
