/*
 * Grants a character a race-specific buff skill once its summoner has at least three cards of that
 * race. Subclasses choose the race through GeRace. Run maps the race to a skill ID with
 * ChaBuf_FatterBase.GetFatterBufId and stops if the character already holds that skill. Otherwise
 * it queues a trigger notice and then the gain operation. A static property also builds, on first
 * read, reference data for four configured skill IDs.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Acme.Server.Common;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.CardMagic.Fight.Blocks;
using Acme.Server.CardMagic.Fight.GameLogic.Operation;
using Newtonsoft.Json.Linq;

namespace Acme.Server.CardMagic.Fight.GameLogic
{
    internal class ChaCabala_FatterBase : ChaCabalaBase
    {
        #region Static
        private static List<CabalaRefData> mFATTER_REF_DATA_LIST = null;

        /// <summary>
        /// Built once on first access and then returned from the cache. Each ID's config parameters
        /// are copied into a new JObject, tagged with that ID under CabaId, and parsed into a
        /// CabalaRefData.
        /// </summary>
        public static List<CabalaRefData> FATTER_REF_DATA_LIST
        {
            get
            {
                if (mFATTER_REF_DATA_LIST == null)
                {
                    mFATTER_REF_DATA_LIST = new List<CabalaRefData>();

                    List<int> cabalaIdList = new List<int>()
                    {
                        2000019,
                        2000020,
                        2000021,
                        2000022,
                    };

                    foreach (int cabalaId in cabalaIdList)
                    {
                        CabalaInfo info = Singleton<CabalaCfgCollection>.Instance.GetCfgRow(cabalaId);
                        JObject para = new JObject(info.ParaObj);
                        para["CabaId"] = cabalaId;

                        CabalaRefData refData = new CabalaRefData();
                        refData.Init(para);

                        mFATTER_REF_DATA_LIST.Add(refData);
                    }
                }

                return mFATTER_REF_DATA_LIST;
            }
        }
        #endregion

        public ChaCabala_FatterBase(ChaEntity cha, CabalaRefData refInfo)
            : base(cha, refInfo)
        {
        }

        /// <summary>
        /// The base returns None, which makes Run exit at once; subclasses override it to pick the
        /// race that is counted.
        /// </summary>
        protected virtual ERace GeRace()
        {
            return ERace.None;
        }

        public override void Run(CtxBase ctx)
        {
            ERace race = GeRace();
            if (race == ERace.None) { return; }

            int cabalaId = ChaBuf_FatterBase.GetFatterBufId(race);
            // A zero ID means no buff is mapped for this race.
            if (cabalaId == 0) { return; }

            // 首先，判断自己没有，则当前类型有3个以上， 则给自己加上一个
            if (mCha.GetChaCabalaById(cabalaId) != null) { return; }

            // Matches on the monster card's configured race; with two matches Run stops, and with
            // three it proceeds.
            List<ChaEntity> cardChaList = Summoner.GetChaList(x => x.MonsterCard.Info.Race == race);
            if (cardChaList.Count < 3) { return; }

            // 显示技能触发
            Game.CacheOp(new Noti_ChaCabalaIsTriggeredOp(Cha, this));

            // Works on a copy of this skill's reference data, keeping its level and swapping in
            // the buff ID rather than editing CabalaRef.
            CabalaRefData fatterCabalaRef = new CabalaRefData(this.CabalaRef);
            fatterCabalaRef.SetCabaIdAndLv(cabalaId, fatterCabalaRef.Lv);

            Game.CacheOp(new ChaGainCabalaOp(mCha, fatterCabalaRef));
        }
    }
}
