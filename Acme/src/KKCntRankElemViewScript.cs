using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

public partial class KKCntRankElemViewScript : RankElemViewBaseScript
{
    #region Comp
    #endregion
}
