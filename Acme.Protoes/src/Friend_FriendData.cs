/*
 * Defines a protobuf-net record joining a nested Player_PlayerData with a Friend_FriendGroup
 * value. SC_Friend_GetFriend carries one of these and SC_Friend_GetFriendList carries a list of
 * them.
 */
namespace Acme.Protoes
{
        
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Friend_FriendData")]
    public class Friend_FriendData : global::ProtoBuf.IExtensible
    {

        private Player_PlayerData _PlayerData;
        /// <summary>
        /// PlayerData is written as a length-delimited nested message under field 1; its own fields
        /// are defined by Player_PlayerData.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Player_PlayerData PlayerData
        {
            get { return _PlayerData; }
            set { _PlayerData = value; }
        }

        private Friend_FriendGroup _FriendGroup;
        /// <summary>
        /// FriendGroup is written under field 2 as a varint using TwosComplement, so a negative
        /// underlying value would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FriendGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public Friend_FriendGroup FriendGroup
        {
            get { return _FriendGroup; }
            set { _FriendGroup = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
