using System;
using System.Collections.Generic;
using global::ProtoBuf;

namespace Acme.Protoes
{
  /// <summary>
  /// Ten-draw in the Heart lottery; no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardLottery_Lottery_Heart_10")]
  public class CS_CardLottery_Lottery_Heart_10 : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public CS_CardLottery_Lottery_Heart_10(){}
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardLottery_Lottery_Heart_10")]
  public class SC_CardLottery_Lottery_Heart_10 : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private IExtension extensionObject;
    /// <summary>
    /// Created once and read-only; deserializing into a reused instance appends to existing
    /// entries.
    /// </summary>
    private readonly List<Acme.Protoes.TC> _CardFragList = new List<Acme.Protoes.TC>();

    public SC_CardLottery_Lottery_Heart_10(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    /// <summary>
    /// Repeated, optional; an empty list is valid on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"CardFragList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Acme.Protoes.TC> CardFragList
    {
      get { return _CardFragList; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
