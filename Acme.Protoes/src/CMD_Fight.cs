/*
 * Sets the integer codes for Fight messages, which use CF_ and FC_ prefixes instead of CS_ and
 * SC_. Paired members share a suffix, and the FC_ code is the CF_ code plus 8847360, a different
 * offset from the CS_/SC_ enums. Two FC_ members, Initialize and RedirectChaPoses, have no CF_
 * partner.
 */
namespace Acme.Protoes
{
    using global::System;
    using global::ProtoBuf;
    
    
    /// <summary>
    /// The values sit far from the other command enums (602626 and up, 9449985 and up), so none of
    /// them overlaps a code in those enums.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name="CMD_Fight")]
    public enum CMD_Fight
    {
        
        /// <summary>
        /// Initialize has no CF_ counterpart: 9449985 - 8847360 = 602625, which no member uses.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_FC_Fight_Initialize", Value=9449985)]
        CMD_FC_Fight_Initialize = 9449985,
        
        /// <summary>
        /// CfmStartFight 602626 pairs with 9449986 (602626 + 8847360). Code 602627 and its FC_
        /// match 9449987 are left unused before UseMonsterCard.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CF_Fight_CfmStartFight", Value=602626)]
        CMD_CF_Fight_CfmStartFight = 602626,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_FC_Fight_CfmStartFight", Value=9449986)]
        CMD_FC_Fight_CfmStartFight = 9449986,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CF_Fight_UseMonsterCard", Value=602628)]
        CMD_CF_Fight_UseMonsterCard = 602628,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_FC_Fight_UseMonsterCard", Value=9449988)]
        CMD_FC_Fight_UseMonsterCard = 9449988,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CF_Fight_UseComsumeCard", Value=602629)]
        CMD_CF_Fight_UseComsumeCard = 602629,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_FC_Fight_UseComsumeCard", Value=9449989)]
        CMD_FC_Fight_UseComsumeCard = 9449989,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CF_Fight_SacrificeCard", Value=602630)]
        CMD_CF_Fight_SacrificeCard = 602630,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_FC_Fight_SacrificeCard", Value=9449990)]
        CMD_FC_Fight_SacrificeCard = 9449990,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CF_Fight_SacrificeCha", Value=602631)]
        CMD_CF_Fight_SacrificeCha = 602631,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_FC_Fight_SacrificeCha", Value=9449991)]
        CMD_FC_Fight_SacrificeCha = 9449991,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CF_Fight_UseRune", Value=602632)]
        CMD_CF_Fight_UseRune = 602632,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_FC_Fight_UseRune", Value=9449992)]
        CMD_FC_Fight_UseRune = 9449992,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CF_Fight_ChaTransferPos", Value=602633)]
        CMD_CF_Fight_ChaTransferPos = 602633,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_FC_Fight_ChaTransferPos", Value=9449993)]
        CMD_FC_Fight_ChaTransferPos = 9449993,
        
        /// <summary>
        /// RedirectChaPoses, at 9450000, stands alone; the code that would pair with it, 602640, is
        /// absent.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_FC_Fight_RedirectChaPoses", Value=9450000)]
        CMD_FC_Fight_RedirectChaPoses = 9450000,
        
        /// <summary>
        /// Surrender ends the enum with 602641 and 9450001, which keep the 8847360 offset.
        /// </summary>
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_CF_Fight_Surrender", Value=602641)]
        CMD_CF_Fight_Surrender = 602641,
        
        [ProtoBuf.ProtoEnumAttribute(Name="CMD_FC_Fight_Surrender", Value=9450001)]
        CMD_FC_Fight_Surrender = 9450001,
    }
}
