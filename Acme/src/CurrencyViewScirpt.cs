/*
 * Shows the one currency marker that matches an ECurrencyType: an icon for coin, diamond or
 * KKTicket, or a text unit for money.
 */
using TalreRia;

using UnityEngine;
using UnityEngine.UI;


using Acme.Svc;
using Acme.Server.Common;
using Acme.Configs.CardMagic;

public class CurrencyViewScirpt : CtlCompBaseScript {

    [SerializeField]
    private Image mImg_Coin;
    [SerializeField]
    private Image mImg_Diamond;
    [SerializeField]
    private Image mImg_KKTicket;
    [SerializeField]
    private Text mImg_Money; 

    public void SetData(ECurrencyType currencyType)
    {
        // All markers are hidden first, so at most one is visible; an unlisted type leaves all of
        // them hidden.
        ResetCurrencys();
        switch (currencyType)
        {
            case ECurrencyType.Coin:
                mImg_Coin.gameObject.SetActive(true);
                break;
            case ECurrencyType.Diamand:
                mImg_Diamond.gameObject.SetActive(true);
                break;
            case ECurrencyType.Money:
                var moneyUnit = SysSvc.Instance.PkgInfo.U8MoneyUnit;
                // The package's money unit is shown as text, with CNY displayed as RMB.
                if(moneyUnit == "CNY")
                {
                    moneyUnit = "RMB";
                }
                mImg_Money.text = moneyUnit;
                mImg_Money.gameObject.SetActive(true);
                break;
            case ECurrencyType.KKTicket:
                mImg_KKTicket.gameObject.SetActive(true);
                break;
            default:
                break;
        }
    }

    void ResetCurrencys()
    {
        mImg_Coin.gameObject.SetActive(false);
        mImg_Diamond.gameObject.SetActive(false);
        mImg_KKTicket.gameObject.SetActive(false);
        mImg_Money.gameObject.SetActive(false);
    }
}
