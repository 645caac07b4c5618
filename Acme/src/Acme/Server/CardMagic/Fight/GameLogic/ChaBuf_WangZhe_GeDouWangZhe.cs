/*
 * Defines four per-race WangZhe buffs, each only a constant ID over ChaBuf_WangZheBase, whose
 * inherited Run supplies the attack reduction.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    /// <summary>
    /// GetWangZheBufId returns this ID for Mammal.
    /// </summary>
    public class ChaBuf_WangZhe_GeDouWangZhe : ChaBuf_WangZheBase
    {
        public ChaBuf_WangZhe_GeDouWangZhe(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }
        public static int ID { get { return 3000024; } }
    }

    /// <summary>
    /// GetWangZheBufId returns this ID for Bird.
    /// </summary>
    public class ChaBuf_WangZhe_YuFengZhiWang : ChaBuf_WangZheBase
    {
        public ChaBuf_WangZhe_YuFengZhiWang(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }
        public static int ID { get { return 3000025; } }
    }

    /// <summary>
    /// GetWangZheBufId returns this ID for Fish.
    /// </summary>
    public class ChaBuf_WangZhe_ShuiZhongBaZhu : ChaBuf_WangZheBase
    {
        public ChaBuf_WangZhe_ShuiZhongBaZhu(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }
        public static int ID { get { return 3000027; } }
    }

    /// <summary>
    /// GetWangZheBufId returns this ID for Insect.
    /// </summary>
    public class ChaBuf_WangZhe_KunChongTianXia : ChaBuf_WangZheBase
    {
        public ChaBuf_WangZhe_KunChongTianXia(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }
        public static int ID { get { return 3000026; } }
    }
}
