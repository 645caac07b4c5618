/*
 * Lists opponents and forwards challenge results to the fight service. EnterPage requests the
 * opponent list and subscribes to RespChallengeOppEvent, which ExitPage removes. Each list reply
 * clears mRankElemContainer before adding one view per opponent, so a refresh replaces the list
 * rather than appending to it.
 */
using UnityEngine;
using UnityEngine.UI;
using Acme.Server.Common.Err;
using Acme.Server.Common;
using Acme.Blocks;
using Acme.Svc;
using Acme.Protoes;
using TalreRia;

public class EVERankSelectOppPageScript : PageBaseScript
{
    [SerializeField]
    RectTransform mRankElemContainer;

    public override void EnterPage(Transform parent, object arg)
    {
        base.EnterPage(parent, arg);

        OnRefreshBtnClicked();

        Singleton<EVERankSvc>.Instance.RespChallengeOppEvent += OnReqChallengeOpp;
    }

    public override void ExitPage()
    {
        Singleton<EVERankSvc>.Instance.RespChallengeOppEvent -= OnReqChallengeOpp;

        base.ExitPage();
    }

    public void OnRefreshBtnClicked()
    {
        Singleton<EVERankSvc>.Instance.ReqGetOppList(OnCb_ReqGetOppList);
    }

    public void OnEditCaseBtnClicked()
    {
        var para = new CasePreEditorPageScript.Para(Singleton<CardCaseSvc>.Instance.CasePool.CardCase_EVERank_Att);
        PageMgr.Instance.ShowPage<CasePreEditorPageScript>(para);
    }

    void OnCb_ReqGetOppList(SC_EVERank_GetOppList pbdata)
    {
        Singleton<HelpSvc>.Instance.DestroyChildren(mRankElemContainer);

        foreach (var elem in pbdata.OppList)
        {
            var oppView = AppEnv.Instance.CreateRefComp<EVERankSelectElemViewScript>();
            oppView.SetData(elem);
            oppView.RectTrans.SetParent(mRankElemContainer, false);
        }
    }

    /// <summary>
    /// HideLoading runs for both outcomes; failure raises the error event and keeps this page open,
    /// while success closes it before passing the battle record on.
    /// </summary>
    void OnReqChallengeOpp(SC_EVERank_ChallengeOpp pb)
    {
        AppEnv.Instance.HideLoading();

        if (!ErrInfo.CheckIsSucc(pb.ErrCode))
        {
            Singleton<SysEventSvc>.Instance.RaiseErrEvent(pb.ErrCode);
        }
        else
        {
            OnBackPage();
            Singleton<FightSvc>.Instance.RespFRec(pb.BattleRec);
        }
    }
}
