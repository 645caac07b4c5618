/*
 * Empty control component that adds no behaviour to CtlCompBaseScript.
 */
using UnityEngine;
using UnityEngine.UI;
using TalreRia;
using Acme.Svc;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;

public class KRuneArea4SelfViewScript : CtlCompBaseScript
{
	public KRuneArea4SelfViewScript() { }


}
