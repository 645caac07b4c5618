/*
 * Sets the integer codes for Item messages sent through protobuf-net. Most members pair a CS_ code
 * with an SC_ code 5898240 higher, but UpdateItems (6295555) has no CS_ partner and ReadItem
 * (397317) has no SC_ partner.
 */
namespace Acme.Protoes
{
    using global::System;
    using global::ProtoBuf;
    
    
    [ProtoBuf.ProtoContractAttribute(Name="CMD_Item")]
    public enum CMD_Item
    {
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Item_GetAllItems", Value=397313)]
        CMD_CS_Item_GetAllItems = 397313,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Item_GetAllItems", Value=6295553)]
        CMD_SC_Item_GetAllItems = 6295553,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Item_GetItemsByType", Value=397314)]
        CMD_CS_Item_GetItemsByType = 397314,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Item_GetItemsByType", Value=6295554)]
        CMD_SC_Item_GetItemsByType = 6295554,
        
        /// <summary>
        /// UpdateItems fills the SC_ slot for 397315, a code that no CS_ member uses.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Item_UpdateItems", Value=6295555)]
        CMD_SC_Item_UpdateItems = 6295555,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Item_GetItem", Value=397316)]
        CMD_CS_Item_GetItem = 397316,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Item_GetItem", Value=6295556)]
        CMD_SC_Item_GetItem = 6295556,
        
        /// <summary>
        /// ReadItem 397317 has no SC_ member, because 6295557 is absent. SellItem's reply is
        /// 6295558 = 397318 + 5898240.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Item_ReadItem", Value=397317)]
        CMD_CS_Item_ReadItem = 397317,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CS_Item_SellItem", Value=397318)]
        CMD_CS_Item_SellItem = 397318,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_SC_Item_SellItem", Value=6295558)]
        CMD_SC_Item_SellItem = 6295558,
    }
}
