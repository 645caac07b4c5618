/*
 * Defines a protobuf-net message holding only an int ErrCode as field 1, which is required and so
 * written even when it is 0.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_VoidMember")]
    public class SC_Conference_VoidMember : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// Plain TwosComplement varint: a negative ErrCode costs ten bytes on the wire, while small
        /// positive values take one.
        /// </summary>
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
    
}
