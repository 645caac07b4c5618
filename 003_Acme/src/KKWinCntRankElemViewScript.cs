using Acme.Svc;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

public partial class KKWinCntRankElemViewScript : RankElemViewBaseScript
{
    #region Comp
    #endregion
}
