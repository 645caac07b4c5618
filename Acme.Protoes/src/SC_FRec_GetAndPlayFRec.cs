/*
 * Defines a protobuf-net message returning an int ErrCode as field 1 and a RecData byte array as
 * field 2, both marked required.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_FRec_GetAndPlayFRec")]
    public class SC_FRec_GetAndPlayFRec : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// Encoded as a plain varint; negative codes cost ten bytes, while 0 costs one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private byte[] _RecData;
        /// <summary>
        /// RecData is written length-delimited, as its length followed by its raw bytes, for
        /// example 300 bytes give a two-byte length prefix. Nothing here interprets the content.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"RecData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] RecData
        {
            get { return _RecData; }
            set { _RecData = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
