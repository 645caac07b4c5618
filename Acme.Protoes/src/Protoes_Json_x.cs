/*
 * Defines protobuf-net message contracts with no logic of their own. Each class keeps private
 * backing fields behind plain get/set properties. ProtoMember attributes give each property a tag
 * number and wire encoding, and the serializer reads and writes through those properties. Most
 * classes pair a CS_ and an SC_ type sharing a suffix, and every SC_Player_ type carries ErrCode
 * at tag 1. Player_PlayerData is embedded in the GetPlayer and SearchPlayer replies. Every class
 * implements IExtensible with its own extensionObject, so fields under tags a class does not map
 * survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Acme.Protoes
{

/// <summary>
/// Player record embedded in SC_Player_GetPlayer and SC_Player_SearchPlayer. Its tags run from 2 to
/// 12 with 1, 7 and 10 unmapped, so anything a peer sends under those three tags lands in
/// extensionObject rather than in a property.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class Player_PlayerData : IExtensible
{
	private string _PlayerId;
	/// <summary>
	/// IsRequired makes protobuf-net write this member on every serialize, even when it holds its
	/// default. Default format on a string gives a length-delimited UTF-8 field whose key byte is
	/// (2&lt;&lt;3)|2 = 0x12.
	/// </summary>
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PlayerId", DataFormat = ProtoBuf.DataFormat.Default)]
	public string PlayerId
	{
		get { return _PlayerId;}
		set { _PlayerId = value;}
	}
	private int _HeadId;
	/// <summary>
	/// TwosComplement writes the int as a plain varint. HeadId 5 costs the key 0x18 plus one byte,
	/// but any negative value is sign-extended to 64 bits and takes ten bytes.
	/// </summary>
	[ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HeadId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int HeadId
	{
		get { return _HeadId;}
		set { _HeadId = value;}
	}
	private string _NickName;
	[ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"NickName", DataFormat = ProtoBuf.DataFormat.Default)]
	public string NickName
	{
		get { return _NickName;}
		set { _NickName = value;}
	}
	private int _PlayerLv;
	[ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"PlayerLv", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int PlayerLv
	{
		get { return _PlayerLv;}
		set { _PlayerLv = value;}
	}
	private int _Cup;
	[ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"Cup", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int Cup
	{
		get { return _Cup;}
		set { _Cup = value;}
	}
	private bool _IsLocked;
	/// <summary>
	/// A bool is a varint of 0 or 1 under key (8&lt;&lt;3)|0 = 0x40. Because of IsRequired, false
	/// still goes out as the two bytes 0x40 0x00.
	/// </summary>
	[ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"IsLocked", DataFormat = ProtoBuf.DataFormat.Default)]
	public bool IsLocked
	{
		get { return _IsLocked;}
		set { _IsLocked = value;}
	}
	private PlayerStatus _PlayerStatus;
	/// <summary>
	/// The enum is written as its underlying integer in varint form. That has the same wire shape
	/// as the plain int PlayerStatus in SC_Player_GetPlayerStatus.
	/// </summary>
	[ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"PlayerStatus", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public PlayerStatus PlayerStatus
	{
		get { return _PlayerStatus;}
		set { _PlayerStatus = value;}
	}
	private G_CaseData _CaseData;
	/// <summary>
	/// A nested contract with Default format is written as a length-delimited sub-message under key
	/// (11&lt;&lt;3)|2 = 0x5A. Its own tags are numbered inside that length and do not clash with
	/// the outer ones.
	/// </summary>
	[ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"CaseData", DataFormat = ProtoBuf.DataFormat.Default)]
	public G_CaseData CaseData
	{
		get { return _CaseData;}
		set { _CaseData = value;}
	}
	private int _KingLevel;
	/// <summary>
	/// Tag 12 with varint wire type gives the key byte (12&lt;&lt;3)|0 = 0x60.
	/// </summary>
	[ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"KingLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int KingLevel
	{
		get { return _KingLevel;}
		set { _KingLevel = value;}
	}
	/// <summary>
	/// Holds the bytes of any field whose tag this class does not map. protobuf-net fills it while
	/// reading and writes it back while serializing, so data under unknown tags is carried through.
	/// </summary>
	private ProtoBuf.IExtension extensionObject;
	/// <summary>
	/// Extensible.GetExtensionObject allocates the buffer on first demand, and only when
	/// createIfMissing is true. A message read with no unknown fields can therefore leave this
	/// field null.
	/// </summary>
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// Tags 1 to 4 are contiguous. Token and UId use the same tags and formats as in
/// CS_Player_SelectPlayer, so the first two fields of both requests are laid out identically on the
/// wire.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_Player_CreatePlayer : IExtensible
{
	private string _Token;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Token", DataFormat = ProtoBuf.DataFormat.Default)]
	public string Token
	{
		get { return _Token;}
		set { _Token = value;}
	}
	private int _UId;
	/// <summary>
	/// UId 1 encodes as 0x10 0x01: key (2&lt;&lt;3)|0 followed by a one-byte varint.
	/// </summary>
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int UId
	{
		get { return _UId;}
		set { _UId = value;}
	}
	private int _HeadId;
	[ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"HeadId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int HeadId
	{
		get { return _HeadId;}
		set { _HeadId = value;}
	}
	private string _NickName;
	[ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"NickName", DataFormat = ProtoBuf.DataFormat.Default)]
	public string NickName
	{
		get { return _NickName;}
		set { _NickName = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// ErrCode is the only mapped member. Since IsRequired writes a zero code too, the smallest payload
/// is the two bytes 0x08 0x00.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_Player_CreatePlayer : IExtensible
{
	private int _ErrCode;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int ErrCode
	{
		get { return _ErrCode;}
		set { _ErrCode = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// PlayerId sits at tag 3 here but at tag 2 in Player_PlayerData. Tags are scoped to each message,
/// so the difference causes no conflict.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_Player_SelectPlayer : IExtensible
{
	private string _Token;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Token", DataFormat = ProtoBuf.DataFormat.Default)]
	public string Token
	{
		get { return _Token;}
		set { _Token = value;}
	}
	private int _UId;
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"UId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int UId
	{
		get { return _UId;}
		set { _UId = value;}
	}
	private string _PlayerId;
	[ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PlayerId", DataFormat = ProtoBuf.DataFormat.Default)]
	public string PlayerId
	{
		get { return _PlayerId;}
		set { _PlayerId = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_Player_SelectPlayer : IExtensible
{
	private int _ErrCode;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int ErrCode
	{
		get { return _ErrCode;}
		set { _ErrCode = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// With no mapped members, a new instance serializes to zero bytes. Anything read back into it is
/// kept only in extensionObject.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_Player_GetAllData : IExtensible
{
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// Carries only the status code; no data fields are mapped beside it.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_Player_GetAllData : IExtensible
{
	private int _ErrCode;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int ErrCode
	{
		get { return _ErrCode;}
		set { _ErrCode = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// A single length-delimited string under key 0x0A. The empty string still writes 0x0A 0x00 because
/// the member is required.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_Player_GetPlayer : IExtensible
{
	private string _PlayerId;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PlayerId", DataFormat = ProtoBuf.DataFormat.Default)]
	public string PlayerId
	{
		get { return _PlayerId;}
		set { _PlayerId = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_Player_GetPlayer : IExtensible
{
	private int _ErrCode;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int ErrCode
	{
		get { return _ErrCode;}
		set { _ErrCode = value;}
	}
	/// <summary>
	/// The embedded Player_PlayerData goes out under key 0x12, followed by its byte length and then
	/// its own fields tagged 2 to 12.
	/// </summary>
	private Player_PlayerData _PlayerData;
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PlayerData", DataFormat = ProtoBuf.DataFormat.Default)]
	public Player_PlayerData PlayerData
	{
		get { return _PlayerData;}
		set { _PlayerData = value;}
	}
	private bool _IsSelf;
	/// <summary>
	/// Tag 3 bool, key 0x18. This flag is the only field that sets this reply apart from
	/// SC_Player_SearchPlayer.
	/// </summary>
	[ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"IsSelf", DataFormat = ProtoBuf.DataFormat.Default)]
	public bool IsSelf
	{
		get { return _IsSelf;}
		set { _IsSelf = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_Player_SearchPlayer : IExtensible
{
	private string _PlayerId;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PlayerId", DataFormat = ProtoBuf.DataFormat.Default)]
	public string PlayerId
	{
		get { return _PlayerId;}
		set { _PlayerId = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// Same tags and formats as the first two fields of SC_Player_GetPlayer. A GetPlayer payload read
/// as this type keeps IsSelf only inside extensionObject.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_Player_SearchPlayer : IExtensible
{
	private int _ErrCode;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int ErrCode
	{
		get { return _ErrCode;}
		set { _ErrCode = value;}
	}
	private Player_PlayerData _PlayerData;
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PlayerData", DataFormat = ProtoBuf.DataFormat.Default)]
	public Player_PlayerData PlayerData
	{
		get { return _PlayerData;}
		set { _PlayerData = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// An empty request. It serializes to zero bytes, like the other member-less CS_ types.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_Player_GetPlayerStatus : IExtensible
{
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_Player_GetPlayerStatus : IExtensible
{
	private int _ErrCode;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int ErrCode
	{
		get { return _ErrCode;}
		set { _ErrCode = value;}
	}
	/// <summary>
	/// Declared as int, but encoded as a varint just like the PlayerStatus enum in
	/// Player_PlayerData. The same numeric value yields the same bytes in both places.
	/// </summary>
	private int _PlayerStatus;
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"PlayerStatus", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int PlayerStatus
	{
		get { return _PlayerStatus;}
		set { _PlayerStatus = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// Has no CS_ counterpart among these classes. It holds only an ErrCode at tag 1.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_Player_ErrOccured : IExtensible
{
	private int _ErrCode;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int ErrCode
	{
		get { return _ErrCode;}
		set { _ErrCode = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_Player_ModiHeadId : IExtensible
{
	/// <summary>
	/// Varint example: NewHeadId 300 becomes key 0x08 followed by 0xAC 0x02. The low seven bits
	/// carry the continuation bit, and 300&gt;&gt;7 = 2.
	/// </summary>
	private int _NewHeadId;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"NewHeadId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int NewHeadId
	{
		get { return _NewHeadId;}
		set { _NewHeadId = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_Player_ModiHeadId : IExtensible
{
	private int _ErrCode;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int ErrCode
	{
		get { return _ErrCode;}
		set { _ErrCode = value;}
	}
	/// <summary>
	/// The reply repeats the head id at tag 2, after ErrCode at tag 1, in the same varint form.
	/// </summary>
	private int _NewHeadId;
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"NewHeadId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int NewHeadId
	{
		get { return _NewHeadId;}
		set { _NewHeadId = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_Player_ModiNickName : IExtensible
{
	/// <summary>
	/// Strings are UTF-8 with a length prefix. A four-letter ASCII name encodes as 0x0A 0x04
	/// followed by four bytes, and multi-byte characters raise the length accordingly.
	/// </summary>
	private string _NewName;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"NewName", DataFormat = ProtoBuf.DataFormat.Default)]
	public string NewName
	{
		get { return _NewName;}
		set { _NewName = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_Player_ModiNickName : IExtensible
{
	private int _ErrCode;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int ErrCode
	{
		get { return _ErrCode;}
		set { _ErrCode = value;}
	}
	/// <summary>
	/// Tag 2 here, as opposed to tag 1 in the request, so the key byte becomes 0x12.
	/// </summary>
	private string _NewName;
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"NewName", DataFormat = ProtoBuf.DataFormat.Default)]
	public string NewName
	{
		get { return _NewName;}
		set { _NewName = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// An empty request. The matching reply returns the level at tag 2, while Player_PlayerData keeps
/// KingLevel at tag 12.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_Player_UpgradeKing : IExtensible
{
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_Player_UpgradeKing : IExtensible
{
	private int _ErrCode;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int ErrCode
	{
		get { return _ErrCode;}
		set { _ErrCode = value;}
	}
	private int _KingLevel;
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"KingLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int KingLevel
	{
		get { return _KingLevel;}
		set { _KingLevel = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// RankType is sent as the enum's integer value under key 0x08.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_Rank_GetRankList : IExtensible
{
	private ERankType _RankType;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RankType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public ERankType RankType
	{
		get { return _RankType;}
		set { _RankType = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_Rank_GetRankList : IExtensible
{
	private ERankType _RankType;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RankType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public ERankType RankType
	{
		get { return _RankType;}
		set { _RankType = value;}
	}
	/// <summary>
	/// CurSeg and MaxSeg are independent required ints. Nothing in this class ties one value to the
	/// other.
	/// </summary>
	private int _CurSeg;
	[ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CurSeg", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int CurSeg
	{
		get { return _CurSeg;}
		set { _CurSeg = value;}
	}
	private int _MaxSeg;
	[ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"MaxSeg", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public int MaxSeg
	{
		get { return _MaxSeg;}
		set { _MaxSeg = value;}
	}
	/// <summary>
	/// The list is created once per instance and exposed without a setter. protobuf-net therefore
	/// adds decoded items to the existing list, so reading into an instance that already holds
	/// items appends to them. Each element is written as its own tag-4 entry: three elements mean
	/// three 0x22 keys, and an empty list writes no bytes.
	/// </summary>
	private readonly List<G_RankElem> _RankElemList = new List<G_RankElem>();
	[ProtoBuf.ProtoMember(4, Name=@"RankElemList", DataFormat = ProtoBuf.DataFormat.Default)]
	public List<G_RankElem> RankElemList
	{
		get { return _RankElemList; }
	}
	private long _NextRefreshTime;
	/// <summary>
	/// A long varint. Values below 2^35 fit in five bytes, and a negative value takes ten.
	/// </summary>
	[ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"NextRefreshTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public long NextRefreshTime
	{
		get { return _NextRefreshTime;}
		set { _NextRefreshTime = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// Same shape as CS_Rank_GetRankList: one required RankType at tag 1.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_Rank_GetRankList_Top3 : IExtensible
{
	private ERankType _RankType;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RankType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public ERankType RankType
	{
		get { return _RankType;}
		set { _RankType = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// Maps only tags 1 and 4, with the same formats as SC_Rank_GetRankList. A full list reply read as
/// this type fills RankType and RankElemList and leaves tags 2, 3 and 5 in extensionObject.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_Rank_GetRankList_Top3 : IExtensible
{
	private ERankType _RankType;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RankType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
	public ERankType RankType
	{
		get { return _RankType;}
		set { _RankType = value;}
	}
	/// <summary>
	/// Same get-only, append-on-read list handling as in SC_Rank_GetRankList, also under tag 4.
	/// </summary>
	private readonly List<G_RankElem> _RankElemList = new List<G_RankElem>();
	[ProtoBuf.ProtoMember(4, Name=@"RankElemList", DataFormat = ProtoBuf.DataFormat.Default)]
	public List<G_RankElem> RankElemList
	{
		get { return _RankElemList; }
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// An empty request that serializes to zero bytes.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_RemoteStorage_GetList : IExtensible
{
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_RemoteStorage_GetList : IExtensible
{
	/// <summary>
	/// A repeated nested message under tag 1 (key 0x0A per element). It is get-only and appended to
	/// on read; with no elements the whole reply is zero bytes.
	/// </summary>
	private readonly List<KeyVal> _ElemList = new List<KeyVal>();
	[ProtoBuf.ProtoMember(1, Name=@"ElemList", DataFormat = ProtoBuf.DataFormat.Default)]
	public List<KeyVal> ElemList
	{
		get { return _ElemList; }
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_RemoteStorage_GetElem : IExtensible
{
	/// <summary>
	/// The key string is required, so even an empty key is written as 0x0A 0x00.
	/// </summary>
	private string _Key;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Key", DataFormat = ProtoBuf.DataFormat.Default)]
	public string Key
	{
		get { return _Key;}
		set { _Key = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class SC_RemoteStorage_GetElem : IExtensible
{
	/// <summary>
	/// One nested KeyVal at tag 1. Its bytes match a single entry of SC_RemoteStorage_GetList's
	/// ElemList.
	/// </summary>
	private KeyVal _Elem;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Elem", DataFormat = ProtoBuf.DataFormat.Default)]
	public KeyVal Elem
	{
		get { return _Elem;}
		set { _Elem = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
/// <summary>
/// Maps the same tag-1 KeyVal as SC_RemoteStorage_GetElem, so the two classes have identical wire
/// layouts.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract()]
public class CS_RemoteStorage_SaveElem : IExtensible
{
	private KeyVal _Elem;
	[ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Elem", DataFormat = ProtoBuf.DataFormat.Default)]
	public KeyVal Elem
	{
		get { return _Elem;}
		set { _Elem = value;}
	}
	private ProtoBuf.IExtension extensionObject;
	ProtoBuf.IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }	
}
}
