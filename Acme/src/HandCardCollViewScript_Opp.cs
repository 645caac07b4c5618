/*
 * Shows the opponent's hand with the same slot and event handling as the base collection, taking
 * cards from OppSummoner and turning each new card view upside down by negating its Y scale.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TalreRia;
using Acme;
using Acme.Svc;
using Acme.Configs.CardMagic;
using Acme.Blocks;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.CardMagic.Fight.Blocks;

public class HandCardCollViewScript_Opp : HandCardCollViewScript
{
	public HandCardCollViewScript_Opp() { }

	protected override SummonerEntity GetSummoner()
	{
		return Singleton<FightSvc>.Instance.Game.OppSummoner;
	}

	protected override HandCardViewScript CreateHandCardView(SummonerEntity summoner, CardBaseEntity card)
	{
		HandCardViewScript ret = base.CreateHandCardView(summoner, card);
		ret.FlipY();
		return ret;
	}
}
