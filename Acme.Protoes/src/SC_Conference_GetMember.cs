/*
 * Defines a protobuf-net message that returns an int ErrCode as field 1 together with one nested
 * Conference_ConferenceMember as field 2. Both are marked required, so ErrCode is written even
 * when it is 0.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Conference_GetMember")]
    public class SC_Conference_GetMember : global::ProtoBuf.IExtensible
    {
        
        private int _ErrCode;
        /// <summary>
        /// TwosComplement encodes ErrCode as a plain varint: 0 takes one byte, and a negative code
        /// takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private Conference_ConferenceMember _Members;
        /// <summary>
        /// Despite the plural name, Members holds a single Conference_ConferenceMember, written as
        /// a length-delimited nested message; it is not a list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"Members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public Conference_ConferenceMember Members
        {
            get { return _Members; }
            set { _Members = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
