/*
 * Declares protobuf-net message contracts for card-case operations, grouped in pairs that share a
 * suffix: a CS_ type with the input fields and an SC_ type with the result fields. Every SC_ type
 * here puts a required int ErrCode at tag 1, and four of them follow it with a case name, a Pos
 * and one or two long ids. The types hold only plain fields behind properties plus an extension
 * object. Their behavior is therefore entirely how protobuf-net maps each tag number, data format
 * and required flag onto the wire.
 */
using System;
using global::ProtoBuf;

namespace Acme.Protoes
{
  /// <summary>
  /// The binary encoding carries only tag numbers, so this Name and the class name can change
  /// without altering the bytes. Changing a member's tag number breaks decoding of data written
  /// with the old number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_ClearCase")]
  public class CS_CardCase_ClearCase : global::ProtoBuf.IExtensible
  {
    private string _CaseName;
    /// <summary>
    /// Holds fields whose tags this class does not declare, so protobuf-net can keep them on read
    /// and write them back out. It stays null until the extension interface asks for it with
    /// createIfMissing true.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// protobuf-net uses a parameterless constructor to create instances while deserializing.
    /// </summary>
    public CS_CardCase_ClearCase(){}
    
    /// <summary>
    /// A string at tag 1 is written as key byte 0x0A (tag 1, length-delimited), then the UTF-8 byte
    /// count, then the bytes, so "A" encodes as 0A 01 41.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    
    /// <summary>
    /// Explicit IExtensible implementation through which protobuf-net reaches the unknown-field
    /// store. With createIfMissing false it hands back the current extension object, which is null
    /// if nothing has been stored yet.
    /// </summary>
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_ClearCase")]
  public class SC_CardCase_ClearCase : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// TwosComplement writes the plain varint of the value. A code from 0 to 127 takes one byte
    /// after the key 0x08, but a negative code is sign-extended to 64 bits and takes ten bytes.
    /// </summary>
    private int _ErrCode;
    private IExtension extensionObject;

    public SC_CardCase_ClearCase(){}
    
    /// <summary>
    /// IsRequired = true makes protobuf-net write the field even when ErrCode is 0, so a zero
    /// result still appears on the wire as the two bytes 08 00.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries two required names, target at tag 1 and source at tag 2. The tags, not the property
  /// order, decide which string lands in which property when decoding, so swapping the two numbers
  /// would silently swap the names.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_CopyCase")]
  public class CS_CardCase_CopyCase : global::ProtoBuf.IExtensible
  {
    private string _TargetCaseName;
    private string _SourceCaseName;
    private IExtension extensionObject;

    public CS_CardCase_CopyCase(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"TargetCaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string TargetCaseName
    {
      get { return _TargetCaseName; }
      set { _TargetCaseName = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"SourceCaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string SourceCaseName
    {
      get { return _SourceCaseName; }
      set { _SourceCaseName = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Same single-ErrCode layout as SC_CardCase_ClearCase, and the two differ only in contract name.
  /// Equal values therefore produce identical bytes, and only the type the reader expects tells
  /// them apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_CopyCase")]
  public class SC_CardCase_CopyCase : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private IExtension extensionObject;

    public SC_CardCase_CopyCase(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sends a required CaseName, Pos and Eid. Pos is an int and Eid a long, both TwosComplement
  /// varints, so a value from 0 to 127 takes one byte and a negative one takes ten.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_UpCase")]
  public class CS_CardCase_UpCase : global::ProtoBuf.IExtensible
  {
    private string _CaseName;
    private int _Pos;
    private long _Eid;
    private IExtension extensionObject;

    public CS_CardCase_UpCase(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    /// <summary>
    /// A 64-bit field at tag 3, keyed by the byte 0x18, which is (3 &lt;&lt; 3) | 0 for a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Eid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long Eid
    {
      get { return _Eid; }
      set { _Eid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The layout is ErrCode, CaseName, Pos, then two long ids at tags 4 and 5. CaseName comes before
  /// Pos here, the reverse of SC_CardCase_DnCase, so tag numbers must be checked per type rather
  /// than copied between them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_UpCase")]
  public class SC_CardCase_UpCase : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private string _CaseName;
    private int _Pos;
    private long _UpCardEid;
    private long _DnCardEid;
    private IExtension extensionObject;

    public SC_CardCase_UpCase(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    /// <summary>
    /// UpCardEid and DnCardEid are separate required longs, so both are written every time, a 0
    /// included. A reader cannot tell a 0 that was set from one that was never assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"UpCardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UpCardEid
    {
      get { return _UpCardEid; }
      set { _UpCardEid = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"DnCardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DnCardEid
    {
      get { return _DnCardEid; }
      set { _DnCardEid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only CaseName and Pos, with no id field, unlike CS_CardCase_UpCase, which adds an Eid
  /// at tag 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_DnCase")]
  public class CS_CardCase_DnCase : global::ProtoBuf.IExtensible
  {
    private string _CaseName;
    private int _Pos;
    private IExtension extensionObject;

    public CS_CardCase_DnCase(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pos sits at tag 2 and CaseName at tag 3, swapped relative to SC_CardCase_UpCase. The private
  /// field order plays no part, because protobuf-net goes by tag numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_DnCase")]
  public class SC_CardCase_DnCase : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private int _Pos;
    private string _CaseName;
    private long _DnCaseEid;
    private IExtension extensionObject;

    public SC_CardCase_DnCase(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    /// <summary>
    /// One long at tag 4, where SC_CardCase_UpCase returns two ids at tags 4 and 5.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"DnCaseEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DnCaseEid
    {
      get { return _DnCaseEid; }
      set { _DnCaseEid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same three fields, types and tags as CS_CardCase_UpCase, with RuneEid in place of Eid, so
  /// equal values encode to identical bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_UpRune")]
  public class CS_CardCase_UpRune : global::ProtoBuf.IExtensible
  {
    private string _CaseName;
    private int _Pos;
    private long _RuneEid;
    private IExtension extensionObject;

    public CS_CardCase_UpRune(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"RuneEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long RuneEid
    {
      get { return _RuneEid; }
      set { _RuneEid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Mirrors SC_CardCase_UpCase tag for tag, with UpRuneEid and DnRuneEid at tags 4 and 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_UpRune")]
  public class SC_CardCase_UpRune : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private string _CaseName;
    private int _Pos;
    private long _UpRuneEid;
    private long _DnRuneEid;
    private IExtension extensionObject;

    public SC_CardCase_UpRune(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"UpRuneEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long UpRuneEid
    {
      get { return _UpRuneEid; }
      set { _UpRuneEid = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"DnRuneEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DnRuneEid
    {
      get { return _DnRuneEid; }
      set { _DnRuneEid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same layout as CS_CardCase_DnCase: CaseName at tag 1 and Pos at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_DnRune")]
  public class CS_CardCase_DnRune : global::ProtoBuf.IExtensible
  {
    private string _CaseName;
    private int _Pos;
    private IExtension extensionObject;

    public CS_CardCase_DnRune(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Follows SC_CardCase_DnCase, Pos before CaseName, with DnRuneEid at tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_DnRune")]
  public class SC_CardCase_DnRune : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private int _Pos;
    private string _CaseName;
    private long _DnRuneEid;
    private IExtension extensionObject;

    public SC_CardCase_DnRune(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Pos
    {
      get { return _Pos; }
      set { _Pos = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"CaseName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string CaseName
    {
      get { return _CaseName; }
      set { _CaseName = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"DnRuneEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long DnRuneEid
    {
      get { return _DnRuneEid; }
      set { _DnRuneEid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The only request here that names no case. It sends a single int RuneTid at tag 1, an int
  /// rather than the long used by the id fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_CardCase_UnlockRune")]
  public class CS_CardCase_UnlockRune : global::ProtoBuf.IExtensible
  {
    private int _RuneTid;
    private IExtension extensionObject;

    public CS_CardCase_UnlockRune(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"RuneTid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int RuneTid
    {
      get { return _RuneTid; }
      set { _RuneTid = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Returns only ErrCode, the same layout as the clear and copy replies.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_CardCase_UnlockRune")]
  public class SC_CardCase_UnlockRune : global::ProtoBuf.IExtensible
  {
    private int _ErrCode;
    private IExtension extensionObject;

    public SC_CardCase_UnlockRune(){}
    
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ErrCode
    {
      get { return _ErrCode; }
      set { _ErrCode = value; }
    }
    
    IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
