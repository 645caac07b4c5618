/*
 * Opponent's battle field using BattleFieldBaseScript unchanged, whose Awake places the opponent
 * summoner's born characters.
 */
using UnityEngine;
using TalreRia;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Svc;
using Acme.Server.Common;

public class BattleField4OppViewScript : BattleFieldBaseScript
{

}
