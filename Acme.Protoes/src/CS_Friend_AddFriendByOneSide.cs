/*
 * Defines a protobuf-net message whose only content is the string FriendId as field 1;
 * SC_Friend_AddFriendByOneSide echoes FriendId as field 2 beside an ErrCode.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Friend_AddFriendByOneSide")]
    public class CS_Friend_AddFriendByOneSide : global::ProtoBuf.IExtensible
    {
        
        private string _FriendId;
        /// <summary>
        /// IsRequired makes protobuf-net emit FriendId even when it is empty; renaming the property
        /// is harmless on the wire, but changing the number 1 is not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FriendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
