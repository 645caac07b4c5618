/*
 * Defines a protobuf-net message returning an int ErrCode as field 1 and the string FriendId as
 * field 2, repeating the identifier from CS_Friend_AddFriendByOneSide.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Friend_AddFriendByOneSide")]
    public class SC_Friend_AddFriendByOneSide : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// TwosComplement varint: 0 takes one byte, and a negative ErrCode takes ten; required
        /// fields are written even at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private string _FriendId;
        /// <summary>
        /// FriendId is field 2 here, against field 1 in the request, so values are matched by
        /// number per message type and not across types.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FriendId
        {
            get { return _FriendId; }
            set { _FriendId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
