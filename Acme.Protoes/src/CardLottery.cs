/*
 * Declares protobuf-net contracts for lottery operations in CS_/SC_ pairs. Every CS_ type here has
 * no fields, so a new instance serializes to zero bytes and only its type distinguishes one
 * request from another. SC_CardLottery_GetData returns two longs. Each other SC_ type starts with
 * a required ErrCode at tag 1 and carries TC data at tag 2, as one required value in the single
 * variants and as a repeated list in the _10 variants.
 */
using System;
using System.Collections.Generic;
using global::ProtoBuf;

namespace Acme.Protoes
{
  /// <summary>
  /// An empty message, so decoding any payload into it keeps nothing but unknown fields, which go
  /// to the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardLottery_GetData")]
  public class CS_CardLottery_GetData : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public CS_CardLottery_GetData(){}
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Both values are required plain longs, with no unit or epoch fixed in this code. Both are
  /// written even when 0, so a reader always receives both tags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardLottery_GetData")]
  public class SC_CardLottery_GetData : global::ProtoBuf.IExtensible
  {
    private long _NextFreeTime_Lottery_Low;
    private long _NextFreeTime_Lottery_High;
    /// <summary>
    /// Unknown-field store, as in the other contracts, left null until requested with
    /// createIfMissing true.
    /// </summary>
    private IExtension extensionObject;

    public SC_CardLottery_GetData(){}
    
    /// <summary>
    /// As a TwosComplement varint, a value up to 127 takes one byte after the key 0x08. Each
    /// further 7 bits of magnitude adds a byte, and a negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"NextFreeTime_Lottery_Low", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long NextFreeTime_Lottery_Low
    {
      get { return _NextFreeTime_Lottery_Low; }
      set { _NextFreeTime_Lottery_Low = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"NextFreeTime_Lottery_High", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long NextFreeTime_Lottery_High
    {
      get { return _NextFreeTime_Lottery_High; }
      set { _NextFreeTime_Lottery_High = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The Low, High and Heart requests, single and _10 alike, all encode to the same empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardLottery_Lottery_Low")]
  public class CS_CardLottery_Lottery_Low : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public CS_CardLottery_Lottery_Low(){}
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Single-draw reply: a required ErrCode plus one required TC value at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardLottery_Lottery_Low")]
  public class SC_CardLottery_Lottery_Low : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private Acme.Protoes.TC _CardFrag;
    private IExtension extensionObject;

    public SC_CardLottery_Lottery_Low(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    /// <summary>
    /// The TC value is written under tag 2 in whatever format protobuf-net picks for that type by
    /// default.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"CardFrag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public Acme.Protoes.TC CardFrag
    {
      get { return _CardFrag; }
      set { _CardFrag = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardLottery_Lottery_Low_10")]
  public class CS_CardLottery_Lottery_Low_10 : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public CS_CardLottery_Lottery_Low_10(){}
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The single CardFrag becomes a repeated field, still at tag 2. Each list element is written as
  /// its own tag-2 entry, and an empty list writes nothing for the tag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardLottery_Lottery_Low_10")]
  public class SC_CardLottery_Lottery_Low_10 : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private IExtension extensionObject;
    /// <summary>
    /// Readonly and created inline, so it is never null. With no setter, protobuf-net fills this
    /// same instance during deserialization, and merging into an already filled object appends to
    /// its entries rather than replacing them.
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
    /// Not IsRequired, since a repeated field has no required form. The list length is whatever was
    /// decoded, and nothing in the type fixes it at ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"CardFragList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Acme.Protoes.TC> CardFragList
    {
      get { return _CardFragList; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardLottery_Lottery_High")]
  public class CS_CardLottery_Lottery_High : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public CS_CardLottery_Lottery_High(){}
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same tags and types as SC_CardLottery_Lottery_Low, so bytes written from either decode into
  /// the other unchanged.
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardLottery_Lottery_High_10")]
  public class CS_CardLottery_Lottery_High_10 : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public CS_CardLottery_Lottery_High_10(){}
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Matches SC_CardLottery_Lottery_Low_10 tag for tag, including the readonly list that
  /// deserialization appends into.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardLottery_Lottery_High_10")]
  public class SC_CardLottery_Lottery_High_10 : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private IExtension extensionObject;
    private readonly List<Acme.Protoes.TC> _CardFragList = new List<Acme.Protoes.TC>();

    public SC_CardLottery_Lottery_High_10(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"CardFragList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Acme.Protoes.TC> CardFragList
    {
      get { return _CardFragList; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardLottery_Lottery_Heart")]
  public class CS_CardLottery_Lottery_Heart : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public CS_CardLottery_Lottery_Heart(){}
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same ErrCode plus single TC layout as the Low and High replies.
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardLottery_Lottery_Heart_10")]
  public class CS_CardLottery_Lottery_Heart_10 : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;

    public CS_CardLottery_Lottery_Heart_10(){}
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same list layout as the other _10 replies. Code reading CardFragList must allow an empty list,
  /// because a message with no tag-2 entries leaves it empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardLottery_Lottery_Heart_10")]
  public class SC_CardLottery_Lottery_Heart_10 : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private IExtension extensionObject;
    private readonly List<Acme.Protoes.TC> _CardFragList = new List<Acme.Protoes.TC>();

    public SC_CardLottery_Lottery_Heart_10(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"CardFragList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<Acme.Protoes.TC> CardFragList
    {
      get { return _CardFragList; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
