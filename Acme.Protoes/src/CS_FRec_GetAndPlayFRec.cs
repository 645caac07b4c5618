/*
 * Defines a protobuf-net message holding one string RecId as field 1; the SC_FRec_GetAndPlayFRec
 * message returns an ErrCode and a RecData byte array.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_FRec_GetAndPlayFRec")]
    public class CS_FRec_GetAndPlayFRec : global::ProtoBuf.IExtensible
    {
        
        private string _RecId;
        /// <summary>
        /// IsRequired means an empty RecId is still written as a zero-length field 1 instead of
        /// being left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"RecId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string RecId
        {
            get { return _RecId; }
            set { _RecId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
