using System;
using System.Collections.Generic;
using global::ProtoBuf;

namespace Acme.Protoes
{
  /// <summary>
  /// Ten-draw in the low lottery; the request has no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardLottery_Lottery_Low_10")]
  public class CS_CardLottery_Lottery_Low_10 : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public CS_CardLottery_Lottery_Low_10(){}
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to a ten-draw, returning the fragments as a list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardLottery_Lottery_Low_10")]
  public class SC_CardLottery_Lottery_Low_10 : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private IExtension extensionObject;
    /// <summary>
    /// Read-only and created up front, so deserialization appends into it and readers never see
    /// null.
    /// </summary>
    private readonly List<Acme.Protoes.TC> _CardFragList = new List<Acme.Protoes.TC>();

    public SC_CardLottery_Lottery_Low_10(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    /// <summary>
    /// Repeated field, not required; an empty list writes nothing, so an error reply can come back
    /// with zero entries.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"CardFragList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Acme.Protoes.TC> CardFragList
    {
      get { return _CardFragList; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Single draw in the high lottery; no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardLottery_Lottery_High")]
  public class CS_CardLottery_Lottery_High : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public CS_CardLottery_Lottery_High(){}
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply to a high single draw with one fragment, required like the low draw.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardLottery_Lottery_High")]
  public class SC_CardLottery_Lottery_High : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private Acme.Protoes.TC _CardFrag;
    private IExtension extensionObject;

    public SC_CardLottery_Lottery_High(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"CardFrag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Acme.Protoes.TC CardFrag
    {
      get { return _CardFrag; }
      set { _CardFrag = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
