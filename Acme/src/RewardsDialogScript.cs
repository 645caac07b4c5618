/*
 * Shows a single reward item, or hides itself when the reward is null. The received marker shows
 * only for the Received status, and SetDesc sets the description text separately.
 */
using UnityEngine;
using Acme.Svc;
using Acme.Configs.CardMagic;
using UnityEngine.UI;

public class RewardsDialogScript : TalreRia.CtlCompBaseScript
{
    [SerializeField]
    RectTransform mContent;
    [SerializeField]
    Text mDesc;
    [SerializeField]
    RectTransform mRecievedRoot;

    AchStatus mStatus = AchStatus.ReceiveAble; 

    public void SetData(TidCnt reward, AchStatus status = AchStatus.ReceiveAble)
    {
        // Status is stored before the null check, so a null reward still records it while the
        // dialog is hidden.
        this.mStatus = status;

        if (null == reward)
        {
            //Hide
            this.gameObject.SetActive(false);

            return;
        }
        // Previous slots are destroyed so that each call leaves one reward slot.
        this.mContent.DestroyChildren();
        ItemBaseViewScript itemView = HelpSvc.Instance.CreateItemView(reward.Tid, reward.Cnt);
 
        ItemSlotViewScript slot = mContent.AddCtl<ItemSlotViewScript>();
        slot.SetData(0, itemView,  OnItemSlotClicked);

        //Show
        this.gameObject.SetActive(true);

        mRecievedRoot.gameObject.SetActive(this.mStatus == AchStatus.Received);
    }

    public void SetDesc(string desc)
    {
        this.mDesc.text = desc;
    }

    void OnItemSlotClicked(ItemSlotViewScript slot)
    {
        HelpSvc.Instance.ShowItemDetailPage(slot.GetElemView().GetElem<Acme.Blocks.ItemEntity>());
    }
}
