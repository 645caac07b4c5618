/*
 * Uses RankElemViewBaseScript unchanged and adds no members of its own.
 */
using TalreRia;

using UnityEngine.UI;

using Acme.Svc;
using Acme.Server.Common;

public class CupRankElemViewScript : RankElemViewBaseScript
{
    
}
