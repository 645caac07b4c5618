/*
 * Renders one check-in day: a title with its day number, a slot for each award, and either a
 * received marker or a claim button.
 */
using TalreRia;

using UnityEngine.UI;

using Acme.Blocks;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Configs.CardMagic;

public class CheckinViewScript : CtlCompBaseScript
{
    [UnityEngine.SerializeField]
    private Text mTitle;
    [UnityEngine.SerializeField]
    private UnityEngine.RectTransform mContent;
    [UnityEngine.SerializeField]
    private UnityEngine.UI.Button mReciveBtn;
    [UnityEngine.SerializeField]
    private UnityEngine.RectTransform mRecivedRoot;

    private int mIdx;
    private CheckinInfo mInfo;
    private AchStatus mStatus;
    public void SetData(CheckinInfo info, AchStatus status,int idx)
    {
        mIdx = idx;
        mInfo = info;
        mStatus = status;
        RefreshUI();
    }

    private void RefreshUI()
    {
        // Received hides the button and shows the marker; ReceiveAble leaves the button clickable;
        // ReceiveDisable shows the button but not clickable.
        mRecivedRoot.gameObject.SetActive(mStatus == AchStatus.Received);
        mReciveBtn.gameObject.SetActive(mStatus != AchStatus.Received);
        mReciveBtn.interactable = mStatus == AchStatus.ReceiveAble;

        mTitle.text = string.Format(AppEnv.Instance.GetLangContent("Pub_CheckinTitleFmt"), mIdx);
        // Award slots are rebuilt on every refresh, each at position 0 with a click that opens the
        // item detail page.
        mContent.DestroyChildren();
        foreach(TidCnt itemInfo in mInfo.Awards)
        {
            var itemView = Acme.Server.Common.Singleton<HelpSvc>.Instance.CreateItemView(itemInfo.Tid, itemInfo.Cnt);
            var slot = mContent.AddCtl<ItemSlotViewScript>();
            slot.SetData(0, itemView, OnItemSlotClicked);
        }
    }

    public void OnCheckinBtnClicked()
    {
        // Only the request is sent here; the list view redraws from its ActivitySvc.CheckinEvent
        // handler.
        ActivitySvc.Instance.ReqCheckin();
    }

    void OnItemSlotClicked(ItemSlotViewScript slot)
    {
        var item = slot.GetElemView<ItemBaseViewScript>().GetElem<ItemEntity>();
        HelpSvc.Instance.ShowItemDetailPage(item);
    }
}
