/*
 * Shows the arena result. EnterPage stores the server message, and RefreshUI shows win, loss or
 * draw for the player's own seat, the cup progress with this battle's change, the result sound and
 * the "normal" award items. Adding the opponent as a friend reads the opponent from FightSvc's
 * current game, not from the message.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TalreRia;
using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Svc;

/// <summary>
/// 群英战结算界面
/// </summary>
public class BattleSettle4ArenaPageScript : PageBaseScript
{
    [SerializeField]
    protected GameObject mWinNode = null;
    [SerializeField]
    protected GameObject mLooseNode = null;
    [SerializeField]
    protected GameObject mDrawNode = null;

    [SerializeField]
    protected RectTransform mAwardListView = null;

    [SerializeField]
    protected Text mCupGainCnt = null;

    [SerializeField]
    protected ProgressViewScript mProgressView = null;

    [SerializeField]
    protected Button mBtn_Share = null;

    /// <summary>
    /// EnterPage assigns this field before calling RefreshUI, which reads it.
    /// </summary>
    SC_Lobby_FightGG_Arena mPara;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        this.mPara = arg as SC_Lobby_FightGG_Arena;
        this.RefreshUI();
    }

    public void OnOKBtnClicked()
    {
        OnBackPage();
    }

    public void OnShareBtnClicked()
    {
        AppEnv.Instance.ShowToastByLangKey("Pub_IsDeving");
    }

    /// <summary>
    /// 添加好友
    /// </summary>
    public void OnAddOppFriends()
    {
        var game = FightSvc.Instance.Game;
        var opp = game.GetOppSummoner(game.SelfSummoner);
        var oppSeatData = opp.SeaterData;
        var oppPlayer = oppSeatData.PlayerData;

        // The friend request is sent only when the confirm callback runs, using the PlayerId
        // captured here.
        PageMgr.Instance.ShowPage<ConfirmPageScript>(new ConfirmPageScript.Para()
        {
            Content = AppEnv.Instance.GetLangContent("Pub_ConfirmToAddFriend"),
            ConferCb = () => FriendSvc.Instance.ReqApplyFriend(oppPlayer.PlayerId)
        });
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    private void RefreshUI()
    {
        var selfSeater = FightSvc.Instance.Game.SelfSummoner.SeaterData;

        var rst = mPara.FResultList.FirstOrDefault(x => x.SeaterId == selfSeater.SeaterId);
        // OverState above zero is a win, below zero a loss and zero a draw, so exactly one of the
        // three nodes is active.
        mWinNode.SetActive(rst.OverState > 0);
        mLooseNode.SetActive(rst.OverState < 0);
        mDrawNode.SetActive(rst.OverState == 0);

        //进度条
        var item = ItemSvc.Instance.ItemPool.GetItem(CertainItemEid.Cup);
        var lvInfo = ArenaLvCfgCollection.Instance.GetArenaLvInfoByCupCnt(item.Cnt);
        // With Cnt 120, AddiCup 15 and CupCnt_Max 200, the text is "120/200 (+15)". A change of
        // -10 prints "(-10)" and zero prints "(0)", because only positive values get a "+".
        var content = string.Format("{0}/{2} <color=#00FF00FF>({1})</color>", item.Cnt, mPara.AddiCup > 0 ? "+" + mPara.AddiCup : mPara.AddiCup.ToString(), lvInfo.CupCnt_Max);
        mProgressView.SetData(item.Cnt, lvInfo.CupCnt_Max, content);

        AppEnv.Instance.AudioMgr.StopMusic();

        // Wins and draws play Win_1, and only a loss switches to Loose_1.
        string sfxName = "Win_1";
        if (rst.OverState < 0)
        {
            sfxName = "Loose_1";
        }

        mBtn_Share.gameObject.SetActive(rst.OverState > 0);

        AppEnv.Instance.AudioMgr.PlaySFX(sfxName, false, this.gameObject);

        // Only the award group with reason "normal" is listed, one item view per award carrying
        // that award's Tid and Cnt.
        var selfRarAwards = mPara.ReasonAwardsList.FirstOrDefault(x => x.Reason == "normal");
        if (selfRarAwards != null)
        {
            foreach (var rarTmp in selfRarAwards.Awards)
            {
                var itemView = AppEnv.Instance.CreateRefComp<ItemViewScript>();
                itemView.RectTrans.SetParent(mAwardListView, false);

                var item1 = ItemFactory.CreateItem<ItemEntity>(rarTmp.Tid);
                item1.Cnt = rarTmp.Cnt;

                itemView.SetData(item1);
            }
        }
    }
    
}
