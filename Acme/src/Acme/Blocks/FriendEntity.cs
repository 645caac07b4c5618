/*
 * A friend record that keeps only the group and the player id. On deserialize, the player's full
 * data is put into the shared PlayerSvc pool, and Player looks it up there by id on each access.
 */
using Acme.Server.Common;
using Acme.Svc;
using Acme.Protoes;
using Acme.Configs.CardMagic.Constant;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Server.Common.Extend;


namespace Acme.Blocks
{
    public class FriendEntity
    {
        /// <summary>
        /// Approved is only the starting value, and Deserialize in the constructor overwrites it.
        /// </summary>
        private Friend_FriendGroup mGroup = Friend_FriendGroup.Approved;
        private string mPlayerId = string.Empty;

        public FriendEntity(Friend_FriendData rawData)
        {
            Deserialize(rawData);
        }

        public Friend_FriendGroup Group
        {
            get
            {
                return mGroup;
            }
        }

        public string PlayerId
        {
            get
            {
                return mPlayerId;
            }
        }

        public PlayerEntity Player
        {
            get
            {
                return Singleton<PlayerSvc>.Instance.PlayerPool.GetPlayer(mPlayerId);
            }
        }

        public void Deserialize(object rawData)
        {
            Friend_FriendData pbData = rawData as Friend_FriendData;
            mGroup = pbData.FriendGroup;
            mPlayerId = pbData.PlayerData.PlayerId;
            // Registering the player data here is what lets the Player property find it by id
            // later.
            Singleton<PlayerSvc>.Instance.PlayerPool.AddPlayer(pbData.PlayerData);
        }
    }
}
