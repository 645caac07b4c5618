/*
 * Shows one card's picture and its name in the current app language, both taken from the card
 * config passed as the page argument.
 */
using UnityEngine;
using TalreRia;
using UnityEngine.UI;

using Acme.Server.Common;
using Acme.Blocks;
using Acme.Svc;

using Acme.Configs.CardMagic;

public class CardPicPageScript : PageBaseScript
{   
    [SerializeField]
    private Image mPic;

    [SerializeField]
    private Text mLbl_Name;    

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        // The page argument is the card's config row, not an owned card entity.
        CardItemInfo itemInfo = arg as CardItemInfo;
        mPic.sprite = Singleton<ResourcesSvc>.Instance.GetImg_CardPic(itemInfo);
        mLbl_Name.text = itemInfo.GetNameByLangId(AppEnv.Instance.LangCode);
    }
      
    public CardPicPageScript()
        : base()
    {
       
    }
}
