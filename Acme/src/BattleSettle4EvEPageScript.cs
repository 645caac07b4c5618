/*
 * Shows the result of an EvE battle record. RefreshUI picks a "self" and an "opponent" seat
 * result, then shows win or loss, both nicknames and scores, plays the result sound and lists the
 * player's own award items. Adding the opponent as a friend reads the opponent from FightSvc's
 * current game, not from the record.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TalreRia;
using Acme.Server.Common;
using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Configs.CardMagic;
using Acme.Svc;

/// <summary>
/// 对战战结算界面
/// </summary>
public class BattleSettle4EvEPageScript : PageBaseScript
{
    [SerializeField]
    protected GameObject mWinNode = null;

    [SerializeField]
    protected GameObject mLooseNode = null;

    [SerializeField]
    protected RectTransform mAwardListView = null;

    [SerializeField]
    protected Text mLbl_SelfScore = null;

    [SerializeField]
    protected Text mLbl_OppScore = null;

    //标题_字_自己的积分
    [SerializeField]
    protected Text mStLbl_SelfScore = null;

    //标题_字_对方的积分
    [SerializeField]
    protected Text mStLbl_OppScore = null;

    G_Fight_BattleRec mPara;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        this.mPara = arg as G_Fight_BattleRec;
        this.RefreshUI();
    }

    //返回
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

        PageMgr.Instance.ShowPage<ConfirmPageScript>(new ConfirmPageScript.Para()
        {
            Content = AppEnv.Instance.GetLangContent("Pub_ConfirmToAddFriend"),
            ConferCb = () => FriendSvc.Instance.ReqApplyFriend(oppPlayer.PlayerId)
        });
    }

    private void RefreshUI()
    {
        var selfSeater = FightSvc.Instance.Game.SelfSummoner.SeaterData;

        // When the player's own seat is not among the results, the first entry is shown as self
        // and the second as the opponent. In that case isSelf stays false, which suppresses the
        // item list; this case needs at least two entries.
        var rst_self = mPara.FResultList.FirstOrDefault(x => x.SeaterId == selfSeater.SeaterId);
        SeaterFResult rst_opp = null;

        bool isSelf = true;
        if (rst_self == null)
        {
            isSelf = false;

            rst_self = mPara.FResultList[0];
            rst_opp = mPara.FResultList[1];
        }
        else
        {
            // When the player's seat is present, the opponent is the first result with a different
            // seat id.
            rst_opp = mPara.FResultList.FirstOrDefault(x => x.SeaterId != selfSeater.SeaterId);
        } 

        // There is no draw node, so an OverState of zero leaves both nodes hidden.
        mWinNode.SetActive(rst_self.OverState > 0);
        mLooseNode.SetActive(rst_self.OverState < 0);

        // Nicknames are taken from SummonerDataList by matching the chosen results' seat ids.
        var selfPlayerData = mPara.SummonerDataList.FirstOrDefault(x => x.SeatData.SeaterId == rst_self.SeaterId);
        var selfPlayerName = selfPlayerData.SeatData.PlayerData.NickName;

        var playerData = mPara.SummonerDataList.FirstOrDefault(x => x.SeatData.SeaterId == rst_opp.SeaterId);
        var playerName = playerData.SeatData.PlayerData.NickName;

        //[玩家1的昵称] 积分：
        mStLbl_SelfScore.text = string.Format("[{0}] 积分:", selfPlayerName);
        //[玩家2的昵称] 积分：
        mStLbl_OppScore.text = string.Format("[{0}] 积分:", playerName);
        
        AppEnv.Instance.AudioMgr.StopMusic();

        // Every result that is not a loss, including a draw, plays Win_1.
        string sfxName = "Win_1";
        if (rst_self.OverState < 0)
        {
            sfxName = "Loose_1";
        }

        AppEnv.Instance.AudioMgr.PlaySFX(sfxName, false, this.gameObject);

        //物品奖励
        var selfRarAwards = rst_self.ReasonAwardsList.FirstOrDefault(x => x.Reason == "normal");
        var overRarAwards = rst_opp.ReasonAwardsList.FirstOrDefault(x => x.Reason == "normal");

        // The score gain is the EVE_Score award in the "normal" group. The null-conditional turns
        // a missing group into null, and a missing group or award prints as "0".
        var awarded_1 = selfRarAwards?.Awards.FirstOrDefault(x => x.Tid == CertainAchItemTid.EVE_Score);
        var awarded_2 = overRarAwards?.Awards.FirstOrDefault(x => x.Tid == CertainAchItemTid.EVE_Score);

        // With OtherData 1200 and a score award of 25, the label reads "1200 (25)" with the
        // bracket in red.
        this.mLbl_SelfScore.text = string.Format("{0} <color=#F00>({1})</color>", rst_self.OtherData, awarded_1 == null ? "0" : awarded_1.Cnt.ToString());
        this.mLbl_OppScore.text = string.Format("{0} <color=#F00>({1})</color>", rst_opp.OtherData, awarded_2 == null ? "0" : awarded_2.Cnt.ToString());

        if (isSelf)
        {
            if (selfRarAwards != null)
            {
                foreach (var rarTmp in selfRarAwards.Awards)
                {
                    // The score award is skipped here because the score labels above already show
                    // it.
                    if (rarTmp.Tid == CertainAchItemTid.EVE_Score)
                    {
                        continue;
                    }
                    var itemView = AppEnv.Instance.CreateRefComp<ItemViewScript>();
                    itemView.RectTrans.SetParent(mAwardListView, false);

                    var item1 = ItemFactory.CreateItem<ItemEntity>(rarTmp.Tid);
                    item1.Cnt = rarTmp.Cnt;

                    itemView.SetData(item1);
                }
            }
        }
    }

}
