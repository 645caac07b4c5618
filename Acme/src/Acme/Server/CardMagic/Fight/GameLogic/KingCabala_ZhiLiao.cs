/*
 * Heals the context's target by a percent of the target's max hp. It uses "KingValPer" in place of
 * "ValPer" when this cabala's own character is a king.
 */
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public class KingCabala_ZhiLiao : ChaCabalaBase
    {
        public KingCabala_ZhiLiao(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }
        public override void Run(CtxBase ctx)
        {
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this));

            var ctx1 = ctx as Ctx_KingCabala;
            var toCha = Game.GetCha(ctx1.ToTarId);
            // The trigger notice is queued before this check, so a missing or dead target still
            // produces the notice but no heal.
            if (toCha == null || toCha.Hp <= 0)
            {
                return;
            }
            var king = Cha.IsKing();
            var valPer = CabalaRef.GetPara("ValPer").GetTotalVal();
            if (king)
            {
                valPer = CabalaRef.GetPara("KingValPer").GetTotalVal();
            }
            // The result is truncated. MaxHp 400 at 12.5 percent gives 50.
            int changeVal = (int)(toCha.MaxHp * (valPer / 100.0f));
            Game.CacheOp(new ChangeChaHpOp(toCha, changeVal, this.GetType().Name));
        }
    }
}
