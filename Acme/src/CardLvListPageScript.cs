/*
 * Builds a paged preview of one card at every level from 1 to MaxLv, embedding one
 * CardDetailPageScript per level. Each embedded page has its action buttons hidden and the action
 * mask in place of the close button. The pager starts at the caller's current level, and its
 * index-change event plays a sound and toggles the previous and next buttons.
 */
using TalreRia;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 卡牌进阶预览页脚本
/// </summary>
public class CardLvListPageScript : PageBaseScript
{
    [SerializeField]
    PageScrollScript mPageScroller;
    [SerializeField]
    RectTransform mContent;
    [SerializeField]
    Button mBtn_PrePage;
    [SerializeField]
    Button mBtn_NextPage;
    /// <summary>
    /// 页面参数
    /// </summary>
    public class Para
    {
        public int CardTid;
        public int CurLv;
    }

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

       
        // arg must be a Para. The card's config is found by CardTid, not from an item instance.
        int curLv = (arg as Para).CurLv;

        CardItemInfo cardInfo = Singleton<ItemCfgCollection>.Instance.GetItemInfo<CardItemInfo>((arg as Para).CardTid);
        // Subscribed on each entry and removed in ExitPage, so entries and exits must pair up to
        // avoid duplicate handlers.
        mPageScroller.CurPageIdxChangedEvent += OnPageScroller_CurPageIdxChanged;

        mContent.DestroyChildren();


        // Levels start at 1, so page index i-1 holds level i; e.g. MaxLv 5 gives five pages at
        // indices 0 to 4.
        for (int i = 1; i <= cardInfo.MaxLv; i++)
        {

            Acme.Blocks.MonsterCardItemEntity item = Acme.Blocks.ItemFactory.CreateMonsterCardItemEntity(cardInfo.Tid, i);

            CardDetailPageScript pageScript = PageMgr.Instance.CreateRefComp<CardDetailPageScript>();
            pageScript.RectTrans.sizeDelta = new Vector2(640,1136);
            pageScript.RectTrans.SetParent(mContent, false);

            // Level is set explicitly, so each page draws its own level rather than falling back
            // to the entity's level.
            pageScript.EnterPage(mContent, new CardDetailPageScript.Para
            {
                IsShowFuncBtns = false,
                CardItem = item,
                Level = i,
                ShowCloseBtn=false
            });
        }


        // CurLv 3 selects index 2, the page built for level 3.
        mPageScroller.SetDefaultIdx(curLv-1);
    }

    public override void ExitPage()
    {
        mPageScroller.CurPageIdxChangedEvent -= OnPageScroller_CurPageIdxChanged;
        base.ExitPage();

    }

    public void OnNextBtnClicked()
    {
        mPageScroller.ToNextPage();
    }

    public void OnPreBtnClicked()
    {
        mPageScroller.ToPrePage();
        
    }

    void OnPageScroller_CurPageIdxChanged(int prePageIdx,int curPageIdx,int maxPageIdx)
    {
        AppEnv.Instance.AudioMgr.PlaySFX("PageFlip");
        // The previous button hides at index 0 and the next button at maxPageIdx, so both show
        // only on the pages in between.
        mBtn_PrePage.gameObject.SetActive(curPageIdx  >0 );
        mBtn_NextPage.gameObject.SetActive(curPageIdx  <  maxPageIdx);
    }

}
