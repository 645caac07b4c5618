/*
 * Defines a protobuf-net message whose only payload is the string MemberId, sent as field 1, plus
 * a slot that keeps unknown fields so they survive a read and rewrite.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Conference_VoidMember")]
    public class CS_Conference_VoidMember : global::ProtoBuf.IExtensible
    {
        
        private string _MemberId;
        /// <summary>
        /// IsRequired makes protobuf-net write MemberId even when it is an empty string; only the
        /// number 1, not the name, identifies it in the binary form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"MemberId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string MemberId
        {
            get { return _MemberId; }
            set { _MemberId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
