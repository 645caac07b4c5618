/*
 * Defines a protobuf-net message returning an int ErrCode as field 1 and the string FRecId as
 * field 2, the same identifier that CS_FRec_DeleteFromMyFavRec sends as its field 1.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_FRec_DeleteFromMyFavRec")]
    public class SC_FRec_DeleteFromMyFavRec : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// TwosComplement varint: an ErrCode of 0 is one byte, and a negative code is ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private string _FRecId;
        /// <summary>
        /// Required, so FRecId is written even when empty; the number moves from 1 in the request
        /// to 2 here, so code that copies it must not reuse the request's numbering.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"FRecId", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
