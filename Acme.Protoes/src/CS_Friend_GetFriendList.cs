/*
 * Defines an empty protobuf-net message that encodes to zero bytes apart from retained extension
 * data; SC_Friend_GetFriendList holds CurSeg, MaxSeg and a Friend_FriendData list.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Friend_GetFriendList")]
    public class CS_Friend_GetFriendList : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
