/*
 * Abstract base that fixes the rune collection to KRuneSlotViewScript slots holding
 * KRuneViewScript views and adds nothing else.
 */
using TalreRia;
using Acme;
using Acme.Blocks;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Svc;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;
using UnityEngine;

public abstract class KRuneCollViewBaseScript : ElemCollBaseViewScript<KRuneSlotViewScript, KRuneViewScript>
{
	protected KRuneCollViewBaseScript() { }
}
