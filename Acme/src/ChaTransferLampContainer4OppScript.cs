/*
 * Binds the lamp container to the opponent of the local summoner; mSummoner must be set before
 * base.Awake subscribes to it.
 */
using TalreRia;
using UnityEngine.UI;
using Acme.Svc;
using Acme.Server.Common;
using Acme.Server.CardMagic.Fight.GameLogic;

public class ChaTransferLampContainer4OppScript : ChaTransferLampContainerBase
{
    protected override void Awake()
    {
        var game = FightSvc.Instance.Game;
        this.mSummoner = game.GetOppSummoner(game.SelfSummoner);
        base.Awake();
    }

}
