/*
 * Defines a protobuf-net message whose only field is a repeated list of Player_PlayerData under
 * number 1. It carries no ErrCode, so an empty list is the only way it signals that there are no
 * entries.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_SomeoneApplied")]
    public class SC_Conference_SomeoneApplied : global::ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// The list is created with the object and cannot be replaced, so readers never see null;
        /// protobuf-net adds decoded items to this instance, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Player_PlayerData> _PlayerDataList = new global::System.Collections.Generic.List<Player_PlayerData>();
        [global::ProtoBuf.ProtoMember(1, Name=@"PlayerDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Player_PlayerData> PlayerDataList
        {
            get { return _PlayerDataList; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
