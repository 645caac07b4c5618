/*
 * Caches player entities by PlayerId for lookup. Entities are added directly or built from a
 * Player_PlayerData message, and Sweep empties the cache.
 */
namespace Acme.Blocks
{
    using Acme.Server.Common;
    using Acme.Protoes;
    using Acme.Svc;
    using System.Collections.Generic;

    public class PlayerPool : ISweep
    {
        private Dictionary<string, PlayerEntity> mPlayerDict = new Dictionary<string, PlayerEntity>();

        public PlayerPool() { }

        public void AddPlayer(PlayerEntity player)
        {
            // Assigning through the indexer replaces any entity already stored under the same id
            // instead of throwing.
            this.mPlayerDict[player.PlayerId] = player;
        }

        public PlayerEntity AddPlayer(Player_PlayerData playerData)
        {
            // A null message adds nothing and returns null.
            if (null == playerData) { return null; }
            var entity = new PlayerEntity();
            entity.ParseFromPb(playerData);
            this.AddPlayer(entity);
            return entity;
        }

        public void RemovePlayer(string playerId)
        {
            if (this.mPlayerDict.ContainsKey(playerId))
            {
                this.mPlayerDict.Remove(playerId);
            }
        }

        public PlayerEntity GetPlayer(string playerId)
        {
            // Returns null for an unknown id.
            if (this.mPlayerDict.ContainsKey(playerId))
            { return this.mPlayerDict[playerId]; }
            return null;
        }

        public void Sweep()
        {
            this.mPlayerDict.Clear();
        }
    }
}
