/*
 * Lists the message-type codes for the CardCase group as an integer enum that protobuf-net can
 * write and read by value. Each CS_ member is paired with an SC_ member of the same suffix, and
 * the SC_ value is always the CS_ value plus 5898240; for example, GetCaseList 397569 + 5898240 =
 * 6295809.
 */
namespace Acme.Protoes
{
    using global::System;
    using global::ProtoBuf;
    
    
    /// <summary>
    /// The contract name is the enum's name in the protobuf schema. Protobuf encodes a member as
    /// its integer value, so renumbering any member changes what is sent and received, while
    /// renaming only the C# identifier does not.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="CMD_CardCase")]
    public enum CMD_CardCase
    {
        
        /// <summary>
        /// CS_ codes run without gaps from 397569 to 397577, and SC_ codes from 6295809 to 6295817,
        /// so the 5898240 offset holds for all nine pairs. Each attribute Value repeats the
        /// member's own constant, and the two must stay equal.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardCase_GetCaseList", Value=397569)]
        CMD_CS_CardCase_GetCaseList = 397569,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardCase_GetCaseList", Value=6295809)]
        CMD_SC_CardCase_GetCaseList = 6295809,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardCase_UpCase", Value=397570)]
        CMD_CS_CardCase_UpCase = 397570,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardCase_UpCase", Value=6295810)]
        CMD_SC_CardCase_UpCase = 6295810,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardCase_DnCase", Value=397571)]
        CMD_CS_CardCase_DnCase = 397571,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardCase_DnCase", Value=6295811)]
        CMD_SC_CardCase_DnCase = 6295811,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardCase_UpRune", Value=397572)]
        CMD_CS_CardCase_UpRune = 397572,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardCase_UpRune", Value=6295812)]
        CMD_SC_CardCase_UpRune = 6295812,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardCase_DnRune", Value=397573)]
        CMD_CS_CardCase_DnRune = 397573,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardCase_DnRune", Value=6295813)]
        CMD_SC_CardCase_DnRune = 6295813,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardCase_GetCase", Value=397574)]
        CMD_CS_CardCase_GetCase = 397574,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardCase_GetCase", Value=6295814)]
        CMD_SC_CardCase_GetCase = 6295814,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardCase_ClearCase", Value=397575)]
        CMD_CS_CardCase_ClearCase = 397575,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardCase_ClearCase", Value=6295815)]
        CMD_SC_CardCase_ClearCase = 6295815,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardCase_CopyCase", Value=397576)]
        CMD_CS_CardCase_CopyCase = 397576,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardCase_CopyCase", Value=6295816)]
        CMD_SC_CardCase_CopyCase = 6295816,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardCase_UnlockRune", Value=397577)]
        CMD_CS_CardCase_UnlockRune = 397577,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardCase_UnlockRune", Value=6295817)]
        CMD_SC_CardCase_UnlockRune = 6295817,
    }
}
