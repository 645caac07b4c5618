/*
 * A ranking list element view that adds nothing to RankElemViewBaseScript and inherits all of its
 * behaviour.
 */
using UnityEngine;
using Acme.Protoes;
using TalreRia;

public class BattleCntRankElemViewScript : RankElemViewBaseScript
{
}
