/*
 * Defines the integer codes that protobuf-net reads and writes for EVERank messages. Six CS_/SC_
 * pairs share suffixes. The CS_ codes are consecutive from 409857 to 409862, and each SC_ code is
 * 5898240 higher.
 */
namespace Acme.Protoes
{
    using global::System;
    using global::ProtoBuf;
    
    
    /// <summary>
    /// Protobuf carries the numeric value, not the name, so these numbers must stay the same on
    /// every side that exchanges these messages.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="CMD_EVERank")]
    public enum CMD_EVERank
    {
        
        /// <summary>
        /// GetMyData is the lowest pair: 409857 + 5898240 = 6308097.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_EVERank_GetMyData", Value=409857)]
        CMD_CS_EVERank_GetMyData = 409857,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_EVERank_GetMyData", Value=6308097)]
        CMD_SC_EVERank_GetMyData = 6308097,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_EVERank_GetRankList", Value=409858)]
        CMD_CS_EVERank_GetRankList = 409858,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_EVERank_GetRankList", Value=6308098)]
        CMD_SC_EVERank_GetRankList = 6308098,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_EVERank_GetOppList", Value=409859)]
        CMD_CS_EVERank_GetOppList = 409859,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_EVERank_GetOppList", Value=6308099)]
        CMD_SC_EVERank_GetOppList = 6308099,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_EVERank_ChallengeOpp", Value=409860)]
        CMD_CS_EVERank_ChallengeOpp = 409860,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_EVERank_ChallengeOpp", Value=6308100)]
        CMD_SC_EVERank_ChallengeOpp = 6308100,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_EVERank_GetEVERankRecList", Value=409861)]
        CMD_CS_EVERank_GetEVERankRecList = 409861,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_EVERank_GetEVERankRecList", Value=6308101)]
        CMD_SC_EVERank_GetEVERankRecList = 6308101,
        
        /// <summary>
        /// PickupDailyAwards closes the block at 409862 and 6308102. Each attribute Value repeats
        /// its member's constant and must stay equal to it.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_EVERank_PickupDailyAwards", Value=409862)]
        CMD_CS_EVERank_PickupDailyAwards = 409862,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_EVERank_PickupDailyAwards", Value=6308102)]
        CMD_SC_EVERank_PickupDailyAwards = 6308102,
    }
}
