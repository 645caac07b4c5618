/*
 * Holds enums that mirror config ids. ItemType values sit in the top byte of a tid. ERace and
 * EQuality match RaceCfg and QualityCfg ids and sprite-name suffixes. The remaining enums number
 * their members from 0 upward.
 */
namespace Acme.Configs.CardMagic
{
    /// <summary>
    /// The top byte of a tid: (ItemType)((tid &gt;&gt; 24) &lt;&lt; 24).
    /// </summary>
    public enum ItemType
    {
        /// <summary>
        /// Each value has only its top byte set. For tid 0x02000015, (0x02000015 &gt;&gt; 24)
        /// &lt;&lt; 24 = 0x02000000, which is MonsterCard.
        /// </summary>
        Res = 0x01000000,
        MonsterCard = 0x02000000,
        ComsumeCard = 0x03000000,
        Rune = 0x04000000,
        CardFrag = 0x05000000,
        CabaFrag = 0x06000000,
        /// <summary>
        /// No member has top byte 0x07, so a tid with that byte casts to an ItemType value with no
        /// name.
        /// </summary>
        Box = 0x08000000,
    }

    /// <summary>
    /// RaceCfg.Id and the sprite names card_race_&lt;n&gt;; Mammal..Grass match the occasions 571..575.
    /// </summary>
    public enum ERace
    {
        /// <summary>
        /// 0 is None, and the named races run from 1 to 9.
        /// </summary>
        None = 0,
        Mammal = 1,
        Bird = 2,
        Fish = 3,
        Insect = 4,
        Grass = 5,
        XingSui = 6,
        BaiCao = 7,
        ChongTu = 8,
        YongShi = 9,
    }

    /// <summary>
    /// QualityCfg.QualityId and the sprite names card_quality_&lt;n&gt;.
    /// </summary>
    public enum EQuality
    {
        /// <summary>
        /// 0 is None, and the named qualities run from 1 to 5.
        /// </summary>
        None = 0,
        Green = 1,
        Blue = 2,
        Orange = 3,
        Red = 4,
        Silver = 5,
    }

    /// <summary>
    /// Members are numbered from 0, so default(E_CardItemCat) is Cat_Monster.
    /// </summary>
    public enum E_CardItemCat
    {
        Cat_Monster = 0,
        Cat_Consume = 1,
        Cat_King = 2,
    }

    /// <summary>
    /// Members are numbered from 0, so an unset ECurrencyType reads as Coin.
    /// </summary>
    public enum ECurrencyType
    {
        Coin = 0,
        Diamand = 1,
        Money = 2,
        KKTicket = 3,
    }

    public enum EStoreType
    {
        Common = 0,
    }

    public enum CabalaType
    {
        Skill = 0,
        Buff = 1,
    }

    public enum ECabalaDispType
    {
        MainArea = 0,
        BuffArea = 1,
        DetailOnly = 2,
    }

    public enum CabalaOverlayType
    {
        Multi = 0,
        FirstValide = 1,
        CabaDefine = 2,
    }

    /// <summary>
    /// RuneUseType_None is 0, so default(E_RuneUseScope) means no scope.
    /// </summary>
    public enum E_RuneUseScope
    {
        RuneUseType_None = 0,
        RuneUseType_All = 1,
        RuneUseType_SelfAll = 2,
        RuneUseType_OppAll = 3,
        RuneUseType_SelfChaIncKing = 4,
        RuneUseType_SelfChaNotIncKing = 5,
        RuneUseType_OppChaIncKing = 6,
        RuneUseType_OppChaNotIncKing = 7,
        RuneUseType_ChaIncKing = 8,
        RuneUseType_ChaNotIncKing = 9,
    }

    /// <summary>
    /// Starts at 0, so a default AchStatus is ReceiveDisable.
    /// </summary>
    public enum AchStatus
    {
        ReceiveDisable = 0,
        ReceiveAble = 1,
        Received = 2,
    }
}
