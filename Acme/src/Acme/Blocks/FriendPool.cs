/*
 * Holds friend records keyed by player id, for both approved friends and pending applications,
 * which the two list methods split by group. Adding under an existing id replaces the record.
 * Deleting raises DeleteFriendEvent with the removed record. A status update writes each status
 * into the pooled player and then raises UpdFriendsStatusEvent once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Acme.Server.Common;
using Acme.Svc;
using Acme.Configs.CardMagic.Constant;
using Acme.Configs.CardMagic.Mgr;
using Acme.Configs.CardMagic;
using Acme.Protoes;


namespace Acme.Blocks
{
    public class FriendPool : ISweep
    {
        private Dictionary<string, FriendEntity> mFriendDict = new Dictionary<string , FriendEntity>();

        public FriendPool()
        {
        }

        public void Sweep()
        {
            mFriendDict.Clear();
        }

        public FriendEntity GetFriend(string friendId)
        {
            if (mFriendDict.ContainsKey(friendId))
            {
                return mFriendDict[friendId];
            }
            return null;
        }

        public void AddFriend(FriendEntity friend)
        {
            // Keyed by the PlayerId set during deserialize. A second add with the same id replaces
            // the first instead of throwing.
            mFriendDict[friend.PlayerId] = friend;
        }

        public FriendEntity AddFriend(Friend_FriendData rawData)
        {
            FriendEntity ret = new FriendEntity(rawData);
            AddFriend(ret);
            return ret;
        }

        public void DeleteFriend(string friendId)
        {
            FriendEntity friend = GetFriend(friendId);
            if (friend != null)
            {
                // The friend is removed before the event fires, so handlers already see a pool
                // without it.
                mFriendDict.Remove(friendId);
                if (DeleteFriendEvent != null)
                {
                    DeleteFriendEvent(friend);
                }
            }
        }

        public List<FriendEntity> GetFriendList()
        {
            // Each call builds a new list in dictionary order, leaving out applying entries.
            List<FriendEntity> ret = (from x in mFriendDict.Values
                                      where x.Group == Friend_FriendGroup.Approved
                                      select x).ToList();
            return ret;
        }

        public List<FriendEntity> GetApplyingList()
        {
            List<FriendEntity> ret = (from x in mFriendDict.Values
                                      where x.Group == Friend_FriendGroup.Applying
                                      select x).ToList();
            return ret;
        }

        public event Action<FriendEntity> DeleteFriendEvent;

        public event Action UpdFriendsStatusEvent;

        public void UpdFriendsStatus(List<string> friendIdList, List<PlayerStatus> statusList)
        {
            // The two lists are paired by index, so statusList must be at least as long as
            // friendIdList. Unknown ids are skipped, and the event fires once after the loop even
            // if nothing was updated.
            for (int i = 0; i < friendIdList.Count; i++)
            {
                string friendId = friendIdList[i];
                PlayerStatus status = statusList[i];
                FriendEntity friendEntity = GetFriend(friendId);
                if (friendEntity != null)
                {
                    friendEntity.Player.PlayerStatus = status;
                }
            }
            if (UpdFriendsStatusEvent != null)
            {
                UpdFriendsStatusEvent();
            }
        }
    }
}
