/*
 * Adds nothing; rows get all their behaviour from RankElemViewBaseScript.
 */
using Acme.Blocks;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;
using UnityEngine.UI;

public class EVERankElemViewScript : RankElemViewBaseScript
{
}
