/*
 * Protobuf message with two required fields, a 64-bit CardEid on field 1 and a 32-bit CabaId on
 * field 2, both varint-encoded.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CS_Card_ClearCabaSlot")]
    public partial class CS_Card_ClearCabaSlot : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private long _CardEid;
        /// <summary>
        /// Because both fields are required, every message carries both tags; an instance left at
        /// defaults still encodes four bytes, two tags and two zero varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"CardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CardEid
        {
            get { return _CardEid; }
            set { _CardEid = value; }
        }
        private int _CabaId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CabaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int CabaId
        {
            get { return _CabaId; }
            set { _CabaId = value; }
        }
    }
}
