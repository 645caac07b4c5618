/*
 * Ranking page whose tab group switches between ranking types, with each tab's Tag holding the
 * integer value of an ERankType. The tab handler is attached in EnterPage and removed in ExitPage.
 * A redraw happens only when the selected type changes, and it rebuilds the player's own rank
 * header, one cup-style bar per entry, and the refresh time.
 */
using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 排行榜界面
/// </summary>
public class RankPageScript : TalreRia.PageBaseScript {
    [SerializeField] private TabGroupScript mTabGroup;
    [SerializeField] private Image mImg_SelfPlayerHead;
    [SerializeField] private Text mLbl_SelfRanking;
    [SerializeField] private Text mLbl_SelfRankVal;
    [SerializeField] private RectTransform mContent;
    [SerializeField] private Text Lbl_NextRefreshTime;

    /// <summary>
    /// Starts at the enum's zero value, so a first selected tab whose Tag parses to 0 draws
    /// nothing.
    /// </summary>
    private ERankType mCurType;

    public override void EnterPage(Transform parent, object arg) {
        base.EnterPage(parent, arg);
        mTabGroup.TabButtonSelectedEvent += OnTabGroup_TabButtonSelected;
    }

    public override void ExitPage() {
        mTabGroup.TabButtonSelectedEvent -= OnTabGroup_TabButtonSelected;
        base.ExitPage();
    }

    private void RefreshUI() {
        RankEntity rankEntity = RankSvc.Instance.GetRankEntity(mCurType);
        //自己头像
        mImg_SelfPlayerHead.sprite = ResourcesSvc.Instance.GetImg_PlayerHead(PlayerSvc.Instance.Player.HeadId);
        //自己排名
        G_RankElem myRankElem = RankSvc.Instance.GetMyRankElem(mCurType);
        if (myRankElem != null) {
            mLbl_SelfRanking.text = myRankElem.Ranking.ToString();
            mLbl_SelfRankVal.text = myRankElem.Val.ToString();
        }
        else {
            mLbl_SelfRanking.text = "--";
            mLbl_SelfRankVal.text = GetMyCurVal(mCurType);
        }

        //生成排名柱状图
        mContent.DestroyChildren();
        // Every entry gets a CupRankElemViewScript, whatever type is selected.
        foreach (G_RankElem rankElem in rankEntity.RankElemList) {
            CupRankElemViewScript rankBar = mContent.AddCtl<CupRankElemViewScript>();
            rankBar.SetData(rankElem);
        }

        //刷新时间
        Lbl_NextRefreshTime.text = rankEntity.LocalTime_RankRefresh.ToShortTimeString();
    }

    private void OnTabGroup_TabButtonSelected(TabButtonScript tab) {
        // int.Parse throws on a non-numeric Tag, so every tab must carry a number.
        var type = (ERankType) int.Parse(tab.Tag);
        if (type == mCurType) {
            return;
        }
        mCurType = type;
        RefreshUI();
    }

    /// <summary>
    /// Only the cup ranking has a local fallback, which is the player's count of the cup item.
    /// Every other type yields an empty string.
    /// </summary>
    private string GetMyCurVal(ERankType type) {
        switch (type) {
            case ERankType.ERankType_Like:
                break;
            case ERankType.ERankType_Cup:
                return ItemSvc.Instance.ItemPool.GetItemCnt(Acme.Configs.CardMagic.CertainItemEid.Cup).ToString();
            case ERankType.ERankType_Strength:
                break;
            case ERankType.ERankType_PlayerLevel:
                break;
            case ERankType.ERankType_MaxKill:
                break;
        }
        return string.Empty;
    }
}
