using Acme.Svc;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

public partial class KKCntRankElemViewScript : RankElemViewBaseScript
{
    #region Comp
    #endregion
}
