/*
 * Shows one page of seven daily check-in rewards, each drawn by a CheckinViewScript with its
 * status. The page is rebuilt on Start and after each successful check-in response, which also
 * shows the awards. Config rows repeat once the day number passes their count.
 */
using TalreRia;

using Acme.Server.Common;
using Acme.Server.Common.Err;
using Acme.Svc;
using Acme.Protoes;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;

public class CheckinListViewScript : CtlCompBaseScript
{
    /// <summary>
    /// 签到列表每行最多显示7个
    /// </summary>
    const int PER_PAGE_COUNT_DAILY_CHECKIN = 7;
    [UnityEngine.SerializeField]
    private UnityEngine.RectTransform mContent;


    protected override void Start()
    {
        base.Start();
        ActivitySvc.Instance.CheckinEvent += OnCheckin;
        RefreshUI();
    }

    protected override void OnDestroy()
    {
        ActivitySvc.Instance.CheckinEvent -= OnCheckin;
        base.OnDestroy();
    }

    void OnCheckin(SC_Activity_Checkin protoData)
    {
        if (ErrInfo.CheckIsSucc(protoData.ErrCode) == false)
        {
            return;
        }
        RefreshUI();
        HelpSvc.Instance.ShowGainItems(protoData.Awards);
    }

    void RefreshUI()
    {
        var currentCheckinCnt = ItemSvc.Instance.ItemPool.GetItemCnt(CertainItemEid.Checkin);
        var toCheckinCnt = currentCheckinCnt + 1;
        // Days are 1-based, and page p holds days p*7+1 through p*7+7. Example: 9 check-ins, not
        // yet today, gives page 1 (days 8 to 14); 8 and 9 are received and 10 is claimable.
        var currPageIdx = currentCheckinCnt / PER_PAGE_COUNT_DAILY_CHECKIN;

        if (ActivitySvc.Instance.IsCheckinToday())
        {
            toCheckinCnt = 0;
            // Once the player has checked in today nothing is claimable, and a count that just
            // filled a page stays on that page: 14 gives page 2 minus one, so days 8 to 14 all
            // show as received.
            if (currentCheckinCnt % PER_PAGE_COUNT_DAILY_CHECKIN == 0)
            {
                currPageIdx--;
            }
        }

        mContent.DestroyChildren();
        for (int i = 1; i <= PER_PAGE_COUNT_DAILY_CHECKIN; i++)
        {

            var toCheckIdx = currPageIdx * PER_PAGE_COUNT_DAILY_CHECKIN + i;
            var status = AchStatus.ReceiveDisable;
            if (toCheckIdx <= currentCheckinCnt)
            {
                status = AchStatus.Received;
            }
            if (toCheckIdx == toCheckinCnt)
            {
                status = AchStatus.ReceiveAble;
            }
            var checkinView = mContent.AddCtl<CheckinViewScript>();
            checkinView.SetData(GetCheckinInfo(toCheckIdx), status, toCheckIdx);
        }
    }



    CheckinInfo GetCheckinInfo(int days)
    {
        int totalDays = CheckinCfgCollection.Instance.GetCfgMap().Count;
        // Days wrap over the config count: with 30 rows, day 31 maps to row 1, and day 30 keeps
        // row 30 because 0 becomes totalDays.
        days = days % totalDays;
        if (days == 0)
        {
            days = totalDays;
        }
        return CheckinCfgCollection.Instance.GetCfgRow(days);
    }
}
