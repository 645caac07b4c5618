/*
 * Holds the integer codes that protobuf-net uses for Hook messages. Seven CS_/SC_ pairs share
 * suffixes, with each SC_ code 5898240 above its CS_ code. The CS_ codes fall in two runs, 409601
 * to 409605 and 409617 to 409618, and the SC_ codes follow the same gap.
 */
namespace Acme.Protoes
{
    using global::System;
    using global::ProtoBuf;
    
    
    /// <summary>
    /// Peers exchange the numbers, not the names, so the values must not change unless every reader
    /// changes with them. Each attribute Value must also keep matching its member's constant.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="CMD_Hook")]
    public enum CMD_Hook
    {
        
        /// <summary>
        /// GetHookData is the first pair, 409601 and 6307841, which is 409601 + 5898240.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Hook_GetHookData", Value=409601)]
        CMD_CS_Hook_GetHookData = 409601,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Hook_GetHookData", Value=6307841)]
        CMD_SC_Hook_GetHookData = 6307841,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Hook_Init", Value=409602)]
        CMD_CS_Hook_Init = 409602,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Hook_Init", Value=6307842)]
        CMD_SC_Hook_Init = 6307842,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Hook_PickupProductItems", Value=409603)]
        CMD_CS_Hook_PickupProductItems = 409603,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Hook_PickupProductItems", Value=6307843)]
        CMD_SC_Hook_PickupProductItems = 6307843,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Hook_PickupDropItems", Value=409604)]
        CMD_CS_Hook_PickupDropItems = 409604,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Hook_PickupDropItems", Value=6307844)]
        CMD_SC_Hook_PickupDropItems = 6307844,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Hook_SettleDropItems", Value=409605)]
        CMD_CS_Hook_SettleDropItems = 409605,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Hook_SettleDropItems", Value=6307845)]
        CMD_SC_Hook_SettleDropItems = 6307845,
        
        /// <summary>
        /// Challenge jumps to 409617, leaving 409606 to 409616 unused. Its reply, 6307857, skips
        /// the matching SC_ codes 6307846 to 6307856.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Hook_Challenge", Value=409617)]
        CMD_CS_Hook_Challenge = 409617,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Hook_Challenge", Value=6307857)]
        CMD_SC_Hook_Challenge = 6307857,
        
        /// <summary>
        /// ChangeCurHookId, at 409618 and 6307858, is the last pair.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Hook_ChangeCurHookId", Value=409618)]
        CMD_CS_Hook_ChangeCurHookId = 409618,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Hook_ChangeCurHookId", Value=6307858)]
        CMD_SC_Hook_ChangeCurHookId = 6307858,
    }
}
