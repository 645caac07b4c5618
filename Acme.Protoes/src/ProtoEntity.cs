/*
 * Declares protobuf-net message contracts that carry remote-storage results, short messages and
 * store data, with classes prefixed CS_ and SC_ forming pairs by matching suffix. Each class only
 * holds values; protobuf-net reads the ProtoMember tag numbers and formats to encode and decode
 * them, so the tag, not the property name, decides where a value goes on the wire.
 * ShortMsg_ShortMsgData nests ShortMsg_ExtData and fills the lists of four SC_ short-message
 * classes, while Store_GoodsData and Store_RdGoodsData fill the store goods lists and the
 * single-element update messages. Instances share no state, and each keeps its own store of
 * unrecognised fields through IExtensible.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using System;

namespace Acme.Protoes
{
	#region Messages
	/// <summary>
	/// Pairs an int result code with one KeyVal element. Both tags are marked required, so
	/// protobuf-net writes both on every serialize, even when ErrCode is 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_RemoteStorage_SaveElem")]
	public class SC_RemoteStorage_SaveElem : pb::IExtensible
	{
		/// <summary>
		/// protobuf-net uses this parameterless constructor to create the instance before it
		/// assigns decoded fields; the same holds for every other class here.
		/// </summary>
		public SC_RemoteStorage_SaveElem() {}
		
		private int _ErrCode;
		/// <summary>
		/// TwosComplement is a plain varint of the value. Worked numbers: 0 encodes as tag byte
		/// 0x08 then 0x00, 300 as 0x08 0xAC 0x02, and -1 takes ten value bytes because a negative
		/// int is sign-extended to 64 bits before encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrCode
		{
			get { return _ErrCode; }
			set { _ErrCode = value; }
		}
		private KeyVal _Elem;
		/// <summary>
		/// Default format for a class-typed member writes a length-prefixed nested message under
		/// tag 2 (tag byte 0x12), built from the KeyVal contract.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Elem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public KeyVal Elem
		{
			get { return _Elem; }
			set { _Elem = value; }
		}
		/// <summary>
		/// Holds any fields whose tag numbers this class does not declare, so data decoded and then
		/// re-encoded keeps those fields. It stays null until protobuf-net asks for it with
		/// createIfMissing set.
		/// </summary>
		private pb::IExtension extensionObject;
		/// <summary>
		/// Passes the field by ref so the library helper can allocate the extension store and save
		/// it in this instance when createIfMissing is true. When createIfMissing is false it
		/// returns the current value, which may still be null.
		/// </summary>
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Two required strings, nested by ShortMsg_ShortMsgData as its optional tag 10.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ShortMsg_ExtData")]
	public class ShortMsg_ExtData : pb::IExtensible
	{
		public ShortMsg_ExtData() {}
		
		private string _ConferenceId;
		/// <summary>
		/// Strings in Default format are written as UTF-8 with a length prefix. Example: "abc"
		/// encodes as 0x0A (field 1, wire type 2, since 1&lt;&lt;3|2 is 10), then 0x03, then the
		/// three bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ConferenceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ConferenceId
		{
			get { return _ConferenceId; }
			set { _ConferenceId = value; }
		}
		private string _ConferenceName;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"ConferenceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ConferenceName
		{
			get { return _ConferenceName; }
			set { _ConferenceName = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Nine required fields in tags 1 to 9 and one optional nested message at tag 10. Every message
	/// list in this document holds these elements.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ShortMsg_ShortMsgData")]
	public class ShortMsg_ShortMsgData : pb::IExtensible
	{
		public ShortMsg_ShortMsgData() {}
		
		private string _Id;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Id
		{
			get { return _Id; }
			set { _Id = value; }
		}
		private ShortMsg_Channel _Channel;
		/// <summary>
		/// The Channel value is written as a varint of its numeric value, following the same
		/// TwosComplement rule as the int fields.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ShortMsg_Channel Channel
		{
			get { return _Channel; }
			set { _Channel = value; }
		}
		private string _SenderId;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"SenderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SenderId
		{
			get { return _SenderId; }
			set { _SenderId = value; }
		}
		private string _SenderName;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"SenderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string SenderName
		{
			get { return _SenderName; }
			set { _SenderName = value; }
		}
		private int _SenderHeadId;
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"SenderHeadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int SenderHeadId
		{
			get { return _SenderHeadId; }
			set { _SenderHeadId = value; }
		}
		private string _RcvId;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"RcvId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string RcvId
		{
			get { return _RcvId; }
			set { _RcvId = value; }
		}
		private long _RcvTimestamp;
		/// <summary>
		/// A long varint takes one byte for values 0 to 127 and up to ten bytes for larger or
		/// negative values; nothing here converts or checks the unit of the number.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"RcvTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long RcvTimestamp
		{
			get { return _RcvTimestamp; }
			set { _RcvTimestamp = value; }
		}
		private string _Content;
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Content
		{
			get { return _Content; }
			set { _Content = value; }
		}
		private int _ImportLv;
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = true, Name=@"ImportLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ImportLv
		{
			get { return _ImportLv; }
			set { _ImportLv = value; }
		}
		/// <summary>
		/// Starts as null to match DefaultValue(null). With IsRequired false, protobuf-net skips
		/// the tag while the value equals that default, and decoding data without tag 10 leaves it
		/// null, so readers must allow for a missing ExtData.
		/// </summary>
		private ShortMsg_ExtData _ExtData = null;
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"ExtData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ShortMsg_ExtData ExtData
		{
			get { return _ExtData; }
			set { _ExtData = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares no fields, so an instance with no extension data encodes to zero bytes; the class
	/// type itself carries the meaning.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CS_ShortMsg_GetPersonalShortMsgList")]
	public class CS_ShortMsg_GetPersonalShortMsgList : pb::IExtensible
	{
		public CS_ShortMsg_GetPersonalShortMsgList() {}
		
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries two int counters and a list of messages; the code puts no rule on how CurSeg relates
	/// to MaxSeg.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_ShortMsg_GetPersonalShortMsgList")]
	public class SC_ShortMsg_GetPersonalShortMsgList : pb::IExtensible
	{
		public SC_ShortMsg_GetPersonalShortMsgList() {}
		
		private int _CurSeg;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"CurSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CurSeg
		{
			get { return _CurSeg; }
			set { _CurSeg = value; }
		}
		private int _MaxSeg;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"MaxSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int MaxSeg
		{
			get { return _MaxSeg; }
			set { _MaxSeg = value; }
		}
		/// <summary>
		/// The list is readonly and has only a getter, so protobuf-net fills it by calling Add on
		/// this instance. Decoding into an instance that already has items appends to them rather
		/// than replacing them. Each element is written as its own tag-3 length-prefixed record,
		/// and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShortMsg_ShortMsgData> _ShortMsgDataList = new global::System.Collections.Generic.List<ShortMsg_ShortMsgData>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name=@"ShortMsgDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShortMsg_ShortMsgData> ShortMsgDataList
		{
			get { return _ShortMsgDataList; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Names one conference by string and passes a timestamp and a count, all required, so all
	/// three are written even when zero or empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CS_ShortMsg_GetConferenceShortMsgList")]
	public class CS_ShortMsg_GetConferenceShortMsgList : pb::IExtensible
	{
		public CS_ShortMsg_GetConferenceShortMsgList() {}
		
		private string _ConferenceId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ConferenceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ConferenceId
		{
			get { return _ConferenceId; }
			set { _ConferenceId = value; }
		}
		private long _NewestTimestamp;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"NewestTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long NewestTimestamp
		{
			get { return _NewestTimestamp; }
			set { _NewestTimestamp = value; }
		}
		private int _Cnt;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Cnt
		{
			get { return _Cnt; }
			set { _Cnt = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Tags 1 to 3 repeat the numbers and types of CS_ShortMsg_GetConferenceShortMsgList, so bytes
	/// from that class decode here as far as those fields go. TotalCnt and the list are added at
	/// tags 4 and 5.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_ShortMsg_GetConferenceShortMsgList")]
	public class SC_ShortMsg_GetConferenceShortMsgList : pb::IExtensible
	{
		public SC_ShortMsg_GetConferenceShortMsgList() {}
		
		private string _ConferenceId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ConferenceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ConferenceId
		{
			get { return _ConferenceId; }
			set { _ConferenceId = value; }
		}
		private long _NewestTimestamp;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"NewestTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long NewestTimestamp
		{
			get { return _NewestTimestamp; }
			set { _NewestTimestamp = value; }
		}
		private int _Cnt;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Cnt
		{
			get { return _Cnt; }
			set { _Cnt = value; }
		}
		private int _TotalCnt;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"TotalCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TotalCnt
		{
			get { return _TotalCnt; }
			set { _TotalCnt = value; }
		}
		/// <summary>
		/// Appending, readonly list as in the personal list reply; elements are written in list
		/// order under tag 5.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShortMsg_ShortMsgData> _ShortMsgDataList = new global::System.Collections.Generic.List<ShortMsg_ShortMsgData>();
		[global::ProtoBuf.ProtoMemberAttribute(5, Name=@"ShortMsgDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShortMsg_ShortMsgData> ShortMsgDataList
		{
			get { return _ShortMsgDataList; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares tags 2 and 3 only. A tag-1 field in incoming data has no property here and lands in
	/// extensionObject instead of being lost.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CS_ShortMsg_GetGlobalShortMsgList")]
	public class CS_ShortMsg_GetGlobalShortMsgList : pb::IExtensible
	{
		public CS_ShortMsg_GetGlobalShortMsgList() {}
		
		private long _NewestTimestamp;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"NewestTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long NewestTimestamp
		{
			get { return _NewestTimestamp; }
			set { _NewestTimestamp = value; }
		}
		private int _Cnt;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Cnt
		{
			get { return _Cnt; }
			set { _Cnt = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Uses tags 2 to 5 in the same numbering as SC_ShortMsg_GetConferenceShortMsgList minus its
	/// tag 1, so the shared fields line up byte for byte.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_ShortMsg_GetGlobalShortMsgList")]
	public class SC_ShortMsg_GetGlobalShortMsgList : pb::IExtensible
	{
		public SC_ShortMsg_GetGlobalShortMsgList() {}
		
		private long _NewestTimestamp;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"NewestTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long NewestTimestamp
		{
			get { return _NewestTimestamp; }
			set { _NewestTimestamp = value; }
		}
		private int _Cnt;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Cnt
		{
			get { return _Cnt; }
			set { _Cnt = value; }
		}
		private int _TotalCnt;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"TotalCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int TotalCnt
		{
			get { return _TotalCnt; }
			set { _TotalCnt = value; }
		}
		/// <summary>
		/// Filled by Add during decoding, so reusing an instance keeps earlier elements ahead of
		/// new ones.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShortMsg_ShortMsgData> _ShortMsgDataList = new global::System.Collections.Generic.List<ShortMsg_ShortMsgData>();
		[global::ProtoBuf.ProtoMemberAttribute(5, Name=@"ShortMsgDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShortMsg_ShortMsgData> ShortMsgDataList
		{
			get { return _ShortMsgDataList; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Holds only a message list at tag 1; an empty list encodes to zero bytes, the same as an
	/// instance with no fields.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_ShortMsg_RcvNewShortMsgs")]
	public class SC_ShortMsg_RcvNewShortMsgs : pb::IExtensible
	{
		public SC_ShortMsg_RcvNewShortMsgs() {}
		
		/// <summary>
		/// Readonly list with the same append behaviour on decode as the other message lists.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ShortMsg_ShortMsgData> _ShortMsgDataList = new global::System.Collections.Generic.List<ShortMsg_ShortMsgData>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"ShortMsgDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ShortMsg_ShortMsgData> ShortMsgDataList
		{
			get { return _ShortMsgDataList; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Five fields, of which only FightRecId is optional; Channel and State are sent even when
	/// their values are zero.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CS_ShortMsg_SendShortMsg")]
	public class CS_ShortMsg_SendShortMsg : pb::IExtensible
	{
		public CS_ShortMsg_SendShortMsg() {}
		
		private ShortMsg_Channel _Channel;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"Channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ShortMsg_Channel Channel
		{
			get { return _Channel; }
			set { _Channel = value; }
		}
		private string _ToPlayerId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"ToPlayerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ToPlayerId
		{
			get { return _ToPlayerId; }
			set { _ToPlayerId = value; }
		}
		private string _Content;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string Content
		{
			get { return _Content; }
			set { _Content = value; }
		}
		private int _State;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int State
		{
			get { return _State; }
			set { _State = value; }
		}

		/// <summary>
		/// Initialised to "" to match DefaultValue(""). Because the member is optional, an empty
		/// string is not written, and decoding data without tag 5 leaves it as "".
		/// </summary>
		private string _FightRecId = "";
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"FightRecId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string FightRecId
		{
			get { return _FightRecId; }
			set { _FightRecId = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Returns a result code, a message id string and an int State; all three are required.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_ShortMsg_SendShortMsg")]
	public class SC_ShortMsg_SendShortMsg : pb::IExtensible
	{
		public SC_ShortMsg_SendShortMsg() {}
		
		private int _ErrCode;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrCode
		{
			get { return _ErrCode; }
			set { _ErrCode = value; }
		}
		private string _ShortMsgId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"ShortMsgId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string ShortMsgId
		{
			get { return _ShortMsgId; }
			set { _ShortMsgId = value; }
		}
		private int _State;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"State", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int State
		{
			get { return _State; }
			set { _State = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares tags 1 and 3 only, with the same numbers and types as GoodsId and InventoryCnt in
	/// Store_RdGoodsData. Bytes from this class therefore decode as Store_RdGoodsData with Discount
	/// left at 0, and going the other way the Discount field ends up in extensionObject.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Store_GoodsData")]
	public class Store_GoodsData : pb::IExtensible
	{
		public Store_GoodsData() {}
		
		private int _GoodsId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"GoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GoodsId
		{
			get { return _GoodsId; }
			set { _GoodsId = value; }
		}
		private int _InventoryCnt;
		/// <summary>
		/// Worked example: GoodsId 5 and InventoryCnt 2 encode as 08 05 18 02, where 0x18 is field
		/// 3 with varint wire type (3&lt;&lt;3|0 = 24).
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"InventoryCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int InventoryCnt
		{
			get { return _InventoryCnt; }
			set { _InventoryCnt = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Adds Discount at tag 2 to the two fields shared with Store_GoodsData; all three are required
	/// ints.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"Store_RdGoodsData")]
	public class Store_RdGoodsData : pb::IExtensible
	{
		public Store_RdGoodsData() {}
		
		private int _GoodsId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"GoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GoodsId
		{
			get { return _GoodsId; }
			set { _GoodsId = value; }
		}
		private int _Discount;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Discount
		{
			get { return _Discount; }
			set { _Discount = value; }
		}
		private int _InventoryCnt;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"InventoryCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int InventoryCnt
		{
			get { return _InventoryCnt; }
			set { _InventoryCnt = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares no fields and encodes to zero bytes when no extension data is present.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CS_Store_GetCommonGoodsList")]
	public class CS_Store_GetCommonGoodsList : pb::IExtensible
	{
		public CS_Store_GetCommonGoodsList() {}
		
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// An int result code plus a list of Store_GoodsData at tag 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_Store_GetCommonGoodsList")]
	public class SC_Store_GetCommonGoodsList : pb::IExtensible
	{
		public SC_Store_GetCommonGoodsList() {}
		
		private int _ErrCode;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrCode
		{
			get { return _ErrCode; }
			set { _ErrCode = value; }
		}
		/// <summary>
		/// protobuf-net appends decoded goods to this readonly list, so a reused instance keeps its
		/// earlier items.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Store_GoodsData> _GoodsList = new global::System.Collections.Generic.List<Store_GoodsData>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"GoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Store_GoodsData> GoodsList
		{
			get { return _GoodsList; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares no fields, like CS_Store_GetCommonGoodsList.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CS_Store_GetKKGoodsList")]
	public class CS_Store_GetKKGoodsList : pb::IExtensible
	{
		public CS_Store_GetKKGoodsList() {}
		
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Returns a result code, a long NextRefreshTime and a list of Store_RdGoodsData; the list sits
	/// at tag 3 here, while the common goods reply uses tag 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_Store_GetKKGoodsList")]
	public class SC_Store_GetKKGoodsList : pb::IExtensible
	{
		public SC_Store_GetKKGoodsList() {}
		
		private int _ErrCode;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrCode
		{
			get { return _ErrCode; }
			set { _ErrCode = value; }
		}
		private long _NextRefreshTime;
		/// <summary>
		/// Stored and sent as a long varint; the code does not convert it or check its unit.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"NextRefreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long NextRefreshTime
		{
			get { return _NextRefreshTime; }
			set { _NextRefreshTime = value; }
		}
		/// <summary>
		/// Readonly list filled by Add while decoding, each Store_RdGoodsData written as its own
		/// tag-3 record.
		/// </summary>
		private readonly global::System.Collections.Generic.List<Store_RdGoodsData> _GoodsList = new global::System.Collections.Generic.List<Store_RdGoodsData>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name=@"GoodsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<Store_RdGoodsData> GoodsList
		{
			get { return _GoodsList; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries one Store_GoodsData at tag 2 and declares nothing at tag 1, so a tag-1 field in
	/// incoming bytes goes to extensionObject.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_Store_UpdCommonGoodsElem")]
	public class SC_Store_UpdCommonGoodsElem : pb::IExtensible
	{
		public SC_Store_UpdCommonGoodsElem() {}
		
		private Store_GoodsData _GoodsElem;
		/// <summary>
		/// Written as a length-prefixed nested message (tag byte 0x12) built from the
		/// Store_GoodsData contract.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"GoodsElem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Store_GoodsData GoodsElem
		{
			get { return _GoodsElem; }
			set { _GoodsElem = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same layout as SC_Store_UpdCommonGoodsElem, but the element at tag 2 is a Store_RdGoodsData,
	/// so the nested bytes include Discount.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_Store_UpdKKGoodsElem")]
	public class SC_Store_UpdKKGoodsElem : pb::IExtensible
	{
		public SC_Store_UpdKKGoodsElem() {}
		
		private Store_RdGoodsData _GoodsElem;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"GoodsElem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public Store_RdGoodsData GoodsElem
		{
			get { return _GoodsElem; }
			set { _GoodsElem = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Three required ints, GoodsId, Cnt and StoreType, at tags 1 to 3; each is written even when
	/// zero.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"CS_Store_Buy")]
	public class CS_Store_Buy : pb::IExtensible
	{
		public CS_Store_Buy() {}
		
		private int _GoodsId;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"GoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GoodsId
		{
			get { return _GoodsId; }
			set { _GoodsId = value; }
		}
		private int _Cnt;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"Cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Cnt
		{
			get { return _Cnt; }
			set { _Cnt = value; }
		}
		private int _StoreType;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"StoreType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int StoreType
		{
			get { return _StoreType; }
			set { _StoreType = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// ErrCode takes tag 1 here and the fields shared with CS_Store_Buy move up by one (GoodsId at
	/// 2, Cnt at 3, StoreType at 4). Bytes of one class therefore do not decode field-for-field as
	/// the other.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"SC_Store_Buy")]
	public class SC_Store_Buy : pb::IExtensible
	{
		public SC_Store_Buy() {}
		
		private int _ErrCode;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int ErrCode
		{
			get { return _ErrCode; }
			set { _ErrCode = value; }
		}
		private int _GoodsId;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"GoodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int GoodsId
		{
			get { return _GoodsId; }
			set { _GoodsId = value; }
		}
		private int _Cnt;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"Cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Cnt
		{
			get { return _Cnt; }
			set { _Cnt = value; }
		}
		private int _StoreType;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"StoreType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int StoreType
		{
			get { return _StoreType; }
			set { _StoreType = value; }
		}
		private int _Price;
		/// <summary>
		/// Price and CurrencyType at tags 5 and 6 are required ints, so both are written even when
		/// zero; the code does not link CurrencyType to any set of values.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"Price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int Price
		{
			get { return _Price; }
			set { _Price = value; }
		}
		private int _CurrencyType;
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"CurrencyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int CurrencyType
		{
			get { return _CurrencyType; }
			set { _CurrencyType = value; }
		}
		private pb::IExtension extensionObject;
		pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
			{ return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	#endregion
	
}

#endregion Designer generated code
