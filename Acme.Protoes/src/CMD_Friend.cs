/*
 * Provides the integer codes that protobuf-net sends for Friend messages. CS_ members pair with
 * SC_ members of the same suffix, and each SC_ code is the CS_ code plus 5898240. Four SC_
 * members, BeApproved, BeRefused, RcvInvition and InvitionIsRefused, have no CS_ partner and take
 * the codes their missing partners would produce. The CS_ codes come in separate runs starting at
 * 403201, 403217 and 403249.
 */
namespace Acme.Protoes
{
    using global::System;
    using global::ProtoBuf;
    
    
    /// <summary>
    /// Protobuf stores the number, so any change here must be made on every side that reads these
    /// messages, or codes will be taken as other members.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="CMD_Friend")]
    public enum CMD_Friend
    {
        
        /// <summary>
        /// The first run, 403201 to 403205, holds five consecutive requests; GetFriendList 403201 +
        /// 5898240 = 6301441.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_GetFriendList", Value=403201)]
        CMD_CS_Friend_GetFriendList = 403201,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_GetFriendList", Value=6301441)]
        CMD_SC_Friend_GetFriendList = 6301441,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_GetFriend", Value=403202)]
        CMD_CS_Friend_GetFriend = 403202,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_GetFriend", Value=6301442)]
        CMD_SC_Friend_GetFriend = 6301442,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_AddFriendByOneSide", Value=403203)]
        CMD_CS_Friend_AddFriendByOneSide = 403203,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_AddFriendByOneSide", Value=6301443)]
        CMD_SC_Friend_AddFriendByOneSide = 6301443,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_RemoveFriendByOneSide", Value=403204)]
        CMD_CS_Friend_RemoveFriendByOneSide = 403204,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_RemoveFriendByOneSide", Value=6301444)]
        CMD_SC_Friend_RemoveFriendByOneSide = 6301444,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_RemoveFriendByDoubleSide", Value=403205)]
        CMD_CS_Friend_RemoveFriendByDoubleSide = 403205,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_RemoveFriendByDoubleSide", Value=6301445)]
        CMD_SC_Friend_RemoveFriendByDoubleSide = 6301445,
        
        /// <summary>
        /// ApplyFriend opens the second run at 403217, skipping 403206 to 403216; its reply is
        /// 6301457.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_ApplyFriend", Value=403217)]
        CMD_CS_Friend_ApplyFriend = 403217,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_ApplyFriend", Value=6301457)]
        CMD_SC_Friend_ApplyFriend = 6301457,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_ApproveApply", Value=403218)]
        CMD_CS_Friend_ApproveApply = 403218,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_ApproveApply", Value=6301458)]
        CMD_SC_Friend_ApproveApply = 6301458,
        
        /// <summary>
        /// BeApproved takes 6301459, one above ApproveApply's reply. No member has 403219, so this
        /// code has no request partner.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_BeApproved", Value=6301459)]
        CMD_SC_Friend_BeApproved = 6301459,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_RefuseApply", Value=403220)]
        CMD_CS_Friend_RefuseApply = 403220,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_RefuseApply", Value=6301460)]
        CMD_SC_Friend_RefuseApply = 6301460,
        
        /// <summary>
        /// BeRefused likewise takes 6301461, whose partner code 403221 no member uses.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_BeRefused", Value=6301461)]
        CMD_SC_Friend_BeRefused = 6301461,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_GetFriendsStatus", Value=403222)]
        CMD_CS_Friend_GetFriendsStatus = 403222,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_GetFriendsStatus", Value=6301462)]
        CMD_SC_Friend_GetFriendsStatus = 6301462,
        
        /// <summary>
        /// InviteFriendPK opens the third run at 403249, after a gap from 403223 to 403248.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_InviteFriendPK", Value=403249)]
        CMD_CS_Friend_InviteFriendPK = 403249,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_InviteFriendPK", Value=6301489)]
        CMD_SC_Friend_InviteFriendPK = 6301489,
        
        /// <summary>
        /// RcvInvition, at 6301490, sits where the SC_ reply for 403250 would be, and no member has
        /// 403250.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_RcvInvition", Value=6301490)]
        CMD_SC_Friend_RcvInvition = 6301490,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_ApproveInvition", Value=403251)]
        CMD_CS_Friend_ApproveInvition = 403251,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_ApproveInvition", Value=6301491)]
        CMD_SC_Friend_ApproveInvition = 6301491,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_RefuseInvition", Value=403252)]
        CMD_CS_Friend_RefuseInvition = 403252,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_RefuseInvition", Value=6301492)]
        CMD_SC_Friend_RefuseInvition = 6301492,
        
        /// <summary>
        /// InvitionIsRefused, at 6301493, likewise has no CS_ partner at 403253. CancleInvite
        /// resumes pairing at 403254 and 6301494.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_InvitionIsRefused", Value=6301493)]
        CMD_SC_Friend_InvitionIsRefused = 6301493,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Friend_CancleInvite", Value=403254)]
        CMD_CS_Friend_CancleInvite = 403254,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Friend_CancleInvite", Value=6301494)]
        CMD_SC_Friend_CancleInvite = 6301494,
    }
}
