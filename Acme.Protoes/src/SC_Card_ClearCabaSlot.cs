/*
 * Protobuf message with a required int ErrCode on field 1 and a required long CardEid on field 2,
 * both plain varints.
 */
namespace Acme.Protoes
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SC_Card_ClearCabaSlot")]
    public partial class SC_Card_ClearCabaSlot : global::ProtoBuf.IExtensible
    {
        #region IExtensible

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
        private int _ErrCode;
        /// <summary>
        /// The fields are written in field order, ErrCode before CardEid, and neither is dropped
        /// when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ErrCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ErrCode
        {
            get { return _ErrCode; }
            set { _ErrCode = value; }
        }
        private long _CardEid;
        /// <summary>
        /// A negative CardEid is sign-extended and costs ten bytes after its 0x10 tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"CardEid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long CardEid
        {
            get { return _CardEid; }
            set { _CardEid = value; }
        }
    }
}
