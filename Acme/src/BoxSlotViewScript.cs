/*
 * An item slot that shows the mNode_ZhanWei node while the slot holds no element view and hides it
 * once a view is placed.
 */
using UnityEngine;
using UnityEngine.UI;
using TalreRia;

public class BoxSlotViewScript : ItemSlotViewScript
{
    [SerializeField]
    private GameObject mNode_ZhanWei;

    public override void SetElemView(ItemBaseViewScript elemView, bool worldPositionStays = false)
    {
        base.SetElemView(elemView, worldPositionStays);

        // Runs after the base call, so the node follows the view just set: null shows the node,
        // any view hides it.
        mNode_ZhanWei.SetActive(elemView== null);
    }

    public override void RemoveElemView(bool isDestroy)
    {
        base.RemoveElemView(isDestroy);
        // After a removal or nulling the slot is empty, so the node is always shown again.
        mNode_ZhanWei.SetActive(true);
    }

    public override void NullItemView()
    {
        base.NullItemView();
        mNode_ZhanWei.SetActive(true);
    }
}
