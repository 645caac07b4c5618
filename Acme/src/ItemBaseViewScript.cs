/*
 * Base view for a single item element. SetData stores the item through the element base class, and
 * RefreshUI paints the icon, an optional second icon, the name, the new-item flag and the quality
 * frame from the item's config info. Most image and text fields are null-checked, so a prefab may
 * leave them out, but mImg_Quality is used without a check and must be assigned.
 */
using Acme.Configs.CardMagic;
using Acme.Svc;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 道具视图
/// </summary>
public partial class ItemBaseViewScript : ElemBaseViewScript
{
    #region Comp
    #region UI Node

    [SerializeField] protected Image mImg_Head;
    [SerializeField] protected Image mImg_Head2;
    [SerializeField] protected Text mLbl_Name;
    [SerializeField] protected Image mImg_NewFlag;
    [SerializeField] protected Image mImg_Quality;
    #endregion
    #endregion

    #region Logic
    public Image HeadImg {
        get {
            return mImg_Head;
        }
    }

    protected override void Awake() {
        base.Awake();

        // The new flag starts hidden and is shown again only by RefreshUI_NewFlag when the item's
        // IsNew is set.
        if (null != mImg_NewFlag) {
            mImg_NewFlag.gameObject.SetActive(false);
        }
    }

    public virtual void SetData(Acme.Blocks.ItemEntity item) {
        base.SetData(item);

        RefreshUI();
    }

    public virtual void SetNameVisible(bool isVisi) {
        mLbl_Name.gameObject.SetActive(isVisi);
    }

    public override void RefreshUI() {
        var item = GetElem<Acme.Blocks.ItemEntity>();
        var itemInfo = item.GetItemInfo();

        if (null != mImg_Head) {
            mImg_Head.sprite = ResourcesSvc.Instance.GetImg_ItemIcon(itemInfo.Icon);
        }

        if (null != mImg_Head2) {
            // A null or empty Icon2 hides the second image, and any other value shows it and loads
            // that sprite.
            if ( String.IsNullOrEmpty(itemInfo.Icon2) ) {
                mImg_Head2.gameObject.SetActive(false);
            } else {
                mImg_Head2.gameObject.SetActive(true);
                mImg_Head2.sprite = ResourcesSvc.Instance.GetImg_ItemIcon(itemInfo.Icon2);
            }
            
        }

        if (null != mLbl_Name) {
            mLbl_Name.text = item.GetItemInfo().GetNameByLangId(AppEnv.Instance.LangCode);
        }

        RefreshUI_NewFlag();

        mImg_Quality.sprite = ResourcesSvc.Instance.GetImg_ItemQuality(itemInfo.Quality);
    }

    /// <summary>
    /// Returns false when the view holds no item; otherwise it compares the item's Tid. MatchEid
    /// follows the same pattern with Eid.
    /// </summary>
    public virtual bool MatchTid(int tid) {
        var item = GetElem<Acme.Blocks.ItemEntity>();

        if (null == item) {
            return false;
        }

        return item.Tid == tid;
    }

    public virtual bool MatchEid(long eid) {
        var item = GetElem<Acme.Blocks.ItemEntity>();

        if (null == item) {
            return false;
        }

        return item.Eid == eid;
    }

    public virtual void RefreshUI_NewFlag() {
        if (null != mImg_NewFlag) {
            var item = GetElem<Acme.Blocks.ItemEntity>();

            mImg_NewFlag.gameObject.SetActive(item.IsNew);
        }
    }

    /// <summary>
    /// The flag is repainted from IsNew as it stands right after ReqReadItem returns.
    /// </summary>
    public virtual void ReqReadedItem() {
        var item = GetElem<Acme.Blocks.ItemEntity>();
        ItemSvc.Instance.ReqReadItem(item);

        RefreshUI_NewFlag();
    }

    #endregion
}
