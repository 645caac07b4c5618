/*
 * Shows the current card case's average card fee and its strength in two labels, and redraws them
 * when the case raises its strength-changed event. Awake caches the case and subscribes, Start
 * draws once, and OnDestroy unsubscribes from that same cached case, so the cached field must not
 * be swapped in between.
 */
using UnityEngine;
using TalreRia;
using Acme.Protoes;
using Acme.Blocks;
using System.Linq;
using Acme.Server.Common;

public class CardCaseTitleViewScript : CtlCompBaseScript
{
    #region unity inspector
    [SerializeField]
    UnityEngine.UI.Text mLbl_AvCost;
    [SerializeField]
    UnityEngine.UI.Text mLbl_CaseStrength;
    #endregion

    CardCaseEntity mCardCase;

    protected override void Awake()
    {
        base.Awake();

        this.mCardCase = Singleton<Acme.Svc.CardCaseSvc>.Instance.CurCase;

        this.mCardCase.CaseStrengthChangedEvent += this.OnCardCase_CaseStrengthChanged;
    }

    protected override void Start()
    {
        base.Start();

        this.RefreshUI();
    }

    protected override void OnDestroy()
    {
        this.mCardCase.CaseStrengthChangedEvent -= this.OnCardCase_CaseStrengthChanged;

        base.OnDestroy();
    }

    #region view update
    void RefreshUI()
    {
        // Only positive card eids are counted, so slots holding zero or a negative value neither
        // add a fee nor raise the divisor.
        var cardEidList = this.mCardCase.CardDict.Values.Where(x => x > 0).ToList();
        var itemPool = Singleton<Acme.Svc.ItemSvc>.Instance.ItemPool;

        //计算均价
        float costSum = 0f;
        foreach (var cardEid in cardEidList)
        {
            var cardItem = itemPool.GetItem<CardItemEntity>(cardEid);
            var cardItemInfo = cardItem.GetItemInfo<Acme.Configs.CardMagic.CardItemInfo>();
            costSum += cardItemInfo.Fee;
        }
        float avCost = 0f;
        // An empty case keeps the average at 0 instead of dividing by zero.
        if (cardEidList.Count > 0)
        {
            avCost = costSum / cardEidList.Count;
        }

        // The custom format drops the leading zero: fees 2, 3 and 5 give 10 / 3 = 3.33 and show
        // "3.3", while an average of 0 shows ".0".
        this.mLbl_AvCost.text = string.Format("{0:#.0}", avCost);

        //计算攻防
        var caseData = this.mCardCase.GetCaseData();
        this.mLbl_CaseStrength.text = AppEnv.Instance.GetLangContent("Pub_St") + Singleton<Acme.Svc.CardCaseSvc>.Instance.CalcCaseStrength(caseData);
    }
    #endregion

    #region local event handler
    void OnCardCase_CaseStrengthChanged()
    {
        this.RefreshUI();
    }
    #endregion
}
