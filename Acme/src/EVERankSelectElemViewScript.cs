/*
 * A ranking row whose PK button shows a loading indicator and asks EVERankSvc to challenge that
 * row's player.
 */
using Acme.Protoes;
using UnityEngine;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;

public class EVERankSelectElemViewScript : RankElemViewBaseScript
{
    #region btn

    public void OnPKBtnClicked()
    {
        // Reads the row's data as a G_RankElem, which carries the opponent's PlayerId.
        var elem = GetElem<G_RankElem>();

        AppEnv.Instance.ShowLoading();
        Singleton<EVERankSvc>.Instance.ReqChallengeOpp(elem.PlayerData.PlayerId);
    }
    #endregion
}
