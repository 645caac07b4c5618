/*
 * Birth countdown shown on a character: visible and ticking through the base CDViewScript Update
 * while the character is not born, and hidden once it is.
 */
using UnityEngine;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.Common;
using Acme.Svc;
using TalreRia;

public class ChaCDViewScript : CDViewScript
{
    ChaEntity mCha;

    public void SetData(ChaEntity cha)
    {
        mCha = cha;
    }

    protected override void Update ()
    {
        // With no Game or no bound character, Update returns early and the object's visibility
        // stays as it was.
        var _G = Singleton<FightSvc>.Instance.Game;
        if (_G == null)
            return;
        if (mCha == null)
            return;

        if (!mCha.IsBorn)
        {
            gameObject.SetActive(true);

            base.Update();
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public override float GetPercentAndText(out string text)
    {
        text = string.Empty;

        // The remaining time is BornTime minus the game's GSpeedTime, taken as a fraction of
        // Game.NET_CD. The 1f forces float division, and the result goes below zero once BornTime
        // has passed.
        var _CD = mCha.BornTime - Singleton<FightSvc>.Instance.Game.GSpeedTime;
        float _Percent = _CD * 1f / Game.NET_CD;
        return _Percent;
    }
}
