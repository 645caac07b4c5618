/*
 * Skill classes for characters in a card fight, most of which react to a context passed to Run: an
 * attack context (Ctx_Att) or a character context (Ctx_Cha). Effects on other characters are
 * queued through Game.CacheOp rather than applied on the spot. Defensive skills instead change
 * AttNum or DefNum on the Ctx_Att they receive, so their result depends on what other handlers
 * already did to that same context. Aura skills give matching characters a new CabalaRefData built
 * from their own CabalaRef with a new id. JingHua also fires on a countdown driven by its
 * character's SpeedTimePassedEvent; the countdown starts in OnAddToCha or is restored in
 * InitWithPbData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Configs.CardMagic;
using Acme.Protoes;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Server.Common.Extend;
using Newtonsoft.Json.Linq;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    /// <summary>
    /// 物防反伤
    /// </summary>
    public class ChaCabala_DaoJianFanShang : ChaCabalaBase
    {
        public ChaCabala_DaoJianFanShang(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            var ctxAtt = ctx as Ctx_Att;
            // Reflected damage needs someone to hit, so the skill returns when the context is not
            // an attack context or the attacker is missing.
            if (ctxAtt == null || ctxAtt.Atter == null)
            {
                return;
            }

            // Only sword attacks are reflected; other attack types pass through untouched.
            if (ctxAtt.AttType == AttackType.Sword)
            {
                var valPer = GetTotalVal("ValPer");
                // The reflected amount is a percentage of the HP actually lost, truncated toward
                // zero. For example, HurtHpNum 40 with ValPer 25 gives 10, and HurtHpNum 7 with
                // ValPer 25 gives 1.75, which becomes 1.
                var backHurt = (int)(ctxAtt.HurtHpNum * (valPer / 100.0f));
                // The damage op is queued against the attacker and resolves later in the game's op
                // processing, not inside this call.
                Game.CacheOp(new BeAttByDaoJianFanShangOp(ctxAtt.Atter, backHurt));

            }
        }
    }

    /// <summary>
    /// 冯塔
    /// </summary>
    public class ChaCabala_FengTa : ChaCabalaBase
    {
        public ChaCabala_FengTa(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            var ctx_Cha = ctx as Ctx_Cha;
            if (ctx_Cha == null)
            {
                return;
            }

            var chaTarget = ctx_Cha.Cha;
            if (chaTarget == null)
            {
                return;
            }

            CardItemInfo monsterInfo = chaTarget.MonsterCard.Info;
            var race = monsterInfo.Race;

            // Only Bird-race characters receive the buff; every other race is ignored.
            if (race == ERace.Bird)
            {
                // The granted skill is built from this skill's CabalaRef, with its id replaced by
                // the buff's ID and its level set to 0.
                var cabala = new CabalaRefData(CabalaRef);
                cabala.SetCabaIdAndLv(ChaBuf_FengTa.ID, 0);
                Game.CacheOp(new ChaGainCabalaOp(ctx_Cha.Cha, cabala, string.Empty));
            }
        }
    }

    /// <summary>
    /// 孤舞
    /// </summary>
    public class ChaCabala_GuWuShiQi : ChaCabalaBase
    {
        public ChaCabala_GuWuShiQi(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            // The trigger notification is queued before any allies are collected, so it appears
            // even when no ally qualifies.
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0));

            // Only characters on this skill's own summoner that hold a Sword skill are buffed.
            var chaList = Summoner.GetChaList(x =>
            {
                return x.GetChaCabala<ChaCabala_Sword>() != null;
            });

            var valPer_Att = CabalaRef.GetPara("ValPer_Att");
            var tval_Dura = CabalaRef.GetPara("Val_Duration");

            foreach (var chaItem in chaList)
            {
                CabalaRefData cabala = new CabalaRefData(CabalaRef);
                // The granted skill's id is this skill's id plus 1000000; an id of 2005, for
                // example, becomes 1002005. Each ally gets its own copy at level 0.
                cabala.SetCabaIdAndLv(cabala.CabalaId + 1000000, 0);
                Game.CacheOp(new ChaGainCabalaOp(chaItem, cabala, string.Empty));
            }
        }
    }

    /// <summary>
    /// 火塔
    /// </summary>
    public class ChaCabala_HuoTa : ChaCabalaBase
    {
        public ChaCabala_HuoTa(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            var ctx_Cha = ctx as Ctx_Cha;
            if (ctx_Cha == null)
            {
                return;
            }

            var chaTarget = ctx_Cha.Cha;
            if (chaTarget == null)
            {
                return;
            }

            CardItemInfo monsterInfo = chaTarget.MonsterCard.Info;
            var race = monsterInfo.Race;

            // Only Mammal-race characters receive the buff; every other race is ignored.
            if (race == ERace.Mammal)
            {
                var cabala = new CabalaRefData(CabalaRef);
                cabala.SetCabaIdAndLv(ChaBuf_HuoTa.ID, 0);
                Game.CacheOp(new ChaGainCabalaOp(ctx_Cha.Cha, cabala, string.Empty));
            }
        }
    }

    /// <summary>
    /// 金刚健世（使用弓箭）
    /// </summary>
    public class ChaCabala_JingGangJianShi : ChaCabalaBase
    {
        public ChaCabala_JingGangJianShi(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0));

            var chaList = Summoner.GetChaList(x =>
            {
                // Only characters on this skill's own summoner that hold a Bow skill are buffed.
                return x.GetChaCabala<ChaCabala_Bow>() != null;
            });

            var valPer_Att = CabalaRef.GetPara("ValPer_Att");
            var tval_Dura = CabalaRef.GetPara("Val_Duration");

            foreach (var chaItem in chaList)
            {
                CabalaRefData cabala = new CabalaRefData(CabalaRef);
                // The id is derived the same way as GuWuShiQi's: this skill's id plus 1000000, at
                // level 0, with a separate copy for each ally.
                cabala.SetCabaIdAndLv(cabala.CabalaId + 1000000, 0);
                Game.CacheOp(new ChaGainCabalaOp(chaItem, cabala, string.Empty));
            }
        }
    }

    /// <summary>
    /// 精华
    /// </summary>
    public class ChaCabala_JingHua : ChaCabalaBase
    {
        /// <summary>
        /// Length of one countdown in speed-time ticks, converted from the configured seconds.
        /// </summary>
        protected int mIntervalPassTime;

        /// <summary>
        /// Ticks left before the next cleanse; each SpeedTimePassedEvent lowers it by one.
        /// </summary>
        protected int mRemainSpassTime;

        public ChaCabala_JingHua(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
            // Subscribes at construction so the periodic cleanse counts down from the moment this
            // skill exists; the handler unsubscribes once the skill is off its character.
            mCha.SpeedTimePassedEvent += OnCha_SpeedTimePassed;
        }

        ~ChaCabala_JingHua()
        {
            mCha.SpeedTimePassedEvent -= OnCha_SpeedTimePassed;
        }

        public override void Run(CtxBase ctx)
        {
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0));

            // Queues a debuff clear for each character in this summoner's list, one op per
            // character.
            var chaList = Summoner.GetChaList(false);
            foreach (var chaItem in chaList)
            {
                Game.CacheOp(new ClearChaDebuffOp(chaItem));
            }
        }
        public override void OnAddToCha()
        {
            base.OnAddToCha();

            // The configured interval in seconds is converted to speed ticks and truncated to an
            // int, and the countdown restarts at its full length each time the skill is added.
            mIntervalPassTime = ((int)ChaCabala_Speed.GetSpeedTimeFromSeconds(CabalaRef.GetPara("Val_Interval").GetTotalVal()));
            mRemainSpassTime = mIntervalPassTime;
        }
        protected virtual void OnCha_SpeedTimePassed()
        {
            // A skill no longer on its character stops listening here: the event holds it, so its
            // finalizer never runs to do so.
            if (!mCha.ChaCabalaList.Contains(this))
            {
                mCha.SpeedTimePassedEvent -= OnCha_SpeedTimePassed;
                return;
            }

            // With an interval of 3, the remaining count goes 3, 2, 1, 0; at 0 Run fires and the
            // count resets to 3. An interval of 0 drops the count to -1 on every tick, so the
            // skill fires every tick.
            mRemainSpassTime--;

            if (mRemainSpassTime <= 0)
            {
                mRemainSpassTime = mIntervalPassTime;
                // Run does not read its context, so the timer can call it with null.
                Run(null);
            }
        }

        public override void InitWithPbData(G_Fight_CabalaData cabaladata)
        {
            base.InitWithPbData(cabaladata);

            // On restore, the interval is recomputed from config and is not read from saved data;
            // only the remaining count comes from the Extend JSON.
            mIntervalPassTime = ((int)ChaCabala_Speed.GetSpeedTimeFromSeconds(CabalaRef.GetPara("Val_Interval").GetTotalVal()));
            var extend = Newtonsoft.Json.JsonConvert.DeserializeObject<JObject>(cabaladata.Extend);

            // If the "RemainSpassTime" key is missing it defaults to 0, so the first tick after
            // restore drops the count to -1 and fires a cleanse at once.
            mRemainSpassTime = extend.GetValue<int>("RemainSpassTime", 0);
        }
    }

    /// <summary>
    /// 空聚
    /// </summary>
    public class ChaCabala_KongJu : ChaCabalaBase
    {
        public ChaCabala_KongJu(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            // The notification is queued even when the shuffle is then blocked by WuWei.
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0));

            var sum = Game.GetOppSummoner(Summoner);
            // A single opposing character holding WuWei prevents the whole opposing side from
            // being shuffled.
            var chaHasWuWei = sum.GetCha(x =>
            {
                return x.GetChaCabala<ChaCabala_WuWei>() != null;
            });

            if (chaHasWuWei != null)
            {
                return;
            }

            ShuffleChaPosesOp shuffleOp = new ShuffleChaPosesOp(sum);

            // The shuffle is not queued directly; it is wrapped in a SchOpToSummonerOp aimed at
            // the opposing summoner.
            SchOpToSummonerOp conditionalOp = new SchOpToSummonerOp(sum, shuffleOp, 8);
            Game.CacheOp(conditionalOp);
        }
    }

    /// <summary>
    /// 魔法
    /// </summary>
    public class ChaCabala_Magic : ChaCabalaBase
    {
        /// <summary>
        /// Maps the caster's position to the opposing positions it may hit, in priority order. Only
        /// B_L, F_C and B_R are keys, so a caster anywhere else never attacks.
        /// </summary>
        private Dictionary<EChaPos, List<EChaPos>> mAttPosDict;

        /// <summary>
        /// Positions whose magic damage is halved unless the caster holds QuanLiYiFu; the
        /// constructor starts it empty.
        /// </summary>
        private List<EChaPos> mHalfAttPosList;

        public ChaCabala_Magic(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
            mAttPosDict = new Dictionary<EChaPos, List<EChaPos>>
            {
                //左边
                {
                    EChaPos.B_L,
                    new List<EChaPos>()
                    {
                        EChaPos.F_L,
                        EChaPos.B_L,
                        EChaPos.F_C,
                        EChaPos.B_C,
                    }
                },
                //中间
                {
                    EChaPos.F_C,
                    new List<EChaPos>()
                    {
                        EChaPos.F_C,
                        EChaPos.B_C,
                    }
                },
                //右边
                {
                    EChaPos.B_R,
                    new List<EChaPos>()
                    {
                        EChaPos.F_R,
                        EChaPos.B_R,
                        EChaPos.F_C,
                        EChaPos.B_C,
                    }
                }
            };

            mHalfAttPosList = new List<EChaPos>();
        }

        public override void Run(CtxBase ctx)
        {
            // A silenced caster (one with the ChenMo buff) skips its attack entirely.
            if (Cha.GetChaCabala<ChaBuf_ChenMo>() != null)
            {
                return;
            }

            if (!mAttPosDict.ContainsKey(Cha.ChaPos))
            {
                return;
            }

            var opp = Game.GetOppSummoner(Summoner);
            var chaPosList = mAttPosDict[Cha.ChaPos];
            ChaEntity attTarget = null;

            //攻击妖灵是否具有嘲讽技能
            attTarget = opp.GetRdChaWithChaoFengSkill();

            //攻击正常目标
            if (attTarget == null)
            {
                // Picks the first living character in list order. For example, a caster at B_L
                // tries the opposing F_L, then B_L, then F_C, then B_C.
                foreach (var chapos in chaPosList)
                {
                    var cha = opp.GetCha(chapos);
                    if (cha != null && cha.Hp > 0)
                    {
                        attTarget = cha;
                        break;
                    }
                }
            }

            var attVal = GetValOfInt("Val");
            bool hasQuanLiYiFu = Cha.GetChaCabala<ChaCabala_QuanLiYiFu>() != null;

            //判断伤害是否需要减半
            if (!hasQuanLiYiFu && mHalfAttPosList.Contains(Cha.ChaPos))
            {
                // Halving keeps at least 1 damage: 5 becomes 2, and 1 becomes 0, which is raised
                // back to 1.
                attVal = Math.Max(1, attVal / 2);
            }

            if (attTarget != null)
            {
                Ctx_Att att = new Ctx_Att();
                // A fresh Ctx_Att goes with the attack op, so each magic attack carries its own
                // context for defensive skills to modify.
                Game.CacheOp(new ChaAttBeganOp(Cha, attTarget, AttackType.Magic, attVal, att));
            }
        }
    }

    /// <summary>
    /// 魔法防谛
    /// </summary>
    public class ChaCabala_MagicDef : ChaCabalaBase
    {
        /// <summary>
        /// Both direct magic and the MoFaJianShe splash are reduced.
        /// </summary>
        private static List<AttackType> VALID_ATT_TYPE_LIST = new List<AttackType>
        {
            AttackType.Magic,
            AttackType.MoFaJianShe
        };

        public ChaCabala_MagicDef(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            var ctxAtt = ctx as Ctx_Att;
            if (ctxAtt == null)
            {
                return;
            }

            var attType = ctxAtt.AttType;
            if (VALID_ATT_TYPE_LIST.Contains(attType))
            {
                var val = (int)GetTotalVal("Val");
                // A flat reduction with a floor of 0: AttNum 10 with Val 4 leaves 6, while AttNum
                // 3 with Val 4 leaves 0 rather than going negative.
                if (ctxAtt.AttNum < val)
                {
                    ctxAtt.AttNum = 0;
                }
                else
                {
                    ctxAtt.AttNum -= val;
                }
            }
        }
    }

    /// <summary>
    /// 魔法护盾
    /// </summary>
    public class ChaCabala_MoFaHuDun : ChaCabalaBase
    {
        public ChaCabala_MoFaHuDun(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            var ctx_Att = ctx as Ctx_Att;
            if (ctx_Att.AttType == AttackType.Magic ||
                ctx_Att.AttType == AttackType.MoFaJianShe)
            {
                var valPer = CabalaRef.GetPara("ValPer").GetTotalVal();
                // A percentage reduction: ValPer 50 turns AttNum 20 into 10. ValPer at or above
                // 100 is clamped so the attack becomes 0 instead of negative.
                ctx_Att.AttNum = (int)(ctx_Att.AttNum * (Math.Max((100 - valPer), 0) / 100.0f));
            }
        }
    }

    /// <summary>
    /// 魔法间射
    /// </summary>
    public class ChaCabala_MoFaJianShe : ChaCabalaBase
    {
        /// <summary>
        /// Maps each board position to its neighbours; every position has an entry, so any struck
        /// character's position resolves to a neighbour list.
        /// </summary>
        private Dictionary<EChaPos, List<EChaPos>> mRoundPosDict;

        public ChaCabala_MoFaJianShe(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
            mRoundPosDict = new Dictionary<EChaPos, List<EChaPos>>
            {
                {
                    EChaPos.F_L,
                    new List<EChaPos>()
                    {
                        EChaPos.F_C,
                        EChaPos.B_L,
                    }
                },
                {
                    EChaPos.F_R,
                    new List<EChaPos>()
                    {
                        EChaPos.F_C,
                        EChaPos.B_R,
                    }
                },
                {
                    EChaPos.F_C,
                    new List<EChaPos>()
                    {
                        EChaPos.F_L,
                        EChaPos.F_R,
                        EChaPos.B_C,
                    }
                },
                {
                    EChaPos.B_L,
                    new List<EChaPos>()
                    {
                        EChaPos.F_L,
                        EChaPos.B_C,
                    }
                },
                {
                    EChaPos.B_R,
                    new List<EChaPos>()
                    {
                        EChaPos.F_R,
                        EChaPos.B_C,
                    }
                },
                {
                    EChaPos.B_C,
                    new List<EChaPos>()
                    {
                        EChaPos.F_C,
                        EChaPos.B_L,
                        EChaPos.B_R,
                    }
                },

            };
        }

        public override void Run(CtxBase ctx)
        {
            var ctx_Att = ctx as Ctx_Att;
            // Only attacks of type Magic splash; other attack types, MoFaJianShe included, do not.
            if (ctx_Att.AttType != AttackType.Magic)
            {
                return;
            }

            var beatter = ctx_Att.BeAtter;
            var opp = Game.GetOppSummoner(Summoner);
            // Neighbours are found from the struck character's position, and the opposing
            // summoner's characters standing on them are collected.
            var posList = mRoundPosDict[beatter.ChaPos];

            var beIgnoreList = opp.GetChaList(x =>
            {
                return posList.Contains(x.ChaPos);
            });

            var valPer_Att = CabalaRef.GetPara("ValPer_Att");
            // Splash damage is a percentage of the attack's AttNum at the time this runs. AttNum
            // 20 with ValPer_Att 50 deals 10 to each neighbour; a result truncated to 0 queues
            // nothing.
            var attVal = (int)(ctx_Att.AttNum * (valPer_Att.GetTotalVal() / 100.0f));

            if (attVal > 0)
            {
                foreach (var beigno in beIgnoreList)
                {
                    Game.CacheOp(new BeAttByMoFaJianSheOp(beigno, attVal));
                }
            }
        }
    }
    /// <summary>
    /// 魔法免疫
    /// </summary>
    public class ChaCabala_MoFaMianYi : ChaCabalaBase
    {
        public ChaCabala_MoFaMianYi(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            var ctxAtt = ctx as Ctx_Att;
            if (ctxAtt == null)
            {
                return;
            }

            var atkType = ctxAtt.AttType;
            if (atkType == AttackType.Magic ||
                atkType == AttackType.MoFaJianShe)
            {
                Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0.5f));
                // Both direct magic and splash are fully cancelled by setting AttNum to 0, which
                // any later handler on this context will see.
                ctxAtt.AttNum = 0;
            }
        }
    }

    /// <summary>
    /// 木塔
    /// </summary>
    public class ChaCabala_MuTa : ChaPassitiveCabalaBase
    {
        public ChaCabala_MuTa(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public void Process(ChaCabalaBase chaCaba)
        {
            ERace race = chaCaba.Cha.MonsterCard.Info.Race;
            if (race == ERace.Bird)
            {

            }
        }


    }

    /// <summary>
    /// 物理防谛
    /// </summary>
    public class ChaCabala_PhyDef : ChaCabalaBase
    {
        /// <summary>
        /// Only physical attacks, sword and bow, are covered.
        /// </summary>
        private static List<AttackType> VALID_ATT_TYPE_LIST = new List<AttackType>
        {
            AttackType.Sword,
            AttackType.Bow
        };

        public ChaCabala_PhyDef(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            var ctxAtt = ctx as Ctx_Att;
            if (ctxAtt == null)
            {
                return;
            }

            var attType = ctxAtt.AttType;
            if (VALID_ATT_TYPE_LIST.Contains(attType))
            {
                var val = (int)GetValOfInt("Val");
                // Defence is added to DefNum instead of lowering AttNum, so it stacks with any
                // other skill that also adds to DefNum.
                ctxAtt.DefNum += val;
            }
        }
    }

    /// <summary>
    /// 权利义务
    /// </summary>
    public class ChaCabala_QuanLiYiFu : ChaPassitiveCabalaBase
    {
        /// <summary>
        /// Has no behaviour of its own; Magic's Run checks for it on the caster to skip damage
        /// halving.
        /// </summary>
        public ChaCabala_QuanLiYiFu(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }
    }

    /// <summary>
    /// 全体治疗
    /// </summary>
    public class ChaCabala_QuanTiZhiLiao : ChaCabala_ZhiLiao
    {
        public ChaCabala_QuanTiZhiLiao(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        public override void Run(CtxBase ctx)
        {
            // A silenced caster heals no one and sends no trigger notification.
            if (Cha.GetChaCabala<ChaBuf_ChenMo>() != null)
            {
                return;
            }

            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0));

            // Only own-side characters below full HP are healed, not one at 0 Hp, which is dead.
            var chas = Summoner.GetChaList(x =>
            {
                // Only living characters on this skill's own summoner who are below MaxHp are
                // healed.
                return x.Hp > 0 && x.Hp < x.MaxHp;
            });

            foreach (var chatemp in chas)
            {
                // The amount is read for each target, and the MuTa buff is looked up on the
                // caster, not on the target, so every target gets the same adjusted amount.
                var val = (int)CabalaRef.GetPara("Val_Hp").GetTotalVal();
                var chaBuf = Cha.GetChaCabala<ChaBuf_MuTa>();
                if (chaBuf != null)
                {
                    val = chaBuf.GetVal_Cure(val);
                }

                // The heal is passed to ChangeChaHpOp as a positive HP change, with this skill's
                // class name as its source label.
                Game.CacheOp(new ChangeChaHpOp(chatemp, val, this.GetType().Name));
            }
        }
    }

    /// <summary>
    /// 蠕动
    /// </summary>
    public class ChaCabala_Rd : ChaCabalaBase
    {
        private List<EChaPos> mAttPosList;

        public ChaCabala_Rd(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
            mAttPosList = new List<EChaPos> { EChaPos.F_L, EChaPos.F_C, EChaPos.F_R, EChaPos.B_L, EChaPos.B_R };
        }

        public override void Run(CtxBase ctx)
        {
            var opp = Game.GetOppSummoner(Summoner);

            // The attack goes to the opposing character with the lowest HP.
            var chaAttTarget = opp.GetCha_MinHp();
            var val = GetValOfInt("Val");

            if (chaAttTarget == null)
            {
                // When GetCha_MinHp finds no one, the attack falls back to the opposing king at
                // half damage with a minimum of 1: Val 9 becomes 4, and Val 1 stays 1.
                chaAttTarget = opp.KingCha;
                val = Math.Max(1, val / 2);
            }

            // The king can also be null, in which case no attack is queued.
            if (chaAttTarget != null)
            {
                Ctx_Att att = new Ctx_Att();
                Game.CacheOp(new ChaAttBeganOp(Cha, chaAttTarget, AttackType.Rd, val, att));
            }
        }
    }
}
