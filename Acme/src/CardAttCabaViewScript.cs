/*
 * Shows the icon of one cabala, looked up by the icon name in its config row.
 */
using Acme.Configs.CardMagic;
using TalreRia;
using Acme.Svc;
using Acme.Server.Common;
using UnityEngine;
using UnityEngine.UI;

public class CardAttCabaViewScript : CtlCompBaseScript
{
    [SerializeField]
    private Image mImg_AttIcon;

    private CabalaInfo mCabaInfo;

    public void SetData(CabalaInfo cabaInfo)
    {
        // The info is stored before RefreshUI runs, because RefreshUI reads mCabaInfo.Icon.
        mCabaInfo = cabaInfo;
        RefreshUI();
    }

    private void RefreshUI()
    {
        mImg_AttIcon.sprite= Singleton<ResourcesSvc>.Instance.GetImg_CabalaIcon(mCabaInfo.Icon);
    }
}
