/*
 * Item slot for runes. Awake hides the add marker, the lock image and the unlock text. Any
 * non-rune item view is rejected with ArgumentException. The lock image's active state doubles as
 * the slot's locked flag.
 */
using UnityEngine;
using Acme.Svc;
using UnityEngine.UI;

public class RuneSlotViewScript : ItemSlotViewScript
{
    [SerializeField]
    Image mAddFlag;
    [SerializeField]
    Image mImg_Lock;
    [SerializeField]
    Text mLbl_UnlockDesc;

    #region Base
    protected override void Awake()
    {
        base.Awake();

        this.mAddFlag.gameObject.SetActive(false);
        this.mImg_Lock.gameObject.SetActive(false);
        this.mLbl_UnlockDesc.gameObject.SetActive(false);

    }
    public override void SetData(int pos, ItemBaseViewScript itemView, System.Action<ItemSlotViewScript> clickedCb)
    {
        // A null view is allowed and leaves the slot empty.
        if (null != itemView && null == (itemView as RuneViewScript))
        {
            throw new System.ArgumentException();
        }
        base.SetData(pos, itemView, clickedCb);
    }

    public override void SetElemView(ItemBaseViewScript itemView, bool worldPositionStays = false)
    {
        if (null != itemView && null == (itemView as RuneViewScript))
        {
            throw new System.ArgumentException();
        }
        base.SetElemView(itemView, worldPositionStays);
    }
    #endregion

    public void SetAddFlagVisible(bool isVisi)
    {
        this.mAddFlag.gameObject.SetActive(isVisi);
    }

    public void SetLockFlagVisible(bool isVisi ,string unLockDesc = "")
    {
        this.mImg_Lock.gameObject.SetActive(isVisi);
        this.mLbl_UnlockDesc.gameObject.SetActive(isVisi);
        // The text is set even when hiding, so hiding with the default argument clears it.
        this.mLbl_UnlockDesc.text = unLockDesc;
    }

    public bool GetIsLocked()
    {
        // activeSelf reads only this image's own flag, so the slot reports locked even while a
        // parent is inactive.
        return this.mImg_Lock.gameObject.activeSelf;
    }
}
