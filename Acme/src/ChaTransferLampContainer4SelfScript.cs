/*
 * Binds the lamp container to the local summoner, set before base.Awake subscribes to it.
 */
using TalreRia; 
using UnityEngine.UI;
using Acme.Svc;
using Acme.Server.Common; 

public class ChaTransferLampContainer4SelfScript : ChaTransferLampContainerBase
{
    protected override void Awake()
    {
        this.mSummoner = FightSvc.Instance.Game.SelfSummoner;
        base.Awake();
    }

}
