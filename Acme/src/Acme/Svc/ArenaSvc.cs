/*
 * Keeps arena season state in an ArenaEntity. ReqGetSeasonData asks the server, RespGetSeasonData
 * copies the season end time into the entity, and Sweep resets the entity. The response raises no
 * event and checks no error, so callers read Arena.EndSeasonTime after the reply has been handled.
 */
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Configs.CardMagic;
using Acme.Configs.CardMagic.Mgr;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;

namespace Acme.Svc
{
    public class ArenaSvc : SvcBase<ArenaSvc>
    {
        public ArenaSvc()
        {
        }

        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(
                new Command<SC_Arena_GetSeasonData>(CMD_Arena.CMD_SC_Arena_GetSeasonData, RespGetSeasonData));
        }

        public override void Sweep()
        {
            base.Sweep();

            mArena.Sweep();
        }

        private ArenaEntity mArena = new ArenaEntity();
        public ArenaEntity Arena
        {
            get { return mArena; }
        }

        public void ReqGetSeasonData()
        {
            CS_Arena_GetSeasonData cs = new CS_Arena_GetSeasonData();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Arena.CMD_CS_Arena_GetSeasonData, cs);
        }

        /// <summary>
        /// Only EndSeasonTime is copied; any other fields of the entity keep their previous values.
        /// </summary>
        private void RespGetSeasonData(SocketSvc session, string cmdId, SC_Arena_GetSeasonData pb)
        {
            this.Arena.EndSeasonTime = pb.EndSeasonTime;
        }
    }
}
