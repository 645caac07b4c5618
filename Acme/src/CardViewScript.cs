/*
 * Displays one card item with its art, name, race, quality frame, fee, attribute list, level and
 * fragment progress, and lets several cards stack on one view. SetData caches the card's level and
 * hands the item to the base view. RefreshUI then reads everything from the card's CardItemInfo
 * and finishes through RefreshCardFragCnt and SetLevel. AddSubCard and RemoveSubCard decide which
 * card is on top and keep the others in SubCardList. The size of that list controls the two extra
 * background layers, and the list together with the top card decides the new flag.
 */
using System;
using System.Collections.Generic;
using Acme.Configs.CardMagic;
using UnityEngine;
using UnityEngine.UI;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Blocks;
using TalreRia;
using System.Linq;
public class CardViewScript : ItemBaseViewScript
{

    [SerializeField]
    protected Image mImg_Bg;
    [SerializeField]
    protected Image mImg_Bg_2;
    [SerializeField]
    protected Image mImg_Bg_3;
    [SerializeField]
    protected Image mImg_RaceFrame;
    [SerializeField]
    protected Image mImg_RaceFrame_2;
    [SerializeField]
    protected Image mImg_RaceFrame_3;
    [SerializeField]
    protected Image mImg_Race;
    [SerializeField]
    protected RectTransform m_LvNode;
    [SerializeField]
    protected Text mLbl_Lv;
    [SerializeField]
    protected Text mLbl_Fee;
    [SerializeField]
    protected Image mImg_InCase;
    [SerializeField]
    protected Image mImg_DisenchantFlag;
    [SerializeField]
    protected CardAttListViewScript mCardAttListView;
    [SerializeField]
    protected CardFragProgressViewScript mCardFragProgressView;
    [SerializeField]
    protected Image mMaskNode;
    [SerializeField]
    protected Text mLbl_SecondaryName;

    public Image MaskNode
    {
        get
        {
            return mMaskNode;
        }
    }

    /// <summary>
    /// Overlays start hidden and appear only when a caller turns them on; the two extra backgrounds
    /// stay hidden until sub cards exist.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        mImg_InCase.gameObject.SetActive(false);
        SetDisenchantFlagVisible(false);
        SetCardFragProgressVisible(false);
        SetNameVisible(false);
        mImg_Bg_2.gameObject.SetActive(false);
        mImg_Bg_3.gameObject.SetActive(false);
    }

    protected bool mIsShowFlag_InCase = true;
    /// <summary>
    /// Level shown in mLbl_Lv and used to pick fragment needs; it is set by SetData and SetLevel.
    /// </summary>
    protected int mLevel = 1;

    public bool IsShowFlag_InCase
    {
        get { return mIsShowFlag_InCase; }
        set { mIsShowFlag_InCase = value; }
    }

    public override void SetData(ItemEntity item)
    {
        // Only card items are accepted; anything else throws ArgumentException before the base
        // view is touched, and the level is cached before base.SetData runs.
        if (!(item is CardItemEntity))
        {
            throw new ArgumentException();
        }
        mLevel = (item as CardItemEntity).Level;
        base.SetData(item);
    }

    public void SetLightVisible(bool isVisi)
    {

    }

    public void SetDisenchantFlagVisible(bool isVisi)
    {
        mImg_DisenchantFlag.gameObject.SetActive(isVisi);
    }

    public void SetCardFragProgressVisible(bool isVisi)
    {
        mCardFragProgressView.gameObject.SetActive(isVisi);
        if (isVisi)
        {
            RefreshCardFragCnt();
        }
    }

    public void SetSecondNameVisible(bool isVisi)
    {
        mLbl_SecondaryName.gameObject.SetActive(isVisi);
    }

    private void RefreshCardFragCnt()
    {
        // Starts from the card's own fragment need; for any level above zero it is replaced by the
        // first UpgradeNeeds entry of that level whose tid is a CardFrag item.
        var cardItem = this.GetElem<MonsterCardItemEntity>();
        TidCnt tidCnt = cardItem.GetNeedFrag();
        if (mLevel > 0)
        {
            MonsterCardLvInfo lvInfo = MonsterCardLvCfgCollection.Instance.GetLvInfo(cardItem.Tid, mLevel);
            tidCnt = lvInfo.UpgradeNeeds.FirstOrDefault(x => ItemInfo.GetItemTypeFromTid(x.Tid) == ItemType.CardFrag);
        }
        // With no matching entry tidCnt is null, and the progress view is hidden instead of
        // showing owned fragments against the need.
        if (tidCnt != null)
        {
            mCardFragProgressView.SetData(cardItem.GetOwnFragCnt(), tidCnt.Cnt, string.Empty);
        }
        else
        {
            mCardFragProgressView.gameObject.SetActive(false);
        }
    }

    public override void RefreshUI()
    {
        CardItemEntity cardItem = this.GetElem<CardItemEntity>();
        CardItemInfo cardInfo = cardItem.GetItemInfo<CardItemInfo>();
        mImg_Head.sprite = ResourcesSvc.Instance.GetImg_Card(cardInfo);
        mLbl_Name.text = cardInfo.GetNameByLangId(AppEnv.Instance.LangCode);
        // The secondary name mirrors the main name.
        mLbl_SecondaryName.text = mLbl_Name.text;
        mImg_Race.sprite = ResourcesSvc.Instance.GetImg_CardRace(cardInfo);
        RefreshUI_QulityFrame(cardInfo);
        mImg_Bg.sprite = ResourcesSvc.Instance.GetImg_CardBg(cardInfo);
        // Stack layers reuse the top background and, below, the top frame, so they match the top
        // card.
        mImg_Bg_2.sprite = mImg_Bg.sprite;
        mImg_Bg_3.sprite = mImg_Bg.sprite;
        // The quality icon is hidden for cards whose quality is EQuality.None.
        mImg_Quality.gameObject.SetActive(cardInfo.Quality != EQuality.None);
        mLbl_Fee.text = cardInfo.Fee.ToString();
        RefreshUI_NewFlag();
        mCardAttListView.GetComponent<Image>().color = ResourcesSvc.Instance.GetColorByQuality(cardInfo.Quality);
        mCardAttListView.SetData(cardItem);
        // Fragment progress is refreshed here and again inside SetLevel, both times with the
        // cached level.
        RefreshCardFragCnt();
        SetLevel(mLevel);

    }

    void RefreshUI_QulityFrame(CardItemInfo cardInfo)
    {
        mImg_RaceFrame.sprite = ResourcesSvc.Instance.GetImg_CardQualityFrame(cardInfo.Quality);
        mImg_RaceFrame_2.sprite = mImg_RaceFrame.sprite;
        mImg_RaceFrame_3.sprite = mImg_RaceFrame.sprite;
    }

    public int GetLevel()
    {
        return mLevel;
    }

    public void SetLevel(int lv)
    {
        mLevel = lv;
        mLbl_Lv.text = string.Format("{0}", mLevel);
        // The level label shows only above level 1: level 1 hides it, level 3 shows "3".
        m_LvNode.gameObject.SetActive(lv > 1);
        RefreshCardFragCnt();
    }


    public void SetGray(bool isGray)
    {
        mImg_Head.SetGray(isGray);
        mImg_InCase.SetGray(isGray);
        // Graying hides the level node whatever the level.
        m_LvNode.gameObject.SetActive(!isGray);
    }

    /// <summary>
    /// Cards stacked under the displayed one; AddSubCard and RemoveSubCard keep the displayed card
    /// out of this list.
    /// </summary>
    List<CardItemEntity> mSubCardList = new List<CardItemEntity>();

    public List<CardItemEntity> SubCardList
    {
        get { return mSubCardList; }
    }

    /// <summary>
    /// 返回： 是否合并成功
    /// </summary>
    /// <param name="cardItem"></param>
    /// <returns></returns>
    public bool AddSubCard(CardItemEntity cardItem)
    {
        bool isAddSucc = false;
        var cardItem_Self = this.GetElem<CardItemEntity>();
        // Adding the displayed card itself fails.
        if (cardItem.Eid == cardItem_Self.Eid)
        {
            return isAddSucc;
        }

        // A card already in the stack is not added twice.
        CardItemEntity item = SubCardList.FirstOrDefault(x => x.Eid == cardItem.Eid);
        if (item != null)
        {
            return isAddSucc;
        }

        // A strictly higher-level card takes the top: SetData shows it and the old top moves into
        // the list. Example: top level 2 plus an added level 3 gives top 3 with 2 underneath; an
        // equal level goes underneath.
        if (cardItem.Level > cardItem_Self.Level)
        {
            SetData(cardItem);
            SubCardList.Add(cardItem_Self);
        }
        else
        {
            mSubCardList.Add(cardItem);
        }
        RefreshUI_SubCards();

        isAddSucc = true;

        return isAddSucc;
    }

    public bool RemoveSubCard(long eid)
    {
        bool isRemoveSucc = true;
        // An empty stack returns false.
        if (SubCardList.Count == 0)
        {
            isRemoveSucc = false;
            return isRemoveSucc;
        }
        //如果移除的是最上面的一张

        var cardItem_Self = this.GetElem<CardItemEntity>();
        // Removing the top card promotes SubCardList[0], the earliest-added remaining card, not
        // the highest-level one.
        if (eid == cardItem_Self.Eid)
        {
            var cardItem = SubCardList[0];
            SubCardList.RemoveAt(0);
            this.SetData(cardItem);
            RefreshUI_SubCards();
        }
        else
        {
            var cardItem = SubCardList.FirstOrDefault(x => x.Eid == eid);

            if (cardItem != null)
            {
                SubCardList.Remove(cardItem);
                RefreshUI_SubCards();
            }
        }
        return isRemoveSucc;
    }

    void RefreshUI_SubCards()
    {
        // One sub card shows the second background; two or more also show the third.
        mImg_Bg_2.gameObject.SetActive(mSubCardList.Count >= 1);
        mImg_Bg_3.gameObject.SetActive(mSubCardList.Count >= 2);
        RefreshUI_NewFlag();
    }

    //根据新旧标志判断 _____________________________________________

    public override void ReqReadedItem()
    {
        CardItemEntity cardItem = this.GetElem<CardItemEntity>();
        ItemSvc.Instance.ReqReadItem(cardItem);
        // Read requests go out for the top card and every sub card, then the flag is recomputed.
        foreach(var item in SubCardList)
        {
            ItemSvc.Instance.ReqReadItem(item);
        }
        RefreshUI_NewFlag();
    }

    public override void RefreshUI_NewFlag()
    {
        bool isNew = false;
        var cardItem_Self = this.GetElem<CardItemEntity>();
        // With no element bound the flag is hidden.
        if (cardItem_Self == null)
        {
            mImg_NewFlag.gameObject.SetActive(isNew);
            return;
        }
        // The flag shows when the top card or any sub card is new.
        if(cardItem_Self.IsNew )
        {
            isNew = true;
        }
        else
        {
            for (int i = 0; i < SubCardList.Count; i++)
            {
                if (SubCardList[i].IsNew)
                {
                    isNew = true;
                    break;
                }
            }
        }

        mImg_NewFlag.gameObject.SetActive(isNew);

    }

    

}
