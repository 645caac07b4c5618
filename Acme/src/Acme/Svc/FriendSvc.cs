/*
 * Keeps the client's friend list and relays friend and PK-invitation traffic between the server
 * and UI subscribers. Init ties each server-to-client friend command to a Resp handler, and the
 * Req methods send the matching client-to-server messages. The handlers update the shared
 * FriendPool, report failed error codes through SysEventSvc, raise the matching C# event and, for
 * some messages, refresh the friend red point. Handlers only receive messages once Init has
 * registered them, and FriendPool is emptied both by Sweep and by the first segment of a
 * friend-list reply.
 */
using System;
using Acme.Blocks;
using Acme.Client.Net;
using Acme.Protoes;
using Acme.Server.Common;
using Acme.Server.Common.Err;
using TalreRia;

namespace Acme.Svc
{
    public class FriendSvc : SvcBase<FriendSvc>
    {
        public FriendSvc()
        {
        }
        /// <summary>
        /// Each AddCommand pairs a server-to-client command id with the handler that receives its
        /// decoded body, so a message type left out here never reaches its Resp method.
        /// </summary>
        public override void Init()
        {
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_GetFriendList>(CMD_Friend.CMD_SC_Friend_GetFriendList, RespGetFriendList));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_GetFriend>(CMD_Friend.CMD_SC_Friend_GetFriend, RespGetFriend));

            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_RemoveFriendByDoubleSide>(CMD_Friend.CMD_SC_Friend_RemoveFriendByDoubleSide, RespRemoveFriendByDoubleSide));

            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_ApplyFriend>(CMD_Friend.CMD_SC_Friend_ApplyFriend, RespApplyFriend));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_ApproveApply>(CMD_Friend.CMD_SC_Friend_ApproveApply, RespApproveApply));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_BeApproved>(CMD_Friend.CMD_SC_Friend_BeApproved, RespBeApproved));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_RefuseApply>(CMD_Friend.CMD_SC_Friend_RefuseApply, RespRefuseApply));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_BeRefused>(CMD_Friend.CMD_SC_Friend_BeRefused, RespBeRefused));

            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_GetFriendsStatus>(CMD_Friend.CMD_SC_Friend_GetFriendsStatus, RespGetFriendsStatus));

            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_InviteFriendPK>(CMD_Friend.CMD_SC_Friend_InviteFriendPK, RespInviteFriendPK));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_RcvInvition>(CMD_Friend.CMD_SC_Friend_RcvInvition, RespRcvInvition));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_ApproveInvition>(CMD_Friend.CMD_SC_Friend_ApproveInvition, RespApproveInvition));
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_RefuseInvition>(CMD_Friend.CMD_SC_Friend_RefuseInvition, RespRefuseInvition));        
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_InvitionIsRefused>(CMD_Friend.CMD_SC_Friend_InvitionIsRefused, RespInvitionIsRefused));        
            NetSvc.SocketSvcInstance.AddCommand(new Command<SC_Friend_CancleInvite>(CMD_Friend.CMD_SC_Friend_CancleInvite, RespCancleInvite));        
        }

        /// <summary>
        /// Runs the base cleanup first and then empties the friend pool, so no friends carry over
        /// into the next session.
        /// </summary>
        public override void Sweep()
        {
            base.Sweep();

            mFriendPool.Sweep();
        }

        public FriendPool FriendPool { get { return mFriendPool; } }
        /// <summary>
        /// One pool instance lives as long as the service; Sweep empties it rather than replacing
        /// it, so references obtained through FriendPool keep pointing at the live pool.
        /// </summary>
        FriendPool mFriendPool = new FriendPool();

        public void ReqGetFriendList()
        {
            var csBody = new CS_Friend_GetFriendList();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Friend.CMD_CS_Friend_GetFriendList, csBody);
        }
        /// <summary>
        /// The server may split the friend list across several segments; each segment's entries are
        /// appended to the pool.
        /// </summary>
        void RespGetFriendList(SocketSvc socketSvc, string cmdId, SC_Friend_GetFriendList protoData)
        {
            // Only the first segment clears the pool, so a three-segment reply empties it once and
            // then adds the entries of all three segments instead of keeping just the last one.
            if (protoData.CurSeg == 1)
            {
                FriendPool.Sweep();
            }
            foreach (var item in protoData.FirendDataList)
            {
                FriendPool.AddFriend(item);
            }
        }

        //获取单个好友信息
        public event Action<FriendEntity> GetFriendEvent;
        void RespGetFriend(SocketSvc socketSvc, string cmdId, SC_Friend_GetFriend protoData)
        {
            // On failure this handler returns quietly: no error event, no subscriber callback and
            // no red-point refresh.
            if (!protoData.ErrCode.CheckIsSucc())
            {
                return;
            }
            // AddFriend returns the pooled entity, and that entity is what subscribers receive.
            var friend = FriendPool.AddFriend(protoData.FirendData);
            if (GetFriendEvent != null)
            {
                GetFriendEvent(friend);
            }
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_Friend();
        }

        public event Action<string> RemoveFriendByDoubleSideEvent;
        public void ReqRemoveFriendByDoubleSide(string friendId)
        {
            var csBody = new CS_Friend_RemoveFriendByDoubleSide()
            {
                FriendId = friendId
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Friend.CMD_CS_Friend_RemoveFriendByDoubleSide, csBody);
        }
        void RespRemoveFriendByDoubleSide(SocketSvc socketSvc, string cmdId, SC_Friend_RemoveFriendByDoubleSide protoData)
        {
            // On failure the error is reported and the pool is left untouched; the friend is
            // dropped and the event raised only on success.
            if (!protoData.ErrCode.CheckIsSucc())
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                return;
            }
            FriendPool.DeleteFriend(protoData.FriendId);
            if (RemoveFriendByDoubleSideEvent != null)
            {
                RemoveFriendByDoubleSideEvent(protoData.FriendId);
            }
        }

        //申请加好友
        public event Action<SC_Friend_ApplyFriend> ApplyFriendCbEvent;
        public void ReqApplyFriend(string friendId)
        {
            var csBody = new CS_Friend_ApplyFriend()
            {
                FriendId = friendId
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Friend.CMD_CS_Friend_ApplyFriend, csBody);
        }
        void RespApplyFriend(SocketSvc socketSvc, string cmdId, SC_Friend_ApplyFriend protoData)
        {
            // The error is reported, but the callback below still fires with the same body, so
            // subscribers must check ErrCode themselves.
            if (!protoData.ErrCode.CheckIsSucc())
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
            if (ApplyFriendCbEvent != null)
            {
                ApplyFriendCbEvent(protoData);
            }
        }

        //批准加好友申请
        public event Action<SC_Friend_ApproveApply> ApplyApproveApplyCbEvent;
        public void ReqApproveApply(string friendId)
        {
            var csBody = new CS_Friend_ApproveApply()
            {
                FriendId = friendId
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Friend.CMD_CS_Friend_ApproveApply, csBody);
        }
        void RespApproveApply(SocketSvc socketSvc, string cmdId, SC_Friend_ApproveApply protoData)
        {
            // As with ApplyFriend, a failure is reported yet the callback and the red-point
            // refresh still run; this handler does not change the pool.
            if (!protoData.ErrCode.CheckIsSucc())
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
            if (ApplyApproveApplyCbEvent != null)
            {
                ApplyApproveApplyCbEvent(protoData);
            }
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_Friend();
        }
        void RespBeApproved(SocketSvc socketSvc, string cmdId, SC_Friend_BeApproved protoData)
        {
        }

        //拒绝好友申请
        public event Action<SC_Friend_RefuseApply> RefuseApplyCbEvent;
        public void ReqRefuseApply(string friendId)
        {
            var csBody = new CS_Friend_RefuseApply()
            {
                FriendId = friendId
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Friend.CMD_CS_Friend_RefuseApply, csBody);
        }
        void RespRefuseApply(SocketSvc socketSvc, string cmdId, SC_Friend_RefuseApply protoData)
        {
            // Only a successful refusal removes that id from the pool; the callback and red-point
            // refresh run in both cases.
            if (!protoData.ErrCode.CheckIsSucc())
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
            }
            else
            {
                FriendPool.DeleteFriend(protoData.FriendId);
            }
            if (RefuseApplyCbEvent != null)
            {
                RefuseApplyCbEvent(protoData);
            }
            Singleton<RedPointSvc>.Instance.RefreshRedPoint_Friend();
        }
        void RespBeRefused(SocketSvc socketSvc, string cmdId, SC_Friend_BeRefused protoData)
        {
            // The id is removed without checking any error code.
            FriendPool.DeleteFriend(protoData.FriendId);
        }

        //好友状态
        DateTime mLastTime_ReqGetFriendsStatus = DateTime.Now.AddDays(-1); //最近一次请求时间，防止刷新过快
        public void ReqGetFriendsStatus(bool forceReq = false)
        {
            var now = DateTime.Now;
            // Non-forced requests are limited to one every five seconds. For example, a call at
            // t=0 sends, a call at t=3 is dropped, and a call at t=6 sends again.
            if (!forceReq && now - mLastTime_ReqGetFriendsStatus < TimeSpan.FromSeconds(5))
            {
                return;
            }
            // The timestamp moves only when a request is actually sent, so dropped calls do not
            // extend the wait.
            mLastTime_ReqGetFriendsStatus = now;

            var csBody = new CS_Friend_GetFriendsStatus();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Friend.CMD_CS_Friend_GetFriendsStatus, csBody);
        }
        void RespGetFriendsStatus(SocketSvc socketSvc, string cmdId, SC_Friend_GetFriendsStatus protoData)
        {
            // Friend ids and statuses come as two parallel lists and are passed to the pool
            // unchanged for pairing.
            FriendPool.UpdFriendsStatus(protoData.FriendIdList, protoData.StatusList);
        }

        //邀请好友切磋
        public event Action<SC_Friend_InviteFriendPK> InviteFriendPKCbEvent;
        public void ReqInviteFriendPK(string friendId)
        {
            var csBody = new CS_Friend_InviteFriendPK()
            {
                ToFriendId = friendId
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Friend.CMD_CS_Friend_InviteFriendPK, csBody);
        }
        void RespInviteFriendPK(SocketSvc socketSvc, string cmdId, SC_Friend_InviteFriendPK protoData)
        {
            // On failure the error is reported and neither the inviting page nor the callback
            // appears.
            if (!protoData.ErrCode.CheckIsSucc())
            {
                Singleton<SysEventSvc>.Instance.RaiseErrEvent(protoData.ErrCode);
                return;
            }
            // The invited friend is looked up in the local pool by the id echoed in the reply, and
            // the lookup result is handed to the inviting page as its parameter.
            var friend = mFriendPool.GetFriend(protoData.ToFriendId);
            PageMgr.Instance.ShowPage<FriendPKInvitingPageScript>(friend);

            if (InviteFriendPKCbEvent != null)
            {
                InviteFriendPKCbEvent(protoData);
            }
        }

        //收到邀请PK
        public event Action<SC_Friend_RcvInvition> RcvInvitionEvent;
        /// <summary>
        /// Pure forwarding: no error check and no pool change.
        /// </summary>
        void RespRcvInvition(SocketSvc socketSvc, string cmdId, SC_Friend_RcvInvition protoData)
        {
            if (RcvInvitionEvent != null)
            {
                RcvInvitionEvent(protoData);
            }
        }

        //同意好友pk
        public event Action<SC_Friend_ApproveInvition> ApproveInvitionCbEvent;
        /// <summary>
        /// The id goes out as FromFriendId because it names the friend who sent the invitation
        /// being accepted.
        /// </summary>
        public void ReqApproveInvition(string friendId)
        {
            var csBody = new CS_Friend_ApproveInvition()
            {
                FromFriendId = friendId
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Friend.CMD_CS_Friend_ApproveInvition, csBody);
        }
        /// <summary>
        /// Forwards the reply as-is; any error code is left for subscribers to handle.
        /// </summary>
        void RespApproveInvition(SocketSvc socketSvc, string cmdId, SC_Friend_ApproveInvition protoData)
        {
            if (ApproveInvitionCbEvent != null)
            {
                ApproveInvitionCbEvent(protoData);
            }
        }

        //拒绝好友pk
        public event Action<SC_Friend_RefuseInvition> RefuseInvitionCbEvent;
        public void ReqRefuseInvition(string friendId)
        {
            var csBody = new CS_Friend_RefuseInvition()
            {
                FromFriendId = friendId
            };
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Friend.CMD_CS_Friend_RefuseInvition, csBody);
        }
        void RespRefuseInvition(SocketSvc socketSvc, string cmdId, SC_Friend_RefuseInvition protoData)
        {
            if (RefuseInvitionCbEvent != null)
            {
                RefuseInvitionCbEvent(protoData);
            }
        }

        //邀请被拒绝
        public event Action<SC_Friend_InvitionIsRefused> InvitionIsRefusedEvent;
        void RespInvitionIsRefused(SocketSvc socketSvc, string cmdId, SC_Friend_InvitionIsRefused protoData)
        {
            if(InvitionIsRefusedEvent != null){
                InvitionIsRefusedEvent(protoData);
            }
        }

        //撤销邀请
        public event Action<SC_Friend_CancleInvite> CancleInviteCbEvent;
        /// <summary>
        /// The request carries no target id, so the server decides which pending invitation it
        /// cancels.
        /// </summary>
        public void ReqCancleInvite()
        {
            var csBody = new CS_Friend_CancleInvite();
            NetSvc.SocketSvcInstance.SendProtoData(CMD_Friend.CMD_CS_Friend_CancleInvite, csBody);
        }
        void RespCancleInvite(SocketSvc socketSvc, string cmdId, SC_Friend_CancleInvite protoData)
        {
            if (CancleInviteCbEvent != null)
            { 
                CancleInviteCbEvent(protoData);
            }
        }
    }
}
