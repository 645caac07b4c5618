/*
 * Assigns the integer codes that protobuf-net uses for Conference messages. Most members come in
 * CS_/SC_ pairs with a shared suffix, and each SC_ code is its CS_ code plus 5898240, but one SC_
 * member stands alone with no CS_ partner. The CS_ codes form two consecutive runs, 403713 to
 * 403721 and 403728 to 403734, which leaves 403722 to 403727 unused. The SC_ codes leave the
 * matching gap, 6301962 to 6301967.
 */
namespace Acme.Protoes
{
    using global::System;
    using global::ProtoBuf;
    
    
    /// <summary>
    /// Protobuf writes an enum field as its number, so these values must match on both ends of a
    /// connection. Changing or reusing one makes the other side read a different member, or one it
    /// does not have.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="CMD_Conference")]
    public enum CMD_Conference
    {
        
        /// <summary>
        /// First pair: GetMyConferenceData 403713 pairs with 6301953, which is 403713 + 5898240.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_GetMyConferenceData", Value=403713)]
        CMD_CS_Conference_GetMyConferenceData = 403713,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_GetMyConferenceData", Value=6301953)]
        CMD_SC_Conference_GetMyConferenceData = 6301953,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_SearchConferences", Value=403714)]
        CMD_CS_Conference_SearchConferences = 403714,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_SearchConferences", Value=6301954)]
        CMD_SC_Conference_SearchConferences = 6301954,
        
        /// <summary>
        /// Create, Destory, Promote and Demote take 403715 to 403718 in order, and each is answered
        /// by the SC_ code 5898240 higher.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_Create", Value=403715)]
        CMD_CS_Conference_Create = 403715,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_Create", Value=6301955)]
        CMD_SC_Conference_Create = 6301955,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_Destory", Value=403716)]
        CMD_CS_Conference_Destory = 403716,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_Destory", Value=6301956)]
        CMD_SC_Conference_Destory = 6301956,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_Promote", Value=403717)]
        CMD_CS_Conference_Promote = 403717,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_Promote", Value=6301957)]
        CMD_SC_Conference_Promote = 6301957,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_Demote", Value=403718)]
        CMD_CS_Conference_Demote = 403718,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_Demote", Value=6301958)]
        CMD_SC_Conference_Demote = 6301958,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_ModiAnnouncement", Value=403719)]
        CMD_CS_Conference_ModiAnnouncement = 403719,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_ModiAnnouncement", Value=6301959)]
        CMD_SC_Conference_ModiAnnouncement = 6301959,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_ModiHeadIcon", Value=403720)]
        CMD_CS_Conference_ModiHeadIcon = 403720,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_ModiHeadIcon", Value=6301960)]
        CMD_SC_Conference_ModiHeadIcon = 6301960,
        
        /// <summary>
        /// ApplyForEnter, at 403721, is the last code of the first run; the next member jumps to
        /// 403728.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_ApplyForEnter", Value=403721)]
        CMD_CS_Conference_ApplyForEnter = 403721,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_ApplyForEnter", Value=6301961)]
        CMD_SC_Conference_ApplyForEnter = 6301961,
        
        /// <summary>
        /// The second run starts here: GetApplyerList 403728 with reply 6301968, again 5898240
        /// apart, so the gap is skipped on both sides in step.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_GetApplyerList", Value=403728)]
        CMD_CS_Conference_GetApplyerList = 403728,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_GetApplyerList", Value=6301968)]
        CMD_SC_Conference_GetApplyerList = 6301968,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_ApproveApply", Value=403729)]
        CMD_CS_Conference_ApproveApply = 403729,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_ApproveApply", Value=6301969)]
        CMD_SC_Conference_ApproveApply = 6301969,
        
        /// <summary>
        /// RefuseApply 403730 sits next to ApproveApply 403729. They are distinct request codes
        /// with distinct replies, 6301970 and 6301969.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_RefuseApply", Value=403730)]
        CMD_CS_Conference_RefuseApply = 403730,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_RefuseApply", Value=6301970)]
        CMD_SC_Conference_RefuseApply = 6301970,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_Exit", Value=403731)]
        CMD_CS_Conference_Exit = 403731,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_Exit", Value=6301971)]
        CMD_SC_Conference_Exit = 6301971,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_GetMembers", Value=403732)]
        CMD_CS_Conference_GetMembers = 403732,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_GetMembers", Value=6301972)]
        CMD_SC_Conference_GetMembers = 6301972,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_GetMember", Value=403733)]
        CMD_CS_Conference_GetMember = 403733,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_GetMember", Value=6301973)]
        CMD_SC_Conference_GetMember = 6301973,
        
        /// <summary>
        /// VoidMember, at 403734 and 6301974, is the last matched pair.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Conference_VoidMember", Value=403734)]
        CMD_CS_Conference_VoidMember = 403734,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_VoidMember", Value=6301974)]
        CMD_SC_Conference_VoidMember = 6301974,
        
        /// <summary>
        /// SomeoneApplied has no CS_ member: 6301975 - 5898240 = 403735, which no member here uses,
        /// so this code appears only on the SC_ side.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Conference_SomeoneApplied", Value=6301975)]
        CMD_SC_Conference_SomeoneApplied = 6301975,
    }
}
