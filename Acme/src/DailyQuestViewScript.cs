/*
 * Shows the current daily quest, how many quests are left and a manual refresh button, and
 * rebuilds on each data change of ActivitySvc.DailyQuest. A successful finish response shows its
 * awards. The refresh button only sends the request and relies on the data-change event to redraw.
 * Handlers are added in Start and removed in OnDestroy.
 */
using TalreRia;

using UnityEngine.UI;

using Acme.Svc;
using Acme.Server.Common;
using Acme.Blocks;
using Acme.Protoes;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common.Err;

public class DailyQuestViewScript : CtlCompBaseScript
{
    [UnityEngine.SerializeField]
    private Text mLbl_RemainCntText;
    [UnityEngine.SerializeField]
    private QuestElemViewScript mQuestElem;
    [UnityEngine.SerializeField]
    private Text mLbl_NoData;
    [UnityEngine.SerializeField]
    private Button mBtn_Refresh;

    protected override void Start()
    {
        base.Start();
        ActivitySvc.Instance.DailyQuest.DataChangedEvent += OnDailyQuest_DataChanged;
        ActivitySvc.Instance.FinishDailyQuestEvent += OnDailyQuest_FinishDailyQuest;
        RefreshUI();
    }

    protected override void OnDestroy()
    {
        ActivitySvc.Instance.DailyQuest.DataChangedEvent -= OnDailyQuest_DataChanged;
        ActivitySvc.Instance.FinishDailyQuestEvent -= OnDailyQuest_FinishDailyQuest;
        base.OnDestroy();
    }

    public void OnRefreshBtnClicked()
    {
        ActivitySvc.Instance.ReqMatualRefreshDailyQuest();
    }

    void RefreshUI()
    {
        var entity = ActivitySvc.Instance.DailyQuest;
        int curQuestId = entity.CurQuestId;
        // A quest id of zero or less means no current quest: the quest element hides, the no-data
        // label shows, the count reads 0 and the refresh button stays hidden.
        mQuestElem.gameObject.SetActive(curQuestId > 0);
        mLbl_NoData.gameObject.SetActive(curQuestId <= 0);
        mBtn_Refresh.gameObject.SetActive(false);

        string remainTips = AppEnv.Instance.GetLangContent("Pub_RemainQuestCnt");
        mLbl_RemainCntText.text = remainTips + "0";
        if (curQuestId > 0)
        {
            // While a quest is active the count shown is RemainQuestCnt plus one, so 2 becomes 3.
            mLbl_RemainCntText.text = remainTips + (entity.RemainQuestCnt + 1);
            QuestInfo questInfo = DailyQuestCfgCollection.Instance.GetCfgRow(curQuestId);
            mQuestElem.SetData(questInfo, ActivitySvc.Instance.DailyQuest.CurProgressCnt);
            // Refresh shows only while ManualRefreshTimes is above zero.
            mBtn_Refresh.gameObject.SetActive(entity.ManualRefreshTimes > 0);
        }
    }

    void OnDailyQuest_DataChanged(DailyQuestEntity obj)
    {
        RefreshUI();
    }

    void OnDailyQuest_FinishDailyQuest(SC_Activity_FinishDailyQuest pbdata)
    {
        if(ErrInfo.CheckIsSucc(pbdata.ErrCode) == false)
        {
            return;
        }
        HelpSvc.Instance.ShowGainItems(pbdata.Awards);
    }
}
