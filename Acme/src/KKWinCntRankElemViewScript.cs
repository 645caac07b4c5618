using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

public partial class KKWinCntRankElemViewScript : RankElemViewBaseScript
{
    #region Comp
    #endregion
}
