namespace Acme.Configs.CardMagic
{
    /// <summary>
    /// Names are data: ChaAttingOp tags HP changes "AttackType.&lt;Name&gt;" for the battle views.
    /// </summary>
    public enum AttackType
    {
        Sword = 0,
        Bow = 1,
        Magic = 2,
        Rd = 3,
        MoFaJianShe = 4,
        DaoJianFanShang = 5,
    }

    /// <summary>
    /// Occasion ids matched against CabalaInfo.Occasions; GameLogic.Occasion shares this int space.
    /// Numbered in the order of a fighter's life: born, acting, the attack steps of ChaAttingOp,
    /// killing, dying, then sacrificed (13, the literal SacrificeChaOp passes).
    /// </summary>
    public enum CabalaTriggerCastPoint
    {
        None = 0,
        ChaBornToField = 1,
        ChaOtherCardBorn = 2,
        ChaActionBegan = 3,
        ChaBeInsticting = 4,
        ChaJiaoHuanMuBiao = 5,
        ChaMuBiaoJiaoHuan = 6,
        ChaBeforeAttack = 7,
        ChaBeAttacking = 8,
        ChaBeAttacking_AttNum = 9,
        ChaBeAttacked = 10,
        ChaKilled = 11,
        ChaDied = 12,
        ChaSacrificed = 13,
    }

    public enum AILevel
    {
        AILevel_Simple = 0,
        AILevel_Medium = 1,
        AILevel_Difficulty = 2,
        AILevel_Crazy = 3,
        AILevel_Guide = 4,
        AILevel_Host = 5,
    }
}

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    using Acme.Configs.CardMagic;

    public enum Occasion
    {
        ChaBornToField = (int)CabalaTriggerCastPoint.ChaBornToField,
        ChaOtherCardBorn = (int)CabalaTriggerCastPoint.ChaOtherCardBorn,
    }

    /// <summary>
    /// Compared with Game.StopState (0 running, 1 stop requested, 2 stopped); Game never sets
    /// RecControl, the state a replay progress bar would use.
    /// </summary>
    public enum G_Fight_Game_StopState
    {
        None = 0,
        RecControl = 3,
    }
}

namespace Acme.Server.CardMagic.Fight.Blocks
{
    public enum EChaPos
    {
        NoPos = 0,
        F_L = 11,
        F_C = 12,
        F_R = 13,
        B_L = 21,
        B_C = 22,
        B_R = 23,
    }
}
