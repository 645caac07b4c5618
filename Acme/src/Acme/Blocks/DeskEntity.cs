/*
 * Holds the client's view of one table: its id, its lobby pattern and two seat entities, one for
 * the local player and one for the opponent. ParseFromPb fills both seats from a desk reply, and
 * GetSeater finds a seat by its id. Sweep resets the ids, the pattern and both seats so the same
 * instance can be reused for the next desk.
 */
namespace Acme.Blocks
{
    using Acme.Configs.CardMagic.Mgr;
    using Acme.Protoes;
    using Acme.Server.Common;
    using Acme.Server.Common.Extend;

    public class DeskEntity : ISweep
    {
        private ulong mDeskId;
        private Lobby_LobbyPattern mLobbyPattern = Lobby_LobbyPattern.Arena;
        private SeaterEntity mSelfSeater = new SeaterEntity();
        private SeaterEntity mOppSeater = new SeaterEntity();

        public DeskEntity() { }

        public void Sweep()
        {
            this.mDeskId = 0;
            this.mLobbyPattern = Lobby_LobbyPattern.Arena;
            this.mSelfSeater.Sweep();
            this.mOppSeater.Sweep();
        }

        public SeaterEntity SelfSeater { get { return this.mSelfSeater; } }
        public SeaterEntity OppSeater { get { return this.mOppSeater; } }
        public Lobby_LobbyPattern Pattern { get { return this.mLobbyPattern; } }

        /// <summary>
        /// The self seat is checked first, so after Sweep, when both ids are 0, a lookup for 0
        /// returns the self seat; an id matching neither seat returns null.
        /// </summary>
        public SeaterEntity GetSeater(int seaterId)
        {
            if (this.mSelfSeater.SeaterId == seaterId) { return this.mSelfSeater; }
            if (this.mOppSeater.SeaterId == seaterId) { return this.mOppSeater; }
            return null;
        }

        public void ParseFromPb(SC_Lobby_GetDeskData protoData)
        {
            this.mDeskId = protoData.DeskData.DeskId;
            this.mLobbyPattern = protoData.DeskData.LobbyPattern;
            var selfSeatId = protoData.SelfSeatId;
            // Every seat whose id differs from SelfSeatId is parsed into the opponent slot, so if
            // more than two seats are listed, the last one listed wins.
            foreach (var seaterInfo in protoData.DeskData.SeaterDataList)
            {
                if (seaterInfo.SeatId == selfSeatId)
                { this.mSelfSeater.ParseFromPb(seaterInfo); }
                else
                { this.mOppSeater.ParseFromPb(seaterInfo); }
            }
        }
    }
}
