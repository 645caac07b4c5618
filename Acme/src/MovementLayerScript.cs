/*
 * Draws movement animations for battle events. On Start it subscribes to FightSvc events and in
 * OnDestroy it unsubscribes. Each handler drops failed events and unknown summoners, subtracts the
 * game's current speed time from the event time, and skips events whose time has already passed.
 * It then resolves the source and target views on the battle page, creates a MovementScript under
 * this layer, and starts it with the remaining time converted to seconds by
 * ChaCabala_Speed.GetSecondsFromSpeedTime. The drain event is the exception: it uses a fixed color
 * and a fixed 0.6 seconds.
 */
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.Common.Err;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.Common;
using Acme.Svc;
using UnityEngine;
using TalreRia;
using System;
using System.Collections.Generic;

public class MovementLayerScript : CtlCompBaseScript
{
    /// <summary>
    /// Each subscription here has a matching removal in OnDestroy, so the FightSvc singleton keeps
    /// no handlers of this layer after it is destroyed.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        Singleton<FightSvc>.Instance.ChaTransferPosEvent += OnFightSvc_ChaTransferPos;
        Singleton<FightSvc>.Instance.SacrificeChaEvent += OnFightSvc_SacrificeCha;
        Singleton<FightSvc>.Instance.SacrificeCardEvent += OnFightSvc_SacrificeCard;
        Singleton<FightSvc>.Instance.UseRuneEvent += OnFightSvc_UseRune;
        Singleton<FightSvc>.Instance.UseMonsterCardEvent += OnFightSvc_UseMonsterCardEvent;

        Singleton<FightSvc>.Instance.XiXueEvent += OnFightSvc_XiXueEvent;

    }

    protected override void OnDestroy()
    {
        Singleton<FightSvc>.Instance.ChaTransferPosEvent -= OnFightSvc_ChaTransferPos;
        Singleton<FightSvc>.Instance.SacrificeChaEvent -= OnFightSvc_SacrificeCha;
        Singleton<FightSvc>.Instance.SacrificeCardEvent -= OnFightSvc_SacrificeCard;
        Singleton<FightSvc>.Instance.UseRuneEvent -= OnFightSvc_UseRune;
        Singleton<FightSvc>.Instance.UseMonsterCardEvent -= OnFightSvc_UseMonsterCardEvent;

        Singleton<FightSvc>.Instance.XiXueEvent -= OnFightSvc_XiXueEvent;


        base.OnDestroy();
    }

    /// <summary>
    /// Animates a character moving from its current slot to TransferToPos on its summoner's battle
    /// field.
    /// </summary>
    private void OnFightSvc_ChaTransferPos(FC_Fight_ChaTransferPos pbdata)
    {
        if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
            return;

        var game = Singleton<FightSvc>.Instance.Game;
        var summoner = game.GetSummoner(pbdata.SeaterId);
        if (summoner == null)
            return;

        var transferData = pbdata.TransferData;
        var cha = summoner.GetCha(transferData.ChaId);
        if (cha == null)
            return;

        // For example, TransferTime 1200 and GSpeedTime 1000 leave 200 speed-time units. A value
        // of zero or less means the transfer is already due, so nothing is animated.
        int remianSpeedTime = transferData.TransferTime - game.GSpeedTime;
        if (remianSpeedTime <= 0)
            return;

        var battleField = BattlePageScript.Instance.GlobalBattleField.GetSummonerBattleFiled(summoner.SeatId);
        var srcPosSlot = battleField.GetSlot(cha.ChaPos);
        // TransferToPos arrives as an int and is cast to EChaPos to look up the target slot.
        var tarPosSlot = battleField.GetSlot((EChaPos)transferData.TransferToPos);

        var movement = CreateMovementView();
        movement.SetSrcAndTarPos(srcPosSlot, tarPosSlot);
        float secondsDelta = ChaCabala_Speed.GetSecondsFromSpeedTime(remianSpeedTime);
        movement.StartMove(secondsDelta);
    }

    /// <summary>
    /// Animates a sacrificed character moving from its slot to the B_C slot on its summoner's side.
    /// </summary>
    private void OnFightSvc_SacrificeCha(FC_Fight_SacrificeCha pbdata)
    {
        if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
            return;

        var game = Singleton<FightSvc>.Instance.Game;
        var summoner = game.GetSummoner(pbdata.SeaterId);
        if (summoner == null)
            return;

        // Same timing rule as the transfer: the sacrifice time minus the current speed time,
        // skipped when it is zero or less.
        int remianSpeedTime = pbdata.SacrificeTime - game.GSpeedTime;
        if (remianSpeedTime <= 0)
            return;

        var cha = summoner.GetCha(pbdata.ChaId);
        if (cha == null)
            return;

        var battleField = BattlePageScript.Instance.GlobalBattleField.GetSummonerBattleFiled(summoner.SeatId);
        var srcSlot = battleField.GetSlot(cha.ChaPos);
        var tarSlot = battleField.GetSlot(EChaPos.B_C);

        var movement = CreateMovementView();
        movement.SetSrcAndTarPos(srcSlot, tarSlot);
        float secDelta = ChaCabala_Speed.GetSecondsFromSpeedTime(remianSpeedTime);
        movement.StartMove(secDelta);
    }

    /// <summary>
    /// Animates a sacrificed hand card moving from the hand to the slot of the target character.
    /// </summary>
    private void OnFightSvc_SacrificeCard(FC_Fight_SacrificeCard pbdata)
    {
        if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
            return;

        var game = Singleton<FightSvc>.Instance.Game;
        var summoner = game.GetSummoner(pbdata.SeaterId);
        if (summoner == null)
            return;

        int remianSpeedTime = pbdata.SacrificeTime - game.GSpeedTime;
        if (remianSpeedTime <= 0)
            return;

        var tarCha = summoner.GetCha(pbdata.TarChaId);
        if (tarCha == null)
            return;

        // The hand card is found by the local FindMatchResult; when no hand card view matches
        // CardAutoId, nothing is animated.
        var handCardView = BattlePageScript.Instance.HandCardCollView.GetElemView(FindMatchResult);
        if (handCardView == null)
            return;

        var battleField = BattlePageScript.Instance.GlobalBattleField.GetSummonerBattleFiled(summoner.SeatId);

        var srcPosView = handCardView;
        var tarPosView = battleField.GetSlot(tarCha.ChaPos);

        var movement = CreateMovementView();
        movement.SetSrcAndTarPos(srcPosView, tarPosView);
        float secDelta = ChaCabala_Speed.GetSecondsFromSpeedTime(remianSpeedTime);
        movement.StartMove(secDelta);

        // A local function that captures pbdata, so it compares each hand card's AutoId with this
        // event's CardAutoId.
        bool FindMatchResult(HandCardViewScript currView)
        {
            CardBaseEntity cb = currView.GetElem<CardBaseEntity>();
            return cb.AutoId == pbdata.CardAutoId;
        }
    }

    /// <summary>
    /// Animates a used rune flying from its rune view to each character it affects; the targets
    /// depend on the rune's UseScope.
    /// </summary>
    private void OnFightSvc_UseRune(FC_Fight_UseRune pbdata)
    {
        if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
            return;

        var game = Singleton<FightSvc>.Instance.Game;
        var summoner = game.GetSummoner(pbdata.SeaterId);
        if (summoner == null)
            return;

        // ActiveTime minus the current speed time gives the remaining time, which is shared by
        // every target movement below.
        int remainTime = pbdata.ActiveTime - game.GSpeedTime;
        if (remainTime <= 0)
            return;

        BattleFieldViewScript battleField = BattlePageScript.Instance.GlobalBattleField;
        KRuneCollViewBaseScript kRuneColl = battleField.GetKRuneCollView(summoner.SeatId);
        KRuneViewScript kRuneView = kRuneColl.GetElemView(FindMatchResult);
        if (kRuneView == null)
            return;

        var kRuneEnt = kRuneView.GetElem<KRuneEntity>();

        List<ChaViewScript> tarChaViewList = new List<ChaViewScript>();
        // None leaves the list empty. All takes every character view on the global field. SelfAll
        // and OppAll pick a side relative to the caster, so an opponent's SelfAll targets the
        // opponent field. The single-target scopes use TarChaId and add the view only when both
        // the character and its view exist.
        switch (kRuneEnt.Info.UseScope)
        {
            case E_RuneUseScope.RuneUseType_None:
                break;
            case E_RuneUseScope.RuneUseType_All:
                tarChaViewList.AddRange(battleField.GetChaViewList());
                break;
            case E_RuneUseScope.RuneUseType_SelfAll:
                if (summoner.IsSelfSummoner)
                { tarChaViewList.AddRange(BattlePageScript.Instance.BattleField4Self.GetChaViewList()); }
                else
                { tarChaViewList.AddRange(BattlePageScript.Instance.BattleField4Opp.GetChaViewList()); }
                break;
            case E_RuneUseScope.RuneUseType_OppAll:
                if (summoner.IsSelfSummoner)
                { tarChaViewList.AddRange(BattlePageScript.Instance.BattleField4Opp.GetChaViewList()); }
                else
                { tarChaViewList.AddRange(BattlePageScript.Instance.BattleField4Self.GetChaViewList()); }
                break;
            case E_RuneUseScope.RuneUseType_SelfChaIncKing:
            case E_RuneUseScope.RuneUseType_SelfChaNotIncKing:
            case E_RuneUseScope.RuneUseType_OppChaIncKing:
            case E_RuneUseScope.RuneUseType_OppChaNotIncKing:
            case E_RuneUseScope.RuneUseType_ChaIncKing:
            case E_RuneUseScope.RuneUseType_ChaNotIncKing:
                var cha = game.GetCha(pbdata.TarChaId);
                if (cha != null)
                {
                    var chaView = battleField.GetChaView(cha);
                    if (null != chaView)
                    {
                        tarChaViewList.Add(chaView);
                    }
                }
                break;
            default:
                break;
        }
        // When no target is found, for example with the None scope, no movement is created.
        if (tarChaViewList.Count == 0)
            return;

        // Each target gets its own movement with the same duration, so all of them arrive
        // together.
        foreach (var tarCha in tarChaViewList)
        {
            var movement = CreateMovementView();
            movement.SetSrcAndTarPos(kRuneView, tarCha);
            float secDelta = ChaCabala_Speed.GetSecondsFromSpeedTime(remainTime);
            movement.StartMove(secDelta);
        }

        // Matches runes by CabaId, so the first rune view with the event's cabala id is used as
        // the source.
        bool FindMatchResult(KRuneViewScript currView)
        {
            var runeEnt = currView.GetElem<KRuneEntity>();
            return runeEnt.CabaId == pbdata.CabaId;
        }
    }

    /// <summary>
    /// Animates a monster card moving from the hand to its board slot. Any exception is logged with
    /// its message only and stops the animation.
    /// </summary>
    private void OnFightSvc_UseMonsterCardEvent(FC_Fight_UseMonsterCard pbdata)
    {
        try
        {
            if (!ErrInfo.CheckIsSucc(pbdata.ErrCode))
                return;

            var game = Singleton<FightSvc>.Instance.Game;
            var summoner = game.GetSummoner(pbdata.SeaterId);
            // Only the local player's plays are animated, since the source is a view in the hand
            // card list and the target is on BattleField4Self.
            if (summoner == null || summoner != game.SelfSummoner)
                return;

            var chaData = pbdata.ChaData;
            int remainTime = chaData.BornTime - game.GSpeedTime;
            if (remainTime <= 0)
                return;

            // The hand card is matched by the monster card's AutoId, not by a character id.
            int chaId = pbdata.MonsterCardAutoId;
            HandCardViewScript handCardView = BattlePageScript.Instance.HandCardCollView.GetElemView(x=> 
            {
                var cb = x.GetElem<CardBaseEntity>();
                return cb.AutoId == chaId;
            });
            if (handCardView == null)
                return;

            // ChaPos is cast to EChaPos, and a missing slot cancels the animation.
            var chaSlot = BattlePageScript.Instance.BattleField4Self.GetSlot((EChaPos)pbdata.ChaPos);
            if (chaSlot == null)
                return;

            var movement = CreateMovementView();
            movement.SetSrcAndTarPos(handCardView, chaSlot);
            float secDelta = ChaCabala_Speed.GetSecondsFromSpeedTime(remainTime);
            movement.StartMove(secDelta);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.Message);
        }
    }

    /// <summary>
    /// Draws a colored line from the draining character's slot to the drained character's slot. It
    /// uses a fixed 0.6 seconds because this event carries no time.
    /// </summary>
    private void OnFightSvc_XiXueEvent(ChaEntity fromCha, ChaEntity toCha)
    {
        // Either character being null, or having no view on the global field, cancels the
        // animation.
        if (fromCha == null || toCha==null)
            return;

        var game = Singleton<FightSvc>.Instance.Game;

        var fromChaView= BattlePageScript.Instance.GlobalBattleField.GetChaView(fromCha);
        if (fromChaView == null)
            return;

        var toChaView = BattlePageScript.Instance.GlobalBattleField.GetChaView(toCha);
        if (toChaView == null)
            return;

        var srcSlot = fromChaView.Slot;
        var tarSlot = toChaView.Slot;

        var movement = CreateMovementView();
        // The color comes from HexToColor on a fixed hex string and is set before the positions.
        movement.SetLineColor(Singleton<ResourcesSvc>.Instance.HexToColor("FF69F5FF"));
        movement.SetSrcAndTarPos(srcSlot, tarSlot);
        movement.StartMove(0.6f);
    }

    /// <summary>
    /// Creates a MovementScript and parents it under this layer's RectTrans. worldPositionStays is
    /// false, so the movement keeps its local layout in the layer.
    /// </summary>
    private MovementScript CreateMovementView()
    {
        var movement = AppEnv.Instance.CreateRefComp< MovementScript>();
        movement.RectTrans.SetParent(RectTrans,false);
        return movement;
    }
}
