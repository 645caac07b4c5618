/*
 * Gathers the ids of the functions the config lists for the player's current level into a list
 * that is cleared only by Sweep.
 */
using System.Collections.Generic;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Server.Common;
using TalreRia;

namespace Acme.Svc
{
    public class FuncOpenSvc : SvcBase<FuncOpenSvc>
    {
        public FuncOpenSvc()
        {
        }
        public override void Init()
        {
        }

        List<int> mFuncOpenIdList = new List<int>();
        public override void Sweep()
        {
            base.Sweep();

            mFuncOpenIdList.Clear();
        }

        public List<int> FuncOpenIdList { get { return mFuncOpenIdList; } }

        /// <summary>
        /// Appends the config's ids for the current PlayerLv without clearing the list first, so
        /// ids accumulate across calls until Sweep runs. A null or empty config result leaves the
        /// list unchanged.
        /// </summary>
        public void Check()
        {
            var playerLv = Singleton<PlayerSvc>.Instance.Player.PlayerLv;
            var openInfoList = Singleton<FuncOpenCfgCollection>.Instance.GetFuncOpenInfoListByLevel(playerLv);
            if (openInfoList != null && openInfoList.Count > 0)
            {
                foreach (var openInfo in openInfoList)
                {
                    mFuncOpenIdList.Add(openInfo.Id);
                }
            }
        }
    }
}
