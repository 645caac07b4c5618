/*
 * Item view variant that hides the name and the new flag on wake and adds a count label, which is
 * left blank when the count is exactly 1 (a count of 5 shows "5").
 */
using Acme.Blocks;
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class ItemViewScript : ItemBaseViewScript
{
    [SerializeField] protected Text mLbl_Cnt;

    protected override void Awake() {
        base.Awake();

        mImg_NewFlag.gameObject.SetActive(false);

        SetNameVisible(false);
    }

    public override void RefreshUI() {
        // The base paint runs first, and that includes RefreshUI_NewFlag, so an item with IsNew
        // set shows the flag again even though Awake hid it.
        base.RefreshUI();

        var item = GetElem<ItemEntity>();
        mLbl_Cnt.text = item.Cnt == 1 ? String.Empty : item.Cnt.ToString();
    }
}
