/*
 * Defines combat skills. Each one belongs to a single character, and its Run method reacts to a
 * context object by queuing operations through Game.CacheOp rather than changing fight state
 * itself. Most skills follow one pattern: queue a trigger notice, pick targets from their own or
 * the opposing summoner's character list, then queue hp changes, death checks or the gain of a
 * buff built from a new CabalaRefData made from this skill's data. ChaCabala_Speed converts
 * seconds to ticks at a fixed rate and keeps a countdown of ticks, and ChaCabala_ZhiLiao uses the
 * same conversion to time a periodic heal. Both of those restore their countdown from the JSON
 * Extend field of saved fight data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Server.CardMagic.Fight.GameLogic;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Configs.CardMagic;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Acme.Protoes;
using Acme.Server.Common.Extend;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    /// <summary>
    /// 苍蝇
    /// </summary>
    public class ChaCabala_WuWei : ChaPassitiveCabalaBase
    {
        public ChaCabala_WuWei(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// Declared static and new, this ID hides the one inherited through ChaPassitiveCabalaBase,
        /// so code reading ChaCabala_WuWei.ID gets this value.
        /// </summary>
        public static new int ID { get { return 2000016; } }
    }

    /// <summary>
    /// 文医
    /// </summary>
    public class ChaCabala_WenYi : ChaCabalaBase
    {
        public ChaCabala_WenYi(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// The notice is queued first. Then every opposing character that carries a ChaCabala_Sword
        /// or a ChaCabala_Bow gains one derived skill each, except those that carry
        /// ChaCabala_BaiCao.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            this.Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0));
            SummonerEntity oppSum = this.Game.GetOppSummoner(Summoner);
            List<ChaEntity> oppSumCha_SWBJ = oppSum.GetChaList((x) => { return x.GetChaCabala<ChaCabala_Sword>() != null
                                                                        || x.GetChaCabala<ChaCabala_Bow>() != null; });
            CabaValOrgExObj para_vpr = this.CabalaRef.GetPara("ValPer_Att");
            CabaValOrgExObj para_vd = this.CabalaRef.GetPara("Val_Duration");
            foreach (ChaEntity cha in oppSumCha_SWBJ)
            {
                if (cha.GetChaCabala<ChaCabala_BaiCao>() != null) //百草不中计
                    continue;

                // A new CabalaRefData is built for each target before its id is changed, so
                // SetCabaIdAndLv acts on that object and not on this.CabalaRef. The new id is this
                // skill's id plus 1000000 at level 0, so for example 2000050 becomes 3000050.
                CabalaRefData cabalaref = new CabalaRefData(this.CabalaRef);
                cabalaref.SetCabaIdAndLv(cabalaref.CabalaId + 1000000, 0);
                this.Game.CacheOp(new ChaGainCabalaOp(cha, cabalaref, string.Empty));
            }
        }
    }

    /// <summary>
    /// 吸血攻坚
    /// </summary>
    public class ChaCabala_XiXueGongJian : ChaCabalaBase
    {
        public ChaCabala_XiXueGongJian(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// Only attack contexts count. The heal is ValPer percent of the hp the attack removed,
        /// truncated toward zero. HurtHpNum 37 with ValPer 20 gives (int)(37 * 0.2) = 7 hp to this
        /// character. When the result truncates to 0, nothing is queued.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            Ctx_Att ctx_att = ctx as Ctx_Att;
            if (ctx_att == null)
                return;

            float valper = this.GetTotalVal("ValPer");
            int extraHp = (int)(ctx_att.HurtHpNum * (valper / 100.0f));
            if (extraHp > 0)
            {
                this.Game.CacheOp(new ChangeChaHpOp(Cha, extraHp, this.GetType().Name));
            }
        }
    }

    /// <summary>
    /// 治疗
    /// </summary>
    public class ChaCabala_ZhiLiao : ChaCabalaBase
    {
        /// <summary>
        /// 行动速度阶段
        /// </summary>
        protected int mIntervalPassTime;

        /// <summary>
        /// 剩余的更行动时间
        /// </summary>
        protected int mRemainSpassTime;

        /// <summary>
        /// Every instance listens to its character's speed ticks from construction onward, and
        /// OnCha_SpeedTimePassed turns those ticks into periodic heals.
        /// </summary>
        public ChaCabala_ZhiLiao(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
            this.mCha.SpeedTimePassedEvent += OnCha_SpeedTimePassed;
        }

        ~ChaCabala_ZhiLiao()
        {
            this.mCha.SpeedTimePassedEvent -= OnCha_SpeedTimePassed;
        }

        /// <summary>
        /// A character carrying ChaBuf_ChenMo skips the whole run, including the notice.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            if (this.Cha.GetChaCabala<ChaBuf_ChenMo>() != null)
                return;

            this.Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0));

            ChaEntity tar = null;
            List<ChaEntity> allCha = this.Summoner.GetChaList(false);
            foreach (ChaEntity cha in allCha)
            {//目标选择：治疗血量最低的兵种
                // Only wounded allies qualify, not one at 0 Hp, which is dead. Among them the
                // lowest absolute Hp wins, and on a tie the one earlier in the list is kept. If
                // nobody is wounded, no heal happens, but the notification has already been sent.
                if (cha.Hp > 0 && cha.Hp < cha.MaxHp)
                {
                    if (tar == null || cha.Hp < tar.Hp)
                        tar = cha;
                }
            }

            if (tar != null)
            {
                // The base heal is Val_Hp truncated to an int. If the healer carries ChaBuf_MuTa,
                // GetVal_Cure replaces it.
                int val_hp = (int)this.CabalaRef.GetPara("Val_Hp").GetTotalVal();
                //慕塔
                ChaBuf_MuTa cab_mt = this.Cha.GetChaCabala<ChaBuf_MuTa>();
                if (cab_mt != null)
                {
                    val_hp = cab_mt.GetVal_Cure(val_hp);
                }

                // A positive amount is passed to ChangeChaHpOp, so the chosen ally gains hp.
                this.Game.CacheOp(new ChangeChaHpOp(tar, val_hp, this.GetType().Name));
            }
        }

        public override void OnAddToCha()
        {
            base.OnAddToCha();
            // The interval in ticks is Val_Interval seconds times the conversion rate of 10, so
            // 3.5 s gives 35. The countdown starts full, so the first heal comes one whole
            // interval after the skill is added.
            this.mIntervalPassTime = (int)ChaCabala_Speed.GetSpeedTimeFromSeconds(this.CabalaRef.GetPara("Val_Interval").GetTotalVal());
            this.mRemainSpassTime = this.mIntervalPassTime;
        }

        protected virtual void OnCha_SpeedTimePassed()
        {
            // A skill no longer on its character stops listening here: the event holds it, so its
            // finalizer never runs to do so.
            if (!this.mCha.ChaCabalaList.Contains(this))
            {
                this.mCha.SpeedTimePassedEvent -= OnCha_SpeedTimePassed;
                return;
            }

            // Each speed event removes one tick. At 0 or below, the countdown is refilled before
            // Run, so heals stay one full interval apart: with an interval of 35, every 35th event
            // heals.
            this.mRemainSpassTime--;
            if (this.mRemainSpassTime <= 0)
            {
                this.mRemainSpassTime = this.mIntervalPassTime;
                // No context is passed because the heal reads none.
                this.Run(null);
            }
        }

        /// <summary>
        /// Restoring recomputes the interval from config but takes the remaining count from the
        /// Extend JSON, with 0 as the fallback. A save without that key therefore drops to -1 on
        /// the next tick and heals at once.
        /// </summary>
        public override void InitWithPbData(G_Fight_CabalaData cabaladata)
        {
            base.InitWithPbData(cabaladata);
            this.mIntervalPassTime = (int)ChaCabala_Speed.GetSpeedTimeFromSeconds(this.CabalaRef.GetPara("Val_Interval").GetTotalVal());
            var jo = Newtonsoft.Json.JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JObject>(cabaladata.Extend);
            this.mRemainSpassTime = jo.GetValue<int>("RemainSpassTime", 0);
        }
    }

    /// <summary>
    /// 全体陈没
    /// </summary>
    public class KingCabala_QuanTiChenMo : ChaCabalaBase
    {

        public KingCabala_QuanTiChenMo(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// Every character returned by the opposing summoner's list gets a ChaBuf_ChenMo, built
        /// from a new CabalaRefData whose id is set to ChaBuf_ChenMo.ID at level 0.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            this.Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0));

            SummonerEntity oppSum = this.Game.GetOppSummoner(Summoner);
            List<ChaEntity> chas = oppSum.GetChaList(false);
            foreach (ChaEntity cha in chas)
            {
                CabalaRefData cabalaref = new CabalaRefData(this.CabalaRef);
                cabalaref.SetCabaIdAndLv(ChaBuf_ChenMo.ID, 0);
                this.Game.CacheOp(new ChaGainCabalaOp(cha, cabalaref, string.Empty));
            }
        }
    }

    /// <summary>
    /// 力量法则
    /// </summary>
    public class KingCabala_LiLiangFaZe : ChaCabalaBase
    {

        public KingCabala_LiLiangFaZe(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// The target comes from the king-skill context's ToTarId. A missing or dead target ends
        /// the run before the notice, so nothing is shown for it.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            Ctx_KingCabala ctx_king = ctx as Ctx_KingCabala;
            ChaEntity tar = this.Game.GetCha(ctx_king.ToTarId);
            if (tar == null || tar.Hp <= 0)
                return;

            this.Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0));

            CabalaRefData cabalaref = new CabalaRefData(this.CabalaRef);
            cabalaref.SetCabaIdAndLv(ChaBuf_LiLiang.ID, 0);
            this.Game.CacheOp(new ChaGainCabalaOp(tar, cabalaref, string.Empty));
        }
    }

    /// <summary>
    /// 净化
    /// </summary>
    public class KingCabala_JingHua : ChaCabalaBase
    {
        public KingCabala_JingHua(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// After the notice, one ClearChaDebuffOp is queued for each character in the own
        /// summoner's list.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            this.Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0));

            List<ChaEntity> chas = this.Summoner.GetChaList(false);
            foreach (ChaEntity cha in chas)
            {
                this.Game.CacheOp(new ClearChaDebuffOp(cha));
            }
        }
    }

    /// <summary>
    /// 单体伤害
    /// </summary>
    public class KingCabala_DanTiShangHai : ChaCabalaBase
    {
        public KingCabala_DanTiShangHai(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// Unlike KingCabala_LiLiangFaZe, this queues the notice before checking the target, so the
        /// notice is sent even when the target is missing or dead.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            this.Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0f));

            Ctx_KingCabala ctx_kingc = ctx as Ctx_KingCabala;
            ChaEntity tar = this.Game.GetCha(ctx_kingc.ToTarId);
            if (tar == null || tar.Hp <= 0)
                return;

            // Damage is Val, or KingVal when the caster is a king. It is negated for the hp
            // change, so Val 120 queues -120.
            bool isKing = this.Cha.IsKing();
            int val = (int)this.CabalaRef.GetPara("Val").GetTotalVal();
            if (isKing) val = (int)this.CabalaRef.GetPara("KingVal").GetTotalVal();
            int hp = -val;
            this.Game.CacheOp(new ChangeChaHpOp(tar, hp, this.GetType().Name));
            // The death check follows the hp change in the queue and carries a new, empty Ctx_Att
            // instead of the incoming context.
            this.Game.CacheOp(new CheckDieOp(tar, new Ctx_Att()));
        }
    }

    /// <summary>
    /// 圖牘千秋
    /// </summary>
    public class ChaCabala_TuDu : ChaCabalaBase
    {
        public ChaCabala_TuDu(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// The attacked character (BeAtter) gains the skill whose id is this one's plus 1000000.
        /// Targets with ChaCabala_BaiCao are rejected before CheckTrigger is called, so no trigger
        /// check is made for them.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            Ctx_Att ctx_att = ctx as Ctx_Att;
            if (ctx_att == null)
                return;

            ChaEntity cha = ctx_att.BeAtter;
            if (cha.GetChaCabala<ChaCabala_BaiCao>() != null)
                return;

            if (!this.CheckTrigger())
                return;

            CabalaRefData cabalaref = new CabalaRefData(this.CabalaRef);
            cabalaref.SetCabaIdAndLv(cabalaref.CabalaId + 1000000, 0);
            this.Game.CacheOp(new ChaGainCabalaOp(ctx_att.BeAtter, cabalaref, string.Empty));
        }
    }

    /// <summary>
    /// 天雷
    /// </summary>
    public class ChaCabala_TianLei : ChaCabalaBase
    {
        public ChaCabala_TianLei(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// Characters from every summoner go into one pool. Two indexes are then drawn with
        /// replacement, so the same character can be picked twice and receive both effects.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            this.Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(this.Cha, this, 0));

            List<ChaEntity> tars = new List<ChaEntity>();
            List<ChaEntity> allTars = new List<ChaEntity>();
            foreach (SummonerEntity sum in this.Game.SummonerList)
            {
                allTars.AddRange(sum.GetChaList(true));
            }
            for (int i = 0; i < 2; i++)
            {
                int index = Game.Rd.Next(0, allTars.Count);
                tars.Add(allTars[index]);
            }

            foreach (ChaEntity cha in tars)
            {
                // A picked king gains 100 hp, and any other picked character loses 9999. Each pick
                // is followed by a death check that gets the incoming context cast with as, which
                // is null when that context is not a Ctx_Att.
                ChangeChaHpOp hpop = new ChangeChaHpOp(cha, cha.IsKing() ? 100 : -9999, this.GetType().Name);
                this.Game.CacheOp(hpop);
                this.Game.CacheOp(new CheckDieOp(cha, ctx as Ctx_Att));
            }
        }
    }

    /// <summary>
    /// 吼叫
    /// </summary>
    public class ChaCabala_Speed : ChaCabalaBase
    {
        /// <summary>
        /// Ticks per second for every conversion in this class. ChaCabala_ZhiLiao also converts its
        /// interval through GetSpeedTimeFromSeconds.
        /// </summary>
        static int Rate_SpeetTime_Second = 10;

        /// <summary>
        /// Ticks left in the countdown. It holds 10 until ResetSpeedTime or saved data sets it.
        /// </summary>
        private float mRemainSpeedTime = 10.0f;

        public ChaCabala_Speed(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        public float RemainSpeedTime
        {
            get
            {
                return this.mRemainSpeedTime;
            }
        }

        ~ChaCabala_Speed()
        {
            CabaValOrgExObj orgex = this.mCabalaRef.GetPara("Val");
            orgex.ValueChangedEvent -= this.OnSpeedValChanged;
        }

        /// <summary>
        /// Unless the character carries ChaBuf_YunXuan, the action start goes straight into the
        /// looper's waiting list instead of through CacheOp. DecCabalaRound runs whether or not the
        /// action was queued.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            if (this.Cha.GetChaCabala<ChaBuf_YunXuan>() == null)
                this.Game.ExeLooper.AddToWaitingOp(new ChaActionBeganOp(this.Cha));

            this.Cha.DecCabalaRound();
        }

        /// <summary>
        /// Removes one tick. Nothing here refills the countdown or acts when it reaches zero.
        /// </summary>
        public void PassSpeedTime()
        {
            this.mRemainSpeedTime--;
        }

        /// <summary>
        /// Refills the countdown from the current Val seconds, so 2.5 s gives 25 ticks.
        /// </summary>
        public void ResetSpeedTime()
        {
            CabaValOrgExObj orgex = this.mCabalaRef.GetPara("Val");
            this.mRemainSpeedTime = GetSpeedTimeFromSeconds(orgex.GetTotalVal());
        }

        /// <summary>
        /// Keeps the countdown proportional when Val changes. The offset is the change in seconds,
        /// so the old value is new minus offset, and the remaining ticks are scaled by new over
        /// old. For example, Val rising from 4 to 6 (offset 2) gives 40 and 60 ticks, a rate of
        /// 1.5, so 12 remaining ticks become 18.
        /// </summary>
        void OnSpeedValChanged(CabaValOrgExObj orgex,float offset)
        {
            float newSec = orgex.GetTotalVal();
            float oldSec = newSec - offset;
            float oldSpeedTime = GetSpeedTimeFromSeconds(oldSec);
            float newSpeedTime = GetSpeedTimeFromSeconds(newSec);
            float normRate = newSpeedTime / oldSpeedTime;

            this.mRemainSpeedTime *= normRate;
        }

        public static float GetSpeedTimeFromSeconds(float secs)
        {//将以秒为单位的速度时间转换为以tick为单位的
            return secs * Rate_SpeetTime_Second;
        }

        /// <summary>
        /// The inverse of GetSpeedTimeFromSeconds, so 25 ticks give 2.5 s.
        /// </summary>
        public static float GetSecondsFromSpeedTime(float speedTime)
        {//将以tick为单位的速度时间转换为以秒为单位的
            return speedTime / Rate_SpeetTime_Second;
        }

        public override void InitWithPbData(G_Fight_CabalaData cabaladata)
        {
            base.InitWithPbData(cabaladata);
            // A saved countdown is restored over the full interval; without one the full interval stays.
            ResetSpeedTime();
            var jo = Newtonsoft.Json.JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JObject>(cabaladata.Extend);
            this.mRemainSpeedTime = jo.GetValue<float>("RemainSpeedTime", this.mRemainSpeedTime);

            CabaValOrgExObj orgex = this.mCabalaRef.GetPara("Val");
            orgex.ValueChangedEvent -= this.OnSpeedValChanged;//先取消一下事件处理，再添加，确保调用OnSpeedValChanged函数的机会
            orgex.ValueChangedEvent += this.OnSpeedValChanged;
        }
    }

    /// <summary>
    /// 无理虎盾
    /// </summary>
    public class ChaCabala_WuLiHuDun : ChaCabalaBase
    {
        public ChaCabala_WuLiHuDun(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// Bow and sword attack numbers are reduced in place by ValPer percent. The factor is
        /// clamped at 0, so AttNum 40 with ValPer 25 becomes (int)(40 * 0.75) = 30, and ValPer 120
        /// makes it 0.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            Ctx_Att ctx_att = ctx as Ctx_Att;
            if (ctx_att.AttType == AttackType.Bow ||
                ctx_att.AttType == AttackType.Sword)
            {
                float valper = this.CabalaRef.GetPara("ValPer").GetTotalVal();
                ctx_att.AttNum = (int)(ctx_att.AttNum * (Math.Max((100.0f - valper), 0) / 100.0f));
            }
        }
    }

    /// <summary>
    /// 击晕
    /// </summary>
    public class ChaCabala_YunXuan : ChaCabalaBase
    {
        List<EChaPos> mAttPosList = null;

        public ChaCabala_YunXuan(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
            this.mAttPosList = new List<EChaPos>();
            this.mAttPosList.Add(EChaPos.F_L);
            this.mAttPosList.Add(EChaPos.F_C);
            this.mAttPosList.Add(EChaPos.F_R);
            this.mAttPosList.Add(EChaPos.B_L);
            this.mAttPosList.Add(EChaPos.B_R);
        }

        /// <summary>
        /// Only sword attacks can stun. An existing ChaBuf_YunXuan that has not expired blocks a
        /// new one. An expired one lets a new stun be tried, with ValPer passed to CheckTrigger.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            Ctx_Att ctx_att = ctx as Ctx_Att;
            if (ctx_att == null)
                return;

            if (ctx_att.AttType == AttackType.Sword)
            {//触发晕眩条件
                ChaBuf_YunXuan yunxuan = ctx_att.BeAtter.GetChaCabala<ChaBuf_YunXuan>();
                if (yunxuan != null && !yunxuan.ExpireCondi.CheckIsExpire())//已有晕眩效果，未结束，不能再加了
                    return;

                if (this.CheckTrigger(this.CabalaRef.GetPara("ValPer").GetTotalVal()))
                {
                    // The stun is built from a new CabalaRefData whose id is set to
                    // ChaBuf_YunXuan.ID at level 0, and it goes onto the attacked character.
                    CabalaRefData cabalaref = new CabalaRefData(this.CabalaRef);
                    cabalaref.SetCabaIdAndLv(ChaBuf_YunXuan.ID, 0);
                    this.Game.CacheOp(new ChaGainCabalaOp(ctx_att.BeAtter, cabalaref, string.Empty));
                }
            }
        }
    }

    /// <summary>
    /// 戈斗王者
    /// </summary>
    public class ChaCabala_WangZhe_GeDouWangZhe : ChaCabala_WangZheBase
    {
        public ChaCabala_WangZhe_GeDouWangZhe(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// Each subclass only picks which buff id the base class gives to the king and later takes
        /// away.
        /// </summary>
        protected override int GetBufId()
        {
            return ChaBuf_WangZhe_GeDouWangZhe.ID;
        }
    }

    /// <summary>
    /// 昆虫天下（小升）
    /// </summary>
    public class ChaCabala_WangZhe_KunChongTianXia : ChaCabala_WangZheBase
    {
        public ChaCabala_WangZhe_KunChongTianXia(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        protected override int GetBufId()
        {
            return ChaBuf_WangZhe_KunChongTianXia.ID;
        }
    }

    /// <summary>
    /// 水中霸主
    /// </summary>
    public class ChaCabala_WangZhe_ShuiZhongBaZhu : ChaCabala_WangZheBase
    {
        public ChaCabala_WangZhe_ShuiZhongBaZhu(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        protected override int GetBufId()
        {
            return ChaBuf_WangZhe_ShuiZhongBaZhu.ID;
        }
    }

    /// <summary>
    /// 羽风之王
    /// </summary>
    public class ChaCabala_WangZhe_YuFengZhiWang : ChaCabala_WangZheBase
    {
        public ChaCabala_WangZhe_YuFengZhiWang(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        protected override int GetBufId()
        {
            return ChaBuf_WangZhe_YuFengZhiWang.ID;
        }
    }

    /// <summary>
    /// 王者
    /// </summary>
    public abstract class ChaCabala_WangZheBase : ChaCabalaBase
    {
        public ChaCabala_WangZheBase(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// Gives the own summoner's king a buff whose id comes from GetBufId, tagged with this
        /// skill's AutoId as a string so that OnChaDie can find the exact buff this instance
        /// granted.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            this.Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0));
            ChaEntity king = this.Summoner.KingCha;
            CabalaRefData cabalaref = new CabalaRefData(this.CabalaRef);
            cabalaref.SetCabaIdAndLv(this.GetBufId(), 0);
            this.Game.CacheOp(new ChaGainCabalaOp(king, cabalaref, this.AutoId.ToString()));
        }

        public override void OnChaDie()
        {
            base.OnChaDie();
            ChaEntity king = this.Summoner.KingCha;
            int bufId = this.GetBufId();
            string srcTag = this.AutoId.ToString();
            // The match uses both tag and id. Buffs granted by other instances, or other buffs
            // from this one, stay on the king. If none matches, nothing is removed.
            ChaCabalaBase cab_bw = king.GetChaCabala((x) => { return x.SrcTag == srcTag && x.Info.Id == bufId; });
            if (cab_bw != null)
            {
                king.RmChaCabalaList(new List<ChaCabalaBase> { cab_bw });
            }
        }

        /// <summary>
        /// The default id is the same one ChaCabala_WangZhe_GeDouWangZhe returns.
        /// </summary>
        protected virtual int GetBufId()
        {
            return ChaBuf_WangZhe_GeDouWangZhe.ID;
        }
    }


    /// <summary>
    /// 屠大随机.
    /// </summary>
    public class ChaCabala_Sword : ChaCabalaBase
    {
        Dictionary<EChaPos, List<EChaPos>> mAttPosDict = null;
        List<EChaPos> mHalfAttPosList = null;

        public ChaCabala_Sword(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
            this.mAttPosDict = new Dictionary<EChaPos, List<EChaPos>>
            {
                { (EChaPos)11, new List<EChaPos>{ EChaPos.F_L, EChaPos.B_L, EChaPos.F_C, EChaPos.B_C } },
                { (EChaPos)12, new List<EChaPos>{ EChaPos.F_C, EChaPos.B_C } },
                { (EChaPos)13, new List<EChaPos>{ EChaPos.F_R, EChaPos.B_R, EChaPos.F_C, EChaPos.B_C } },
            };

            this.mHalfAttPosList = new List<EChaPos> { };
        }

        /// <summary>
        /// Only characters standing on a position that is a key of mAttPosDict attack. Any other
        /// position returns before a target is sought.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            EChaPos attPos = Cha.ChaPos;
            if (!this.mAttPosDict.ContainsKey(attPos))
                return;

            SummonerEntity oppSum = this.Game.GetOppSummoner(Summoner);
            List<EChaPos> tarPosList = this.mAttPosDict[attPos];

            ChaEntity tarCha = null;
            //嘲讽概率
            tarCha = oppSum.GetRdChaWithChaoFengSkill();

            // If no taunting character was returned, the first living opposing character in the
            // list order for this position is taken. For (EChaPos)12, F_C is tried before B_C.
            if (tarCha == null)
            {
                foreach (EChaPos pos in tarPosList)
                {
                    ChaEntity cha = oppSum.GetCha(pos);
                    if (cha != null && cha.Hp > 0)
                    {
                        tarCha = cha;
                        break;
                    }
                }
            }

            int Attnum = this.GetValOfInt("Val");

            //权利义务技能会抵消攻击力减半效果
            bool isQLYW = this.Cha.GetChaCabala<ChaCabala_QuanLiYiFu>() != null;
            if (!isQLYW && this.mHalfAttPosList.Contains(Cha.ChaPos))
            {
                Attnum = Math.Max(1, Attnum / 2);
            }

            // When neither a taunting character nor a living one in the listed positions is found,
            // no attack is queued.
            if (tarCha != null)
            {
                Ctx_Att ctxAtt = new Ctx_Att();
                // Each attack gets its own new Ctx_Att, passed along with the sword attack type
                // and the attack number.
                this.Game.CacheOp(new ChaAttBeganOp(this.Cha, tarCha, AttackType.Sword, Attnum, ctxAtt));
            }
        }
    }

    /// <summary>
    /// 闪避
    /// </summary>
    public class ChaCabala_ShanBi : ChaCabalaBase
    {
        List<EChaPos> mAttPosList = null;
        public ChaCabala_ShanBi(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
            this.mAttPosList = new List<EChaPos>();
            this.mAttPosList.Add(EChaPos.F_L);
            this.mAttPosList.Add(EChaPos.F_C);
            this.mAttPosList.Add(EChaPos.F_R);
            this.mAttPosList.Add(EChaPos.B_L);
            this.mAttPosList.Add(EChaPos.B_R);
        }

        /// <summary>
        /// Dodge applies to bow and sword attacks. Next(0, 100) yields 0 to 99 and the test is
        /// &lt;=, so ValPer 30 dodges on 31 of the 100 values, and ValPer 99 or more dodges every
        /// time.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            Ctx_Att ctx_att = ctx as Ctx_Att;
            if (ctx_att == null)
                return;
            if (ctx_att.AttType == AttackType.Bow || ctx_att.AttType == AttackType.Sword)
            {//触发闪避条件

                float valper = this.CabalaRef.GetPara("ValPer").GetTotalVal();
                {
                    int index = this.Game.Rd.Next(0, 100);
                    if (index <= valper)
                    {
                        // On a dodge, a notice is queued with 0.5f and the shared attack context
                        // is marked as not hit.
                        this.Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this, 0.5f));
                        ctx_att.IsHitted = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 水塔
    /// </summary>
    public class ChaCabala_ShuiTa : ChaCabalaBase
    {
        public ChaCabala_ShuiTa(ChaEntity cha, CabalaRefData refInfo) : base(cha, refInfo)
        {
        }

        /// <summary>
        /// Needs a character context with a non-null character. Only characters whose monster card
        /// race is ERace.Fish gain ChaBuf_ShuiTa, built from a new CabalaRefData whose id is set to
        /// ChaBuf_ShuiTa.ID.
        /// </summary>
        public override void Run(CtxBase ctx)
        {
            Ctx_Cha ctx_cha = ctx as Ctx_Cha;
            if (ctx_cha == null)
                return;
            ChaEntity cha = ctx_cha.Cha;
            if (cha == null)
                return;
            if (cha.MonsterCard.Info.Race == ERace.Fish)
            {
                CabalaRefData cabalaref = new CabalaRefData(this.CabalaRef);
                cabalaref.SetCabaIdAndLv(ChaBuf_ShuiTa.ID, 0);
                this.Game.CacheOp(new ChaGainCabalaOp(ctx_cha.Cha, cabalaref, string.Empty));
            }
        }
    }
}
