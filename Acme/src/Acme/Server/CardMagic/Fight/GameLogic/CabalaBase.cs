/*
 * Base for cabala effects in a fight. Each instance ties a Game to one cabala config row and to
 * its own CabalaRefData of per-parameter values. The constructor looks up CabalaInfo by id, takes
 * its Probability as the trigger chance and assigns a negated AutoId from the game. Subclasses
 * implement Run and use CheckTrigger to roll the chance. Expiry counts generic duration while the
 * Tag is empty and rounds while the Tag is "ROUND".
 */
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.Common;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    public abstract class CabalaBase
    {
        protected Game mGame;
        protected int mAutoId = 0;
        protected string mSrcTag = string.Empty;
        public CabalaBase(Game game, CabalaRefData refInfo)
        {
            this.mGame = game;
            this.mAutoId = GenAutoId();

            // CabalaId must exist in CabalaCfgCollection, because mInfo is dereferenced on the
            // next line and is read again later by TriggerWeight.
            mInfo = CabalaCfgCollection.Instance.GetCfgRow(refInfo.CabalaId);
            this.mProbablility = mInfo.Probability;

            // The passed refInfo is wrapped in a new CabalaRefData instead of being kept directly.
            this.mCabalaRef = new CabalaRefData(refInfo);
        }

        public Game Game
        {
            get { return mGame; }
        }

        public int AutoId
        {
            get { return mAutoId; }
        }

        protected CabalaInfo mInfo;
        public CabalaInfo Info
        {
            get { return this.mInfo; }
        }

        public int TriggerWeight
        {
            get { return this.mInfo.TriggerWeight; }
        }

        public string SrcTag
        {
            get { return mSrcTag; }
            set { mSrcTag = value; }
        }

        protected CabalaRefData mCabalaRef;
        public CabalaRefData CabalaRef
        {
            get { return mCabalaRef; }
        }

        #region 概率触发

        protected int mProbablility = 100;

        public abstract  void Run(CtxBase ctx);

        protected virtual bool CheckTrigger()
        {
            if (mProbablility >= 100)
            {
                return true;
            }

            // Below 100, the integer chance is rolled through the float overload; for example, 30
            // becomes 30f.
            return CheckTrigger((float)mProbablility);
        }

        protected bool CheckTrigger(float percent)
        {
            if (percent >= 100f)
            {
                return true;
            }

            // The roll succeeds when the draw from mGame.Rd.Next(0, 100) is below percent.
            return mGame.Rd.Next(0, 100) < percent;
        }

        #endregion

        public float GetTotalVal(string paraname)
        {
            // A parameter missing from mCabalaRef reads as 0, so an unknown name returns 0 instead
            // of throwing.
            CabaValOrgExObj exObj = this.mCabalaRef.GetPara(paraname);
            if (exObj == null)
            {
                return 0f;
            }
            return exObj.GetTotalVal();
        }

        public int GetValOfInt(string paraname)
        {
            // The cast truncates toward zero, so 2.9 gives 2 and -2.9 gives -2.
            return (int)GetTotalVal(paraname);
        }

        public float GetOrgVal(string paraname)
        {
            CabaValOrgExObj exObj = this.mCabalaRef.GetPara(paraname);
            if (exObj == null)
            {
                return 0f;
            }
            return exObj.OrgVal;
        }

        public int GetOrgValOfInt(string paraname)
        {
            return (int)GetOrgVal(paraname);
        }

        #region  有效时限控制

        /// <summary>
        /// Created with -1. DecDuration acts on it only while its Tag is empty.
        /// </summary>
        protected Acme.Server.Common.ExpireCondition mExpireCondi = new Acme.Server.Common.ExpireCondition(-1);
        public Acme.Server.Common.ExpireCondition ExpireCondi
        {
            get { return mExpireCondi; }
        }

        /// <summary>
        /// 设置剩余过期时间
        /// </summary>
        /// <param name="speedTime"></param>
        public void SetRemainExpireDuration(int speedTime)
        {
            mExpireCondi.RemainDuration = speedTime;
        }

        /// <summary>
        /// 剩余时间大于给定时间时才重置
        /// </summary>
        public void SetRemainExpireDurationIfLarger(int speedTime)
        {
            // This only raises the duration: remaining 3 with speedTime 5 becomes 5, while
            // remaining 7 stays 7. The Tag is left unchanged.
            if (mExpireCondi.RemainDuration < speedTime)
            {
                SetRemainExpireDuration(speedTime);
            }
        }


        /// <summary>
        /// 回合为单位 
        /// </summary>
        public void SetRemainExpireRound(int roundNum)
        {
            mExpireCondi.RemainDuration = roundNum;
            // Setting the Tag switches to round mode. From then on DecDuration skips this
            // condition and DecRound counts it.
            mExpireCondi.Tag = "ROUND";
        }

        /// <summary>
        /// 剩余时间大于给定时间时才重置
        /// </summary>
        public void SetRemainExpireRoundIfLarger(int roundNum)
        {
            // Acts only in round mode and only to raise the count; for example, remaining 1 with
            // roundNum 2 becomes 2. The Tag is already "ROUND", so the plain setter is enough.
            if (mExpireCondi.Tag == "ROUND" && mExpireCondi.RemainDuration < roundNum)
            {
                SetRemainExpireDuration(roundNum);
            }
        }

        /// <summary>
        /// 通过速度计算经过过期周期数
        /// </summary>
        public void DecDuration()
        {
            // Generic ticks skip round-mode conditions, so time passing does not consume a
            // round-based expiry.
            if (string.IsNullOrEmpty(this.ExpireCondi.Tag))
            {
                mExpireCondi.DecDuration();
            }
        }

        /// <summary>
        /// 以回合为单位通过
        /// </summary>
        public void DecRound()
        {
            if (this.ExpireCondi.Tag != "ROUND")
            {
                return;
            }
            mExpireCondi.DecDuration();
        }
        #endregion

        private int GenAutoId()
        {
            // Negates the game's id, so 42 becomes -42.
            return -mGame.GenAutoId();
        }

        #region 协议数据
        public virtual void InitWithPbData(G_Fight_CabalaData cabaladata)
        {
            // Overwrites the constructor's id and any tag set by the factory with the values from
            // the message.
            this.mAutoId = cabaladata.AutoId;
            this.mSrcTag = cabaladata.SrcTag;
            // Parameters are rebuilt from scratch, so entries that are not in the message are
            // dropped.
            mCabalaRef.Paras.Clear();

            foreach (var item in cabaladata.OrgExObjList)
            {
                CabaValOrgExObj val_orgexobj = new CabaValOrgExObj();
                val_orgexobj.OrgVal = item.OrgVal;
                foreach (var item2 in item.ExpiredValList)
                {
                    CabaExSrcVal exval = new CabaExSrcVal();
                    exval.Src = item2.Src;
                    exval.Val = item2.Val;

                    val_orgexobj.SetEx(exval.Src, exval);
                }
                this.mCabalaRef.SetPara(item.ParaName, val_orgexobj);
            }
        }
        #endregion
    }




}
