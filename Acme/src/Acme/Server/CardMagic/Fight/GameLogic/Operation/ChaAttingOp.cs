/*
 * Plays one attack as a staged state machine. Each Run resumes after mStep, caches the cabalas for
 * the next trigger point and usually caches itself again, so that stage waits for a later looper
 * pass. The stages run in this order: target instigated, client event (ending early on a miss),
 * WangZhe effect, before attack, being attacked, hurt amount, HP loss, attacked, then the two
 * target-switch triggers. The context is shared with ChaAttBeganOp and ChaAttEndedOp.
 */
using System.Collections.Generic;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic;

namespace Acme.Server.CardMagic.Fight.GameLogic.Operation
{
    public class ChaAttingOp : ChaOpBase
    {
        protected Ctx_Att mAttCtx;

        /// <summary>
        /// Last stage reached. It only grows, so each stage runs at most once even though the op is
        /// cached several times.
        /// </summary>
        private int mStep = 0;

        //基础攻击判定 ≡(▔﹏▔)≡
        //只用改RaceHurtEffRate这一个值
        private Dictionary<int, float> RaceHurtEffRateDict = new Dictionary<int, float> {
            {(int)ERace.XingSui * 100 + (int)ERace.BaiCao, 1.3f},
            {(int)ERace.BaiCao * 100 + (int)ERace.ChongTu, 1.3f},
            {(int)ERace.ChongTu * 100 + (int)ERace.YongShi, 1.3f},
            {(int)ERace.YongShi * 100 + (int)ERace.XingSui, 1.3f},

            {(int)ERace.BaiCao * 100 + (int)ERace.XingSui, 0.7f},
            {(int)ERace.ChongTu * 100 + (int)ERace.BaiCao, 0.7f},
            {(int)ERace.XingSui * 100 + (int)ERace.YongShi, 0.7f},
            {(int)ERace.YongShi * 100 + (int)ERace.ChongTu, 0.7f},
        };

        public ChaAttingOp(ChaEntity cha, Ctx_Att attCtx)
            : base(cha)
        {
            mAttCtx = attCtx;
        }

        public override void Run()
        {
            ChaEntity atter = Cha;
            ChaEntity beAtter = mAttCtx.BeAtter;
            if (mStep < 10)
            {
                mStep = 10;
                beAtter.CacheCabalas((int)CabalaTriggerCastPoint.ChaBeInsticting, mAttCtx);
                Game.CacheOp(this);
                return;
            }

            if (mStep < 20)
            {//check if been targeted
                mStep = 20;
                RaiseChaAttEvent4Client(atter, mAttCtx);
                // On a miss, IsHitted has been cleared since the constructor set it. The
                // target-switch triggers fire on both sides and the op ends without caching itself
                // again, so no damage is dealt.
                if (!mAttCtx.IsHitted)
                {
                    atter.CacheCabalas((int)CabalaTriggerCastPoint.ChaJiaoHuanMuBiao, mAttCtx);
                    beAtter.CacheCabalas((int)CabalaTriggerCastPoint.ChaMuBiaoJiaoHuan, mAttCtx);
                    return;
                }
            }

            // This stage does not cache the op again, so a hit passes from the client event
            // through WangZhe into the before-attack stage in one Run.
            if (mStep < 26) {
                mStep = 26;
                beAtter.Summoner.AttEff_WangZhe(mAttCtx);
            }

            if (mStep < 30)
            {
                mStep = 30;
                atter.CacheCabalas((int)CabalaTriggerCastPoint.ChaBeforeAttack, mAttCtx);
                Game.CacheOp(this);
                return;
            }

            if (mStep < 32)
            {
                mStep = 32;
                beAtter.CacheCabalas((int)CabalaTriggerCastPoint.ChaBeAttacking, mAttCtx);
                Game.CacheOp(this);
                return;
            }

            if (mStep < 35) {
                mStep = 35;
                // HurtHpNum is fixed here and read one pass later. Whatever value
                // mAttCtx.HurtHpNum holds in between is what the HP loss uses. If AttNum is 0 or
                // less, this stage and the next fall through without waiting.
                if (mAttCtx.AttNum > 0) {
                    mAttCtx.HurtHpNum = mAttCtx.GetHurtNum();
                    beAtter.CacheCabalas((int)CabalaTriggerCastPoint.ChaBeAttacking_AttNum, mAttCtx);
                    Game.CacheOp(this);
                    return;
                }
            }

            if (mStep < 40) {
                mStep = 40;
                if (mAttCtx.AttNum > 0) {
                    string tag = string.Format("AttackType.{0}",mAttCtx.AttType.ToString());
                    // The tag reads, for example, AttackType.Sword for a sword hit.
                    Game.CacheOp(
                        new ChangeChaHpOp(beAtter, -mAttCtx.HurtHpNum,tag));
                    Game.CacheOp(this);
                    return;
                }
            }

            if (mStep < 50)
            {
                mStep = 50;
                beAtter.CacheCabalas((int)CabalaTriggerCastPoint.ChaBeAttacked, mAttCtx);
                Game.CacheOp(this);
                return;
            }

            if (mStep < 60)
            {
                mStep = 60;
                beAtter.CacheCabalas((int)CabalaTriggerCastPoint.ChaMuBiaoJiaoHuan, mAttCtx);
                Game.CacheOp(this);
                return;
            }

            // Final stage: the op is not cached again, so it ends here.
            if (mStep < 70)
            {
                mStep = 70;
                atter.CacheCabalas((int)CabalaTriggerCastPoint.ChaJiaoHuanMuBiao, mAttCtx);
            }
        }

        /// <summary>
        /// 属性加成
        /// </summary>
        /// <param name="ctx"></param>
        private void Reinforce(Ctx_Att ctx) {
            // Both sides must be present, or HurtHpNum stays unchanged. The rate is multiplied in
            // and the result truncated toward zero.
            if (ctx.Atter == null || ctx.BeAtter == null) {
                return;
            }
            //计算属性相克
            ERace fromRace = ctx.Atter.MonsterCard.Info.Race;
            ERace toRace = ctx.BeAtter.MonsterCard.Info.Race;
            float effRate = GetHurtEffRate(fromRace, toRace);
            ctx.HurtHpNum = (int)( ctx.HurtHpNum * effRate);
        }

        private float GetHurtEffRate(ERace fromRace, ERace toRace) {
            // For example, a XingSui attacker against a BaiCao target gets 1.3, and any pair not
            // in the table gets 1.
            int k = (int)fromRace * 100 + (int)toRace;
            if (RaceHurtEffRateDict.ContainsKey(k)) {
                return RaceHurtEffRateDict[k];
            }
            return 1f;
        }

        private void RaiseChaAttEvent4Client(ChaEntity atter, Ctx_Att attCtx)
        {
            atter.RaiseChaAttEvent(attCtx);
        }

    }
}
