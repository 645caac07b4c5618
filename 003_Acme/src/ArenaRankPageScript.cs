using Acme.Protoes;
using UnityEngine;

public class ArenaRankPageScript : RankPageBaseScript
{

    protected override ERankType RankType
    {
        // Selects the Challenge ranking for the shared rank page base.
        get { return ERankType.ERankType_Cup; }
    }

    protected override RankElemViewBaseScript CreateRankElemView()
    {
        // Each row is created as a cup-rank element view.
        var res = AppEnv.Instance.CreateRefComp<CupRankElemViewScript>();
        return res;
    }
}
