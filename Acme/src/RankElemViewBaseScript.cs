/*
 * Displays a ranking entry from a G_RankElem: a head image, a nickname, a value label, and
 * optional ranking and power labels. Clicking the entry opens the player's detail page. SetData
 * stores the element through the base class and then redraws. Subclasses can override RefreshVal
 * to change how the value is shown.
 */
using UnityEngine;
using Acme.Protoes;
using Acme.Svc;
using Acme.Configs;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using UnityEngine.UI;

public class RankElemViewBaseScript : ElemBaseViewScript
{
    [SerializeField]
    protected Image mImg_Head;
    [SerializeField]
    protected Text mLbl_NickName;
    [SerializeField]
    protected Text mLbl_Ranking;
    [SerializeField]
    protected Text mLbl_Val;
    [SerializeField]
    protected Text mLbl_Power;

    public void SetData(G_RankElem elem)
    {
        base.SetData(elem);
        this.RefreshUI();
    }
    public override void RefreshUI()
    {
        G_RankElem elem = this.GetElem<G_RankElem>();
        mImg_Head.sprite = ResourcesSvc.Instance.GetImg_PlayerHead(elem.PlayerData.HeadId);
        mLbl_NickName.text = elem.PlayerData.NickName;
        ArenaLvInfo arenaLvInfo = ArenaLvCfgCollection.Instance.GetArenaLvInfoByCupCnt(elem.Val);
        RefreshVal(elem.Val);
        // The ranking and power labels are filled only when assigned, so a prefab may omit them;
        // the head image, nickname and value labels are used unchecked.
        if (null != mLbl_Ranking)
        {
            mLbl_Ranking.text = elem.Ranking + ".";
        }
        if (null != mLbl_Power)
        {
            mLbl_Power.text = AppEnv.Instance.GetLangContent("Pub_St") + elem.Power.ToString();
        }
    }

    protected virtual void RefreshVal(int val)
    {
        // Negative values show as "--", so -1 gives "--" while 0 gives "0".
        if (val < 0)
        {
            mLbl_Val.text = "--";
        }
        else
        {
            mLbl_Val.text = val.ToString();
        }
    }

    public virtual void OnClicked()
    {
        G_RankElem elem = this.GetElem<G_RankElem>();
        string playerId = elem.PlayerData.PlayerId;
        PageMgr.Instance.ShowPage<PlayerDetailPageScript>(new PlayerDetailPageScript.Para() { PlayerId = playerId });
    }
}
