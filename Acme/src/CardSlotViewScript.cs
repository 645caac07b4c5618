/*
 * Slot that accepts only card views and adds an "add" marker and a lock overlay with unlock text
 * on top of the base item slot. Awake hides all three overlays. Both ways of placing a view reject
 * any non-null view that is not a CardViewScript before passing on to the base slot.
 */
using UnityEngine;
using TalreRia;

public class CardSlotViewScript : ItemSlotViewScript
{
    #region unity inspector
    [SerializeField]
    UnityEngine.UI.Image mAddFlag;

    [SerializeField]
    UnityEngine.UI.Image mImg_Lock;
    [SerializeField]
    UnityEngine.UI.Text mLbl_UnlockDesc;
    #endregion

    protected override void Awake()
    {
        // Base setup runs first, and the overlays are then hidden, so a new slot starts with no
        // add marker and no lock.
        base.Awake();


        this.mAddFlag.gameObject.SetActive(false);

        this.mImg_Lock.gameObject.SetActive(false);
        this.mLbl_UnlockDesc.gameObject.SetActive(false);
    }

    public override void SetData(int pos, ItemBaseViewScript itemView, System.Action<ItemSlotViewScript> clickedCb)
    {
        // Only card views may be placed in a card slot; null is allowed and clears the slot.
        if (itemView != null && null == (itemView as CardViewScript))
        {
            throw new System.ArgumentException();
        }

        base.SetData(pos, itemView, clickedCb);
    }
    public override void SetElemView(ItemBaseViewScript elemView, bool worldPositionStays = false)
    {
        // This is the same check as in SetData, so a non-card view is rejected by either path, and
        // the base method runs only when the check passes.
        if (elemView != null && null == (elemView as CardViewScript))
        {
            throw new System.ArgumentException();
        }

        base.SetElemView(elemView, worldPositionStays);
    }

    public void SetAddFlagVisible(bool isVisi)
    {
        this.mAddFlag.gameObject.SetActive(isVisi);
    }

    public void SetLockFlagVisible(bool isVisi, string unLockDesc = "")
    {
        // The icon and the description share one visibility flag. The text is assigned even when
        // hiding, so unlocking with the default argument clears the old description.
        this.mImg_Lock.gameObject.SetActive(isVisi);
        this.mLbl_UnlockDesc.gameObject.SetActive(isVisi);

        this.mLbl_UnlockDesc.text = unLockDesc;
    }

    public bool GetIsLocked()
    {
        // Lock state is read from the lock icon's visibility, so it reflects the last
        // SetLockFlagVisible call.
        return this.mImg_Lock.gameObject.activeSelf;
    }
}
