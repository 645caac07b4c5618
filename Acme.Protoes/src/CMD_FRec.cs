/*
 * Gives the integer codes that protobuf-net uses for FRec messages. There are four CS_/SC_ pairs,
 * with CS_ codes 406785 to 406788 in order and each SC_ code 5898240 higher; for example, 406785
 * pairs with 6305025.
 */
namespace Acme.Protoes
{
    using global::System;
    using global::ProtoBuf;
    
    
    /// <summary>
    /// Values travel on the wire as numbers. Editing one breaks agreement with any peer still using
    /// the old number, even though the member name stays the same.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="CMD_FRec")]
    public enum CMD_FRec
    {
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_FRec_GetAndPlayFRec", Value=406785)]
        CMD_CS_FRec_GetAndPlayFRec = 406785,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_FRec_GetAndPlayFRec", Value=6305025)]
        CMD_SC_FRec_GetAndPlayFRec = 6305025,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_FRec_GetMyFavRecs", Value=406786)]
        CMD_CS_FRec_GetMyFavRecs = 406786,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_FRec_GetMyFavRecs", Value=6305026)]
        CMD_SC_FRec_GetMyFavRecs = 6305026,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_FRec_SaveToMyFavRec", Value=406787)]
        CMD_CS_FRec_SaveToMyFavRec = 406787,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_FRec_SaveToMyFavRec", Value=6305027)]
        CMD_SC_FRec_SaveToMyFavRec = 6305027,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_FRec_DeleteFromMyFavRec", Value=406788)]
        CMD_CS_FRec_DeleteFromMyFavRec = 406788,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_FRec_DeleteFromMyFavRec", Value=6305028)]
        CMD_SC_FRec_DeleteFromMyFavRec = 6305028,
    }
}
