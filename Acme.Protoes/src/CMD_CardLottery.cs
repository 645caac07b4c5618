/*
 * Holds the message-type codes for CardLottery, which protobuf-net serializes as plain integers.
 * The members form seven CS_/SC_ pairs that share a suffix, and each SC_ code equals its CS_ code
 * plus 5898240.
 */
namespace Acme.Protoes
{
    using global::System;
    using global::ProtoBuf;
    
    
    [ProtoBuf.ProtoContractAttribute(Name="CMD_CardLottery")]
    public enum CMD_CardLottery
    {
        
        /// <summary>
        /// CS_ codes are consecutive from 410113 to 410119, so GetData is the lowest. Its reply,
        /// 6308353, is 410113 + 5898240.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardLottery_GetData", Value=410113)]
        CMD_CS_CardLottery_GetData = 410113,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardLottery_GetData", Value=6308353)]
        CMD_SC_CardLottery_GetData = 6308353,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardLottery_Lottery_Low", Value=410114)]
        CMD_CS_CardLottery_Lottery_Low = 410114,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardLottery_Lottery_Low", Value=6308354)]
        CMD_SC_CardLottery_Lottery_Low = 6308354,
        
        /// <summary>
        /// Each _10 member has a code of its own, one above its single counterpart (410115 after
        /// 410114), so it is a separate message type with a separate reply, 6308355.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardLottery_Lottery_Low_10", Value=410115)]
        CMD_CS_CardLottery_Lottery_Low_10 = 410115,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardLottery_Lottery_Low_10", Value=6308355)]
        CMD_SC_CardLottery_Lottery_Low_10 = 6308355,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardLottery_Lottery_High", Value=410116)]
        CMD_CS_CardLottery_Lottery_High = 410116,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardLottery_Lottery_High", Value=6308356)]
        CMD_SC_CardLottery_Lottery_High = 6308356,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardLottery_Lottery_High_10", Value=410117)]
        CMD_CS_CardLottery_Lottery_High_10 = 410117,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardLottery_Lottery_High_10", Value=6308357)]
        CMD_SC_CardLottery_Lottery_High_10 = 6308357,
        
        /// <summary>
        /// The Heart pairs end the block at 410119 and 6308359. As with every member here, the
        /// ProtoEnum Value repeats the member's constant, and the two must stay equal.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardLottery_Lottery_Heart", Value=410118)]
        CMD_CS_CardLottery_Lottery_Heart = 410118,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardLottery_Lottery_Heart", Value=6308358)]
        CMD_SC_CardLottery_Lottery_Heart = 6308358,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_CardLottery_Lottery_Heart_10", Value=410119)]
        CMD_CS_CardLottery_Lottery_Heart_10 = 410119,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_CardLottery_Lottery_Heart_10", Value=6308359)]
        CMD_SC_CardLottery_Lottery_Heart_10 = 6308359,
    }
}
