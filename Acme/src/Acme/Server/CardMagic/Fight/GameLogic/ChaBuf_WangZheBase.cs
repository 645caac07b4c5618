/*
 * Passive base for the per-race WangZhe buffs. A static lookup maps a race to its subclass ID, and
 * Run reduces an attack context's AttNum by ValPer_Att percent. The subclasses add only their IDs,
 * so they all share this reduction.
 */
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.Blocks;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public abstract class ChaBuf_WangZheBase : ChaPassitiveCabalaBase
    {
        public ChaBuf_WangZheBase(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo) { }

        /// <summary>
        /// Only four races are mapped; Grass and any other race return 0.
        /// </summary>
        public static int GetWangZheBufId(Acme.Configs.CardMagic.ERace race)
        {
            int bufId = 0;
            switch (race)
            {
                case Acme.Configs.CardMagic.ERace.Mammal:
                    bufId = ChaBuf_WangZhe_GeDouWangZhe.ID;
                    break;
                case Acme.Configs.CardMagic.ERace.Bird:
                    bufId = ChaBuf_WangZhe_YuFengZhiWang.ID;
                    break;
                case Acme.Configs.CardMagic.ERace.Fish:
                    bufId = ChaBuf_WangZhe_ShuiZhongBaZhu.ID;
                    break;
                case Acme.Configs.CardMagic.ERace.Insect:
                    bufId = ChaBuf_WangZhe_KunChongTianXia.ID;
                    break;
            }
            return bufId;
        }

        public override void Run(CtxBase ctx)
        {
            Ctx_Att ctx_Att = ctx as Ctx_Att;
            if (ctx_Att != null)
            {
                float valPer = GetTotalVal("ValPer_Att");
                // Unlike the buffs that check for a positive value first, this scales every attack
                // value. Example: AttNum 50 with ValPer_Att 20 becomes 50 * 0.8 = 40.
                ctx_Att.AttNum = (int)(ctx_Att.AttNum * ((100 - valPer) / 100));
            }
        }
    }
}
