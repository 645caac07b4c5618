/*
 * Wraps one Player_PlayerData as an optional nested message at field 1. It starts null and a null
 * value is not written; a set value is written length-prefixed under tag 0x0A, and it stays null
 * when decoding finds no field 1.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Conference_ConferenceMember")]
    public class Conference_ConferenceMember : global::ProtoBuf.IExtensible
    {
        
        private Player_PlayerData _PlayerData = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"PlayerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Player_PlayerData PlayerData
        {
            get { return _PlayerData; }
            set { _PlayerData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
