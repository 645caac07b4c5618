/*
 * Base class for ranking pages. On Start it fills in the player's own head image, rank and value,
 * builds one bar per ranking entry from RankSvc, and shows the next refresh time. Subclasses
 * choose the ranking through RankType and supply the bar view through CreateRankElemView, which is
 * called once per entry.
 */
using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 排行榜页基础脚本
/// </summary>
public abstract class RankPageBaseScript : TalreRia.PageBaseScript {
    [SerializeField] public Image mImg_SelfPlayerHead;
    [SerializeField] public Text mLbl_SelfRanking;
    [SerializeField] public Text mLbl_SelfRankVal;
    [SerializeField] public RectTransform mContent;
    [SerializeField] public Text mLbl_NextRefreshTime;
    
    protected abstract ERankType RankType { get; }

    protected override void Start() {
        base.Start();
        RefreshUI();
    }

    /// <summary>
    /// 创建排行元素视图
    /// </summary>
    /// <returns></returns>
    protected abstract RankElemViewBaseScript CreateRankElemView();

    #region protected methods

    protected virtual void RefreshUI() {
        RankEntity rankEntity = RankSvc.Instance.GetRankEntity(RankType);
        //自己头像
        Sprite headSprite = ResourcesSvc.Instance.GetImg_PlayerHead(PlayerSvc.Instance.Player.HeadId);
        mImg_SelfPlayerHead.sprite = headSprite;
        //自己排名
        G_RankElem myRankElem = GetMyRankElem();
        // When the player has no ranking entry, the two labels keep whatever text they already
        // had.
        if (myRankElem != null) {
            mLbl_SelfRanking.text = myRankElem.Ranking.ToString();
            mLbl_SelfRankVal.text = myRankElem.Val.ToString();
        }

        //生成排名柱状图
        mContent.DestroyChildren();
        foreach (G_RankElem rankElem in rankEntity.RankElemList) {
            RankElemViewBaseScript rankBar = CreateRankElemView();
            rankBar.SetData(rankElem);
            rankBar.transform.SetParent(mContent.transform, false);
        }

        //刷新时间
        mLbl_NextRefreshTime.text = rankEntity.LocalTime_RankRefresh.ToShortTimeString();
    }

    protected G_RankElem GetMyRankElem() {
        var rst = RankSvc.Instance.GetMyRankElem(RankType);
        return rst;
    }
    #endregion
}
