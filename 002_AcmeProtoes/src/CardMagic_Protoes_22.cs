using System;
using System.Collections.Generic;
using global::ProtoBuf;

namespace Acme.Protoes
{
  /// <summary>
  /// Ten-draw in the high lottery; no fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardLottery_Lottery_High_10")]
  public class CS_CardLottery_Lottery_High_10 : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public CS_CardLottery_Lottery_High_10(){}
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardLottery_Lottery_High_10")]
  public class SC_CardLottery_Lottery_High_10 : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private IExtension extensionObject;
    /// <summary>
    /// Never null; entries are appended on deserialize, so reusing an instance keeps earlier items.
    /// </summary>
    private readonly List<Acme.Protoes.TC> _CardFragList = new List<Acme.Protoes.TC>();

    public SC_CardLottery_Lottery_High_10(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    /// <summary>
    /// Repeated, optional; count is not fixed by the contract even for a ten-draw.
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
  /// Single draw in the Heart lottery; no fields, and it has no free-time field in
  /// SC_CardLottery_GetData.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardLottery_Lottery_Heart")]
  public class CS_CardLottery_Lottery_Heart : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public CS_CardLottery_Lottery_Heart(){}
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Reply with one required fragment.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardLottery_Lottery_Heart")]
  public class SC_CardLottery_Lottery_Heart : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private Acme.Protoes.TC _CardFrag;
    private IExtension extensionObject;

    public SC_CardLottery_Lottery_Heart(){}
    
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
