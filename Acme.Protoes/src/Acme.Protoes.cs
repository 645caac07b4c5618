/*
 * Declares data classes that protobuf-net turns into protocol-buffer bytes and back. Each
 * property's ProtoMember number is its tag on the wire, and its DataFormat picks the encoding:
 * varints for the ints, bools, the ulong and Lobby_LobbyPattern, and length-prefixed records for
 * strings, nested messages and list entries. Some classes have no members, so they serialize to
 * nothing beyond any unknown fields kept from an earlier read. Messages nest: SC_Lobby_GetDeskData
 * holds a Lobby_DeskData, which holds a list of Lobby_SeaterInfo, and the seven FightGG classes
 * share the same list pair at tags 2 and 10. Every class keeps an IExtension store, so fields it
 * doesn't declare survive a read-then-write round trip.
 */
namespace Acme.Protoes
{
	
	// ***********SC_JSBattle_GetMyJSBattle***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_JSBattle_GetMyJSBattle")]
	public class SC_JSBattle_GetMyJSBattle : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Required bool at field 1, so protobuf-net writes it even when false, as key byte 0x08
		/// followed by a varint 0 or 1. Example: IsRegister true, JSBattleLevel 3 and CurFloor 5
		/// serialize to 08 01 10 03 18 05, six bytes in all. Each key is the field number shifted
		/// left three bits, or'd with wire type 0.
		/// </summary>
		private bool _IsRegister;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"IsRegister", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsRegister
		{
			get { return _IsRegister; }
			set { _IsRegister = value; }
		}
		
		private int _JSBattleLevel;
		/// <summary>
		/// TwosComplement makes this a plain varint with seven value bits per byte. 127 fits in one
		/// byte and 300 takes two (AC 02). A negative value is sign-extended to 64 bits and always
		/// takes ten bytes, because this format does no zigzag step.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"JSBattleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int JSBattleLevel
		{
			get { return _JSBattleLevel; }
			set { _JSBattleLevel = value; }
		}
		
		/// <summary>
		/// Field 3 gives key (3 &lt;&lt; 3) | 0 = 0x18. Being required, a zero is still sent as 18
		/// 00 rather than left out.
		/// </summary>
		private int _CurFloor;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"CurFloor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CurFloor
		{
			get { return _CurFloor; }
			set { _CurFloor = value; }
		}
		/// <summary>
		/// Starts null. protobuf-net fills it only when a read meets field numbers this class
		/// doesn't declare, and those bytes are written back out on the next serialize of the same
		/// instance.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Delegates to Extensible.GetExtensionObject, which creates the backing store only when
		/// createIfMissing is true. With false and nothing stored it returns null, so a caller
		/// passing false must allow for that.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********CS_KK_GetBaseData***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_KK_GetBaseData")]
	public class CS_KK_GetBaseData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// With no ProtoMember at all, an instance serializes to zero bytes unless its extension
		/// store holds fields from an earlier read. Nothing in the payload names the type, so the
		/// meaning rests entirely on which class the bytes are read into.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_KK_GetBaseData***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_KK_GetBaseData")]
	public class SC_KK_GetBaseData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Same empty shape as CS_KK_GetBaseData. Zero-byte payloads of the two types can't be told
		/// apart, so the reader must already know which contract to use.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********CS_KK_KKRegister***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_KK_KKRegister")]
	public class CS_KK_KKRegister : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Another empty contract. Reading any well-formed bytes into it only fills the extension
		/// store, so stray fields are kept, not rejected.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_KK_KKRegister***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_KK_KKRegister")]
	public class SC_KK_KKRegister : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Required varint at field 1, so a zero code still goes out as 08 00. A negative code
		/// costs ten bytes on the wire.
		/// </summary>
		private int _ErrCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrCode
		{
			get { return _ErrCode; }
			set { _ErrCode = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********CS_KK_GetMyKK***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_KK_GetMyKK")]
	public class CS_KK_GetMyKK : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_KK_GetMyKK***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_KK_GetMyKK")]
	public class SC_KK_GetMyKK : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Same tag and encoding as IsRegister on SC_JSBattle_GetMyJSBattle. Being required, the
		/// reader always gets an explicit 0 or 1 for field 1 rather than falling back to the
		/// default.
		/// </summary>
		private bool _IsRegister;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"IsRegister", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool IsRegister
		{
			get { return _IsRegister; }
			set { _IsRegister = value; }
		}
		
		/// <summary>
		/// WinCnt, LoseCnt and MaxCnt are fields 2, 3 and 4, each a required varint. With counts 7,
		/// 2 and 10 the bytes after field 1 are 10 07 18 02 20 0A, since 4 &lt;&lt; 3 = 0x20 and 10
		/// = 0x0A.
		/// </summary>
		private int _WinCnt;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"WinCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int WinCnt
		{
			get { return _WinCnt; }
			set { _WinCnt = value; }
		}
		
		private int _LoseCnt;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"LoseCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int LoseCnt
		{
			get { return _LoseCnt; }
			set { _LoseCnt = value; }
		}
		
		private int _MaxCnt;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"MaxCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MaxCnt
		{
			get { return _MaxCnt; }
			set { _MaxCnt = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********Lobby_SeaterInfo***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Lobby_SeaterInfo")]
	public class Lobby_SeaterInfo : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// The numbering here jumps from 1 to 3 for PlayerData, leaving field 2 unused. A field 2
		/// arriving from a peer lands in the extension store, not in any property.
		/// </summary>
		private int _SeatId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"SeatId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SeatId
		{
			get { return _SeatId; }
			set { _SeatId = value; }
		}
		
		/// <summary>
		/// Nested message at field 3, written as key 0x1A ((3 &lt;&lt; 3) | 2), a varint length,
		/// and then Player_PlayerData's own encoding. On read, the inner fields are parsed only
		/// within that length.
		/// </summary>
		private Player_PlayerData _PlayerData;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Player_PlayerData PlayerData
		{
			get { return _PlayerData; }
			set { _PlayerData = value; }
		}
		
		/// <summary>
		/// Required string at field 4, sent as UTF-8 after key 0x22 and a byte-length prefix.
		/// Unlike ExtData on CS_Lobby_EnterLobby it has no initializer, so a new instance starts
		/// with null.
		/// </summary>
		private string _ExtData;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"ExtData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ExtData
		{
			get { return _ExtData; }
			set { _ExtData = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********Lobby_DeskData***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Lobby_DeskData")]
	public class Lobby_DeskData : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// A ulong with TwosComplement is written as an unsigned varint. Values up to 127 take one
		/// byte, and the largest ulong takes ten, at seven bits per byte across 64 bits.
		/// </summary>
		private ulong _DeskId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"DeskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ulong DeskId
		{
			get { return _DeskId; }
			set { _DeskId = value; }
		}
		
		/// <summary>
		/// Lobby_LobbyPattern is stored with the varint format at field 2 here. The same type sits
		/// at field 1 in CS_Lobby_EnterLobby and at field 2 under the name Pattern in
		/// SC_Lobby_ExitLobby, so its wire position depends on the message.
		/// </summary>
		private Lobby_LobbyPattern _LobbyPattern;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LobbyPattern", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Lobby_LobbyPattern LobbyPattern
		{
			get { return _LobbyPattern; }
			set { _LobbyPattern = value; }
		}
		
		/// <summary>
		/// Readonly and getter-only, so protobuf-net fills repeated field 3 by adding to this
		/// existing list, one element per occurrence of the tag. Reading into an instance that
		/// already has entries appends rather than replaces. An empty list writes no bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Lobby_SeaterInfo> _SeaterDataList = new global::System.Collections.Generic.List<Lobby_SeaterInfo>();
		[global::ProtoBuf.ProtoMember(3, Name=@"SeaterDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Lobby_SeaterInfo> SeaterDataList
		{
			get { return _SeaterDataList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********CS_Lobby_EnterLobby***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Lobby_EnterLobby")]
	public class CS_Lobby_EnterLobby : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Field 1 here, while the other classes that carry Lobby_LobbyPattern use field 2. Copy
		/// values between them through properties, not by reusing raw bytes.
		/// </summary>
		private Lobby_LobbyPattern _LobbyPattern;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"LobbyPattern", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Lobby_LobbyPattern LobbyPattern
		{
			get { return _LobbyPattern; }
			set { _LobbyPattern = value; }
		}
		
		/// <summary>
		/// Optional field 2: protobuf-net leaves it off the wire when it equals the DefaultValue,
		/// and a reader that finds no field 2 keeps this initializer. The initializer and the
		/// attribute must hold the same value, or an omitted field would read back as something
		/// other than what was set.
		/// </summary>
		private string _ExtData = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ExtData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ExtData
		{
			get { return _ExtData; }
			set { _ExtData = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_Lobby_EnterLobby***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_EnterLobby")]
	public class SC_Lobby_EnterLobby : global::ProtoBuf.IExtensible
	{
		
		private int _ErrCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrCode
		{
			get { return _ErrCode; }
			set { _ErrCode = value; }
		}
		
		/// <summary>
		/// Same type and tag as LobbyPattern on Lobby_DeskData, with ErrCode ahead of it at field
		/// 1.
		/// </summary>
		private Lobby_LobbyPattern _LobbyPattern;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"LobbyPattern", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Lobby_LobbyPattern LobbyPattern
		{
			get { return _LobbyPattern; }
			set { _LobbyPattern = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********CS_Lobby_ExitLobby***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Lobby_ExitLobby")]
	public class CS_Lobby_ExitLobby : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Empty contract: serializes to no bytes unless unknown fields were kept from an earlier
		/// read.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Only the numbers 1, 2 and 11 reach the wire. The contract name and the property names matter
	/// only where protobuf-net describes the schema.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_ExitLobby")]
	public class SC_Lobby_ExitLobby : global::ProtoBuf.IExtensible
	{
		
		private int _ErrCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrCode
		{
			get { return _ErrCode; }
			set { _ErrCode = value; }
		}
		
		/// <summary>
		/// Same type as LobbyPattern elsewhere, stored under the name Pattern. Renaming it changes
		/// nothing on the wire, since only tag 2 is written.
		/// </summary>
		private Lobby_LobbyPattern _Pattern;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Pattern", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public Lobby_LobbyPattern Pattern
		{
			get { return _Pattern; }
			set { _Pattern = value; }
		}
		
		/// <summary>
		/// Field 11 still fits a one-byte key, (11 &lt;&lt; 3) | 0 = 0x58; numbers above 15 need
		/// two key bytes. Fields 3 to 10 are unused in this class, so such fields read in go to the
		/// extension store.
		/// </summary>
		private int _ExitReson;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"ExitReson", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ExitReson
		{
			get { return _ExitReson; }
			set { _ExitReson = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********CS_Lobby_GetDeskData***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Lobby_GetDeskData")]
	public class CS_Lobby_GetDeskData : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wraps one Lobby_DeskData, so a reply nests several levels deep: this message, the desk at
	/// field 3, its seater list, and each seater's PlayerData.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_GetDeskData")]
	public class SC_Lobby_GetDeskData : global::ProtoBuf.IExtensible
	{
		
		private int _ErrCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrCode
		{
			get { return _ErrCode; }
			set { _ErrCode = value; }
		}
		
		/// <summary>
		/// A plain int at field 2, separate from the SeatId values inside DeskData.SeaterDataList.
		/// Nothing in this class links the two, so matching them is up to the code that uses the
		/// message.
		/// </summary>
		private int _SelfSeatId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SelfSeatId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SelfSeatId
		{
			get { return _SelfSeatId; }
			set { _SelfSeatId = value; }
		}
		
		/// <summary>
		/// Nested message at field 3 under key 0x1A. Its length prefix covers the whole desk,
		/// including every seater entry in its list.
		/// </summary>
		private Lobby_DeskData _DeskData;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"DeskData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Lobby_DeskData DeskData
		{
			get { return _DeskData; }
			set { _DeskData = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********CS_Lobby_BroadcastMsg***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Lobby_BroadcastMsg")]
	public class CS_Lobby_BroadcastMsg : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Required string at field 1 (key 0x0A). The length prefix counts UTF-8 bytes, so three
		/// two-byte characters give a length of 6, not 3.
		/// </summary>
		private string _Msg;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Msg
		{
			get { return _Msg; }
			set { _Msg = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Shares field 1, a string named Msg, with CS_Lobby_BroadcastMsg, so either class can read the
	/// other's Msg. This one adds SeaterId at field 2, which a reader using the other class keeps
	/// only in its extension store.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_BroadcastMsg")]
	public class SC_Lobby_BroadcastMsg : global::ProtoBuf.IExtensible
	{
		
		private string _Msg;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"Msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Msg
		{
			get { return _Msg; }
			set { _Msg = value; }
		}
		
		private int _SeaterId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"SeaterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SeaterId
		{
			get { return _SeaterId; }
			set { _SeaterId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********CS_Lobby_EnterJSBattleLobby***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Lobby_EnterJSBattleLobby")]
	public class CS_Lobby_EnterJSBattleLobby : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Field 1 here, while SC_Lobby_EnterJSBattleLobby and SC_JSBattle_GetMyJSBattle put a
		/// property of the same name at field 2. The value has to be moved between them through the
		/// properties.
		/// </summary>
		private int _JSBattleLevel;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"JSBattleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int JSBattleLevel
		{
			get { return _JSBattleLevel; }
			set { _JSBattleLevel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_Lobby_EnterJSBattleLobby***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_EnterJSBattleLobby")]
	public class SC_Lobby_EnterJSBattleLobby : global::ProtoBuf.IExtensible
	{
		
		private int _ErrCode;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrCode
		{
			get { return _ErrCode; }
			set { _ErrCode = value; }
		}
		
		private int _JSBattleLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"JSBattleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int JSBattleLevel
		{
			get { return _JSBattleLevel; }
			set { _JSBattleLevel = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_Lobby_SyncFightHeatBeat***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_SyncFightHeatBeat")]
	public class SC_Lobby_SyncFightHeatBeat : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Required int at field 1, encoded as a varint like the other counters.
		/// </summary>
		private int _GSpeedTime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"GSpeedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GSpeedTime
		{
			get { return _GSpeedTime; }
			set { _GSpeedTime = value; }
		}
		/// <summary>
		/// A long at field 2 with TwosComplement stays a varint. A value of 2^35 needs 36 bits and
		/// so six bytes, and any negative value takes ten.
		/// </summary>
		private long _ServerTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ServerTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long ServerTime
		{
			get { return _ServerTime; }
			set { _ServerTime = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_Lobby_FightGG_Arena***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_FightGG_Arena")]
	public class SC_Lobby_FightGG_Arena : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Declared before AddiCup but numbered 2. protobuf-net identifies members by number, so
		/// where a property sits in the class has no bearing on its tag.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Reason_Awards> _ReasonAwardsList = new global::System.Collections.Generic.List<Reason_Awards>();
		[global::ProtoBuf.ProtoMember(2, Name=@"ReasonAwardsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Reason_Awards> ReasonAwardsList
		{
			get { return _ReasonAwardsList; }
		}
		
		/// <summary>
		/// The only member among the seven FightGG classes outside the two lists. The other six
		/// carry just ReasonAwardsList and FResultList.
		/// </summary>
		private int _AddiCup;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"AddiCup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int AddiCup
		{
			get { return _AddiCup; }
			set { _AddiCup = value; }
		}
		
		/// <summary>
		/// Key (10 &lt;&lt; 3) | 2 = 0x52, written once per SeaterFResult as a length-prefixed
		/// message. The same number and element type appear in every FightGG class.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SeaterFResult> _FResultList = new global::System.Collections.Generic.List<SeaterFResult>();
		[global::ProtoBuf.ProtoMember(10, Name=@"FResultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SeaterFResult> FResultList
		{
			get { return _FResultList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_Lobby_FightGG_Tower***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_FightGG_Tower")]
	public class SC_Lobby_FightGG_Tower : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Same layout as the arena message minus AddiCup. A field 1 read into this class has no
		/// property and goes to the extension store.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Reason_Awards> _ReasonAwardsList = new global::System.Collections.Generic.List<Reason_Awards>();
		[global::ProtoBuf.ProtoMember(2, Name=@"ReasonAwardsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Reason_Awards> ReasonAwardsList
		{
			get { return _ReasonAwardsList; }
		}
		
		private readonly global::System.Collections.Generic.List<SeaterFResult> _FResultList = new global::System.Collections.Generic.List<SeaterFResult>();
		[global::ProtoBuf.ProtoMember(10, Name=@"FResultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SeaterFResult> FResultList
		{
			get { return _FResultList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_Lobby_FightGG_FriendPK***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_FightGG_FriendPK")]
	public class SC_Lobby_FightGG_FriendPK : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Getter-only list. To send a new set, clear it and add items, since there is no setter to
		/// swap in another list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Reason_Awards> _ReasonAwardsList = new global::System.Collections.Generic.List<Reason_Awards>();
		[global::ProtoBuf.ProtoMember(2, Name=@"ReasonAwardsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Reason_Awards> ReasonAwardsList
		{
			get { return _ReasonAwardsList; }
		}
		
		/// <summary>
		/// An empty list emits no bytes, so the reader can't tell an empty result list from one
		/// that was never filled.
		/// </summary>
		private readonly global::System.Collections.Generic.List<SeaterFResult> _FResultList = new global::System.Collections.Generic.List<SeaterFResult>();
		[global::ProtoBuf.ProtoMember(10, Name=@"FResultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SeaterFResult> FResultList
		{
			get { return _FResultList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_Lobby_FightGG_JJ***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_FightGG_JJ")]
	public class SC_Lobby_FightGG_JJ : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Each Reason_Awards is written under key (2 &lt;&lt; 3) | 2 = 0x12. Two awards give two
		/// separate 0x12 records, not one packed block.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Reason_Awards> _ReasonAwardsList = new global::System.Collections.Generic.List<Reason_Awards>();
		[global::ProtoBuf.ProtoMember(2, Name=@"ReasonAwardsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Reason_Awards> ReasonAwardsList
		{
			get { return _ReasonAwardsList; }
		}
		
		private readonly global::System.Collections.Generic.List<SeaterFResult> _FResultList = new global::System.Collections.Generic.List<SeaterFResult>();
		[global::ProtoBuf.ProtoMember(10, Name=@"FResultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SeaterFResult> FResultList
		{
			get { return _FResultList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_Lobby_FightGG_JSBattle***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_FightGG_JSBattle")]
	public class SC_Lobby_FightGG_JSBattle : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Readonly only blocks reassigning the field. Entries can still be added, removed or
		/// cleared through the getter, and a reader appends to whatever is already there.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Reason_Awards> _ReasonAwardsList = new global::System.Collections.Generic.List<Reason_Awards>();
		[global::ProtoBuf.ProtoMember(2, Name=@"ReasonAwardsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Reason_Awards> ReasonAwardsList
		{
			get { return _ReasonAwardsList; }
		}
		
		private readonly global::System.Collections.Generic.List<SeaterFResult> _FResultList = new global::System.Collections.Generic.List<SeaterFResult>();
		[global::ProtoBuf.ProtoMember(10, Name=@"FResultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SeaterFResult> FResultList
		{
			get { return _FResultList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_Lobby_FightGG_KK***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_FightGG_KK")]
	public class SC_Lobby_FightGG_KK : global::ProtoBuf.IExtensible
	{
		
		private readonly global::System.Collections.Generic.List<Reason_Awards> _ReasonAwardsList = new global::System.Collections.Generic.List<Reason_Awards>();
		[global::ProtoBuf.ProtoMember(2, Name=@"ReasonAwardsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Reason_Awards> ReasonAwardsList
		{
			get { return _ReasonAwardsList; }
		}
		
		private readonly global::System.Collections.Generic.List<SeaterFResult> _FResultList = new global::System.Collections.Generic.List<SeaterFResult>();
		[global::ProtoBuf.ProtoMember(10, Name=@"FResultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SeaterFResult> FResultList
		{
			get { return _FResultList; }
		}
		/// <summary>
		/// Kept per instance, so unknown fields read into one object don't carry over to another of
		/// the same type.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// ***********SC_Lobby_FightGG_Hook***********
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Lobby_FightGG_Hook")]
	public class SC_Lobby_FightGG_Hook : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Tags 2 and 10 and their element types match across all seven FightGG classes, so bytes
		/// written from any one of them read into these lists of another. Only the arena's field 1
		/// would land in the extension store.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Reason_Awards> _ReasonAwardsList = new global::System.Collections.Generic.List<Reason_Awards>();
		[global::ProtoBuf.ProtoMember(2, Name=@"ReasonAwardsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Reason_Awards> ReasonAwardsList
		{
			get { return _ReasonAwardsList; }
		}
		
		private readonly global::System.Collections.Generic.List<SeaterFResult> _FResultList = new global::System.Collections.Generic.List<SeaterFResult>();
		[global::ProtoBuf.ProtoMember(10, Name=@"FResultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<SeaterFResult> FResultList
		{
			get { return _FResultList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
