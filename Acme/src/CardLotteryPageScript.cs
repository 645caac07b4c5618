/*
 * Shows the counts of the two lottery tickets and the heart item, and starts single or ten-draw
 * lotteries of three kinds through CardLotterySvc. Each request passes a callback. The single-draw
 * callbacks wrap their one result in a list, so all six replies go to OnCb_Lottery. On success
 * that method refreshes the counts and shows the gained items; otherwise it raises the error code.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
using TalreRia;
using Acme.Svc;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using Acme.Protoes;
using Acme.Configs.CardMagic;

/// <summary>
/// 卡牌抽卡页面脚本
/// </summary>
public class CardLotteryPageScript : PageBaseScript
{
    [SerializeField]
    Text mLbl_Ticket_Low;
    [SerializeField]
    Text mLbl_Ticket_High;
    [SerializeField]
    Text mLbl_Heart;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);
        // Counts are read on entry and afterwards only after a successful draw.
        Refresh();
    }


    public void OnBtnClick_Lottery_Low()
    {
        Singleton<CardLotterySvc>.Instance.ReqLottery_Low(OnCb_Lottery_Low);
    }
    public void OnBtnClick_Lottery_Low_10()
    {
        Singleton<CardLotterySvc>.Instance.ReqLottery_Low_10(OnCb_Lottery_Low_10);
    }
    public void OnBtnClick_Lottery_High()
    {
        Singleton<CardLotterySvc>.Instance.ReqLottery_High(OnCb_Lottery_High);
    }
    public void OnBtnClick_Lottery_High_10()
    {
        Singleton<CardLotterySvc>.Instance.ReqLottery_High_10(OnCb_Lottery_High_10);
    }
    public void OnBtnClick_Lottery_Heart()
    {
        Singleton<CardLotterySvc>.Instance.ReqLottery_Heart(OnCb_Lottery_Heart);
    }
    public void OnBtnClick_Lottery_Heart_10()
    {
        Singleton<CardLotterySvc>.Instance.ReqLottery_Heart_10(OnCb_Lottery_Heart_10);
    }



    void Refresh()
    {

        // Counts are looked up by fixed Eid constants in the item pool.
        int ticketCnt_Low =Singleton<ItemSvc>.Instance.ItemPool.GetItemCnt(CertainItemEid.CardLotteryTicket_Low);
        int ticketCnt_High = Singleton<ItemSvc>.Instance.ItemPool.GetItemCnt(CertainItemEid.CardLotteryTicket_High);
        int heartCnt = Singleton<ItemSvc>.Instance.ItemPool.GetItemCnt(CertainItemEid.Heart);
        mLbl_Ticket_Low.text = ticketCnt_Low.ToString();
        mLbl_Ticket_High.text = ticketCnt_High.ToString();
        mLbl_Heart.text = heartCnt.ToString();

    }

    void OnCb_Lottery_Low(SC_CardLottery_Lottery_Low pbdata)
    {

        int errCode = pbdata.ErrCode;

        // A single-draw reply carries one CardFrag, wrapped so the shared handler gets the same
        // list shape as the ten-draw replies.
        List<TC> tcList = new List<TC> { (pbdata.CardFrag) };
        OnCb_Lottery(errCode, tcList);
        
    }
    void OnCb_Lottery_Low_10(SC_CardLottery_Lottery_Low_10 pbdata)
    {
        // Ten-draw replies already carry a list and are passed through unchanged.
        OnCb_Lottery(pbdata.ErrCode, pbdata.CardFragList);
    }

    void OnCb_Lottery_High(SC_CardLottery_Lottery_High pbdata)
    {
        int errCode = pbdata.ErrCode;

        List<TC> tcList = new List<TC> { (pbdata.CardFrag) };
        OnCb_Lottery(errCode, tcList);
    }
    void OnCb_Lottery_High_10(SC_CardLottery_Lottery_High_10 pbdata)
    {
        OnCb_Lottery(pbdata.ErrCode, pbdata.CardFragList);
    }

    void OnCb_Lottery_Heart(SC_CardLottery_Lottery_Heart pbdata)
    {
        int errCode = pbdata.ErrCode;

        List<TC> tcList = new List<TC> { (pbdata.CardFrag) };
        OnCb_Lottery(errCode, tcList);
    }
    void OnCb_Lottery_Heart_10(SC_CardLottery_Lottery_Heart_10 pbdata)
    {
        OnCb_Lottery(pbdata.ErrCode, pbdata.CardFragList);
    }

    /// <summary>
    /// Refresh runs before ShowGainItems, so the labels are updated by the time the gains appear. A
    /// failure leaves the labels as they were and passes the code to SysEventSvc.
    /// </summary>
    void OnCb_Lottery(int errCode, List<TC> tcList)
    {
        if (ErrInfo.CheckIsSucc(errCode))
        {
            Refresh();
            Singleton<HelpSvc>.Instance.ShowGainItems(tcList);
        }
        else
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(errCode);
        }
    }
}
