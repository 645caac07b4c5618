/*
 * Renders one quest row: the name in the current language, progress as a count over the quest's
 * needed count, a rebuilt list of award item slots, and a finish button that appears once progress
 * reaches the need.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Protoes;
using Acme.Svc;
using Acme.Server.Common;
using Acme.Configs.CardMagic;

public class QuestElemViewScript : TalreRia.CtlCompBaseScript
{
    [SerializeField]
    private Text mLbl_QuestName;
    [SerializeField]
    private Text mLbl_Progress;
    [SerializeField]
    private Button mBtn_FinishQuest;
    [SerializeField]
    private RectTransform mContent;

    public void SetData(QuestInfo questInfo, int curProgressCnt)
    {
        mLbl_QuestName.text = questInfo.GetNameByLangCode(AppEnv.Instance.LangCode);
        mLbl_Progress.text = string.Format("{0}/{1}", curProgressCnt, questInfo.QuestFuncDescription.NeedCnt);

        // Old award slots are destroyed first so that repeated SetData calls don't stack slots.
        this.mContent.DestroyChildren();
        foreach (TidCnt tidCnt in questInfo.Awards)
        {
            ItemBaseViewScript itemView = HelpSvc.Instance.CreateItemView(tidCnt.Tid, tidCnt.Cnt);
            itemView.RectTrans.sizeDelta = new Vector2(128f, 128f);
            ItemSlotViewScript slot = mContent.AddCtl<ItemSlotViewScript>();
            slot.SetData(0, itemView, OnItemSlotClicked);
        }

        // The button shows when the count equals or exceeds NeedCnt, as in 5/5 or 6/5, and hides
        // at 4/5.
        mBtn_FinishQuest.gameObject.SetActive(curProgressCnt >= questInfo.QuestFuncDescription.NeedCnt);
    }

    public void OnFinishQuestBtnClicked()
    {
        // Finishing sends a daily-quest request that carries no quest argument from this row.
        ActivitySvc.Instance.ReqFinishDailyQuest();
    }

    void OnItemSlotClicked(ItemSlotViewScript slot)
    {
        HelpSvc.Instance.ShowItemDetailPage(slot.GetElemView<ItemBaseViewScript>().GetElem<Acme.Blocks.ItemEntity>());
    }
}
