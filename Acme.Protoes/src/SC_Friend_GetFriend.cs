/*
 * Defines a protobuf-net message returning an int ErrCode as field 1 and one nested
 * Friend_FriendData as field 2, which holds the PlayerData and the FriendGroup.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_GetFriend")]
    public class SC_Friend_GetFriend : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// A plain varint that is required, so an ErrCode of 0 is still written as one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private Friend_FriendData _FirendData;
        /// <summary>
        /// The property and wire name are spelled FirendData; only the number 2 matters in binary
        /// encoding, so renaming the property alone would not break peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FirendData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Friend_FriendData FirendData
        {
            get { return _FirendData; }
            set { _FirendData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
