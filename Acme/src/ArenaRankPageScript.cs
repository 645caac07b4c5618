/*
 * Reuses the shared rank page, supplying the cup ranking type and the cup row view.
 */
using Acme.Protoes;
using UnityEngine;

public class ArenaRankPageScript : RankPageBaseScript
{

    protected override ERankType RankType
    {
        // The arena ranking is the cup ranking.
        get { return ERankType.ERankType_Cup; }
    }

    protected override RankElemViewBaseScript CreateRankElemView()
    {
        var res = AppEnv.Instance.CreateRefComp<CupRankElemViewScript>();
        return res;
    }
}
