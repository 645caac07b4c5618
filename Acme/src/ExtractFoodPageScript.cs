/*
 * Lets the player claim a food reward through ActivitySvc, with the button enabled only inside a
 * server-time window and while a food ticket remains. EnterPage subscribes to ExtractFoodEvent,
 * which ExitPage removes, and sets the button state. A successful reply closes the page and shows
 * the gained items.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common.Err;
using Acme.Server.Common;
using Acme.Blocks;
using Acme.Svc;
using Acme.Protoes;
using TalreRia;
using Acme.Configs.CardMagic;

public class ExtractFoodPageScript : PageBaseScript
{
    [SerializeField]
    Button mBtn_Extra;

    #region 

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        Singleton<ActivitySvc>.Instance.ExtractFoodEvent += OnExtractFood;

        RefreshUI();

    }

    public override void ExitPage()
    {
        Singleton<ActivitySvc>.Instance.ExtractFoodEvent -= OnExtractFood;

        base.ExitPage();
    }

    void RefreshUI()
    {
        mBtn_Extra.interactable = IsRightTime() && !IsExtracted();
    }

    bool IsRightTime()
    {
        // The server time value is read as DateTime ticks, and the window is open strictly between
        // 11:00 and 13:00, so exactly 11:00:00 or 13:00:00 returns false.
        var now = new DateTime(Singleton<TimeSvc>.Instance.GetCurServerTime());
        var time = now.TimeOfDay;
        var startTime = TimeSpan.FromHours(11);
        var endTime = TimeSpan.FromHours(13);

        return time > startTime && time < endTime;
    }

    bool IsExtracted()
    {
        int foodTicketCnt = Singleton<ItemSvc>.Instance.ItemPool.GetItemCnt(CertainItemEid.FoodTicket);
        // Zero food tickets counts as already extracted.
        return foodTicketCnt == 0;
    }

    #endregion
    #region 页面事件


    void OnExtractFood(SC_Activity_ExtractFood protoData)
    {
        if (ErrInfo.CheckIsSucc(protoData.ErrCode))
        {
            OnBackPage();
            Singleton<HelpSvc>.Instance.ShowGainItems(protoData.TCList);
        }

    }

    public void OnExtractBtnClicked()
    {
        Singleton<ActivitySvc>.Instance.ReqExtractFood();
    }

    #endregion
}
