/*
 * Handles an attack context: unless the attacked character already has ChaCabala_BaiCao or the
 * trigger check fails, it queues an operation giving that character a copy of this skill's
 * reference data with the ID offset by 1000000.
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    /// <summary>
    /// 角色技能，犊犍
    /// </summary>
    internal class ChaCabala_DuJian : ChaCabalaBase
    {
        public ChaCabala_DuJian(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            Ctx_Att ctxAtt = ctx as Ctx_Att;
            // Contexts that are not attacks are ignored.
            if (ctxAtt == null) { return; }

            ChaEntity beAtter = ctxAtt.BeAtter;

            // 如果百草达存在，则不再触发
            if (beAtter.GetChaCabala<ChaCabala_BaiCao>() != null) { return; }

            // 检查触发
            if (!CheckTrigger()) { return; }

            // 获得百草达, 
            // 说明：由于百草达的ID是公用的，所以需要在ID上做点手脚
            CabalaRefData refData = new CabalaRefData(this.CabalaRef);
            // The level is kept and only the ID moves, e.g. 2000005 becomes 3000005.
            refData.SetCabaIdAndLv(refData.CabalaId + 1000000, refData.Lv);
            this.Game.CacheOp(new ChaGainCabalaOp(ctxAtt.BeAtter, refData));
        }
    }
}
