/*
 * Ties a seat id to the player who occupies it plus a per-game extra string. ParseFromPb fills the
 * same PlayerEntity instance each time, so references to Player obtained earlier stay valid. Sweep
 * resets the id and the player.
 */
namespace Acme.Blocks
{
    using Acme.Protoes;

    /// <summary>
    /// 座位人，玩家实体
    /// </summary>
    public class SeaterEntity : ISweep
    {
        private int mSeaterId;
        /// <summary>
        /// Created once and reused; it is never replaced.
        /// </summary>
        private PlayerEntity mPlayer = new PlayerEntity();
        private string mExtData = string.Empty;

        public SeaterEntity() { }

        public void Sweep()
        {
            this.mSeaterId = 0;
            this.mPlayer.Sweep();
        }

        public int SeaterId { get { return this.mSeaterId; } }
        public PlayerEntity Player { get { return this.mPlayer; } }
        
        /// <summary>
        /// 每个游戏不同
        /// </summary>
        public string ExtData { get { return this.mExtData; } }

        public void ParseFromPb(Lobby_SeaterInfo protoData)
        {
            this.mSeaterId = protoData.SeatId;
            this.mPlayer.ParseFromPb(protoData.PlayerData);
            this.mExtData = protoData.ExtData;
        }
    }
}
