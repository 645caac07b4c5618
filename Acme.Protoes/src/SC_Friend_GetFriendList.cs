/*
 * Defines a protobuf-net message returning CurSeg and MaxSeg as required ints under fields 1 and
 * 2, plus a repeated list of Friend_FriendData under field 3. Unlike SC_EVERank_GetRankList, the
 * numbering here starts at 1, so these types cannot share field numbers when code copies values
 * between them.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_GetFriendList")]
    public class SC_Friend_GetFriendList : global::ProtoBuf.IExtensible
    {
        
        private int _CurSeg;
        /// <summary>
        /// Required TwosComplement varint, so CurSeg is written even when it is 0, and a negative
        /// value would cost ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CurSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CurSeg
        {
            get { return _CurSeg; }
            set { _CurSeg = value; }
        }
        private int _MaxSeg;
        /// <summary>
        /// MaxSeg follows the same rules as CurSeg, but under field number 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"MaxSeg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int MaxSeg
        {
            get { return _MaxSeg; }
            set { _MaxSeg = value; }
        }
        /// <summary>
        /// The list is created once and cannot be replaced, so it is never null; decoding appends
        /// Friend_FriendData items, and an empty list writes no field 3 at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Friend_FriendData> _FirendDataList = new global::System.Collections.Generic.List<Friend_FriendData>();
        [global::ProtoBuf.ProtoMember(3, Name=@"FirendDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Friend_FriendData> FirendDataList
        {
            get { return _FirendDataList; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
