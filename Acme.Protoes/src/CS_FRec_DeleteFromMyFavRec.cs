/*
 * Defines a protobuf-net message carrying the string FRecId as field 1; SC_FRec_DeleteFromMyFavRec
 * returns the same FRecId as its field 2, next to an ErrCode.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_FRec_DeleteFromMyFavRec")]
    public class CS_FRec_DeleteFromMyFavRec : global::ProtoBuf.IExtensible
    {
        
        private string _FRecId;
        /// <summary>
        /// Required, so protobuf-net writes FRecId even when it is empty; peers match the value by
        /// field number 1, so that number must not change.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"FRecId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string FRecId
        {
            get { return _FRecId; }
            set { _FRecId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
